/*
 * Serves localized strings through static, read-only properties. Each property asks one shared
 * ResourceManager for the entry whose key is the same as the property's name, passing the culture
 * held in a static field. The manager is built on first use from the resources embedded in this
 * type's assembly and is then kept, so the first string read is what starts resource loading. The
 * culture field is shared by every property and every thread. While it is null, each lookup
 * follows the calling thread's UI culture; once it is set, it overrides that for all callers. No
 * text is cached in this class: every property read is a fresh lookup that falls back from the
 * specific culture to the neutral resources, and a key that is found nowhere yields null.
 */
using System.Globalization;
using System.Resources;

namespace SuperMap.Desktop.Properties
{
	#region Class DataEditorResources

	/// <summary>
	/// 模块资源访问类。
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	internal class DataEditorResources
	{
		#region private variables
		/// <summary>
		/// Holds the single manager once the ResourceManager getter first runs, and is null before
		/// that. Nothing in this class resets or replaces it afterwards, so every later lookup
		/// reuses the same instance together with whatever resource sets it has already loaded for
		/// each culture.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceMan;
		/// <summary>
		/// This culture is handed unchanged to every GetString call below. It starts null, and a
		/// null culture makes ResourceManager use the calling thread's CurrentUICulture at the
		/// moment of each lookup. Until Culture is set, two threads with different UI cultures can
		/// therefore read different text from the same property at the same time.
		/// </summary>
		private static CultureInfo resourceCulture;

		#endregion

		#region Constructors

		/// <summary>
		/// 初始化类 <see cref="DataEditorResources"/> 的新实例。
		/// </summary>
		internal DataEditorResources() {
		}
		#endregion

		#region Properties

		/// <summary>
		/// Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			// Creates the manager on demand, so no resource lookup machinery is touched until some
			// string is first requested. Every string property reaches resources only through this
			// getter, so this is the single place where the base name and the assembly are chosen.
			get {
				// The null check and the assignment below are not guarded by a lock. If two
				// threads arrive together, each may build its own manager and the later assignment
				// is the one kept. Both instances use the same base name and assembly, so the
				// strings they return agree, and the other instance is simply dropped.
				if (object.ReferenceEquals(resourceMan, null)) {
					// The base name must match the manifest name of the neutral resources embedded
					// in this type's assembly, namespace included. Building the manager loads
					// nothing yet, so a wrong name only shows up at the first GetString, as a
					// MissingManifestResourceException when neither neutral nor satellite
					// resources can be found for it.
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.DataEditorResources", typeof(DataEditorResources).Assembly);
					resourceMan = temp;
				}
				// After the first call this is only a static field read, so the string properties
				// can call it on every access without creating another manager.
				return resourceMan;
			}
		}

		/// <summary>
		/// ResourceManager 访问的资源
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture {
			// Returns the value that was last stored, not the culture that lookups actually
			// resolve to. A null here means each lookup uses the current thread's UI culture, and
			// this getter does not report which one that is.
			get {
				return resourceCulture;
			}
			// Writes the static field shared by every string property and every thread, so the
			// change applies to all reads that start afterwards. For example, after setting it to
			// en-US, reading String_Copy tries the en-US resources, then en, then the neutral
			// ones. Setting null again returns to following each thread's UI culture.
			// CurrentUICulture itself is left unchanged.
			set {
				resourceCulture = value;
			}
		}

		/// <summary>
		/// Every string property has this shape: one GetString call with a literal key and the
		/// shared culture, run again on each read. Because nothing is cached here, if Culture
		/// changes between two reads of the same property, the second read returns the text for the
		/// new culture.
		/// </summary>
		internal static string String_AppendRowCurrentDataset {
			get {
				// GetString returns null when the key is present in none of the cultures along the
				// fallback chain, neutral resources included. A key missing from every resource
				// file therefore reaches callers as null rather than as an exception.
				return ResourceManager.GetString("String_AppendRowCurrentDataset", resourceCulture);
			}
		}

		/// <summary>
		/// The literal key decides the lookup; the property name only gives callers a compile-time
		/// handle. The manager is built with default settings, so its IgnoreCase stays false and
		/// the key must match the resource entry's name with exact casing. Renaming an entry in the
		/// resource file means editing this literal as well.
		/// </summary>
		internal static string String_AppendRowError {
			get {
				return ResourceManager.GetString("String_AppendRowError", resourceCulture);
			}
		}

		internal static string String_AutoCloseForm {
			get {
				return ResourceManager.GetString("String_AutoCloseForm", resourceCulture);
			}
		}

		/// <summary>
		/// The manager loads a culture's resource set the first time a lookup needs it and then
		/// keeps it. The first read after switching to a new culture may therefore load a satellite
		/// assembly, while later reads in that culture, for this key or any other, are served from
		/// memory.
		/// </summary>
		internal static string String_BeginTrans_Dataset {
			get {
				return ResourceManager.GetString("String_BeginTrans_Dataset", resourceCulture);
			}
		}

		/// <summary>
		/// Non-neutral text comes from satellite assemblies that ResourceManager looks for in
		/// culture-named subfolders beside the main assembly, such as a zh-CN folder. If no
		/// satellite exists for the requested culture or its parent, this key resolves to the
		/// neutral text.
		/// </summary>
		internal static string String_BeginTrans_Datasource {
			get {
				return ResourceManager.GetString("String_BeginTrans_Datasource", resourceCulture);
			}
		}

		/// <summary>
		/// The five block-size keys are ordered here by ordinal string comparison, not by number.
		/// That is why BS_1024 comes before BS_128: both start with '1', and at the next character
		/// '0' sorts before '2'. The order has no effect on lookup, because each key is fetched by
		/// name.
		/// </summary>
		internal static string String_BlockSizeOption_BS_1024 {
			get {
				return ResourceManager.GetString("String_BlockSizeOption_BS_1024", resourceCulture);
			}
		}

		internal static string String_BlockSizeOption_BS_128 {
			get {
				return ResourceManager.GetString("String_BlockSizeOption_BS_128", resourceCulture);
			}
		}

		internal static string String_BlockSizeOption_BS_256 {
			get {
				return ResourceManager.GetString("String_BlockSizeOption_BS_256", resourceCulture);
			}
		}

		internal static string String_BlockSizeOption_BS_512 {
			get {
				return ResourceManager.GetString("String_BlockSizeOption_BS_512", resourceCulture);
			}
		}

