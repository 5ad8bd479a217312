namespace SuperMap.Desktop.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    internal class LayoutViewResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LayoutViewResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.LayoutViewResources", typeof(LayoutViewResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static byte[] Cursor_Pan
        {
            get
            {
                object obj = ResourceManager.GetObject("Cursor_Pan", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Cursor_Pan2
        {
            get
            {
                object obj = ResourceManager.GetObject("Cursor_Pan2", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Cursor_ZoomFree
        {
            get
            {
                object obj = ResourceManager.GetObject("Cursor_ZoomFree", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Cursor_ZoomFreeSyn
        {
            get
            {
                object obj = ResourceManager.GetObject("Cursor_ZoomFreeSyn", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Cursor_ZoomIn
        {
            get
            {
                object obj = ResourceManager.GetObject("Cursor_ZoomIn", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Cursor_ZoomOut
        {
            get
            {
                object obj = ResourceManager.GetObject("Cursor_ZoomOut", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyNorthArrowControl_ComboBoxArrowInsideCircle
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyNorthArrowControl_ComboBoxArrowInsideCircle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyNorthArrowControl_ComboBoxArrowRightFillWithColor
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyNorthArrowControl_ComboBoxArrowRightFillWithColor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyNorthArrowControl_ComboBoxArrowRightFillWithColorInside
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyNorthArrowControl_ComboBoxArrowRightFillWithColorInside", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyNorthArrowControl_ComboBoxArrowWithShadow
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyNorthArrowControl_ComboBoxArrowWithShadow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyNorthArrowControl_ComboBoxEightDirection
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyNorthArrowControl_ComboBoxEightDirection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyNorthArrowControl_ComboBoxEightDirectionWithCircle
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyNorthArrowControl_ComboBoxEightDirectionWithCircle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyNorthArrowControl_ComboBoxFourDirection
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyNorthArrowControl_ComboBoxFourDirection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyNorthArrowControl_ComboBoxFourDirectionWithCircle
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyNorthArrowControl_ComboBoxFourDirectionWithCircle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyNorthArrowControl_ComboBoxTwoArrowWithCircle
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyNorthArrowControl_ComboBoxTwoArrowWithCircle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeBarrier
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeBarrier", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeGreatWall
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeGreatWall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeGrid
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeGrid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeLineCrossRailway
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeLineCrossRailway", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRailway
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRailway", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRailwayMidSplit
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRailwayMidSplit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRular
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRular", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeSawtooth
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeSawtooth", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeText
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_Graticule
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Graticule", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_Measured
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Measured", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_PaperOrientationHorizontal
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_PaperOrientationHorizontal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Image_PaperOrientationVectical
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_PaperOrientationVectical", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PrinterCopies
        {
            get
            {
                object obj = ResourceManager.GetObject("PrinterCopies", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string String_AlongLineText
        {
            get
            {
                return ResourceManager.GetString("String_AlongLineText", resourceCulture);
            }
        }

        internal static string String_AlongLineTitle
        {
            get
            {
                return ResourceManager.GetString("String_AlongLineTitle", resourceCulture);
            }
        }

        internal static string String_BackGroundStyle_CheckBoxBackOpaque
        {
            get
            {
                return ResourceManager.GetString("String_BackGroundStyle_CheckBoxBackOpaque", resourceCulture);
            }
        }

        internal static string String_BackGroundStyle_LabelBackColor
        {
            get
            {
                return ResourceManager.GetString("String_BackGroundStyle_LabelBackColor", resourceCulture);
            }
        }

        internal static string String_BackGroundStyle_LabelFillStyle
        {
            get
            {
                return ResourceManager.GetString("String_BackGroundStyle_LabelFillStyle", resourceCulture);
            }
        }

        internal static string String_BackGroundStyle_LabelForeColor
        {
            get
            {
                return ResourceManager.GetString("String_BackGroundStyle_LabelForeColor", resourceCulture);
            }
        }

        internal static string String_BackGroundStyle_LabelGradient
        {
            get
            {
                return ResourceManager.GetString("String_BackGroundStyle_LabelGradient", resourceCulture);
            }
        }

        internal static string String_BackGroundStyle_LabelGradientMode
        {
            get
            {
                return ResourceManager.GetString("String_BackGroundStyle_LabelGradientMode", resourceCulture);
            }
        }

        internal static string String_BackGroundStyle_LabelOffsetAngle
        {
            get
            {
                return ResourceManager.GetString("String_BackGroundStyle_LabelOffsetAngle", resourceCulture);
            }
        }

        internal static string String_BackGroundStyle_LabelOffsetUnit
        {
            get
            {
                return ResourceManager.GetString("String_BackGroundStyle_LabelOffsetUnit", resourceCulture);
            }
        }

        internal static string String_BackGroundStyle_LabelOpaqueRate
        {
            get
            {
                return ResourceManager.GetString("String_BackGroundStyle_LabelOpaqueRate", resourceCulture);
            }
        }

        internal static string String_BackGroundStyle_LabelXOffset
        {
            get
            {
                return ResourceManager.GetString("String_BackGroundStyle_LabelXOffset", resourceCulture);
            }
        }

        internal static string String_BackGroundStyle_LabelYOffset
        {
            get
            {
                return ResourceManager.GetString("String_BackGroundStyle_LabelYOffset", resourceCulture);
            }
        }

        internal static string String_Button_Add
        {
            get
            {
                return ResourceManager.GetString("String_Button_Add", resourceCulture);
            }
        }

        internal static string String_Button_ApplyCurrentPaperSetting
        {
            get
            {
                return ResourceManager.GetString("String_Button_ApplyCurrentPaperSetting", resourceCulture);
            }
        }

        internal static string String_Button_FillStyleFill
        {
            get
            {
                return ResourceManager.GetString("String_Button_FillStyleFill", resourceCulture);
            }
        }

        internal static string String_Button_ImageFill
        {
            get
            {
                return ResourceManager.GetString("String_Button_ImageFill", resourceCulture);
            }
        }

        internal static string String_ComboBoxScaleMinMaxCustom
        {
            get
            {
                return ResourceManager.GetString("String_ComboBoxScaleMinMaxCustom", resourceCulture);
            }
        }

        internal static string String_CtrlActionElementCount_TextBoxInfoOne
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionElementCount_TextBoxInfoOne", resourceCulture);
            }
        }

        internal static string String_CtrlActionElementCount_TextBoxInfoTwo
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionElementCount_TextBoxInfoTwo", resourceCulture);
            }
        }

        internal static string String_CtrlActionLayoutBrowserScale_IIntegerUpDownFormat
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionLayoutBrowserScale_IIntegerUpDownFormat", resourceCulture);
            }
        }

        internal static string String_CtrlActionSaveAsTextStyleTemplate_TextStyleFileName
        {
            get
            {
                return ResourceManager.GetString("String_CtrlActionSaveAsTextStyleTemplate_TextStyleFileName", resourceCulture);
            }
        }

        internal static string String_CustomizeButtonDropdownText
        {
            get
            {
                return ResourceManager.GetString("String_CustomizeButtonDropdownText", resourceCulture);
            }
        }

        internal static string String_DPIInefficacy
        {
            get
            {
                return ResourceManager.GetString("String_DPIInefficacy", resourceCulture);
            }
        }

        internal static string String_ErrorPath
        {
            get
            {
                return ResourceManager.GetString("String_ErrorPath", resourceCulture);
            }
        }

        internal static string String_FileTypeBMP
        {
            get
            {
                return ResourceManager.GetString("String_FileTypeBMP", resourceCulture);
            }
        }

        internal static string String_FileTypeJPG
        {
            get
            {
                return ResourceManager.GetString("String_FileTypeJPG", resourceCulture);
            }
        }

        internal static string String_FileTypePNG
        {
            get
            {
                return ResourceManager.GetString("String_FileTypePNG", resourceCulture);
            }
        }

        internal static string String_FileTypeTIF
        {
            get
            {
                return ResourceManager.GetString("String_FileTypeTIF", resourceCulture);
            }
        }

        internal static string String_FillGradientMode_Conical
        {
            get
            {
                return ResourceManager.GetString("String_FillGradientMode_Conical", resourceCulture);
            }
        }

        internal static string String_FillGradientMode_Linear
        {
            get
            {
                return ResourceManager.GetString("String_FillGradientMode_Linear", resourceCulture);
            }
        }

        internal static string String_FillGradientMode_None
        {
            get
            {
                return ResourceManager.GetString("String_FillGradientMode_None", resourceCulture);
            }
        }

        internal static string String_FillGradientMode_Radial
        {
            get
            {
                return ResourceManager.GetString("String_FillGradientMode_Radial", resourceCulture);
            }
        }

        internal static string String_FillGradientMode_Square
        {
            get
            {
                return ResourceManager.GetString("String_FillGradientMode_Square", resourceCulture);
            }
        }

        internal static string String_FillPicture
        {
            get
            {
                return ResourceManager.GetString("String_FillPicture", resourceCulture);
            }
        }

        internal static string String_Form_SaveAsLayout
        {
            get
            {
                return ResourceManager.GetString("String_Form_SaveAsLayout", resourceCulture);
            }
        }

        internal static string String_Form_SaveLayout
        {
            get
            {
                return ResourceManager.GetString("String_Form_SaveLayout", resourceCulture);
            }
        }

        internal static string String_FormLayout_MessageBoxOpenLayoutError
        {
            get
            {
                return ResourceManager.GetString("String_FormLayout_MessageBoxOpenLayoutError", resourceCulture);
            }
        }

        internal static string String_FormLayoutSetting_Text
        {
            get
            {
                return ResourceManager.GetString("String_FormLayoutSetting_Text", resourceCulture);
            }
        }

        internal static string String_FormMapBorderSetting_TabPageBoderStyle
        {
            get
            {
                return ResourceManager.GetString("String_FormMapBorderSetting_TabPageBoderStyle", resourceCulture);
            }
        }

        internal static string String_FormMapBorderSetting_TabPageCornerStyle
        {
            get
            {
                return ResourceManager.GetString("String_FormMapBorderSetting_TabPageCornerStyle", resourceCulture);
            }
        }

        internal static string String_FormMapBorderSetting_Text
        {
            get
            {
                return ResourceManager.GetString("String_FormMapBorderSetting_Text", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_FormText
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_FormText", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_GroupBasicText
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_GroupBasicText", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_GroupDivisionText
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_GroupDivisionText", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_GroupGridText
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_GroupGridText", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_GroupLabelText
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_GroupLabelText", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_labelBorderStyle
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_labelBorderStyle", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_labelDivisionMajor
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_labelDivisionMajor", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_labelDivisionMinor
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_labelDivisionMinor", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_labelFillGridStyle
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_labelFillGridStyle", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_labelFillGridType
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_labelFillGridType", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_labelGridType
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_labelGridType", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_labelLabelPositionH
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_labelLabelPositionH", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_labelLabelPositionV
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_labelLabelPositionV", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_labelLabelStyle
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_labelLabelStyle", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_labelMinorDivisionCount
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_labelMinorDivisionCount", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_labelOtherSettings
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_labelOtherSettings", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_labelOtherSettings2
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_labelOtherSettings2", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_labelPreview
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_labelPreview", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_labelSeperateX
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_labelSeperateX", resourceCulture);
            }
        }

        internal static string String_FormMapGridSetting_labelSeperateY
        {
            get
            {
                return ResourceManager.GetString("String_FormMapGridSetting_labelSeperateY", resourceCulture);
            }
        }

        internal static string String_FormMapSelect_LabelSelectMap
        {
            get
            {
                return ResourceManager.GetString("String_FormMapSelect_LabelSelectMap", resourceCulture);
            }
        }

        internal static string String_FormMapSelect_Text
        {
            get
            {
                return ResourceManager.GetString("String_FormMapSelect_Text", resourceCulture);
            }
        }

        internal static string String_FormOutputToPicture2_FileName
        {
            get
            {
                return ResourceManager.GetString("String_FormOutputToPicture2_FileName", resourceCulture);
            }
        }

        internal static string String_FormOutputToPicture2_PNGBackTransparent
        {
            get
            {
                return ResourceManager.GetString("String_FormOutputToPicture2_PNGBackTransparent", resourceCulture);
            }
        }

        internal static string String_FormOutputToPicture2_Properties
        {
            get
            {
                return ResourceManager.GetString("String_FormOutputToPicture2_Properties", resourceCulture);
            }
        }

        internal static string String_FormOutputToPicture2_Title
        {
            get
            {
                return ResourceManager.GetString("String_FormOutputToPicture2_Title", resourceCulture);
            }
        }

        internal static string String_FormOutputToPicture2_Width
        {
            get
            {
                return ResourceManager.GetString("String_FormOutputToPicture2_Width", resourceCulture);
            }
        }

        internal static string String_FormPaperSetting_FormText
        {
            get
            {
                return ResourceManager.GetString("String_FormPaperSetting_FormText", resourceCulture);
            }
        }

        internal static string String_FormPaperSetting_MessageBoxMaginInvalid
        {
            get
            {
                return ResourceManager.GetString("String_FormPaperSetting_MessageBoxMaginInvalid", resourceCulture);
            }
        }

        internal static string String_FormPrinterPaperSetting_FormText
        {
            get
            {
                return ResourceManager.GetString("String_FormPrinterPaperSetting_FormText", resourceCulture);
            }
        }

        internal static string String_FormPrinterSetting_FormText
        {
            get
            {
                return ResourceManager.GetString("String_FormPrinterSetting_FormText", resourceCulture);
            }
        }

        internal static string String_FormPrintToImageFile_CheckBoxMultiPageWithPrinterPaper
        {
            get
            {
                return ResourceManager.GetString("String_FormPrintToImageFile_CheckBoxMultiPageWithPrinterPaper", resourceCulture);
            }
        }

        internal static string String_FormPrintToImageFile_LabelImageName
        {
            get
            {
                return ResourceManager.GetString("String_FormPrintToImageFile_LabelImageName", resourceCulture);
            }
        }

        internal static string String_FormPrintToImageFile_LabelImageType
        {
            get
            {
                return ResourceManager.GetString("String_FormPrintToImageFile_LabelImageType", resourceCulture);
            }
        }

        internal static string String_FormPrintToImageFile_LabelMessageSelectDirec
        {
            get
            {
                return ResourceManager.GetString("String_FormPrintToImageFile_LabelMessageSelectDirec", resourceCulture);
            }
        }

        internal static string String_FormPrintToImageFile_LabelSaveDirec
        {
            get
            {
                return ResourceManager.GetString("String_FormPrintToImageFile_LabelSaveDirec", resourceCulture);
            }
        }

        internal static string String_FormPrintToImageFile_MessageSameNameFile
        {
            get
            {
                return ResourceManager.GetString("String_FormPrintToImageFile_MessageSameNameFile", resourceCulture);
            }
        }

        internal static string String_FormRenameLayout_FormText
        {
            get
            {
                return ResourceManager.GetString("String_FormRenameLayout_FormText", resourceCulture);
            }
        }

        internal static string String_FormRenameLayout_LabelLayoutName
        {
            get
            {
                return ResourceManager.GetString("String_FormRenameLayout_LabelLayoutName", resourceCulture);
            }
        }

        internal static string String_FormRulerLinesManager_Title
        {
            get
            {
                return ResourceManager.GetString("String_FormRulerLinesManager_Title", resourceCulture);
            }
        }

        internal static string String_FormSaveAsLayout_LabelLayoutName
        {
            get
            {
                return ResourceManager.GetString("String_FormSaveAsLayout_LabelLayoutName", resourceCulture);
            }
        }

        internal static string String_FormVisiableBoundsSetting_FormText
        {
            get
            {
                return ResourceManager.GetString("String_FormVisiableBoundsSetting_FormText", resourceCulture);
            }
        }

        internal static string String_GeoMapGridLineType_CrossLine
        {
            get
            {
                return ResourceManager.GetString("String_GeoMapGridLineType_CrossLine", resourceCulture);
            }
        }

        internal static string String_GeoMapGridLineType_None
        {
            get
            {
                return ResourceManager.GetString("String_GeoMapGridLineType_None", resourceCulture);
            }
        }

        internal static string String_GeoMapGridLineType_SolidLine
        {
            get
            {
                return ResourceManager.GetString("String_GeoMapGridLineType_SolidLine", resourceCulture);
            }
        }

        internal static string String_GeoMapGridType_Graticule
        {
            get
            {
                return ResourceManager.GetString("String_GeoMapGridType_Graticule", resourceCulture);
            }
        }

        internal static string String_GeoMapGridType_MeasuredGrid
        {
            get
            {
                return ResourceManager.GetString("String_GeoMapGridType_MeasuredGrid", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_Diamond
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_Diamond", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_Ellipse
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_Ellipse", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_GroupBoxFontSetting
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_GroupBoxFontSetting", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_GroupBoxMargin
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_GroupBoxMargin", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_GroupLegendItemVisible
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_GroupLegendItemVisible", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_LabelFillBackColor
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_LabelFillBackColor", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_LabelLegendChildItemTextStyle
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_LabelLegendChildItemTextStyle", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_LabelLegendColumnCount
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_LabelLegendColumnCount", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_LabelLegendHeight
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_LabelLegendHeight", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_LabelLegendItemTextStyle
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_LabelLegendItemTextStyle", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_LabelLegendTitle
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_LabelLegendTitle", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_LabelLegendTitleTextStyle
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_LabelLegendTitleTextStyle", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_LabelLegendWidth
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_LabelLegendWidth", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_LabelPosition
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_LabelPosition", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_LabelPositionX
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_LabelPositionX", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_LabelPositionY
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_LabelPositionY", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_LegendSubItemStyle
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_LegendSubItemStyle", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_Rect
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_Rect", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyLegendControl_RoundRect
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyLegendControl_RoundRect", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyMapInfoControl_CheckBoxBorder
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyMapInfoControl_CheckBoxBorder", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyMapInfoControl_LabelMap
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyMapInfoControl_LabelMap", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyMapInfoControl_LabelMapScale
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyMapInfoControl_LabelMapScale", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyMapInfoControl_MapAngel
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyMapInfoControl_MapAngel", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyMapInfoControl_RadioBorderComplex
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyMapInfoControl_RadioBorderComplex", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyMapInfoControl_RadioBorderSingle
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyMapInfoControl_RadioBorderSingle", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyMapInfoControl_TabPageBorderFill
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyMapInfoControl_TabPageBorderFill", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyMapInfoControl_TabPageCornerFill
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyMapInfoControl_TabPageCornerFill", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyMapInfoControl_TabPageInFrame
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyMapInfoControl_TabPageInFrame", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyMapInfoControl_TabPageInLine
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyMapInfoControl_TabPageInLine", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyMapInfoControl_TabPageOutFrame
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyMapInfoControl_TabPageOutFrame", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyMapInfoControl_TabPageOutLine
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyMapInfoControl_TabPageOutLine", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyNorthArrowControl_ComboBoxArrowInsideCircle
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyNorthArrowControl_ComboBoxArrowInsideCircle", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyNorthArrowControl_ComboBoxArrowRightFillWithColor
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyNorthArrowControl_ComboBoxArrowRightFillWithColor", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyNorthArrowControl_ComboBoxArrowRightFillWithColorInside
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyNorthArrowControl_ComboBoxArrowRightFillWithColorInside", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyNorthArrowControl_ComboBoxArrowWithShadow
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyNorthArrowControl_ComboBoxArrowWithShadow", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyNorthArrowControl_ComboBoxEightDirection
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyNorthArrowControl_ComboBoxEightDirection", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyNorthArrowControl_ComboBoxEightDirectionWithCircle
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyNorthArrowControl_ComboBoxEightDirectionWithCircle", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyNorthArrowControl_ComboBoxFourDirection
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyNorthArrowControl_ComboBoxFourDirection", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyNorthArrowControl_ComboBoxFourDirectionWithCircle
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyNorthArrowControl_ComboBoxFourDirectionWithCircle", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyNorthArrowControl_ComboBoxTwoArrowWithCircle
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyNorthArrowControl_ComboBoxTwoArrowWithCircle", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyNorthArrowControl_GroupBoxNorthArrowType
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyNorthArrowControl_GroupBoxNorthArrowType", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyNorthArrowControl_LabelNorthArrowHeight
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyNorthArrowControl_LabelNorthArrowHeight", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyNorthArrowControl_LabelNorthArrowRotation
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyNorthArrowControl_LabelNorthArrowRotation", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyNorthArrowControl_LabelNorthArrowWidth
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyNorthArrowControl_LabelNorthArrowWidth", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyNorthArrowControl_RadioNorthArrowLocalImage
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyNorthArrowControl_RadioNorthArrowLocalImage", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyNorthArrowControl_RadioNorthArrowSystemType
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyNorthArrowControl_RadioNorthArrowSystemType", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeBarrier
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeBarrier", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeGreatWall
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeGreatWall", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeGrid
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeGrid", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeLineCrossRailway
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeLineCrossRailway", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRailway
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRailway", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRailwayMidSplit
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRailwayMidSplit", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRular
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeRular", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeSawtooth
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeSawtooth", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeText
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_ComboBoxGeoMapScaleTypeText", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_LabelLeftBottom
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_LabelLeftBottom", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_LabelLeftBottomX
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_LabelLeftBottomX", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_LabelLeftBottomY
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_LabelLeftBottomY", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_LabelLeftDivisionCount
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_LabelLeftDivisionCount", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_LabelMapScaleType
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_LabelMapScaleType", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_LabelScaleFont
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_LabelScaleFont", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_LabelScaleHeight
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_LabelScaleHeight", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_LabelScaleUnit
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_LabelScaleUnit", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_LabelScaleWidth
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_LabelScaleWidth", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_LabelSegmentCount
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_LabelSegmentCount", resourceCulture);
            }
        }

        internal static string String_GeometryPropertyScaleControl_LabelSegmentWidth
        {
            get
            {
                return ResourceManager.GetString("String_GeometryPropertyScaleControl_LabelSegmentWidth", resourceCulture);
            }
        }

        internal static string String_HorizontalTextPositionType_Left
        {
            get
            {
                return ResourceManager.GetString("String_HorizontalTextPositionType_Left", resourceCulture);
            }
        }

        internal static string String_HorizontalTextPositionType_Middle
        {
            get
            {
                return ResourceManager.GetString("String_HorizontalTextPositionType_Middle", resourceCulture);
            }
        }

        internal static string String_HorizontalTextPositionType_Right
        {
            get
            {
                return ResourceManager.GetString("String_HorizontalTextPositionType_Right", resourceCulture);
            }
        }

        internal static string String_InputFilePathName
        {
            get
            {
                return ResourceManager.GetString("String_InputFilePathName", resourceCulture);
            }
        }

        internal static string String_InvalidFileTokens
        {
            get
            {
                return ResourceManager.GetString("String_InvalidFileTokens", resourceCulture);
            }
        }

        internal static string String_IsGridVisible
        {
            get
            {
                return ResourceManager.GetString("String_IsGridVisible", resourceCulture);
            }
        }

        internal static string String_Label_BottomMargin
        {
            get
            {
                return ResourceManager.GetString("String_Label_BottomMargin", resourceCulture);
            }
        }

        internal static string String_Label_Height
        {
            get
            {
                return ResourceManager.GetString("String_Label_Height", resourceCulture);
            }
        }

        internal static string String_Label_LeftMargin
        {
            get
            {
                return ResourceManager.GetString("String_Label_LeftMargin", resourceCulture);
            }
        }

        internal static string String_Label_MapName
        {
            get
            {
                return ResourceManager.GetString("String_Label_MapName", resourceCulture);
            }
        }

        internal static string String_Label_PaperOrientation
        {
            get
            {
                return ResourceManager.GetString("String_Label_PaperOrientation", resourceCulture);
            }
        }

        internal static string String_Label_PaperPortrait
        {
            get
            {
                return ResourceManager.GetString("String_Label_PaperPortrait", resourceCulture);
            }
        }

        internal static string String_Label_Preview
        {
            get
            {
                return ResourceManager.GetString("String_Label_Preview", resourceCulture);
            }
        }

        internal static string String_Label_RightMargin
        {
            get
            {
                return ResourceManager.GetString("String_Label_RightMargin", resourceCulture);
            }
        }

        internal static string String_Label_TopMargin
        {
            get
            {
                return ResourceManager.GetString("String_Label_TopMargin", resourceCulture);
            }
        }

        internal static string String_Label_UnitPaperMargin
        {
            get
            {
                return ResourceManager.GetString("String_Label_UnitPaperMargin", resourceCulture);
            }
        }

        internal static string String_LabelPaperLandscape
        {
            get
            {
                return ResourceManager.GetString("String_LabelPaperLandscape", resourceCulture);
            }
        }

        internal static string String_LayoutProperty_AutoRefresh
        {
            get
            {
                return ResourceManager.GetString("String_LayoutProperty_AutoRefresh", resourceCulture);
            }
        }

        internal static string String_LayoutProperty_GridSetting
        {
            get
            {
                return ResourceManager.GetString("String_LayoutProperty_GridSetting", resourceCulture);
            }
        }

        internal static string String_LayoutProperty_GridsSnapable
        {
            get
            {
                return ResourceManager.GetString("String_LayoutProperty_GridsSnapable", resourceCulture);
            }
        }

        internal static string String_LayoutProperty_HorizontalInterval
        {
            get
            {
                return ResourceManager.GetString("String_LayoutProperty_HorizontalInterval", resourceCulture);
            }
        }

        internal static string String_LayoutProperty_HorizontalScroll
        {
            get
            {
                return ResourceManager.GetString("String_LayoutProperty_HorizontalScroll", resourceCulture);
            }
        }

        internal static string String_LayoutProperty_LayoutFillColor
        {
            get
            {
                return ResourceManager.GetString("String_LayoutProperty_LayoutFillColor", resourceCulture);
            }
        }

        internal static string String_LayoutProperty_LayoutName
        {
            get
            {
                return ResourceManager.GetString("String_LayoutProperty_LayoutName", resourceCulture);
            }
        }

        internal static string String_LayoutProperty_MaxDisplayScale
        {
            get
            {
                return ResourceManager.GetString("String_LayoutProperty_MaxDisplayScale", resourceCulture);
            }
        }

        internal static string String_LayoutProperty_MinDisplayScale
        {
            get
            {
                return ResourceManager.GetString("String_LayoutProperty_MinDisplayScale", resourceCulture);
            }
        }

        internal static string String_LayoutProperty_OverlapDisplayed
        {
            get
            {
                return ResourceManager.GetString("String_LayoutProperty_OverlapDisplayed", resourceCulture);
            }
        }

        internal static string String_LayoutProperty_RulerLineMageger
        {
            get
            {
                return ResourceManager.GetString("String_LayoutProperty_RulerLineMageger", resourceCulture);
            }
        }

        internal static string String_LayoutProperty_ShowRuler
        {
            get
            {
                return ResourceManager.GetString("String_LayoutProperty_ShowRuler", resourceCulture);
            }
        }

        internal static string String_LayoutProperty_ShowRulerLine
        {
            get
            {
                return ResourceManager.GetString("String_LayoutProperty_ShowRulerLine", resourceCulture);
            }
        }

        internal static string String_LayoutProperty_VerticalInterval
        {
            get
            {
                return ResourceManager.GetString("String_LayoutProperty_VerticalInterval", resourceCulture);
            }
        }

        internal static string String_LayoutProperty_VerticalScroll
        {
            get
            {
                return ResourceManager.GetString("String_LayoutProperty_VerticalScroll", resourceCulture);
            }
        }

        internal static string String_LayoutSetting_LabelCenterPointX
        {
            get
            {
                return ResourceManager.GetString("String_LayoutSetting_LabelCenterPointX", resourceCulture);
            }
        }

        internal static string String_LayoutSetting_LabelCenterPointY
        {
            get
            {
                return ResourceManager.GetString("String_LayoutSetting_LabelCenterPointY", resourceCulture);
            }
        }

        internal static string String_LayoutSetting_LabelDPIUnit
        {
            get
            {
                return ResourceManager.GetString("String_LayoutSetting_LabelDPIUnit", resourceCulture);
            }
        }

        internal static string String_LayoutSetting_LabelHorizontalPageCount
        {
            get
            {
                return ResourceManager.GetString("String_LayoutSetting_LabelHorizontalPageCount", resourceCulture);
            }
        }

        internal static string String_LayoutSetting_LabelOffsetHorizontal
        {
            get
            {
                return ResourceManager.GetString("String_LayoutSetting_LabelOffsetHorizontal", resourceCulture);
            }
        }

        internal static string String_LayoutSetting_LabelOffsetSetting
        {
            get
            {
                return ResourceManager.GetString("String_LayoutSetting_LabelOffsetSetting", resourceCulture);
            }
        }

        internal static string String_LayoutSetting_LabelOffsetVertical
        {
            get
            {
                return ResourceManager.GetString("String_LayoutSetting_LabelOffsetVertical", resourceCulture);
            }
        }

        internal static string String_LayoutSetting_LabelPageCount
        {
            get
            {
                return ResourceManager.GetString("String_LayoutSetting_LabelPageCount", resourceCulture);
            }
        }

        internal static string String_LayoutSetting_LabelPageUnit
        {
            get
            {
                return ResourceManager.GetString("String_LayoutSetting_LabelPageUnit", resourceCulture);
            }
        }

        internal static string String_LayoutSetting_LabelVerticalPageCount
        {
            get
            {
                return ResourceManager.GetString("String_LayoutSetting_LabelVerticalPageCount", resourceCulture);
            }
        }

        internal static string String_LayoutSetting_RadioCenterPoint
        {
            get
            {
                return ResourceManager.GetString("String_LayoutSetting_RadioCenterPoint", resourceCulture);
            }
        }

        internal static string String_LayoutSetting_RadioOffsetDistance
        {
            get
            {
                return ResourceManager.GetString("String_LayoutSetting_RadioOffsetDistance", resourceCulture);
            }
        }

        internal static string String_LayoutTemplateName
        {
            get
            {
                return ResourceManager.GetString("String_LayoutTemplateName", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_ComboBoxCornerFillStartModeLeftBottom
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_ComboBoxCornerFillStartModeLeftBottom", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_ComboBoxCornerFillStartModeLeftTop
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_ComboBoxCornerFillStartModeLeftTop", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_ComboBoxCornerFillStartModeRightBottom
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_ComboBoxCornerFillStartModeRightBottom", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_ComboBoxCornerFillStartModeRightTop
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_ComboBoxCornerFillStartModeRightTop", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_ComboBoxFillDirectionTypeInner
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_ComboBoxFillDirectionTypeInner", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_ComboBoxFillDirectionTypeOuter
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_ComboBoxFillDirectionTypeOuter", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_Error_ImageFileNotExists
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_Error_ImageFileNotExists", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_GroupBoxFillSetting
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_GroupBoxFillSetting", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_LabelBorderTypeDirection
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_LabelBorderTypeDirection", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_LabelCornerTypeDirection
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_LabelCornerTypeDirection", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_LabelImageFilePath
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_LabelImageFilePath", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_LabelTextContent
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_LabelTextContent", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_LabelTextStyle
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_LabelTextStyle", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_MessageBoxInfo
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_MessageBoxInfo", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_RadioFillNone
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_RadioFillNone", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_RadioFillPicture
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_RadioFillPicture", resourceCulture);
            }
        }

        internal static string String_MapBorderFillStyle_RidioFillText
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderFillStyle_RidioFillText", resourceCulture);
            }
        }

        internal static string String_MapBorderLineStyle_CustomizeButtonDropdownLineSymbol
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderLineStyle_CustomizeButtonDropdownLineSymbol", resourceCulture);
            }
        }

        internal static string String_MapBorderLineStyle_LabelDistance
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderLineStyle_LabelDistance", resourceCulture);
            }
        }

        internal static string String_MapBorderLineStyle_LabelDistanceUnit
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderLineStyle_LabelDistanceUnit", resourceCulture);
            }
        }

        internal static string String_MapBorderLineStyle_LabelLineColor
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderLineStyle_LabelLineColor", resourceCulture);
            }
        }

        internal static string String_MapBorderLineStyle_LabelLineSymbol
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderLineStyle_LabelLineSymbol", resourceCulture);
            }
        }

        internal static string String_MapBorderLineStyle_LabelLineWidth
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderLineStyle_LabelLineWidth", resourceCulture);
            }
        }

        internal static string String_MapBorderLineStyle_LabelWidthUnit
        {
            get
            {
                return ResourceManager.GetString("String_MapBorderLineStyle_LabelWidthUnit", resourceCulture);
            }
        }

        internal static string String_OpenDialog_SelectImageFilter
        {
            get
            {
                return ResourceManager.GetString("String_OpenDialog_SelectImageFilter", resourceCulture);
            }
        }

        internal static string String_OpenDialog_SelectImageTitle
        {
            get
            {
                return ResourceManager.GetString("String_OpenDialog_SelectImageTitle", resourceCulture);
            }
        }

        internal static string String_OriginalSize
        {
            get
            {
                return ResourceManager.GetString("String_OriginalSize", resourceCulture);
            }
        }

        internal static string String_OutputImage_AvoidAndFlowEnabled
        {
            get
            {
                return ResourceManager.GetString("String_OutputImage_AvoidAndFlowEnabled", resourceCulture);
            }
        }

        internal static string String_OutputToFile_CreateDirectoryFailed
        {
            get
            {
                return ResourceManager.GetString("String_OutputToFile_CreateDirectoryFailed", resourceCulture);
            }
        }

        internal static string String_OutputToFile_Failed
        {
            get
            {
                return ResourceManager.GetString("String_OutputToFile_Failed", resourceCulture);
            }
        }

        internal static string String_OutputToFile_Successed
        {
            get
            {
                return ResourceManager.GetString("String_OutputToFile_Successed", resourceCulture);
            }
        }

        internal static string String_PaperMargin_ComboBoxModerate
        {
            get
            {
                return ResourceManager.GetString("String_PaperMargin_ComboBoxModerate", resourceCulture);
            }
        }

        internal static string String_PaperMargin_ComboBoxNarrow
        {
            get
            {
                return ResourceManager.GetString("String_PaperMargin_ComboBoxNarrow", resourceCulture);
            }
        }

        internal static string String_PaperMargin_ComboBoxNomal
        {
            get
            {
                return ResourceManager.GetString("String_PaperMargin_ComboBoxNomal", resourceCulture);
            }
        }

        internal static string String_PaperMargin_ComboBoxSelectPaperMarginType
        {
            get
            {
                return ResourceManager.GetString("String_PaperMargin_ComboBoxSelectPaperMarginType", resourceCulture);
            }
        }

        internal static string String_PaperMargin_ComboBoxWide
        {
            get
            {
                return ResourceManager.GetString("String_PaperMargin_ComboBoxWide", resourceCulture);
            }
        }

        internal static string String_PaperMargin_LabelPaperMarginType
        {
            get
            {
                return ResourceManager.GetString("String_PaperMargin_LabelPaperMarginType", resourceCulture);
            }
        }

        internal static string String_PaperSize_LabelPaperSize
        {
            get
            {
                return ResourceManager.GetString("String_PaperSize_LabelPaperSize", resourceCulture);
            }
        }

        internal static string String_PaperSize_LabelPaperType
        {
            get
            {
                return ResourceManager.GetString("String_PaperSize_LabelPaperType", resourceCulture);
            }
        }

        internal static string String_PaperSize_LabelPaperWidth
        {
            get
            {
                return ResourceManager.GetString("String_PaperSize_LabelPaperWidth", resourceCulture);
            }
        }

        internal static string String_PaperSize_UserDefined
        {
            get
            {
                return ResourceManager.GetString("String_PaperSize_UserDefined", resourceCulture);
            }
        }

        internal static string String_Path_Picture
        {
            get
            {
                return ResourceManager.GetString("String_Path_Picture", resourceCulture);
            }
        }

        internal static string String_PicturePath
        {
            get
            {
                return ResourceManager.GetString("String_PicturePath", resourceCulture);
            }
        }

        internal static string String_Print_Type_Raster
        {
            get
            {
                return ResourceManager.GetString("String_Print_Type_Raster", resourceCulture);
            }
        }

        internal static string String_Print_Type_Vector
        {
            get
            {
                return ResourceManager.GetString("String_Print_Type_Vector", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_ButtonPaperSetting
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_ButtonPaperSetting", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_ButtonPrinterProperties
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_ButtonPrinterProperties", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_CheckBoxPerCopy
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_CheckBoxPerCopy", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_GroupBoxCopies
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_GroupBoxCopies", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_GroupBoxPrinter
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_GroupBoxPrinter", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_GroupBoxPrinterPages
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_GroupBoxPrinterPages", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_GroupBoxPrintOption
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_GroupBoxPrintOption", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_LabelCopiesCount
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_LabelCopiesCount", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_LabelDescription
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_LabelDescription", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_LabelDescriptionDefault
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_LabelDescriptionDefault", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_LabelDescriptionDefaultPrinter
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_LabelDescriptionDefaultPrinter", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_LabelDescriptionNotDefaultPrinter
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_LabelDescriptionNotDefaultPrinter", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_LabelFrom
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_LabelFrom", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_LabelLogicDPI
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_LabelLogicDPI", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_LabelPrinter
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_LabelPrinter", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_LabelPrinterDPI
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_LabelPrinterDPI", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_LabelPrintType
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_LabelPrintType", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_LabelState
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_LabelState", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_LabelStateGetReady
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_LabelStateGetReady", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_LabelTo
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_LabelTo", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_MessageBoxPrinterInValid
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_MessageBoxPrinterInValid", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_MessageBoxPrinterValid
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_MessageBoxPrinterValid", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_MessageBoxRangeInfo
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_MessageBoxRangeInfo", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_MessageBoxRangeReverse
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_MessageBoxRangeReverse", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_RadioAll
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_RadioAll", resourceCulture);
            }
        }

        internal static string String_PrinterSetting_RadioButtonPageBound
        {
            get
            {
                return ResourceManager.GetString("String_PrinterSetting_RadioButtonPageBound", resourceCulture);
            }
        }

        internal static string String_Property_GeoLegend
        {
            get
            {
                return ResourceManager.GetString("String_Property_GeoLegend", resourceCulture);
            }
        }

        internal static string String_Property_GeoMap
        {
            get
            {
                return ResourceManager.GetString("String_Property_GeoMap", resourceCulture);
            }
        }

        internal static string String_Property_GeoMapScale
        {
            get
            {
                return ResourceManager.GetString("String_Property_GeoMapScale", resourceCulture);
            }
        }

        internal static string String_Property_GeoNorthArrow
        {
            get
            {
                return ResourceManager.GetString("String_Property_GeoNorthArrow", resourceCulture);
            }
        }

        internal static string String_RulerLinesManager_ClmItemRulerLineHorizontal
        {
            get
            {
                return ResourceManager.GetString("String_RulerLinesManager_ClmItemRulerLineHorizontal", resourceCulture);
            }
        }

        internal static string String_RulerLinesManager_ClmItemRulerLineVertical
        {
            get
            {
                return ResourceManager.GetString("String_RulerLinesManager_ClmItemRulerLineVertical", resourceCulture);
            }
        }

        internal static string String_RulerLinesManager_ClmNumber
        {
            get
            {
                return ResourceManager.GetString("String_RulerLinesManager_ClmNumber", resourceCulture);
            }
        }

        internal static string String_RulerLinesManager_ClmPosition
        {
            get
            {
                return ResourceManager.GetString("String_RulerLinesManager_ClmPosition", resourceCulture);
            }
        }

        internal static string String_RulerLinesManager_ClmRulerLineType
        {
            get
            {
                return ResourceManager.GetString("String_RulerLinesManager_ClmRulerLineType", resourceCulture);
            }
        }

        internal static string String_SaveAsLayout_EmptyName
        {
            get
            {
                return ResourceManager.GetString("String_SaveAsLayout_EmptyName", resourceCulture);
            }
        }

        internal static string String_SaveAsLayout_ErrorName
        {
            get
            {
                return ResourceManager.GetString("String_SaveAsLayout_ErrorName", resourceCulture);
            }
        }

        internal static string String_SaveAsLayout_ExistName
        {
            get
            {
                return ResourceManager.GetString("String_SaveAsLayout_ExistName", resourceCulture);
            }
        }

        internal static string String_SaveAsTemeplateStyleText
        {
            get
            {
                return ResourceManager.GetString("String_SaveAsTemeplateStyleText", resourceCulture);
            }
        }

        internal static string String_SaveLayout
        {
            get
            {
                return ResourceManager.GetString("String_SaveLayout", resourceCulture);
            }
        }

        internal static string String_savePictureFilter
        {
            get
            {
                return ResourceManager.GetString("String_savePictureFilter", resourceCulture);
            }
        }

        internal static string String_SelectBounds_ButtonMouseSelect
        {
            get
            {
                return ResourceManager.GetString("String_SelectBounds_ButtonMouseSelect", resourceCulture);
            }
        }

        internal static string String_SelectBounds_GroupBoxBounds
        {
            get
            {
                return ResourceManager.GetString("String_SelectBounds_GroupBoxBounds", resourceCulture);
            }
        }

        internal static string String_SelectBounds_GroupBoxSelectBounds
        {
            get
            {
                return ResourceManager.GetString("String_SelectBounds_GroupBoxSelectBounds", resourceCulture);
            }
        }

        internal static string String_SelectBounds_LabelBoundsBottom
        {
            get
            {
                return ResourceManager.GetString("String_SelectBounds_LabelBoundsBottom", resourceCulture);
            }
        }

        internal static string String_SelectBounds_LabelBoundsLeft
        {
            get
            {
                return ResourceManager.GetString("String_SelectBounds_LabelBoundsLeft", resourceCulture);
            }
        }

        internal static string String_SelectBounds_LabelBoundsRight
        {
            get
            {
                return ResourceManager.GetString("String_SelectBounds_LabelBoundsRight", resourceCulture);
            }
        }

        internal static string String_SelectBounds_LabelBoundsTop
        {
            get
            {
                return ResourceManager.GetString("String_SelectBounds_LabelBoundsTop", resourceCulture);
            }
        }

        internal static string String_SelectBounds_MessageBoxBoundsSettingInvalid
        {
            get
            {
                return ResourceManager.GetString("String_SelectBounds_MessageBoxBoundsSettingInvalid", resourceCulture);
            }
        }

        internal static string String_SelectBounds_RadioButtonCurrentWindow
        {
            get
            {
                return ResourceManager.GetString("String_SelectBounds_RadioButtonCurrentWindow", resourceCulture);
            }
        }

        internal static string String_SelectBounds_RadioButtonFullMapBounds
        {
            get
            {
                return ResourceManager.GetString("String_SelectBounds_RadioButtonFullMapBounds", resourceCulture);
            }
        }

        internal static string String_SelectBounds_RadioButtonMouseDraw
        {
            get
            {
                return ResourceManager.GetString("String_SelectBounds_RadioButtonMouseDraw", resourceCulture);
            }
        }

        internal static string String_SelectPictureFilter
        {
            get
            {
                return ResourceManager.GetString("String_SelectPictureFilter", resourceCulture);
            }
        }

        internal static string String_SetDpi
        {
            get
            {
                return ResourceManager.GetString("String_SetDpi", resourceCulture);
            }
        }

        internal static string String_TabPageMargin
        {
            get
            {
                return ResourceManager.GetString("String_TabPageMargin", resourceCulture);
            }
        }

        internal static string String_TabPagePaper
        {
            get
            {
                return ResourceManager.GetString("String_TabPagePaper", resourceCulture);
            }
        }

        internal static string String_TemplateName
        {
            get
            {
                return ResourceManager.GetString("String_TemplateName", resourceCulture);
            }
        }

        internal static string String_TemplateUltDlgFilter
        {
            get
            {
                return ResourceManager.GetString("String_TemplateUltDlgFilter", resourceCulture);
            }
        }

        internal static string String_TextStyleFilter
        {
            get
            {
                return ResourceManager.GetString("String_TextStyleFilter", resourceCulture);
            }
        }

        internal static string String_Unit_meter
        {
            get
            {
                return ResourceManager.GetString("String_Unit_meter", resourceCulture);
            }
        }

        internal static string String_Value_Error
        {
            get
            {
                return ResourceManager.GetString("String_Value_Error", resourceCulture);
            }
        }

        internal static string String_VerticalTextPositionType_Bottom
        {
            get
            {
                return ResourceManager.GetString("String_VerticalTextPositionType_Bottom", resourceCulture);
            }
        }

        internal static string String_VerticalTextPositionType_Middle
        {
            get
            {
                return ResourceManager.GetString("String_VerticalTextPositionType_Middle", resourceCulture);
            }
        }

        internal static string String_VerticalTextPositionType_Top
        {
            get
            {
                return ResourceManager.GetString("String_VerticalTextPositionType_Top", resourceCulture);
            }
        }

        internal static string SuperMap_Desktop_LayoutView
        {
            get
            {
                return ResourceManager.GetString("SuperMap_Desktop_LayoutView", resourceCulture);
            }
        }
    }
}
