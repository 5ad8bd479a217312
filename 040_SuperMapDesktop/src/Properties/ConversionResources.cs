namespace SuperMap.Desktop.Properties
{
    /// <summary>
    /// Strongly typed access to the ConversionResources resources (ConversionResources.resx).
    /// </summary>
    internal class ConversionResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ConversionResources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.ConversionResources", typeof(ConversionResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Looks up a string like "".
        /// </summary>
        internal static string String
        {
            get { return ResourceManager.GetString("String", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "The dataset {0} holds more records than the format can take.".
        /// </summary>
        internal static string String_BeyondRecordCount
        {
            get { return ResourceManager.GetString("String_BeyondRecordCount", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Dataset 2D".
        /// </summary>
        internal static string String_ComboBoxDatasetCategory_Dataset2D
        {
            get { return ResourceManager.GetString("String_ComboBoxDatasetCategory_Dataset2D", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Dataset 3D".
        /// </summary>
        internal static string String_ComboBoxDatasetCategory_Dataset3D
        {
            get { return ResourceManager.GetString("String_ComboBoxDatasetCategory_Dataset3D", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Ignore Border".
        /// </summary>
        internal static string String_ComboBoxIgnoreMode_IgnoreBorder
        {
            get { return ResourceManager.GetString("String_ComboBoxIgnoreMode_IgnoreBorder", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Ignore None".
        /// </summary>
        internal static string String_ComboBoxIgnoreMode_IgnoreNone
        {
            get { return ResourceManager.GetString("String_ComboBoxIgnoreMode_IgnoreNone", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Ignore Signal".
        /// </summary>
        internal static string String_ComboBoxIgnoreMode_IgnoreSignal
        {
            get { return ResourceManager.GetString("String_ComboBoxIgnoreMode_IgnoreSignal", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Confirm Password".
        /// </summary>
        internal static string String_ConfirmPassword
        {
            get { return ResourceManager.GetString("String_ConfirmPassword", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "The type of the file {0} is unknown.".
        /// </summary>
        internal static string String_DataImport_MSG_UnknownFileType
        {
            get { return ResourceManager.GetString("String_DataImport_MSG_UnknownFileType", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "The file {0} cannot be imported in the multiband mode {1}.".
        /// </summary>
        internal static string String_DataImport_MultiBandImportMode_NotSupport
        {
            get { return ResourceManager.GetString("String_DataImport_MultiBandImportMode_NotSupport", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "The name is not valid; {0} can be used.".
        /// </summary>
        internal static string String_DataNameError
        {
            get { return ResourceManager.GetString("String_DataNameError", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Dataset".
        /// </summary>
        internal static string String_Dataset
        {
            get { return ResourceManager.GetString("String_Dataset", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Band Count".
        /// </summary>
        internal static string String_DatasetInfoControl_BandCount
        {
            get { return ResourceManager.GetString("String_DatasetInfoControl_BandCount", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Bottom".
        /// </summary>
        internal static string String_DatasetInfoControl_Bottom
        {
            get { return ResourceManager.GetString("String_DatasetInfoControl_Bottom", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Height".
        /// </summary>
        internal static string String_DatasetInfoControl_Height
        {
            get { return ResourceManager.GetString("String_DatasetInfoControl_Height", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Left".
        /// </summary>
        internal static string String_DatasetInfoControl_Left
        {
            get { return ResourceManager.GetString("String_DatasetInfoControl_Left", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Pixel Format".
        /// </summary>
        internal static string String_DatasetInfoControl_PixelFormat
        {
            get { return ResourceManager.GetString("String_DatasetInfoControl_PixelFormat", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Record Count".
        /// </summary>
        internal static string String_DatasetInfoControl_RecordCount
        {
            get { return ResourceManager.GetString("String_DatasetInfoControl_RecordCount", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Resolution".
        /// </summary>
        internal static string String_DatasetInfoControl_Resolution
        {
            get { return ResourceManager.GetString("String_DatasetInfoControl_Resolution", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Right".
        /// </summary>
        internal static string String_DatasetInfoControl_Right
        {
            get { return ResourceManager.GetString("String_DatasetInfoControl_Right", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Source File".
        /// </summary>
        internal static string String_DatasetInfoControl_SourceFile
        {
            get { return ResourceManager.GetString("String_DatasetInfoControl_SourceFile", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Top".
        /// </summary>
        internal static string String_DatasetInfoControl_Top
        {
            get { return ResourceManager.GetString("String_DatasetInfoControl_Top", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Width".
        /// </summary>
        internal static string String_DatasetInfoControl_Width
        {
            get { return ResourceManager.GetString("String_DatasetInfoControl_Width", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Errors".
        /// </summary>
        internal static string String_Errors
        {
            get { return ResourceManager.GetString("String_Errors", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like ".xlsx".
        /// </summary>
        internal static string String_ExcelFilter
        {
            get { return ResourceManager.GetString("String_ExcelFilter", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Export Path".
        /// </summary>
        internal static string String_ExportRootPath
        {
            get { return ResourceManager.GetString("String_ExportRootPath", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "The file {0} already exists.".
        /// </summary>
        internal static string String_FileExist
        {
            get { return ResourceManager.GetString("String_FileExist", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "File Input".
        /// </summary>
        internal static string String_FileInput
        {
            get { return ResourceManager.GetString("String_FileInput", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "BIL File".
        /// </summary>
        internal static string String_FileTypeBIL
        {
            get { return ResourceManager.GetString("String_FileTypeBIL", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "BIP File".
        /// </summary>
        internal static string String_FileTypeBIP
        {
            get { return ResourceManager.GetString("String_FileTypeBIP", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "BMP File".
        /// </summary>
        internal static string String_FileTypeBMP
        {
            get { return ResourceManager.GetString("String_FileTypeBMP", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "BSQ File".
        /// </summary>
        internal static string String_FileTypeBSQ
        {
            get { return ResourceManager.GetString("String_FileTypeBSQ", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "CSV File".
        /// </summary>
        internal static string String_FileTypeCSV
        {
            get { return ResourceManager.GetString("String_FileTypeCSV", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "DWG File".
        /// </summary>
        internal static string String_FileTypeDWG
        {
            get { return ResourceManager.GetString("String_FileTypeDWG", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "DXF File".
        /// </summary>
        internal static string String_FileTypeDXF
        {
            get { return ResourceManager.GetString("String_FileTypeDXF", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "E00 File".
        /// </summary>
        internal static string String_FileTypeE00
        {
            get { return ResourceManager.GetString("String_FileTypeE00", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Excel File".
        /// </summary>
        internal static string String_FileTypeExcel
        {
            get { return ResourceManager.GetString("String_FileTypeExcel", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "GBDEM File".
        /// </summary>
        internal static string String_FileTypeGBDEM
        {
            get { return ResourceManager.GetString("String_FileTypeGBDEM", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "GIF File".
        /// </summary>
        internal static string String_FileTypeGIF
        {
            get { return ResourceManager.GetString("String_FileTypeGIF", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "GRID File".
        /// </summary>
        internal static string String_FileTypeGRID
        {
            get { return ResourceManager.GetString("String_FileTypeGRID", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "IMG File".
        /// </summary>
        internal static string String_FileTypeIMG
        {
            get { return ResourceManager.GetString("String_FileTypeIMG", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "JPG File".
        /// </summary>
        internal static string String_FileTypeJPG
        {
            get { return ResourceManager.GetString("String_FileTypeJPG", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "KML File".
        /// </summary>
        internal static string String_FileTypeKML
        {
            get { return ResourceManager.GetString("String_FileTypeKML", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "KMZ File".
        /// </summary>
        internal static string String_FileTypeKMZ
        {
            get { return ResourceManager.GetString("String_FileTypeKMZ", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "LIDAR File".
        /// </summary>
        internal static string String_FileTypeLIDAR
        {
            get { return ResourceManager.GetString("String_FileTypeLIDAR", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "MIF File".
        /// </summary>
        internal static string String_FileTypeMIF
        {
            get { return ResourceManager.GetString("String_FileTypeMIF", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Model 3DS File".
        /// </summary>
        internal static string String_FileTypeModel3DS
        {
            get { return ResourceManager.GetString("String_FileTypeModel3DS", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Model DXF File".
        /// </summary>
        internal static string String_FileTypeModelDXF
        {
            get { return ResourceManager.GetString("String_FileTypeModelDXF", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Model FBX File".
        /// </summary>
        internal static string String_FileTypeModelFBX
        {
            get { return ResourceManager.GetString("String_FileTypeModelFBX", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Model FLT File".
        /// </summary>
        internal static string String_FileTypeModelFLT
        {
            get { return ResourceManager.GetString("String_FileTypeModelFLT", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Model X File".
        /// </summary>
        internal static string String_FileTypeModelX
        {
            get { return ResourceManager.GetString("String_FileTypeModelX", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "OSGB File".
        /// </summary>
        internal static string String_FileTypeOSGB
        {
            get { return ResourceManager.GetString("String_FileTypeOSGB", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "PNG File".
        /// </summary>
        internal static string String_FileTypePNG
        {
            get { return ResourceManager.GetString("String_FileTypePNG", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "RAM File".
        /// </summary>
        internal static string String_FileTypeRAM
        {
            get { return ResourceManager.GetString("String_FileTypeRAM", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "SCV File".
        /// </summary>
        internal static string String_FileTypeSCV
        {
            get { return ResourceManager.GetString("String_FileTypeSCV", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "SHP File".
        /// </summary>
        internal static string String_FileTypeSHP
        {
            get { return ResourceManager.GetString("String_FileTypeSHP", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "SID File".
        /// </summary>
        internal static string String_FileTypeSID
        {
            get { return ResourceManager.GetString("String_FileTypeSID", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "SIT File".
        /// </summary>
        internal static string String_FileTypeSIT
        {
            get { return ResourceManager.GetString("String_FileTypeSIT", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "TAB File".
        /// </summary>
        internal static string String_FileTypeTAB
        {
            get { return ResourceManager.GetString("String_FileTypeTAB", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "TEMS Building Vector File".
        /// </summary>
        internal static string String_FileTypeTEMSBuildingVector
        {
            get { return ResourceManager.GetString("String_FileTypeTEMSBuildingVector", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "TEMS Clutter File".
        /// </summary>
        internal static string String_FileTypeTEMSClutter
        {
            get { return ResourceManager.GetString("String_FileTypeTEMSClutter", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "TEMS Vector File".
        /// </summary>
        internal static string String_FileTypeTEMSVector
        {
            get { return ResourceManager.GetString("String_FileTypeTEMSVector", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "TIF File".
        /// </summary>
        internal static string String_FileTypeTIF
        {
            get { return ResourceManager.GetString("String_FileTypeTIF", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "USGSDEM File".
        /// </summary>
        internal static string String_FileTypeUSGSDEM
        {
            get { return ResourceManager.GetString("String_FileTypeUSGSDEM", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "WOR File".
        /// </summary>
        internal static string String_FileTypeWOR
        {
            get { return ResourceManager.GetString("String_FileTypeWOR", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "World Files (*.tfw;*.tifw;*.jgw;*.bpw;*.pgw;*.gfw)|*.tfw;*.tifw;*.jgw;*.bpw;*.pgw;*.gfw".
        /// </summary>
        internal static string String_FilterWorldFilePath
        {
            get { return ResourceManager.GetString("String_FilterWorldFilePath", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Select the folder to export to.".
        /// </summary>
        internal static string String_FolderBrowserDialog_Description
        {
            get { return ResourceManager.GetString("String_FolderBrowserDialog_Description", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Close After End".
        /// </summary>
        internal static string String_FormExport_CheckBoxCloseAfterEnd
        {
            get { return ResourceManager.GetString("String_FormExport_CheckBoxCloseAfterEnd", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Exporting External Data".
        /// </summary>
        internal static string String_FormExport_CheckBoxExportingExternalData
        {
            get { return ResourceManager.GetString("String_FormExport_CheckBoxExportingExternalData", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Exporting Geo Transform File".
        /// </summary>
        internal static string String_FormExport_CheckBoxExportingGeoTransformFile
        {
            get { return ResourceManager.GetString("String_FormExport_CheckBoxExportingGeoTransformFile", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Export State".
        /// </summary>
        internal static string String_FormExport_ClmExportState
        {
            get { return ResourceManager.GetString("String_FormExport_ClmExportState", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Export Type".
        /// </summary>
        internal static string String_FormExport_ClmExportType
        {
            get { return ResourceManager.GetString("String_FormExport_ClmExportType", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Overwrite".
        /// </summary>
        internal static string String_FormExport_ClmOverwrite
        {
            get { return ResourceManager.GetString("String_FormExport_ClmOverwrite", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Target Name".
        /// </summary>
        internal static string String_FormExport_ClmTargetName
        {
            get { return ResourceManager.GetString("String_FormExport_ClmTargetName", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Target Path".
        /// </summary>
        internal static string String_FormExport_ClmTargetPath
        {
            get { return ResourceManager.GetString("String_FormExport_ClmTargetPath", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Error Compress".
        /// </summary>
        internal static string String_FormExport_ErrorCompress
        {
            get { return ResourceManager.GetString("String_FormExport_ErrorCompress", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Export Data".
        /// </summary>
        internal static string String_FormExport_FormText
        {
            get { return ResourceManager.GetString("String_FormExport_FormText", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "The dataset {1}@{0} cannot be exported: the image plugin failed.".
        /// </summary>
        internal static string String_FormExport_ImagePluginError
        {
            get { return ResourceManager.GetString("String_FormExport_ImagePluginError", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "CAD Version".
        /// </summary>
        internal static string String_FormExport_LabelCADVersion
        {
            get { return ResourceManager.GetString("String_FormExport_LabelCADVersion", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Compression".
        /// </summary>
        internal static string String_FormExport_LabelCompression
        {
            get { return ResourceManager.GetString("String_FormExport_LabelCompression", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "World File".
        /// </summary>
        internal static string String_FormExport_LabelWorldFile
        {
            get { return ResourceManager.GetString("String_FormExport_LabelWorldFile", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Exporting {0} failed.".
        /// </summary>
        internal static string String_FormExport_OutPutInfoOne
        {
            get { return ResourceManager.GetString("String_FormExport_OutPutInfoOne", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Exported {0} as {1} to {2} in {3} seconds.".
        /// </summary>
        internal static string String_FormExport_OutPutInfoThree_ModelX
        {
            get { return ResourceManager.GetString("String_FormExport_OutPutInfoThree_ModelX", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Exported {0} to {1} in {2} seconds.".
        /// </summary>
        internal static string String_FormExport_OutPutInfoTwo
        {
            get { return ResourceManager.GetString("String_FormExport_OutPutInfoTwo", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Export Path".
        /// </summary>
        internal static string String_FormGiveSameValue_CheckBoxExportPath
        {
            get { return ResourceManager.GetString("String_FormGiveSameValue_CheckBoxExportPath", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Export Type".
        /// </summary>
        internal static string String_FormGiveSameValue_CheckBoxExportType
        {
            get { return ResourceManager.GetString("String_FormGiveSameValue_CheckBoxExportType", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Give Same Value".
        /// </summary>
        internal static string String_FormGiveSameValue_FormText
        {
            get { return ResourceManager.GetString("String_FormGiveSameValue_FormText", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "The same value will be given to every selected row.".
        /// </summary>
        internal static string String_FormGiveSameValue_Message
        {
            get { return ResourceManager.GetString("String_FormGiveSameValue_Message", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Message Caption".
        /// </summary>
        internal static string String_FormGiveSameValue_MessageCaption
        {
            get { return ResourceManager.GetString("String_FormGiveSameValue_MessageCaption", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Do you want to continue?".
        /// </summary>
        internal static string String_FormGiveSameValue_MessageTwo
        {
            get { return ResourceManager.GetString("String_FormGiveSameValue_MessageTwo", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "No".
        /// </summary>
        internal static string String_FormGiveSameValue_RadioNo
        {
            get { return ResourceManager.GetString("String_FormGiveSameValue_RadioNo", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Yes".
        /// </summary>
        internal static string String_FormGiveSameValue_RadioYes
        {
            get { return ResourceManager.GetString("String_FormGiveSameValue_RadioYes", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import 3DS".
        /// </summary>
        internal static string String_FormImport3DS_Text
        {
            get { return ResourceManager.GetString("String_FormImport3DS_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import BIL".
        /// </summary>
        internal static string String_FormImportBIL_Text
        {
            get { return ResourceManager.GetString("String_FormImportBIL_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import BIP".
        /// </summary>
        internal static string String_FormImportBIP_Text
        {
            get { return ResourceManager.GetString("String_FormImportBIP_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import BMP".
        /// </summary>
        internal static string String_FormImportBMP_Text
        {
            get { return ResourceManager.GetString("String_FormImportBMP_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import BSQ".
        /// </summary>
        internal static string String_FormImportBSQ_Text
        {
            get { return ResourceManager.GetString("String_FormImportBSQ_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import CSV".
        /// </summary>
        internal static string String_FormImportCSV_Text
        {
            get { return ResourceManager.GetString("String_FormImportCSV_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import DWG".
        /// </summary>
        internal static string String_FormImportDWG_Text
        {
            get { return ResourceManager.GetString("String_FormImportDWG_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import DXF".
        /// </summary>
        internal static string String_FormImportDXF_Text
        {
            get { return ResourceManager.GetString("String_FormImportDXF_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import E00".
        /// </summary>
        internal static string String_FormImportE00_Text
        {
            get { return ResourceManager.GetString("String_FormImportE00_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import Excel".
        /// </summary>
        internal static string String_FormImportExcel_Text
        {
            get { return ResourceManager.GetString("String_FormImportExcel_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import File GDB Vector".
        /// </summary>
        internal static string String_FormImportFilterFileGDBVector_Text
        {
            get { return ResourceManager.GetString("String_FormImportFilterFileGDBVector_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import GIF".
        /// </summary>
        internal static string String_FormImportGIF_Text
        {
            get { return ResourceManager.GetString("String_FormImportGIF_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import GRD".
        /// </summary>
        internal static string String_FormImportGRD_Text
        {
            get { return ResourceManager.GetString("String_FormImportGRD_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import IMG".
        /// </summary>
        internal static string String_FormImportIMG_Text
        {
            get { return ResourceManager.GetString("String_FormImportIMG_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import JPG".
        /// </summary>
        internal static string String_FormImportJPG_Text
        {
            get { return ResourceManager.GetString("String_FormImportJPG_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import KML".
        /// </summary>
        internal static string String_FormImportKML_Text
        {
            get { return ResourceManager.GetString("String_FormImportKML_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import KMZ".
        /// </summary>
        internal static string String_FormImportKMZ_Text
        {
            get { return ResourceManager.GetString("String_FormImportKMZ_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import LIDAR".
        /// </summary>
        internal static string String_FormImportLIDAR_Text
        {
            get { return ResourceManager.GetString("String_FormImportLIDAR_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import MAPGIS".
        /// </summary>
        internal static string String_FormImportMAPGIS_Text
        {
            get { return ResourceManager.GetString("String_FormImportMAPGIS_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import MIF".
        /// </summary>
        internal static string String_FormImportMIF_Text
        {
            get { return ResourceManager.GetString("String_FormImportMIF_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import Mix".
        /// </summary>
        internal static string String_FormImportMix_Text
        {
            get { return ResourceManager.GetString("String_FormImportMix_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import Model DXF".
        /// </summary>
        internal static string String_FormImportModelDXF_Text
        {
            get { return ResourceManager.GetString("String_FormImportModelDXF_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import Model FBX".
        /// </summary>
        internal static string String_FormImportModelFBX_Text
        {
            get { return ResourceManager.GetString("String_FormImportModelFBX_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import Model FLT".
        /// </summary>
        internal static string String_FormImportModelFLT_Text
        {
            get { return ResourceManager.GetString("String_FormImportModelFLT_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import Model X".
        /// </summary>
        internal static string String_FormImportModelX_Text
        {
            get { return ResourceManager.GetString("String_FormImportModelX_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import Mr SID".
        /// </summary>
        internal static string String_FormImportMrSID_Text
        {
            get { return ResourceManager.GetString("String_FormImportMrSID_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import OSG".
        /// </summary>
        internal static string String_FormImportOSG_Text
        {
            get { return ResourceManager.GetString("String_FormImportOSG_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import PNG".
        /// </summary>
        internal static string String_FormImportPNG_Text
        {
            get { return ResourceManager.GetString("String_FormImportPNG_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import RAW".
        /// </summary>
        internal static string String_FormImportRAW_Text
        {
            get { return ResourceManager.GetString("String_FormImportRAW_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import Raster".
        /// </summary>
        internal static string String_FormImportRaster_Text
        {
            get { return ResourceManager.GetString("String_FormImportRaster_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import SCV".
        /// </summary>
        internal static string String_FormImportSCV_Text
        {
            get { return ResourceManager.GetString("String_FormImportSCV_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import SHP".
        /// </summary>
        internal static string String_FormImportSHP_Text
        {
            get { return ResourceManager.GetString("String_FormImportSHP_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import SIT".
        /// </summary>
        internal static string String_FormImportSIT_Text
        {
            get { return ResourceManager.GetString("String_FormImportSIT_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Cancel".
        /// </summary>
        internal static string String_FormImportSettingIgnoreValues_ButtonCancel
        {
            get { return ResourceManager.GetString("String_FormImportSettingIgnoreValues_ButtonCancel", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "OK".
        /// </summary>
        internal static string String_FormImportSettingIgnoreValues_ButtonOK
        {
            get { return ResourceManager.GetString("String_FormImportSettingIgnoreValues_ButtonOK", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Ignore Color".
        /// </summary>
        internal static string String_FormImportSettingIgnoreValues_ColumnIgnoreColor
        {
            get { return ResourceManager.GetString("String_FormImportSettingIgnoreValues_ColumnIgnoreColor", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Ignore Value".
        /// </summary>
        internal static string String_FormImportSettingIgnoreValues_ColumnIgnoreValue
        {
            get { return ResourceManager.GetString("String_FormImportSettingIgnoreValues_ColumnIgnoreValue", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Index".
        /// </summary>
        internal static string String_FormImportSettingIgnoreValues_ColumnIndex
        {
            get { return ResourceManager.GetString("String_FormImportSettingIgnoreValues_ColumnIndex", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import Setting Ignore Values".
        /// </summary>
        internal static string String_FormImportSettingIgnoreValues_Text
        {
            get { return ResourceManager.GetString("String_FormImportSettingIgnoreValues_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import TAB".
        /// </summary>
        internal static string String_FormImportTAB_Text
        {
            get { return ResourceManager.GetString("String_FormImportTAB_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import TEMS Building Vector".
        /// </summary>
        internal static string String_FormImportTEMSBuildingVector_Text
        {
            get { return ResourceManager.GetString("String_FormImportTEMSBuildingVector_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import TEMS Clutter".
        /// </summary>
        internal static string String_FormImportTEMSClutter_Text
        {
            get { return ResourceManager.GetString("String_FormImportTEMSClutter_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import TEMS Vector".
        /// </summary>
        internal static string String_FormImportTEMSVector_Text
        {
            get { return ResourceManager.GetString("String_FormImportTEMSVector_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import TIF".
        /// </summary>
        internal static string String_FormImportTIF_Text
        {
            get { return ResourceManager.GetString("String_FormImportTIF_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import Tabular".
        /// </summary>
        internal static string String_FormImportTabular_Text
        {
            get { return ResourceManager.GetString("String_FormImportTabular_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import USGSDEM".
        /// </summary>
        internal static string String_FormImportUSGSDEM_Text
        {
            get { return ResourceManager.GetString("String_FormImportUSGSDEM_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import Vector".
        /// </summary>
        internal static string String_FormImportVector_Text
        {
            get { return ResourceManager.GetString("String_FormImportVector_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import WOR".
        /// </summary>
        internal static string String_FormImportWOR_Text
        {
            get { return ResourceManager.GetString("String_FormImportWOR_Text", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "The type of the file {0} is unknown; it is not added.".
        /// </summary>
        internal static string String_FormImport_AddFile_Error_UnknownFileType
        {
            get { return ResourceManager.GetString("String_FormImport_AddFile_Error_UnknownFileType", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Append".
        /// </summary>
        internal static string String_FormImport_Append
        {
            get { return ResourceManager.GetString("String_FormImport_Append", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Arc GIS".
        /// </summary>
        internal static string String_FormImport_ArcGIS
        {
            get { return ResourceManager.GetString("String_FormImport_ArcGIS", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "CAD".
        /// </summary>
        internal static string String_FormImport_CAD
        {
            get { return ResourceManager.GetString("String_FormImport_CAD", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "File Type".
        /// </summary>
        internal static string String_FormImport_ClmFileType
        {
            get { return ResourceManager.GetString("String_FormImport_ClmFileType", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Original Data".
        /// </summary>
        internal static string String_FormImport_ClmOriginalData
        {
            get { return ResourceManager.GetString("String_FormImport_ClmOriginalData", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "State".
        /// </summary>
        internal static string String_FormImport_ClmState
        {
            get { return ResourceManager.GetString("String_FormImport_ClmState", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "3DS Directory".
        /// </summary>
        internal static string String_FormImport_Filter3DSDirectory
        {
            get { return ResourceManager.GetString("String_FormImport_Filter3DSDirectory", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "All Supported File Formats|".
        /// </summary>
        internal static string String_FormImport_FilterAllFilesPrefix
        {
            get { return ResourceManager.GetString("String_FormImport_FilterAllFilesPrefix", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "File GDB Files".
        /// </summary>
        internal static string String_FormImport_FilterFileGDB
        {
            get { return ResourceManager.GetString("String_FormImport_FilterFileGDB", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Google Files".
        /// </summary>
        internal static string String_FormImport_FilterGoogle
        {
            get { return ResourceManager.GetString("String_FormImport_FilterGoogle", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Image Files".
        /// </summary>
        internal static string String_FormImport_FilterImage
        {
            get { return ResourceManager.GetString("String_FormImport_FilterImage", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "LIDAR Files".
        /// </summary>
        internal static string String_FormImport_FilterLIDAR
        {
            get { return ResourceManager.GetString("String_FormImport_FilterLIDAR", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Model Files".
        /// </summary>
        internal static string String_FormImport_FilterModel
        {
            get { return ResourceManager.GetString("String_FormImport_FilterModel", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "TEMS Building Vector Files".
        /// </summary>
        internal static string String_FormImport_FilterTEMSBuildingVector
        {
            get { return ResourceManager.GetString("String_FormImport_FilterTEMSBuildingVector", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "TEMS Vector Files".
        /// </summary>
        internal static string String_FormImport_FilterTEMSVector
        {
            get { return ResourceManager.GetString("String_FormImport_FilterTEMSVector", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import Data".
        /// </summary>
        internal static string String_FormImport_FormText
        {
            get { return ResourceManager.GetString("String_FormImport_FormText", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "GRID".
        /// </summary>
        internal static string String_FormImport_GRID
        {
            get { return ResourceManager.GetString("String_FormImport_GRID", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import Mode".
        /// </summary>
        internal static string String_FormImport_LabelImportMode
        {
            get { return ResourceManager.GetString("String_FormImport_LabelImportMode", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Source Charset".
        /// </summary>
        internal static string String_FormImport_LabelSourceCharset
        {
            get { return ResourceManager.GetString("String_FormImport_LabelSourceCharset", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Map GIS".
        /// </summary>
        internal static string String_FormImport_MapGIS
        {
            get { return ResourceManager.GetString("String_FormImport_MapGIS", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Map Info".
        /// </summary>
        internal static string String_FormImport_MapInfo
        {
            get { return ResourceManager.GetString("String_FormImport_MapInfo", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "A dataset of this name exists. Overwrite it?".
        /// </summary>
        internal static string String_FormImport_MessageBoxOverWrite
        {
            get { return ResourceManager.GetString("String_FormImport_MessageBoxOverWrite", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Message Box Tip".
        /// </summary>
        internal static string String_FormImport_MessageBoxTip
        {
            get { return ResourceManager.GetString("String_FormImport_MessageBoxTip", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Micro Soft".
        /// </summary>
        internal static string String_FormImport_MicroSoft
        {
            get { return ResourceManager.GetString("String_FormImport_MicroSoft", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "None".
        /// </summary>
        internal static string String_FormImport_None
        {
            get { return ResourceManager.GetString("String_FormImport_None", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Not Conversion".
        /// </summary>
        internal static string String_FormImport_NotConversion
        {
            get { return ResourceManager.GetString("String_FormImport_NotConversion", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Not Succeed".
        /// </summary>
        internal static string String_FormImport_NotSucceed
        {
            get { return ResourceManager.GetString("String_FormImport_NotSucceed", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Imported {0} as the dataset {1}@{2} in {3} seconds.".
        /// </summary>
        internal static string String_FormImport_OutPutInfoOne
        {
            get { return ResourceManager.GetString("String_FormImport_OutPutInfoOne", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Importing {0} failed.".
        /// </summary>
        internal static string String_FormImport_OutPutInfoTwo
        {
            get { return ResourceManager.GetString("String_FormImport_OutPutInfoTwo", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Over Write".
        /// </summary>
        internal static string String_FormImport_OverWrite
        {
            get { return ResourceManager.GetString("String_FormImport_OverWrite", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "The encode type of {0} changed from {1} to {2}.".
        /// </summary>
        internal static string String_FormImport_ResultEncodeTypeChanged
        {
            get { return ResourceManager.GetString("String_FormImport_ResultEncodeTypeChanged", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Add Files".
        /// </summary>
        internal static string String_FormImport_SplitButtonAddFiles
        {
            get { return ResourceManager.GetString("String_FormImport_SplitButtonAddFiles", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Succeed".
        /// </summary>
        internal static string String_FormImport_Succeed
        {
            get { return ResourceManager.GetString("String_FormImport_Succeed", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Select File".
        /// </summary>
        internal static string String_FormImport_ToolMenuSelectFile
        {
            get { return ResourceManager.GetString("String_FormImport_ToolMenuSelectFile", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Spatial Index".
        /// </summary>
        internal static string String_FormSpatialIndex_FormText
        {
            get { return ResourceManager.GetString("String_FormSpatialIndex_FormText", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Import Progress".
        /// </summary>
        internal static string String_Form_ImportProgress
        {
            get { return ResourceManager.GetString("String_Form_ImportProgress", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Build Pyramid".
        /// </summary>
        internal static string String_ImportImageGridParamContro_CheckBoxIsPyramidBuilt
        {
            get { return ResourceManager.GetString("String_ImportImageGridParamContro_CheckBoxIsPyramidBuilt", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Composite".
        /// </summary>
        internal static string String_ImportImageGridParamControl_ComboBoxComposite
        {
            get { return ResourceManager.GetString("String_ImportImageGridParamControl_ComboBoxComposite", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Multi Band".
        /// </summary>
        internal static string String_ImportImageGridParamControl_ComboBoxMultiBand
        {
            get { return ResourceManager.GetString("String_ImportImageGridParamControl_ComboBoxMultiBand", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Single Band".
        /// </summary>
        internal static string String_ImportImageGridParamControl_ComboBoxSingleBand
        {
            get { return ResourceManager.GetString("String_ImportImageGridParamControl_ComboBoxSingleBand", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Band Import Mode".
        /// </summary>
        internal static string String_ImportImageGridParamControl_LabelBandImportMode
        {
            get { return ResourceManager.GetString("String_ImportImageGridParamControl_LabelBandImportMode", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Password".
        /// </summary>
        internal static string String_ImportImageGridParamControl_LabelPassword
        {
            get { return ResourceManager.GetString("String_ImportImageGridParamControl_LabelPassword", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Open World File".
        /// </summary>
        internal static string String_ImportImageGridParamControl_OpenWorldFile
        {
            get { return ResourceManager.GetString("String_ImportImageGridParamControl_OpenWorldFile", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Property".
        /// </summary>
        internal static string String_ImportSettingPanel_ButtonProperty
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_ButtonProperty", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "First Rowis Field".
        /// </summary>
        internal static string String_ImportSettingPanel_Checkbox_FirstRowisField
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_Checkbox_FirstRowisField", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Is Attribute Ignored".
        /// </summary>
        internal static string String_ImportSettingPanel_Checkbox_IsAttributeIgnored
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_Checkbox_IsAttributeIgnored", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Is Import As 3D".
        /// </summary>
        internal static string String_ImportSettingPanel_Checkbox_IsImportAs3D
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_Checkbox_IsImportAs3D", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Keep Attrib".
        /// </summary>
        internal static string String_ImportSettingPanel_Checkbox_KeepAttrib
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_Checkbox_KeepAttrib", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Sample Dataset".
        /// </summary>
        internal static string String_ImportSettingPanel_ComboBoxItem_SampleDataset
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_ComboBoxItem_SampleDataset", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Conversion Setting".
        /// </summary>
        internal static string String_ImportSettingPanel_ConversionSetting
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_ConversionSetting", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Add Files".
        /// </summary>
        internal static string String_ImportSettingPanel_CueTitle_AddFiles
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_CueTitle_AddFiles", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Add Or Select Files".
        /// </summary>
        internal static string String_ImportSettingPanel_CueTitle_AddOrSelectFiles
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_CueTitle_AddOrSelectFiles", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Select Files".
        /// </summary>
        internal static string String_ImportSettingPanel_CueTitle_SelectFiles
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_CueTitle_SelectFiles", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Add Files".
        /// </summary>
        internal static string String_ImportSettingPanel_Cue_AddFiles
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_Cue_AddFiles", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Add Or Select Files".
        /// </summary>
        internal static string String_ImportSettingPanel_Cue_AddOrSelectFiles
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_Cue_AddOrSelectFiles", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Select Files".
        /// </summary>
        internal static string String_ImportSettingPanel_Cue_SelectFiles
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_Cue_SelectFiles", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Elev".
        /// </summary>
        internal static string String_ImportSettingPanel_LabelElev
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_LabelElev", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "File".
        /// </summary>
        internal static string String_ImportSettingPanel_LabelFile
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_LabelFile", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Lat".
        /// </summary>
        internal static string String_ImportSettingPanel_LabelLat
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_LabelLat", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Long".
        /// </summary>
        internal static string String_ImportSettingPanel_LabelLong
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_LabelLong", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Dataset Type".
        /// </summary>
        internal static string String_ImportSettingPanel_Label_DatasetType
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_Label_DatasetType", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Source File Info".
        /// </summary>
        internal static string String_ImportSettingPanel_SourceFileInfo
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_SourceFileInfo", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Target Position".
        /// </summary>
        internal static string String_ImportSettingPanel_TargetPosition
        {
            get { return ResourceManager.GetString("String_ImportSettingPanel_TargetPosition", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Ignore Values".
        /// </summary>
        internal static string String_ImportSettingRasterSetting_ButtonIgnoreValues
        {
            get { return ResourceManager.GetString("String_ImportSettingRasterSetting_ButtonIgnoreValues", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Ignore Setting".
        /// </summary>
        internal static string String_ImportSettingRasterSetting_GroupBoxIgnoreSetting
        {
            get { return ResourceManager.GetString("String_ImportSettingRasterSetting_GroupBoxIgnoreSetting", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Ignore Mode".
        /// </summary>
        internal static string String_ImportSettingRasterSetting_LabelIgnoreMode
        {
            get { return ResourceManager.GetString("String_ImportSettingRasterSetting_LabelIgnoreMode", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Ignore Values".
        /// </summary>
        internal static string String_ImportSettingRasterSetting_LabelIgnoreValues
        {
            get { return ResourceManager.GetString("String_ImportSettingRasterSetting_LabelIgnoreValues", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Data Type".
        /// </summary>
        internal static string String_ImportSettingWOR_DataType
        {
            get { return ResourceManager.GetString("String_ImportSettingWOR_DataType", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "New Name".
        /// </summary>
        internal static string String_ImportSettingWOR_NewName
        {
            get { return ResourceManager.GetString("String_ImportSettingWOR_NewName", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Original Name".
        /// </summary>
        internal static string String_ImportSettingWOR_OriginalName
        {
            get { return ResourceManager.GetString("String_ImportSettingWOR_OriginalName", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "WOR Result".
        /// </summary>
        internal static string String_ImportSettingWOR_WORResult
        {
            get { return ResourceManager.GetString("String_ImportSettingWOR_WORResult", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Create Field Index".
        /// </summary>
        internal static string String_ImportVectorBase_LabelCreateFieldIndex
        {
            get { return ResourceManager.GetString("String_ImportVectorBase_LabelCreateFieldIndex", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Create Spatial Index".
        /// </summary>
        internal static string String_ImportVectorBase_LabelCreateSpatialIndex
        {
            get { return ResourceManager.GetString("String_ImportVectorBase_LabelCreateSpatialIndex", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Block As Point".
        /// </summary>
        internal static string String_ImportVectorParamControl_CheckBoxBlockAsPoint
        {
            get { return ResourceManager.GetString("String_ImportVectorParamControl_CheckBoxBlockAsPoint", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Block Attribute".
        /// </summary>
        internal static string String_ImportVectorParamControl_CheckBoxBlockAttribute
        {
            get { return ResourceManager.GetString("String_ImportVectorParamControl_CheckBoxBlockAttribute", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "By Layer".
        /// </summary>
        internal static string String_ImportVectorParamControl_CheckBoxByLayer
        {
            get { return ResourceManager.GetString("String_ImportVectorParamControl_CheckBoxByLayer", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "External Data".
        /// </summary>
        internal static string String_ImportVectorParamControl_CheckBoxExternalData
        {
            get { return ResourceManager.GetString("String_ImportVectorParamControl_CheckBoxExternalData", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Keeping Parametric Part".
        /// </summary>
        internal static string String_ImportVectorParamControl_CheckBoxKeepingParametricPart
        {
            get { return ResourceManager.GetString("String_ImportVectorParamControl_CheckBoxKeepingParametricPart", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "LWP Line Width".
        /// </summary>
        internal static string String_ImportVectorParamControl_CheckBoxLWPLineWidth
        {
            get { return ResourceManager.GetString("String_ImportVectorParamControl_CheckBoxLWPLineWidth", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Unvisible Layer".
        /// </summary>
        internal static string String_ImportVectorParamControl_CheckBoxUnvisibleLayer
        {
            get { return ResourceManager.GetString("String_ImportVectorParamControl_CheckBoxUnvisibleLayer", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Unvisible Object".
        /// </summary>
        internal static string String_ImportVectorParamControl_CheckBoxUnvisibleObject
        {
            get { return ResourceManager.GetString("String_ImportVectorParamControl_CheckBoxUnvisibleObject", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Color Index File".
        /// </summary>
        internal static string String_ImportVectorParamControl_LabelColorIndexFile
        {
            get { return ResourceManager.GetString("String_ImportVectorParamControl_LabelColorIndexFile", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Curve Segment".
        /// </summary>
        internal static string String_ImportVectorParamControl_LabelCurveSegment
        {
            get { return ResourceManager.GetString("String_ImportVectorParamControl_LabelCurveSegment", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Name:".
        /// </summary>
        internal static string String_Label_Name
        {
            get { return ResourceManager.GetString("String_Label_Name", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Overwrite".
        /// </summary>
        internal static string String_Label_OverWrite
        {
            get { return ResourceManager.GetString("String_Label_OverWrite", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Separator:".
        /// </summary>
        internal static string String_Label_Separator
        {
            get { return ResourceManager.GetString("String_Label_Separator", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Map".
        /// </summary>
        internal static string String_Map
        {
            get { return ResourceManager.GetString("String_Map", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Building the spatial index of {0} failed with an error.".
        /// </summary>
        internal static string String_Message_BuildSpatialIndexError
        {
            get { return ResourceManager.GetString("String_Message_BuildSpatialIndexError", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Built the spatial index of {0}: {1}.".
        /// </summary>
        internal static string String_Message_BuildSpatialIndexSuccessed
        {
            get { return ResourceManager.GetString("String_Message_BuildSpatialIndexSuccessed", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Creating the field index of {0}...".
        /// </summary>
        internal static string String_Message_FieldIndexMessage
        {
            get { return ResourceManager.GetString("String_Message_FieldIndexMessage", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Field Index Title".
        /// </summary>
        internal static string String_Message_FieldIndexTitle
        {
            get { return ResourceManager.GetString("String_Message_FieldIndexTitle", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Creating the spatial index of {0}...".
        /// </summary>
        internal static string String_Message_SpatialIndexMessage
        {
            get { return ResourceManager.GetString("String_Message_SpatialIndexMessage", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Spatial Index Title".
        /// </summary>
        internal static string String_Message_SpatialIndexTitle
        {
            get { return ResourceManager.GetString("String_Message_SpatialIndexTitle", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Building the spatial index of {0} failed.".
        /// </summary>
        internal static string String_Messege_BuildSpatialIndexFailed
        {
            get { return ResourceManager.GetString("String_Messege_BuildSpatialIndexFailed", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Creating Fields".
        /// </summary>
        internal static string String_Msg_CreatingFields
        {
            get { return ResourceManager.GetString("String_Msg_CreatingFields", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "The Excel file is protected by a password and cannot be imported.".
        /// </summary>
        internal static string String_Msg_ExcelFileImportFailedWithPassword
        {
            get { return ResourceManager.GetString("String_Msg_ExcelFileImportFailedWithPassword", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "The file {0} is too large for the memory.".
        /// </summary>
        internal static string String_Msg_FileOutOfMemory
        {
            get { return ResourceManager.GetString("String_Msg_FileOutOfMemory", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "\".
        /// </summary>
        internal static string String_PathSeparator
        {
            get { return ResourceManager.GetString("String_PathSeparator", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Current file: {0}%".
        /// </summary>
        internal static string String_ProgressControl_SubImportProgress
        {
            get { return ResourceManager.GetString("String_ProgressControl_SubImportProgress", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Total: {0}% ({1} files)".
        /// </summary>
        internal static string String_ProgressControl_TotalImportProgress
        {
            get { return ResourceManager.GetString("String_ProgressControl_TotalImportProgress", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "Pyramid".
        /// </summary>
        internal static string String_Pyramid
        {
            get { return ResourceManager.GetString("String_Pyramid", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "The dataset {0} holds no records.".
        /// </summary>
        internal static string String_RecordCountNull
        {
            get { return ResourceManager.GetString("String_RecordCountNull", resourceCulture); }
        }

        /// <summary>
        /// Looks up a string like "The name {0} is not available; {1} can be used.".
        /// </summary>
        internal static string String_TargetNameError
        {
            get { return ResourceManager.GetString("String_TargetNameError", resourceCulture); }
        }

        /// <summary>
        /// The plugin's default configuration: the text of SuperMap.Desktop.Conversion.config.
        /// </summary>
        internal static string SuperMap_Desktop_Conversion
        {
            get { return ResourceManager.GetString("SuperMap_Desktop_Conversion", resourceCulture); }
        }
    }
}