		/// <summary>
		/// BS_64 comes last for the same reason: '6' sorts after the '5' of BS_512. This does not
		/// reflect its numeric size.
		/// </summary>
		internal static string String_BlockSizeOption_BS_64 {
			get {
				return ResourceManager.GetString("String_BlockSizeOption_BS_64", resourceCulture);
			}
		}

		/// <summary>
		/// These properties have getters only, so the text cannot be replaced at run time through
		/// this class. Different wording has to come from the resource files or from a satellite
		/// for another culture.
		/// </summary>
		internal static string String_BuildDatasetSpatialIndex {
			get {
				return ResourceManager.GetString("String_BuildDatasetSpatialIndex", resourceCulture);
			}
		}

		internal static string String_BuildSpatialIndex_Error {
			get {
				return ResourceManager.GetString("String_BuildSpatialIndex_Error", resourceCulture);
			}
		}

		/// <summary>
		/// The Failed and Success entries are two independent keys. This class never chooses
		/// between them; the caller reads whichever one fits its outcome, and each one may be
		/// present or absent in a given culture on its own.
		/// </summary>
		internal static string String_CalculateExtremum_Failed {
			get {
				return ResourceManager.GetString("String_CalculateExtremum_Failed", resourceCulture);
			}
		}


		internal static string String_CalculateExtremum_Success {
			get {
				return ResourceManager.GetString("String_CalculateExtremum_Success", resourceCulture);
			}
		}

		/// <summary>
		/// The class and its members are internal, so only code inside this assembly, or in one it
		/// grants friend access to, can reach these strings. The resources themselves are still
		/// embedded in the assembly.
		/// </summary>
		internal static string String_Charset {
			get {
				return ResourceManager.GetString("String_Charset", resourceCulture);
			}
		}

		/// <summary>
		/// This key starts its second word with a lower-case letter, unlike String_Charset above.
		/// Because lookups are case-sensitive, the resource entry must use exactly this casing, or
		/// the property returns null.
		/// </summary>
		internal static string String_charSetNull {
			get {
				return ResourceManager.GetString("String_charSetNull", resourceCulture);
			}
		}

		internal static string String_CheckBoxAppendColumnAutoClose {
			get {
				return ResourceManager.GetString("String_CheckBoxAppendColumnAutoClose", resourceCulture);
			}
		}

		internal static string String_CheckBoxAppendRowAutoClose {
			get {
				return ResourceManager.GetString("String_CheckBoxAppendRowAutoClose", resourceCulture);
			}
		}

		internal static string String_CheckBoxSaveNewFields {
			get {
				return ResourceManager.GetString("String_CheckBoxSaveNewFields", resourceCulture);
			}
		}

		internal static string String_ColumnHeader_SourceFieldName {
			get {
				return ResourceManager.GetString("String_ColumnHeader_SourceFieldName", resourceCulture);
			}
		}

		internal static string String_ColumnHeader_TargetFieldName {
			get {
				return ResourceManager.GetString("String_ColumnHeader_TargetFieldName", resourceCulture);
			}
		}

		internal static string String_Column_FiledIndex_Flag {
			get {
				return ResourceManager.GetString("String_Column_FiledIndex_Flag", resourceCulture);
			}
		}

		internal static string String_Column_Index_Name {
			get {
				return ResourceManager.GetString("String_Column_Index_Name", resourceCulture);
			}
		}


		internal static string String_ColumnTitle_DtName {
			get {
				return ResourceManager.GetString("String_ColumnTitle_DtName", resourceCulture);
			}
		}


		internal static string String_Control_Created {
			get {
				return ResourceManager.GetString("String_Control_Created", resourceCulture);
			}
		}

		internal static string String_CoordSysTrans_Failed {
			get {
				return ResourceManager.GetString("String_CoordSysTrans_Failed", resourceCulture);
			}
		}

		internal static string String_CoordSysTrans_RasterSuccess {
			get {
				return ResourceManager.GetString("String_CoordSysTrans_RasterSuccess", resourceCulture);
			}
		}

		internal static string String_CoordSysTrans_VectorSuccess {
			get {
				return ResourceManager.GetString("String_CoordSysTrans_VectorSuccess", resourceCulture);
			}
		}

		/// <summary>
		/// The returned string is a fresh lookup result, not a live binding. A caller that stores
		/// it, for example as a control's text, keeps the old wording after Culture changes until
		/// it reads the property again.
		/// </summary>
		internal static string String_Copy {
			get {
				return ResourceManager.GetString("String_Copy", resourceCulture);
			}
		}

		internal static string String_CopyDataset {
			get {
				return ResourceManager.GetString("String_CopyDataset", resourceCulture);
			}
		}

		internal static string String_CopyDataset_Cancel {
			get {
				return ResourceManager.GetString("String_CopyDataset_Cancel", resourceCulture);
			}
		}

		internal static string String_CopyDataset_Failed {
			get {
				return ResourceManager.GetString("String_CopyDataset_Failed", resourceCulture);
			}
		}

		/// <summary>
		/// Fallback works per key, not per file. If the zh-CN satellite holds
		/// String_CopyDataset_Failed but lacks String_CopyDataset_Failed2, a zh-CN lookup returns
		/// the satellite text for the first key and the neutral text for the second.
		/// </summary>
		internal static string String_CopyDataset_Failed2 {
			get {
				return ResourceManager.GetString("String_CopyDataset_Failed2", resourceCulture);
			}
		}

		internal static string String_CopyDataset_Struct_Failed {
			get {
				return ResourceManager.GetString("String_CopyDataset_Struct_Failed", resourceCulture);
			}
		}

		internal static string String_CopyDataset_Struct_Success {
			get {
				return ResourceManager.GetString("String_CopyDataset_Struct_Success", resourceCulture);
			}
		}

		internal static string String_CopyDataset_Success {
			get {
				return ResourceManager.GetString("String_CopyDataset_Success", resourceCulture);
			}
		}

		internal static string String_CopyDataset_Success2 {
			get {
				return ResourceManager.GetString("String_CopyDataset_Success2", resourceCulture);
			}
		}

		internal static string String_CopyDataseting {
			get {
				return ResourceManager.GetString("String_CopyDataseting", resourceCulture);
			}
		}

		internal static string String_CopyDatasetNum {
			get {
				return ResourceManager.GetString("String_CopyDatasetNum", resourceCulture);
			}
		}

		internal static string String_CopyDatasets {
			get {
				return ResourceManager.GetString("String_CopyDatasets", resourceCulture);
			}
		}

		internal static string String_CopyDatasetStruct {
			get {
				return ResourceManager.GetString("String_CopyDatasetStruct", resourceCulture);
			}
		}

