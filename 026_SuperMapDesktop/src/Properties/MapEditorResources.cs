/*
 * Exposes the map editor's localized text as static read-only string properties, each fetched by
 * key from one ResourceManager bound to the embedded resources named
 * SuperMap.Desktop.Properties.MapEditorResources in this assembly. The manager is created lazily
 * on the first read of any property and then kept in a static field shared by every caller. A
 * shared static culture, settable through Culture, is passed to every lookup; while it is null,
 * each lookup uses the calling thread's current UI culture instead. No string is cached here, so
 * every property read goes back to the manager.
 */
namespace SuperMap.Desktop.Properties
{
    /// <summary>
    /// Static-only access point for the resource strings. The GeneratedCode attribute names
    /// StronglyTypedResourceBuilder, so hand edits to this class, such as added properties, are
    /// replaced when the builder regenerates it from the resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MapEditorResources
    {
        /// <summary>
        /// Null until the ResourceManager getter first runs; after that it holds the one manager
        /// that all later lookups go through.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Culture passed to every GetString call in this class; while it is null, the manager
        /// picks the thread's CurrentUICulture at the moment of each call.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal MapEditorResources()
        { }

        /// <summary>
        /// Every string property below reads through this getter, so the first string read anywhere
        /// also builds the manager. The DebuggerNonUserCode attribute on the accessor makes the
        /// debugger step over it when Just My Code is on.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            get
            {
                // The field is never reset once assigned, so this check succeeds only on the first
                // call and the same manager serves the rest of the process.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the manifest name of the embedded resources. If it
                    // does not, construction still succeeds, but the first GetString call throws
                    // MissingManifestResourceException because no neutral resources can be found.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.MapEditorResources", typeof(MapEditorResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The backing field is static, so setting this changes the culture of every later lookup
        /// from any caller. Setting it back to null restores the per-thread UI culture choice.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            get
            {
                return resourceCulture;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            set
            {
                // Any CultureInfo, null included, is accepted without checks. A culture that has
                // no resources of its own falls back through its parent cultures to the neutral
                // resources.
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Shared pattern for all string properties: the key passed to GetString is a literal equal
        /// to the property name. Renaming a property alone keeps the lookup working. Changing the
        /// literal without a matching resource entry makes the property return null.
        /// </summary>
        internal static string String_CheckBox_AutoPan
        {
            get
            {
                // Worked case: with Culture null and a thread UI culture of zh-CN, the manager
                // looks for this key in the zh-CN resources, then in the neutral zh resources,
                // then in the neutral resources of the main assembly, and returns the first match.
                return ResourceManager.GetString("String_CheckBox_AutoPan", resourceCulture);
            }
        }

        /// <summary>
        /// Lookups are case-sensitive by default, so the literal key must match the resource entry
        /// exactly, including letter case.
        /// </summary>
        internal static string String_ClipByRegionInfo
        {
            get
            {
                return ResourceManager.GetString("String_ClipByRegionInfo", resourceCulture);
            }
        }

        internal static string String_ClipRegionByLineInfo
        {
            get
            {
                return ResourceManager.GetString("String_ClipRegionByLineInfo", resourceCulture);
            }
        }

        /// <summary>
        /// The text is read again on every access. If Culture or the thread UI culture changes
        /// between two reads, the two reads can return different text.
        /// </summary>
        internal static string String_Copy
        {
            get
            {
                return ResourceManager.GetString("String_Copy", resourceCulture);
            }
        }

        internal static string String_Cut
        {
            get
            {
                return ResourceManager.GetString("String_Cut", resourceCulture);
            }
        }

        /// <summary>
        /// If the entry under this key holds an object that is not a string, GetString throws
        /// InvalidOperationException instead of converting it.
        /// </summary>
        internal static string String_DataGridViewColumn_FieldValue
        {
            get
            {
                return ResourceManager.GetString("String_DataGridViewColumn_FieldValue", resourceCulture);
            }
        }

        /// <summary>
        /// If the key is absent in every culture searched, this returns null. Used as a format
        /// string in string.Format, that null throws ArgumentNullException, while string
        /// concatenation treats it as empty.
        /// </summary>
        internal static string String_DatasetName_Invalid
        {
            get
            {
                return ResourceManager.GetString("String_DatasetName_Invalid", resourceCulture);
            }
        }

        internal static string String_DatasourceResult_GetFailed
        {
            get
            {
                return ResourceManager.GetString("String_DatasourceResult_GetFailed", resourceCulture);
            }
        }

        /// <summary>
        /// Keys that share a prefix are not grouped by the manager. Each property is a separate
        /// lookup in the resource set, which the manager caches per culture after first loading it.
        /// </summary>
        internal static string String_DrawOptions_AutoCloseLine
        {
            get
            {
                return ResourceManager.GetString("String_DrawOptions_AutoCloseLine", resourceCulture);
            }
        }

        internal static string String_DrawOptions_AutoConnectLine
        {
            get
            {
                return ResourceManager.GetString("String_DrawOptions_AutoConnectLine", resourceCulture);
            }
        }

        internal static string String_DrawOptions_AutoSplitLine
        {
            get
            {
                return ResourceManager.GetString("String_DrawOptions_AutoSplitLine", resourceCulture);
            }
        }

        internal static string String_DrawOptions_AutoSplitRegion
        {
            get
            {
                return ResourceManager.GetString("String_DrawOptions_AutoSplitRegion", resourceCulture);
            }
        }

        internal static string String_DrawOptions_ParameterInput
        {
            get
            {
                return ResourceManager.GetString("String_DrawOptions_ParameterInput", resourceCulture);
            }
        }

        /// <summary>
        /// An entry that exists but holds blank text returns an empty string, which differs from
        /// the null returned for a missing key.
        /// </summary>
        internal static string String_FormText_OutputDataset
        {
            get
            {
                return ResourceManager.GetString("String_FormText_OutputDataset", resourceCulture);
            }
        }

        internal static string String_FormText_VectorlizeSetting
        {
            get
            {
                return ResourceManager.GetString("String_FormText_VectorlizeSetting", resourceCulture);
            }
        }

        /// <summary>
        /// This property has no setter. Its value changes only when the resources themselves or the
        /// active culture change.
        /// </summary>
        internal static string String_GeometryEdit_ChamferDistanceErrorOutput
        {
            get
            {
                return ResourceManager.GetString("String_GeometryEdit_ChamferDistanceErrorOutput", resourceCulture);
            }
        }

        internal static string String_GeometryEdit_ChamferParallelErrorOutput
        {
            get
            {
                return ResourceManager.GetString("String_GeometryEdit_ChamferParallelErrorOutput", resourceCulture);
            }
        }

        internal static string String_GeometryEdit_ClipSourceLine
        {
            get
            {
                return ResourceManager.GetString("String_GeometryEdit_ClipSourceLine", resourceCulture);
            }
        }

        internal static string String_GeometryEdit_ConnectLineErrorOutPut
        {
            get
            {
                return ResourceManager.GetString("String_GeometryEdit_ConnectLineErrorOutPut", resourceCulture);
            }
        }

        internal static string String_GeometryEdit_ConnectLineFalseOutPut
        {
            get
            {
                return ResourceManager.GetString("String_GeometryEdit_ConnectLineFalseOutPut", resourceCulture);
            }
        }

        /// <summary>
        /// Text comes from a culture-specific satellite assembly when one is deployed for the
        /// active culture. Otherwise the neutral text embedded in this assembly is returned.
        /// </summary>
        internal static string String_GeometryEdit_ConnectLineTrueOutPut
        {
            get
            {
                return ResourceManager.GetString("String_GeometryEdit_ConnectLineTrueOutPut", resourceCulture);
            }
        }

        internal static string String_GeometryEdit_ConnectLineUpdateFaleOutPut
        {
            get
            {
                return ResourceManager.GetString("String_GeometryEdit_ConnectLineUpdateFaleOutPut", resourceCulture);
            }
        }

        internal static string String_GeometryEdit_DecomposeSuccess
        {
            get
            {
                return ResourceManager.GetString("String_GeometryEdit_DecomposeSuccess", resourceCulture);
            }
        }

        internal static string String_GeometryEdit_ExplodeLineOutput
        {
            get
            {
                return ResourceManager.GetString("String_GeometryEdit_ExplodeLineOutput", resourceCulture);
            }
        }

        internal static string String_GeometryEdit_FilletParallelErrorOutput
        {
            get
            {
                return ResourceManager.GetString("String_GeometryEdit_FilletParallelErrorOutput", resourceCulture);
            }
        }

        /// <summary>
        /// Passing resourceCulture directly gives the same result as reading Culture, because
        /// Culture only wraps that field.
        /// </summary>
        internal static string String_GeometryOperation_AVG
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_AVG", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_AVG_ListView
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_AVG_ListView", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_BeNull
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_BeNull", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Break_BreakMode_Distance
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Break_BreakMode_Distance", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Break_BreakMode_Interval
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Break_BreakMode_Interval", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Break_Distance
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Break_Distance", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Break_Information
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Break_Information", resourceCulture);
            }
        }

        /// <summary>
        /// Each read first runs the null check in the ResourceManager getter and then delegates the
        /// lookup to the manager. The property itself adds no caching or fallback text.
        /// </summary>
        internal static string String_GeometryOperation_Break_Information_ID
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Break_Information_ID", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Break_Information_Length
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Break_Information_Length", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Break_Interval
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Break_Interval", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Break_Precent
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Break_Precent", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Break_Segment
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Break_Segment", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Break_Title
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Break_Title", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Chamfer_DistanceOne
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Chamfer_DistanceOne", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Chamfer_DistanceTwo
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Chamfer_DistanceTwo", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Chamfer_Title
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Chamfer_Title", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Combination
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Combination", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Combination_Text
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Combination_Text", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_EditLayer
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_EditLayer", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Fillet_Parameter
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Fillet_Parameter", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Fillet_Title
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Fillet_Title", resourceCulture);
            }
        }