		internal static string String_CopyDatasetStructMessage {
			get {
				return ResourceManager.GetString("String_CopyDatasetStructMessage", resourceCulture);
			}
		}

		internal static string String_CopyDatasetTime {
			get {
				return ResourceManager.GetString("String_CopyDatasetTime", resourceCulture);
			}
		}

		internal static string String_CopyDatasetToInfo {
			get {
				return ResourceManager.GetString("String_CopyDatasetToInfo", resourceCulture);
			}
		}

		internal static string String_CopyDatasource {
			get {
				return ResourceManager.GetString("String_CopyDatasource", resourceCulture);
			}
		}

		internal static string String_CopyDatasourceModeAdvance {
			get {
				return ResourceManager.GetString("String_CopyDatasourceModeAdvance", resourceCulture);
			}
		}

		/// <summary>
		/// With Culture set to CultureInfo.InvariantCulture, this lookup and every other one skips
		/// satellites and reads the neutral resources embedded in the main assembly. This gives one
		/// way to see the neutral text regardless of the thread's UI culture.
		/// </summary>
		internal static string String_CopyDatasourceModeDefault {
			get {
				return ResourceManager.GetString("String_CopyDatasourceModeDefault", resourceCulture);
			}
		}

		internal static string String_CopyDatasourceStructOnly {
			get {
				return ResourceManager.GetString("String_CopyDatasourceStructOnly", resourceCulture);
			}
		}

		internal static string String_CopyOverAutoClosed {
			get {
				return ResourceManager.GetString("String_CopyOverAutoClosed", resourceCulture);
			}
		}

		internal static string String_Creat {
			get {
				return ResourceManager.GetString("String_Creat", resourceCulture);
			}
		}

		internal static string String_CreateImagePyramid_Failed {
			get {
				return ResourceManager.GetString("String_CreateImagePyramid_Failed", resourceCulture);
			}
		}

		internal static string String_CreateImagePyramid_Success {
			get {
				return ResourceManager.GetString("String_CreateImagePyramid_Success", resourceCulture);
			}
		}

		internal static string String_CreateNewDT_Failed {
			get {
				return ResourceManager.GetString("String_CreateNewDT_Failed", resourceCulture);
			}
		}

		internal static string String_CreateNewDT_Message {
			get {
				return ResourceManager.GetString("String_CreateNewDT_Message", resourceCulture);
			}
		}

		internal static string String_CreateNewDT_Success {
			get {
				return ResourceManager.GetString("String_CreateNewDT_Success", resourceCulture);
			}
		}

		internal static string String_CreateType {
			get {
				return ResourceManager.GetString("String_CreateType", resourceCulture);
			}
		}

		internal static string String_CtrlActionCoordSysTranslator_ReadOnlyDatasetError {
			get {
				return ResourceManager.GetString("String_CtrlActionCoordSysTranslator_ReadOnlyDatasetError", resourceCulture);
			}
		}

		internal static string String_CtrlActionCoordSysTranslator_ReadOnlyDatasourceError {
			get {
				return ResourceManager.GetString("String_CtrlActionCoordSysTranslator_ReadOnlyDatasourceError", resourceCulture);
			}
		}

		internal static string String_CtrlActionMenuItem_NewDatasetCAD {
			get {
				return ResourceManager.GetString("String_CtrlActionMenuItem_NewDatasetCAD", resourceCulture);
			}
		}

		internal static string String_CtrlActionMenuItem_NewDatasetGrid {
			get {
				return ResourceManager.GetString("String_CtrlActionMenuItem_NewDatasetGrid", resourceCulture);
			}
		}

		internal static string String_CtrlActionMenuItem_NewDatasetImage {
			get {
				return ResourceManager.GetString("String_CtrlActionMenuItem_NewDatasetImage", resourceCulture);
			}
		}

		internal static string String_CtrlActionMenuItem_NewDatasetLine {
			get {
				return ResourceManager.GetString("String_CtrlActionMenuItem_NewDatasetLine", resourceCulture);
			}
		}

		internal static string String_CtrlActionMenuItem_NewDatasetPoint {
			get {
				return ResourceManager.GetString("String_CtrlActionMenuItem_NewDatasetPoint", resourceCulture);
			}
		}

		internal static string String_CtrlActionMenuItem_NewDatasetRegion {
			get {
				return ResourceManager.GetString("String_CtrlActionMenuItem_NewDatasetRegion", resourceCulture);
			}
		}

		internal static string String_CtrlActionMenuItem_NewDatasetTabular {
			get {
				return ResourceManager.GetString("String_CtrlActionMenuItem_NewDatasetTabular", resourceCulture);
			}
		}

		internal static string String_CtrlActionMenuItem_NewDatasetText {
			get {
				return ResourceManager.GetString("String_CtrlActionMenuItem_NewDatasetText", resourceCulture);
			}
		}

		internal static string String_CtrlActionMenuItem_NewPostgreSQL {
			get {
				return ResourceManager.GetString("String_CtrlActionMenuItem_NewPostgreSQL", resourceCulture);
			}
		}

		/// <summary>
		/// The dataset and datasource variants of these messages are separate entries that share a
		/// prefix. Each one is looked up only by its full key, so editing one entry leaves the
		/// other unchanged.
		/// </summary>
		internal static string String_CtrlActionSetProjection_DatasetOriPrjNull {
			get {
				return ResourceManager.GetString("String_CtrlActionSetProjection_DatasetOriPrjNull", resourceCulture);
			}
		}

		internal static string String_CtrlActionSetProjection_DatasourceOriPrjNull {
			get {
				return ResourceManager.GetString("String_CtrlActionSetProjection_DatasourceOriPrjNull", resourceCulture);
			}
		}

		internal static string String_CtrlActionSetProjection_ReadOnlyDatasetError {
			get {
				return ResourceManager.GetString("String_CtrlActionSetProjection_ReadOnlyDatasetError", resourceCulture);
			}
		}

		internal static string String_CtrlActionSetProjection_ReadOnlyDatasourceError {
			get {
				return ResourceManager.GetString("String_CtrlActionSetProjection_ReadOnlyDatasourceError", resourceCulture);
			}
		}

		internal static string String_CurrentInedxType {
			get {
				return ResourceManager.GetString("String_CurrentInedxType", resourceCulture);
			}
		}

		internal static string String_CurrentTransformingDataset {
			get {
				return ResourceManager.GetString("String_CurrentTransformingDataset", resourceCulture);
			}
		}

		internal static string String_Data_From {
			get {
				return ResourceManager.GetString("String_Data_From", resourceCulture);
			}
		}

		internal static string String_DataGridViewComboBoxColumn_Name {
			get {
				return ResourceManager.GetString("String_DataGridViewComboBoxColumn_Name", resourceCulture);
			}
		}

		internal static string String_Dataset {
			get {
				return ResourceManager.GetString("String_Dataset", resourceCulture);
			}
		}

		internal static string String_Dataset_Field_Index {
			get {
				return ResourceManager.GetString("String_Dataset_Field_Index", resourceCulture);
			}
		}

		internal static string String_DatasetComputeBounds {
			get {
				return ResourceManager.GetString("String_DatasetComputeBounds", resourceCulture);
			}
		}

		internal static string String_DatasetCreateIndex_Success {
			get {
				return ResourceManager.GetString("String_DatasetCreateIndex_Success", resourceCulture);
			}
		}

		internal static string String_DatasetDelete {
			get {
				return ResourceManager.GetString("String_DatasetDelete", resourceCulture);
			}
		}

		internal static string String_DatasetDeleteIndex_Success {
			get {
				return ResourceManager.GetString("String_DatasetDeleteIndex_Success", resourceCulture);
			}
		}

		internal static string String_DatasetSpatialIndexControl_ReadOnlyDatasetError {
			get {
				return ResourceManager.GetString("String_DatasetSpatialIndexControl_ReadOnlyDatasetError", resourceCulture);
			}
		}

		internal static string String_DatasetTransformTimeMessage {
			get {
				return ResourceManager.GetString("String_DatasetTransformTimeMessage", resourceCulture);
			}
		}

		internal static string String_Datasource {
			get {
				return ResourceManager.GetString("String_Datasource", resourceCulture);
			}
		}

		internal static string String_DataSource_Createfail {
			get {
				return ResourceManager.GetString("String_DataSource_Createfail", resourceCulture);
			}
		}

		internal static string String_DataSource_Name {
			get {
				return ResourceManager.GetString("String_DataSource_Name", resourceCulture);
			}
		}

		internal static string String_DataSource_Password {
			get {
				return ResourceManager.GetString("String_DataSource_Password", resourceCulture);
			}
		}

		internal static string String_DatasourceCompacting {
			get {
				return ResourceManager.GetString("String_DatasourceCompacting", resourceCulture);
			}
		}

		/// <summary>
		/// String_DatasourceFileFilter_UDB and String_DatasourceFilter_UDB differ by one word and
		/// are unrelated to each other in the lookup. If one entry is removed from the resource
		/// file, only the matching property starts returning null.
		/// </summary>
		internal static string String_DatasourceFileFilter_UDB {
			get {
				return ResourceManager.GetString("String_DatasourceFileFilter_UDB", resourceCulture);
			}
		}

		internal static string String_DatasourceFilter_UDB {
			get {
				return ResourceManager.GetString("String_DatasourceFilter_UDB", resourceCulture);
			}
		}

		internal static string String_DatasourceNew {
			get {
				return ResourceManager.GetString("String_DatasourceNew", resourceCulture);
			}
		}

		internal static string String_DatasourceNewDataBase {
			get {
				return ResourceManager.GetString("String_DatasourceNewDataBase", resourceCulture);
			}
		}

		internal static string String_DB2 {
			get {
				return ResourceManager.GetString("String_DB2", resourceCulture);
			}
		}

		internal static string String_DealIndexType {
			get {
				return ResourceManager.GetString("String_DealIndexType", resourceCulture);
			}
		}

		internal static string String_DeleteDatasetGroupInfo {
			get {
				return ResourceManager.GetString("String_DeleteDatasetGroupInfo", resourceCulture);
			}
		}

		internal static string String_DeleteImagePyramid_Failed {
			get {
				return ResourceManager.GetString("String_DeleteImagePyramid_Failed", resourceCulture);
			}
		}

		internal static string String_DeleteImagePyramid_Success {
			get {
				return ResourceManager.GetString("String_DeleteImagePyramid_Success", resourceCulture);
			}
		}

		internal static string String_DM {
			get {
				return ResourceManager.GetString("String_DM", resourceCulture);
			}
		}

		internal static string String_ErrorProvider_DatasourceExisting {
			get {
				return ResourceManager.GetString("String_ErrorProvider_DatasourceExisting", resourceCulture);
			}
		}

		internal static string String_Establish_Index {
			get {
				return ResourceManager.GetString("String_Establish_Index", resourceCulture);
			}
		}

		internal static string String_Establish_Index_Ok {
			get {
				return ResourceManager.GetString("String_Establish_Index_Ok", resourceCulture);
			}
		}

		internal static string String_FeatureClass_BaseLocation {
			get {
				return ResourceManager.GetString("String_FeatureClass_BaseLocation", resourceCulture);
			}
		}

		internal static string String_FeatureClass_BoundaryAndPolitical {
			get {
				return ResourceManager.GetString("String_FeatureClass_BoundaryAndPolitical", resourceCulture);
			}
		}

		internal static string String_FeatureClass_Landform {
			get {
				return ResourceManager.GetString("String_FeatureClass_Landform", resourceCulture);
			}
		}

		internal static string String_FeatureClass_PipleLine {
			get {
				return ResourceManager.GetString("String_FeatureClass_PipleLine", resourceCulture);
			}
		}

		internal static string String_FeatureClass_River {
			get {
				return ResourceManager.GetString("String_FeatureClass_River", resourceCulture);
			}
		}

		internal static string String_FeatureClass_SettlementPlaceAndFacilities {
			get {
				return ResourceManager.GetString("String_FeatureClass_SettlementPlaceAndFacilities", resourceCulture);
			}
		}

		internal static string String_FeatureClass_Transportation {
			get {
				return ResourceManager.GetString("String_FeatureClass_Transportation", resourceCulture);
			}
		}

		internal static string String_FeatureClass_VegetationAndSoilProperty {
			get {
				return ResourceManager.GetString("String_FeatureClass_VegetationAndSoilProperty", resourceCulture);
			}
		}

		internal static string String_FeatureDIctionary_Add {
			get {
				return ResourceManager.GetString("String_FeatureDIctionary_Add", resourceCulture);
			}
		}

		internal static string String_FeatureDictionary_AddFeature {
			get {
				return ResourceManager.GetString("String_FeatureDictionary_AddFeature", resourceCulture);
			}
		}

		internal static string String_FeatureDictionary_DeleteFeature {
			get {
				return ResourceManager.GetString("String_FeatureDictionary_DeleteFeature", resourceCulture);
			}
		}