        /// <summary>
        /// A null result reaches callers unchanged, because this getter does not substitute a
        /// default or the key name when the lookup fails.
        /// </summary>
        internal static string String_GeometryOperation_Geometry
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Geometry", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_HoleyRegion
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_HoleyRegion", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Intersect
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Intersect", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_JointLine
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_JointLine", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_JointType
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_JointType", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_JointTypeKeepDirection
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_JointTypeKeepDirection", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_JointTypeKeepNear
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_JointTypeKeepNear", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_ListViewHeader_Field
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_ListViewHeader_Field", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_ListViewHeader_Operation
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_ListViewHeader_Operation", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_NoWeight
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_NoWeight", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Parameter_UnLaw
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Parameter_UnLaw", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Resample_Parameter
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Resample_Parameter", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Resample_Title
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Resample_Title", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Rotate_CenterPoint
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Rotate_CenterPoint", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Rotate_Parameter
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Rotate_Parameter", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Rotate_Title
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Rotate_Title", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_SetResultLayer
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_SetResultLayer", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Smooth_Title
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Smooth_Title", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_SUM
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_SUM", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_TheGeometry
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_TheGeometry", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_Union
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_Union", resourceCulture);
            }
        }

        internal static string String_GeometryOperation_XOR
        {
            get
            {
                return ResourceManager.GetString("String_GeometryOperation_XOR", resourceCulture);
            }
        }

        /// <summary>
        /// Like every other property, this lookup uses the shared static culture. Switching Culture
        /// to show one set of texts in another language therefore affects this property too.
        /// </summary>
        internal static string String_GeometryType_GeoArc
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoArc", resourceCulture);
            }
        }

        internal static string String_GeometryType_GeoBSpline
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoBSpline", resourceCulture);
            }
        }

        internal static string String_GeometryType_GeoCardinal
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoCardinal", resourceCulture);
            }
        }

        internal static string String_GeometryType_GeoChord
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoChord", resourceCulture);
            }
        }

        internal static string String_GeometryType_GeoCircle
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoCircle", resourceCulture);
            }
        }

        internal static string String_GeometryType_GeoCompound
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoCompound", resourceCulture);
            }
        }

        internal static string String_GeometryType_GeoCurve
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoCurve", resourceCulture);
            }
        }

        internal static string String_GeometryType_GeoEllipse
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoEllipse", resourceCulture);
            }
        }

        internal static string String_GeometryType_GeoEllipticArc
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoEllipticArc", resourceCulture);
            }
        }

        /// <summary>
        /// Fallback stops at the neutral resources. If the key is missing there as well, the result
        /// is null even when a parent culture defines other keys.
        /// </summary>
        internal static string String_GeometryType_GeoLine
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoLine", resourceCulture);
            }
        }

        internal static string String_GeometryType_GeoLineM
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoLineM", resourceCulture);
            }
        }

        internal static string String_GeometryType_GeoPicture
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoPicture", resourceCulture);
            }
        }

        internal static string String_GeometryType_GeoPie
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoPie", resourceCulture);
            }
        }

        internal static string String_GeometryType_GeoPoint
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoPoint", resourceCulture);
            }
        }

        internal static string String_GeometryType_GeoRectangle
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoRectangle", resourceCulture);
            }
        }

        internal static string String_GeometryType_GeoRegion
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoRegion", resourceCulture);
            }
        }

        internal static string String_GeometryType_GeoRoundRectangle
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoRoundRectangle", resourceCulture);
            }
        }

        internal static string String_GeometryType_GeoText
        {
            get
            {
                return ResourceManager.GetString("String_GeometryType_GeoText", resourceCulture);
            }
        }

        internal static string String_Group_EditOption
        {
            get
            {
                return ResourceManager.GetString("String_Group_EditOption", resourceCulture);
            }
        }

        internal static string String_GroupBox_BasicInfo
        {
            get
            {
                return ResourceManager.GetString("String_GroupBox_BasicInfo", resourceCulture);
            }
        }

        internal static string String_GroupBox_Bounds
        {
            get
            {
                return ResourceManager.GetString("String_GroupBox_Bounds", resourceCulture);
            }
        }

        /// <summary>
        /// The lookup never throws for a missing key once the neutral resource set has loaded. Only
        /// a missing resource set, or a non-string value under the key, raises an exception.
        /// </summary>
        internal static string String_Label_Area_A
        {
            get
            {
                return ResourceManager.GetString("String_Label_Area_A", resourceCulture);
            }
        }

        internal static string String_Label_BackgroudLayer
        {
            get
            {
                return ResourceManager.GetString("String_Label_BackgroudLayer", resourceCulture);
            }
        }

        internal static string String_Label_Bottom_B
        {
            get
            {
                return ResourceManager.GetString("String_Label_Bottom_B", resourceCulture);
            }
        }

        internal static string String_Label_ColorBackground
        {
            get
            {
                return ResourceManager.GetString("String_Label_ColorBackground", resourceCulture);
            }
        }

        internal static string String_Label_ColorTolerance
        {
            get
            {
                return ResourceManager.GetString("String_Label_ColorTolerance", resourceCulture);
            }
        }

        internal static string String_Label_GeoType_K
        {
            get
            {
                return ResourceManager.GetString("String_Label_GeoType_K", resourceCulture);
            }
        }

        internal static string String_Label_Layer_L
        {
            get
            {
                return ResourceManager.GetString("String_Label_Layer_L", resourceCulture);
            }
        }

        internal static string String_Label_Left_L
        {
            get
            {
                return ResourceManager.GetString("String_Label_Left_L", resourceCulture);
            }
        }

        internal static string String_Label_Length_G
        {
            get
            {
                return ResourceManager.GetString("String_Label_Length_G", resourceCulture);
            }
        }

        internal static string String_Label_Perimeter_P
        {
            get
            {
                return ResourceManager.GetString("String_Label_Perimeter_P", resourceCulture);
            }
        }

        internal static string String_Label_ResampleType
        {
            get
            {
                return ResourceManager.GetString("String_Label_ResampleType", resourceCulture);
            }
        }

        internal static string String_Label_Right_R
        {
            get
            {
                return ResourceManager.GetString("String_Label_Right_R", resourceCulture);
            }
        }

        internal static string String_Label_Smoothness
        {
            get
            {
                return ResourceManager.GetString("String_Label_Smoothness", resourceCulture);
            }
        }

        internal static string String_Label_Up_T
        {
            get
            {
                return ResourceManager.GetString("String_Label_Up_T", resourceCulture);
            }
        }

        internal static string String_Label_VectorlizeFilter
        {
            get
            {
                return ResourceManager.GetString("String_Label_VectorlizeFilter", resourceCulture);
            }
        }

        /// <summary>
        /// Results are not trimmed or otherwise changed here. Any leading or trailing whitespace
        /// stored in the resource entry reaches the caller as is.
        /// </summary>
        internal static string String_LeftClickToEnd
        {
            get
            {
                return ResourceManager.GetString("String_LeftClickToEnd", resourceCulture);
            }
        }

        internal static string String_LineEditor_SelectBaseLine
        {
            get
            {
                return ResourceManager.GetString("String_LineEditor_SelectBaseLine", resourceCulture);
            }
        }

        internal static string String_LineEditor_SelectBreakLine
        {
            get
            {
                return ResourceManager.GetString("String_LineEditor_SelectBreakLine", resourceCulture);
            }
        }

        internal static string String_LineEditor_SelectExtendLine
        {
            get
            {
                return ResourceManager.GetString("String_LineEditor_SelectExtendLine", resourceCulture);
            }
        }

        internal static string String_LineEditor_SelectExtendLine_ERROR
        {
            get
            {
                return ResourceManager.GetString("String_LineEditor_SelectExtendLine_ERROR", resourceCulture);
            }
        }

        internal static string String_LineEditor_SelectTrimLine
        {
            get
            {
                return ResourceManager.GetString("String_LineEditor_SelectTrimLine", resourceCulture);
            }
        }

        internal static string String_LineEditor_SelectTrimLine_ERROR
        {
            get
            {
                return ResourceManager.GetString("String_LineEditor_SelectTrimLine_ERROR", resourceCulture);
            }
        }

        internal static string String_MirrorInfo
        {
            get
            {
                return ResourceManager.GetString("String_MirrorInfo", resourceCulture);
            }
        }

        internal static string String_Output_Edit_SelectedNotARegion
        {
            get
            {
                return ResourceManager.GetString("String_Output_Edit_SelectedNotARegion", resourceCulture);
            }
        }

        internal static string String_OutputMessage
        {
            get
            {
                return ResourceManager.GetString("String_OutputMessage", resourceCulture);
            }
        }

        internal static string String_Paste
        {
            get
            {
                return ResourceManager.GetString("String_Paste", resourceCulture);
            }
        }

        /// <summary>
        /// Setting Culture to CultureInfo.InvariantCulture makes this and every other lookup read
        /// only the neutral resources and skip satellite assemblies.
        /// </summary>
        internal static string String_PrecisionParam_Angle
        {
            get
            {
                return ResourceManager.GetString("String_PrecisionParam_Angle", resourceCulture);
            }
        }

        internal static string String_PrecisionParam_Length
        {
            get
            {
                return ResourceManager.GetString("String_PrecisionParam_Length", resourceCulture);
            }
        }

        internal static string String_PrecisionParam_Width
        {
            get
            {
                return ResourceManager.GetString("String_PrecisionParam_Width", resourceCulture);
            }
        }

        internal static string String_PrecisionParam_X
        {
            get
            {
                return ResourceManager.GetString("String_PrecisionParam_X", resourceCulture);
            }
        }

        internal static string String_PrecisionParam_Y
        {
            get
            {
                return ResourceManager.GetString("String_PrecisionParam_Y", resourceCulture);
            }
        }

        internal static string String_ResampleType_RTBend
        {
            get
            {
                return ResourceManager.GetString("String_ResampleType_RTBend", resourceCulture);
            }
        }

        internal static string String_ResampleType_RTGeneral
        {
            get
            {
                return ResourceManager.GetString("String_ResampleType_RTGeneral", resourceCulture);
            }
        }

        internal static string String_RightClickToEnd
        {
            get
            {
                return ResourceManager.GetString("String_RightClickToEnd", resourceCulture);
            }
        }

        /// <summary>
        /// Because the manager caches the resource sets it has loaded, repeated reads after the
        /// first one for a culture do not reload resource data.
        /// </summary>
        internal static string String_Tip_Edit_CopyObj
        {
            get
            {
                return ResourceManager.GetString("String_Tip_Edit_CopyObj", resourceCulture);
            }
        }

        internal static string String_Tip_Edit_MoveObj
        {
            get
            {
                return ResourceManager.GetString("String_Tip_Edit_MoveObj", resourceCulture);
            }
        }

        internal static string String_Tip_Edit_OffsetDistance
        {
            get
            {
                return ResourceManager.GetString("String_Tip_Edit_OffsetDistance", resourceCulture);
            }
        }

        internal static string String_Tip_Edit_PartialUpdateTip
        {
            get
            {
                return ResourceManager.GetString("String_Tip_Edit_PartialUpdateTip", resourceCulture);
            }
        }

        internal static string String_Tip_Edit_PointsAvgError
        {
            get
            {
                return ResourceManager.GetString("String_Tip_Edit_PointsAvgError", resourceCulture);
            }
        }

        internal static string String_Tip_Eidt_Erase
        {
            get
            {
                return ResourceManager.GetString("String_Tip_Eidt_Erase", resourceCulture);
            }
        }

        internal static string String_Tip_SelectOffsetObject
        {
            get
            {
                return ResourceManager.GetString("String_Tip_SelectOffsetObject", resourceCulture);
            }
        }

        /// <summary>
        /// Last lookup in the class. It follows the same rules: a missing key yields null, and if
        /// no neutral resources can be found, the first call throws.
        /// </summary>
        internal static string SuperMap_Desktop_MapEditor
        {
            get
            {
                return ResourceManager.GetString("SuperMap_Desktop_MapEditor", resourceCulture);
            }
        }
    }
}