		internal static string String_FeatureDictionary_IsDelateLabelTemplate {
			get {
				return ResourceManager.GetString("String_FeatureDictionary_IsDelateLabelTemplate", resourceCulture);
			}
		}

		internal static string String_FeatureDictionary_LabelFeature {
			get {
				return ResourceManager.GetString("String_FeatureDictionary_LabelFeature", resourceCulture);
			}
		}

		internal static string String_FeatureDictionary_Rename {
			get {
				return ResourceManager.GetString("String_FeatureDictionary_Rename", resourceCulture);
			}
		}

		internal static string String_FeatureDictionary_SourcePath {
			get {
				return ResourceManager.GetString("String_FeatureDictionary_SourcePath", resourceCulture);
			}
		}

		internal static string String_FeatureDictionary_TargetPath {
			get {
				return ResourceManager.GetString("String_FeatureDictionary_TargetPath", resourceCulture);
			}
		}

		internal static string String_FeatureDictionary_TemplatePathRoot {
			get {
				return ResourceManager.GetString("String_FeatureDictionary_TemplatePathRoot", resourceCulture);
			}
		}

		/// <summary>
		/// This key is distinct from String_FeatureDIctionary_Add above, despite the similar
		/// wording. The two are fetched independently and can hold different text.
		/// </summary>
		internal static string String_FeatureDictionaryManager_Add {
			get {
				return ResourceManager.GetString("String_FeatureDictionaryManager_Add", resourceCulture);
			}
		}

		internal static string String_FeatureDictionaryManager_CurrentClass {
			get {
				return ResourceManager.GetString("String_FeatureDictionaryManager_CurrentClass", resourceCulture);
			}
		}

		internal static string String_FeatureDictionaryManager_Delete {
			get {
				return ResourceManager.GetString("String_FeatureDictionaryManager_Delete", resourceCulture);
			}
		}

		internal static string String_FeatureDictionaryManager_FeatureClass {
			get {
				return ResourceManager.GetString("String_FeatureDictionaryManager_FeatureClass", resourceCulture);
			}
		}

		internal static string String_FeatureDictionaryManager_FeatureID {
			get {
				return ResourceManager.GetString("String_FeatureDictionaryManager_FeatureID", resourceCulture);
			}
		}

		internal static string String_FeatureDictionaryManager_FeatureName {
			get {
				return ResourceManager.GetString("String_FeatureDictionaryManager_FeatureName", resourceCulture);
			}
		}

		internal static string String_FeatureDictionaryManager_FeatureType {
			get {
				return ResourceManager.GetString("String_FeatureDictionaryManager_FeatureType", resourceCulture);
			}
		}

		internal static string String_FeatureDictionaryManager_GB06ID {
			get {
				return ResourceManager.GetString("String_FeatureDictionaryManager_GB06ID", resourceCulture);
			}
		}

		internal static string String_FeatureDictionaryManager_GB92ID {
			get {
				return ResourceManager.GetString("String_FeatureDictionaryManager_GB92ID", resourceCulture);
			}
		}

		internal static string String_FeatureDictionaryManager_ParamSetting {
			get {
				return ResourceManager.GetString("String_FeatureDictionaryManager_ParamSetting", resourceCulture);
			}
		}

		internal static string String_FeatureDictionaryManager_Reslult {
			get {
				return ResourceManager.GetString("String_FeatureDictionaryManager_Reslult", resourceCulture);
			}
		}

		internal static string String_FeatureDictionaryManager_SaveFilter {
			get {
				return ResourceManager.GetString("String_FeatureDictionaryManager_SaveFilter", resourceCulture);
			}
		}

		internal static string String_FeatureDictionaryManager_ScaleGrade {
			get {
				return ResourceManager.GetString("String_FeatureDictionaryManager_ScaleGrade", resourceCulture);
			}
		}

		internal static string String_FeatureDictionaryManager_ThemeLabelTemplate {
			get {
				return ResourceManager.GetString("String_FeatureDictionaryManager_ThemeLabelTemplate", resourceCulture);
			}
		}

		internal static string String_FeatureDictionaryManager_Title {
			get {
				return ResourceManager.GetString("String_FeatureDictionaryManager_Title", resourceCulture);
			}
		}

		internal static string String_FeatureDictionaryManager_UserFilter {
			get {
				return ResourceManager.GetString("String_FeatureDictionaryManager_UserFilter", resourceCulture);
			}
		}

		/// <summary>
		/// BuildFlag, BuildFlag_No and BuildFlag_Yes are three separate entries, not one value with
		/// variants. A caller that shows a yes or no choice reads the matching property itself; no
		/// branching happens here.
		/// </summary>
		internal static string String_FieldIndexManager_BuildFlag {
			get {
				return ResourceManager.GetString("String_FieldIndexManager_BuildFlag", resourceCulture);
			}
		}

		internal static string String_FieldIndexManager_BuildFlag_No {
			get {
				return ResourceManager.GetString("String_FieldIndexManager_BuildFlag_No", resourceCulture);
			}
		}

		internal static string String_FieldIndexManager_BuildFlag_Yes {
			get {
				return ResourceManager.GetString("String_FieldIndexManager_BuildFlag_Yes", resourceCulture);
			}
		}

		internal static string String_FieldIndexManager_Msg_Build_Failed {
			get {
				return ResourceManager.GetString("String_FieldIndexManager_Msg_Build_Failed", resourceCulture);
			}
		}

		internal static string String_FieldIndexManager_Msg_Build_Successed {
			get {
				return ResourceManager.GetString("String_FieldIndexManager_Msg_Build_Successed", resourceCulture);
			}
		}

		internal static string String_FieldIndexManager_Msg_Drop_Failed {
			get {
				return ResourceManager.GetString("String_FieldIndexManager_Msg_Drop_Failed", resourceCulture);
			}
		}

		internal static string String_FieldIndexManager_Msg_Drop_Successed {
			get {
				return ResourceManager.GetString("String_FieldIndexManager_Msg_Drop_Successed", resourceCulture);
			}
		}

		/// <summary>
		/// This plural-named key and String_FollowedWithSameOperation at the end of the class are
		/// two distinct entries. A typo that swaps one for the other still compiles and silently
		/// returns the other entry's text.
		/// </summary>
		internal static string String_FollowedWithSameOperations {
			get {
				return ResourceManager.GetString("String_FollowedWithSameOperations", resourceCulture);
			}
		}

		internal static string String_Form_BuildDatasetPyramid {
			get {
				return ResourceManager.GetString("String_Form_BuildDatasetPyramid", resourceCulture);
			}
		}

		internal static string String_Form_CreateDatasetImageCollection {
			get {
				return ResourceManager.GetString("String_Form_CreateDatasetImageCollection", resourceCulture);
			}
		}

		internal static string String_FormCompactDatasource_buttonStart {
			get {
				return ResourceManager.GetString("String_FormCompactDatasource_buttonStart", resourceCulture);
			}
		}

		internal static string String_FormCompactDatasource_ColumnResult {
			get {
				return ResourceManager.GetString("String_FormCompactDatasource_ColumnResult", resourceCulture);
			}
		}

		internal static string String_FormCompactDatasource_CompactDatasourceFailed {
			get {
				return ResourceManager.GetString("String_FormCompactDatasource_CompactDatasourceFailed", resourceCulture);
			}
		}

		internal static string String_FormCompactDatasource_CompactDatasourceFailedMessage {
			get {
				return ResourceManager.GetString("String_FormCompactDatasource_CompactDatasourceFailedMessage", resourceCulture);
			}
		}

		internal static string String_FormCompactDatasource_CompactDatasourceStart {
			get {
				return ResourceManager.GetString("String_FormCompactDatasource_CompactDatasourceStart", resourceCulture);
			}
		}

		internal static string String_FormCompactDatasource_CompactDatasourceSuccess {
			get {
				return ResourceManager.GetString("String_FormCompactDatasource_CompactDatasourceSuccess", resourceCulture);
			}
		}

		/// <summary>
		/// The FormCompactDatasource entries share a prefix only by naming convention. The manager
		/// has no notion of groups, so each entry resolves, falls back and can be missing
		/// independently of its neighbours.
		/// </summary>
		internal static string String_FormCompactDatasource_CompactDatasourceSuccessMessage {
			get {
				return ResourceManager.GetString("String_FormCompactDatasource_CompactDatasourceSuccessMessage", resourceCulture);
			}
		}

		internal static string String_FormCompactDatasource_OpenDSTitle {
			get {
				return ResourceManager.GetString("String_FormCompactDatasource_OpenDSTitle", resourceCulture);
			}
		}

		internal static string String_FormCompactDatasource_Title {
			get {
				return ResourceManager.GetString("String_FormCompactDatasource_Title", resourceCulture);
			}
		}

		internal static string String_FormDatasetAppendColumn_Title {
			get {
				return ResourceManager.GetString("String_FormDatasetAppendColumn_Title", resourceCulture);
			}
		}

		internal static string String_FormDatasetAppendRow_Title {
			get {
				return ResourceManager.GetString("String_FormDatasetAppendRow_Title", resourceCulture);
			}
		}

		internal static string String_FormDatasetCopyToAdvanced_FormText {
			get {
				return ResourceManager.GetString("String_FormDatasetCopyToAdvanced_FormText", resourceCulture);
			}
		}

		internal static string String_FormDatasetPyramidManager_buttonBuildPyramid {
			get {
				return ResourceManager.GetString("String_FormDatasetPyramidManager_buttonBuildPyramid", resourceCulture);
			}
		}

		internal static string String_FormDatasetPyramidManager_ColumnHasPyramid {
			get {
				return ResourceManager.GetString("String_FormDatasetPyramidManager_ColumnHasPyramid", resourceCulture);
			}
		}

		internal static string String_FormDatasetPyramidManager_ColumnHeight {
			get {
				return ResourceManager.GetString("String_FormDatasetPyramidManager_ColumnHeight", resourceCulture);
			}
		}

		internal static string String_FormDatasetPyramidManager_ColumnWidth {
			get {
				return ResourceManager.GetString("String_FormDatasetPyramidManager_ColumnWidth", resourceCulture);
			}
		}

		internal static string String_FormDatasetPyramidManager_FormTitle {
			get {
				return ResourceManager.GetString("String_FormDatasetPyramidManager_FormTitle", resourceCulture);
			}
		}

		/// <summary>
		/// HasPyramid and NotHasPyramid form a pair only in their names. If a satellite translates
		/// one but not the other, a single screen can show the pair in two languages, one from the
		/// satellite and one from the neutral resources.
		/// </summary>
		internal static string String_FormDatasetPyramidManager_HasPyramid {
			get {
				return ResourceManager.GetString("String_FormDatasetPyramidManager_HasPyramid", resourceCulture);
			}
		}

		internal static string String_FormDatasetPyramidManager_NotHasPyramid {
			get {
				return ResourceManager.GetString("String_FormDatasetPyramidManager_NotHasPyramid", resourceCulture);
			}
		}

		internal static string String_FormSetDatasetInfos {
			get {
				return ResourceManager.GetString("String_FormSetDatasetInfos", resourceCulture);
			}
		}

		internal static string String_GroupBox_AddFields {
			get {
				return ResourceManager.GetString("String_GroupBox_AddFields", resourceCulture);
			}
		}

		internal static string String_GroupBox_ParameterSetting {
			get {
				return ResourceManager.GetString("String_GroupBox_ParameterSetting", resourceCulture);
			}
		}

		internal static string String_HasInList {
			get {
				return ResourceManager.GetString("String_HasInList", resourceCulture);
			}
		}

		internal static string String_ImagePluginCannotDeleteImagePyramid {
			get {
				return ResourceManager.GetString("String_ImagePluginCannotDeleteImagePyramid", resourceCulture);
			}
		}

		internal static string String_Index {
			get {
				return ResourceManager.GetString("String_Index", resourceCulture);
			}
		}

		internal static string String_KeepObjectDsProjecton {
			get {
				return ResourceManager.GetString("String_KeepObjectDsProjecton", resourceCulture);
			}
		}

		internal static string String_KingBase {
			get {
				return ResourceManager.GetString("String_KingBase", resourceCulture);
			}
		}

		internal static string String_Label_JoinField {
			get {
				return ResourceManager.GetString("String_Label_JoinField", resourceCulture);
			}
		}

		/// <summary>
		/// Each LocationSize entry is a separate lookup, so a form that reads several of them makes
		/// several GetString calls. All of them resolve against the same Culture value as long as
		/// it does not change between those reads.
		/// </summary>
		internal static string String_LocationSizeHeight {
			get {
				return ResourceManager.GetString("String_LocationSizeHeight", resourceCulture);
			}
		}

		internal static string String_LocationSizeLeftTop {
			get {
				return ResourceManager.GetString("String_LocationSizeLeftTop", resourceCulture);
			}
		}

		internal static string String_LocationSizeTopX {
			get {
				return ResourceManager.GetString("String_LocationSizeTopX", resourceCulture);
			}
		}

		internal static string String_LocationSizeTopY {
			get {
				return ResourceManager.GetString("String_LocationSizeTopY", resourceCulture);
			}
		}

		internal static string String_LocationSizeType {
			get {
				return ResourceManager.GetString("String_LocationSizeType", resourceCulture);
			}
		}

		internal static string String_LocationSizeWidth {
			get {
				return ResourceManager.GetString("String_LocationSizeWidth", resourceCulture);
			}
		}

		internal static string String_LocationSizeWidthHeight {
			get {
				return ResourceManager.GetString("String_LocationSizeWidthHeight", resourceCulture);
			}
		}

		internal static string String_MdbFilter {
			get {
				return ResourceManager.GetString("String_MdbFilter", resourceCulture);
			}
		}

		/// <summary>
		/// The Message entries are reached the same way as labels and titles. This class only
		/// returns the text; displaying it, or filling any values into it, is left to the caller.
		/// </summary>
		internal static string String_Message_AppendBegin {
			get {
				return ResourceManager.GetString("String_Message_AppendBegin", resourceCulture);
			}
		}

		internal static string String_Message_AppendColumnFail {
			get {
				return ResourceManager.GetString("String_Message_AppendColumnFail", resourceCulture);
			}
		}

		internal static string String_Message_AppendColumnSuccess {
			get {
				return ResourceManager.GetString("String_Message_AppendColumnSuccess", resourceCulture);
			}
		}

		internal static string String_Message_AppendRowFail {
			get {
				return ResourceManager.GetString("String_Message_AppendRowFail", resourceCulture);
			}
		}

		internal static string String_Message_AppendRowSuccess {
			get {
				return ResourceManager.GetString("String_Message_AppendRowSuccess", resourceCulture);
			}
		}

		internal static string String_Message_BuildingDatasetPyramid {
			get {
				return ResourceManager.GetString("String_Message_BuildingDatasetPyramid", resourceCulture);
			}
		}

		internal static string String_Message_CreateSpatialIndexFailed {
			get {
				return ResourceManager.GetString("String_Message_CreateSpatialIndexFailed", resourceCulture);
			}
		}

		internal static string String_Message_DatasourceNameUnavaliable {
			get {
				return ResourceManager.GetString("String_Message_DatasourceNameUnavaliable", resourceCulture);
			}
		}

		internal static string String_Message_DeleteSpatialIndexFailed {
			get {
				return ResourceManager.GetString("String_Message_DeleteSpatialIndexFailed", resourceCulture);
			}
		}

		internal static string String_Message_DelGroupFailed {
			get {
				return ResourceManager.GetString("String_Message_DelGroupFailed", resourceCulture);
			}
		}

		internal static string String_Message_DelGroupSuccess {
			get {
				return ResourceManager.GetString("String_Message_DelGroupSuccess", resourceCulture);
			}
		}

		internal static string String_Message_UnCreated {
			get {
				return ResourceManager.GetString("String_Message_UnCreated", resourceCulture);
			}
		}

		internal static string String_More_Field_Index {
			get {
				return ResourceManager.GetString("String_More_Field_Index", resourceCulture);
			}
		}

		internal static string String_NameSplit {
			get {
				return ResourceManager.GetString("String_NameSplit", resourceCulture);
			}
		}

		/// <summary>
		/// String_NewDataBase and String_DatasourceNewDataBase are independent entries even though
		/// both names contain NewDataBase. Renaming either key affects only its own property.
		/// </summary>
		internal static string String_NewDataBase {
			get {
				return ResourceManager.GetString("String_NewDataBase", resourceCulture);
			}
		}


		internal static string String_NewDataset_RatioInfo {
			get {
				return ResourceManager.GetString("String_NewDataset_RatioInfo", resourceCulture);
			}
		}

		internal static string String_NewDatasetBase {
			get {
				return ResourceManager.GetString("String_NewDatasetBase", resourceCulture);
			}
		}

		internal static string String_NewDatasetBlockSizeOption {
			get {
				return ResourceManager.GetString("String_NewDatasetBlockSizeOption", resourceCulture);
			}
		}

		/// <summary>
		/// The NewDataset Bottom, Left, Right and Top entries are spread across the alphabetical
		/// run instead of grouped together by meaning. Searching for the common prefix finds all
		/// four; their position has no effect on lookup.
		/// </summary>
		internal static string String_NewDatasetBottom {
			get {
				return ResourceManager.GetString("String_NewDatasetBottom", resourceCulture);
			}
		}

		internal static string String_NewDatasetBounds {
			get {
				return ResourceManager.GetString("String_NewDatasetBounds", resourceCulture);
			}
		}

		internal static string String_NewDatasetFaild {
			get {
				return ResourceManager.GetString("String_NewDatasetFaild", resourceCulture);
			}
		}

		internal static string String_NewDatasetGrid {
			get {
				return ResourceManager.GetString("String_NewDatasetGrid", resourceCulture);
			}
		}

		internal static string String_NewDatasetImage {
			get {
				return ResourceManager.GetString("String_NewDatasetImage", resourceCulture);
			}
		}

		internal static string String_NewDatasetLeft {
			get {
				return ResourceManager.GetString("String_NewDatasetLeft", resourceCulture);
			}
		}

		internal static string String_NewDatasetName {
			get {
				return ResourceManager.GetString("String_NewDatasetName", resourceCulture);
			}
		}

		internal static string String_NewDatasetNoValue {
			get {
				return ResourceManager.GetString("String_NewDatasetNoValue", resourceCulture);
			}
		}

		internal static string String_NewDatasetProperty {
			get {
				return ResourceManager.GetString("String_NewDatasetProperty", resourceCulture);
			}
		}

		internal static string String_NewDatasetRight {
			get {
				return ResourceManager.GetString("String_NewDatasetRight", resourceCulture);
			}
		}

		internal static string String_NewDatasetSuccess {
			get {
				return ResourceManager.GetString("String_NewDatasetSuccess", resourceCulture);
			}
		}

		internal static string String_NewDatasetTop {
			get {
				return ResourceManager.GetString("String_NewDatasetTop", resourceCulture);
			}
		}


		internal static string String_NewDatasetValueInfo {
			get {
				return ResourceManager.GetString("String_NewDatasetValueInfo", resourceCulture);
			}
		}

		internal static string String_NoEarthPrj_UnTrans {
			get {
				return ResourceManager.GetString("String_NoEarthPrj_UnTrans", resourceCulture);
			}
		}

		internal static string String_NotSupportPyramid {
			get {
				return ResourceManager.GetString("String_NotSupportPyramid", resourceCulture);
			}
		}

		internal static string String_Oracle {
			get {
				return ResourceManager.GetString("String_Oracle", resourceCulture);
			}
		}

		internal static string String_OracleSpatial {
			get {
				return ResourceManager.GetString("String_OracleSpatial", resourceCulture);
			}
		}

		internal static string String_PasswordConfirm {
			get {
				return ResourceManager.GetString("String_PasswordConfirm", resourceCulture);
			}
		}

		internal static string String_PluginDataEditor_MessageCopyDatasetOne {
			get {
				return ResourceManager.GetString("String_PluginDataEditor_MessageCopyDatasetOne", resourceCulture);
			}
		}

		internal static string String_PostgreSQL {
			get {
				return ResourceManager.GetString("String_PostgreSQL", resourceCulture);
			}
		}

		internal static string String_PreStep {
			get {
				return ResourceManager.GetString("String_PreStep", resourceCulture);
			}
		}

		internal static string String_PrjSame_UnTrans {
			get {
				return ResourceManager.GetString("String_PrjSame_UnTrans", resourceCulture);
			}
		}

		internal static string String_PrjTransformText {
			get {
				return ResourceManager.GetString("String_PrjTransformText", resourceCulture);
			}
		}

		internal static string String_Pyramid_UnOperated {
			get {
				return ResourceManager.GetString("String_Pyramid_UnOperated", resourceCulture);
			}
		}

		/// <summary>
		/// Both quotation keys begin with a lower-case q, and lookup matches that casing exactly. A
		/// caller that wraps text between these two strings gets null from either one if its entry
		/// is missing.
		/// </summary>
		internal static string String_quotationAfter {
			get {
				return ResourceManager.GetString("String_quotationAfter", resourceCulture);
			}
		}

		internal static string String_quotationBefore {
			get {
				return ResourceManager.GetString("String_quotationBefore", resourceCulture);
			}
		}


		internal static string String_RangeEditor {
			get {
				return ResourceManager.GetString("String_RangeEditor", resourceCulture);
			}
		}

		internal static string String_RangeInformation {
			get {
				return ResourceManager.GetString("String_RangeInformation", resourceCulture);
			}
		}

		internal static string String_SpatialIndexManager {
			get {
				return ResourceManager.GetString("String_SpatialIndexManager", resourceCulture);
			}
		}


		internal static string String_SQL {
			get {
				return ResourceManager.GetString("String_SQL", resourceCulture);
			}
		}


		internal static string String_SQLText {
			get {
				return ResourceManager.GetString("String_SQLText", resourceCulture);
			}
		}

		internal static string String_State {
			get {
				return ResourceManager.GetString("String_State", resourceCulture);
			}
		}

		/// <summary>
		/// TBLR, TBLRLeftTop and TBLRRightBottom are three separate keys fetched one at a time.
		/// Their shared prefix means nothing to the manager.
		/// </summary>
		internal static string String_TBLR {
			get {
				return ResourceManager.GetString("String_TBLR", resourceCulture);
			}
		}

		internal static string String_TBLRLeftTop {
			get {
				return ResourceManager.GetString("String_TBLRLeftTop", resourceCulture);
			}
		}

		internal static string String_TBLRRightBottom {
			get {
				return ResourceManager.GetString("String_TBLRRightBottom", resourceCulture);
			}
		}

		internal static string String_TemplateDataset {
			get {
				return ResourceManager.GetString("String_TemplateDataset", resourceCulture);
			}
		}

		internal static string String_TemplateDatasource {
			get {
				return ResourceManager.GetString("String_TemplateDatasource", resourceCulture);
			}
		}

		internal static string String_Title_NewDatasourceMemory {
			get {
				return ResourceManager.GetString("String_Title_NewDatasourceMemory", resourceCulture);
			}
		}

		internal static string String_ToolStripMenuItem_NewDataset {
			get {
				return ResourceManager.GetString("String_ToolStripMenuItem_NewDataset", resourceCulture);
			}
		}

		/// <summary>
		/// Each UpdateImgPyramid entry is fetched separately. A caller that shows several of them
		/// on one screen makes one lookup per property read.
		/// </summary>
		internal static string String_UpdateImgPyramid {
			get {
				return ResourceManager.GetString("String_UpdateImgPyramid", resourceCulture);
			}
		}

		internal static string String_UpdateImgPyramid_BtnUpdate {
			get {
				return ResourceManager.GetString("String_UpdateImgPyramid_BtnUpdate", resourceCulture);
			}
		}

		internal static string String_UpdateImgPyramid_DatasetOpened {
			get {
				return ResourceManager.GetString("String_UpdateImgPyramid_DatasetOpened", resourceCulture);
			}
		}

		internal static string String_UpdateImgPyramid_Failed {
			get {
				return ResourceManager.GetString("String_UpdateImgPyramid_Failed", resourceCulture);
			}
		}

		internal static string String_UpdateImgPyramid_Finished {
			get {
				return ResourceManager.GetString("String_UpdateImgPyramid_Finished", resourceCulture);
			}
		}

		internal static string String_UpdateImgPyramid_ImgData {
			get {
				return ResourceManager.GetString("String_UpdateImgPyramid_ImgData", resourceCulture);
			}
		}

		internal static string String_UpdateImgPyramid_NoPyramid {
			get {
				return ResourceManager.GetString("String_UpdateImgPyramid_NoPyramid", resourceCulture);
			}
		}

		internal static string String_UpdateImgPyramid_Range {
			get {
				return ResourceManager.GetString("String_UpdateImgPyramid_Range", resourceCulture);
			}
		}

		internal static string String_UpdateImgPyramid_Successed {
			get {
				return ResourceManager.GetString("String_UpdateImgPyramid_Successed", resourceCulture);
			}
		}

		/// <summary>
		/// Unlike the other keys, this one has no String_ prefix; the lookup does not require one.
		/// If the entry stored under a key were not a string, for example an image, GetString would
		/// throw InvalidOperationException instead of returning text.
		/// </summary>
		internal static string SuperMap_Desktop_DataEditor {
			get {
				return ResourceManager.GetString("SuperMap_Desktop_DataEditor", resourceCulture);
			}
		}

		/// <summary>
		/// This property comes after the otherwise alphabetical run, which has no effect, since
		/// properties are independent and each lookup is done by key. Keep it distinct from the
		/// plural String_FollowedWithSameOperations; both keys are fetched exactly as written.
		/// </summary>
		internal static string String_FollowedWithSameOperation {
			get {
				return ResourceManager.GetString("String_FollowedWithSameOperation", resourceCulture);
			}
		}
		#endregion
	}

	#endregion
}
