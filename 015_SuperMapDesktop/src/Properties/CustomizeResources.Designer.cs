namespace SuperMap.Desktop.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class CustomizeResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CustomizeResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.CustomizeResources", typeof(CustomizeResources).Assembly);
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

        internal static global::System.Drawing.Bitmap Image_Copy
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Copy", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Cut
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Cut", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Paste
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Paste", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_BackstageButtonDropDown
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_BackstageButtonDropDown", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_BackstageTab
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_BackstageTab", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_Bottom
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_Bottom", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_Box
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_Box", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_Button
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_Button", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_ButtonDropDown
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_ButtonDropDown", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_CheckBox
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_CheckBox", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_ColorButton
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_ColorButton", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_ComboBox
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_ComboBox", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_ComboxItem
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_ComboxItem", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_ContextMenu
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_ContextMenu", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_ContextMenus
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_ContextMenus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_ContextualTab
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_ContextualTab", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_DialogBoxLauncher
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_DialogBoxLauncher", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_DockBar
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_DockBar", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_DockBarGroup
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_DockBarGroup", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_DockBars
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_DockBars", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_EditBox
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_EditBox", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_Gallery
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_Gallery", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_GalleryGroup
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_GalleryGroup", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_Galleryltem
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_Galleryltem", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_IntegerUpDown
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_IntegerUpDown", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_Label
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_Label", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_Plugin
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_Plugin", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_Ribbon
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_Ribbon", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_RibbonGroup
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_RibbonGroup", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_RootImage
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_RootImage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_Separator
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_Separator", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_StartMenu
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_StartMenu", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_StausBar
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_StausBar", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_StausBars
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_StausBars", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_Tab
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_Tab", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image_Type_Unkown
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Type_Unkown", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string String_AssemblyFilter
        {
            get
            {
                return ResourceManager.GetString("String_AssemblyFilter", resourceCulture);
            }
        }

        internal static string String_BarsText
        {
            get
            {
                return ResourceManager.GetString("String_BarsText", resourceCulture);
            }
        }

        internal static string String_BitmapFilter
        {
            get
            {
                return ResourceManager.GetString("String_BitmapFilter", resourceCulture);
            }
        }

        internal static string String_BottomButton
        {
            get
            {
                return ResourceManager.GetString("String_BottomButton", resourceCulture);
            }
        }

        internal static string String_CodeBuildCS
        {
            get
            {
                return ResourceManager.GetString("String_CodeBuildCS", resourceCulture);
            }
        }

        internal static string String_CodeBuildVB
        {
            get
            {
                return ResourceManager.GetString("String_CodeBuildVB", resourceCulture);
            }
        }

        internal static string String_CodeEditorTitle
        {
            get
            {
                return ResourceManager.GetString("String_CodeEditorTitle", resourceCulture);
            }
        }

        internal static string String_CodeFileFilter
        {
            get
            {
                return ResourceManager.GetString("String_CodeFileFilter", resourceCulture);
            }
        }

        internal static string String_CodeSript_Build
        {
            get
            {
                return ResourceManager.GetString("String_CodeSript_Build", resourceCulture);
            }
        }

        internal static string String_CodeSript_Save
        {
            get
            {
                return ResourceManager.GetString("String_CodeSript_Save", resourceCulture);
            }
        }

        internal static string String_ContextMenu_Split
        {
            get
            {
                return ResourceManager.GetString("String_ContextMenu_Split", resourceCulture);
            }
        }

        internal static string String_ContextMenus
        {
            get
            {
                return ResourceManager.GetString("String_ContextMenus", resourceCulture);
            }
        }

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

        internal static string String_Delete
        {
            get
            {
                return ResourceManager.GetString("String_Delete", resourceCulture);
            }
        }

        internal static string String_Description_AssemblyName
        {
            get
            {
                return ResourceManager.GetString("String_Description_AssemblyName", resourceCulture);
            }
        }

        internal static string String_Description_Author
        {
            get
            {
                return ResourceManager.GetString("String_Description_Author", resourceCulture);
            }
        }

        internal static string String_Description_AutoHide
        {
            get
            {
                return ResourceManager.GetString("String_Description_AutoHide", resourceCulture);
            }
        }

        internal static string String_Description_ButtonSize
        {
            get
            {
                return ResourceManager.GetString("String_Description_ButtonSize", resourceCulture);
            }
        }

        internal static string String_Description_Caption
        {
            get
            {
                return ResourceManager.GetString("String_Description_Caption", resourceCulture);
            }
        }

        internal static string String_Description_CheckState
        {
            get
            {
                return ResourceManager.GetString("String_Description_CheckState", resourceCulture);
            }
        }

        internal static string String_Description_ClassName
        {
            get
            {
                return ResourceManager.GetString("String_Description_ClassName", resourceCulture);
            }
        }

        internal static string String_Description_CommandType
        {
            get
            {
                return ResourceManager.GetString("String_Description_CommandType", resourceCulture);
            }
        }

        internal static string String_Description_ContextMenu
        {
            get
            {
                return ResourceManager.GetString("String_Description_ContextMenu", resourceCulture);
            }
        }

        internal static string String_Description_Control
        {
            get
            {
                return ResourceManager.GetString("String_Description_Control", resourceCulture);
            }
        }

        internal static string String_Description_CustomProperty
        {
            get
            {
                return ResourceManager.GetString("String_Description_CustomProperty", resourceCulture);
            }
        }

        internal static string String_Description_Description
        {
            get
            {
                return ResourceManager.GetString("String_Description_Description", resourceCulture);
            }
        }

        internal static string String_Description_DialogBoxLauncher
        {
            get
            {
                return ResourceManager.GetString("String_Description_DialogBoxLauncher", resourceCulture);
            }
        }

        internal static string String_Description_DockBarControlSize
        {
            get
            {
                return ResourceManager.GetString("String_Description_DockBarControlSize", resourceCulture);
            }
        }

        internal static string String_Description_DockBarGroupStyle
        {
            get
            {
                return ResourceManager.GetString("String_Description_DockBarGroupStyle", resourceCulture);
            }
        }

        internal static string String_Description_DockSite
        {
            get
            {
                return ResourceManager.GetString("String_Description_DockSite", resourceCulture);
            }
        }

        internal static string String_Description_DockState
        {
            get
            {
                return ResourceManager.GetString("String_Description_DockState", resourceCulture);
            }
        }

        internal static string String_Description_DropDownStyle
        {
            get
            {
                return ResourceManager.GetString("String_Description_DropDownStyle", resourceCulture);
            }
        }

        internal static string String_Description_DynamicCode
        {
            get
            {
                return ResourceManager.GetString("String_Description_DynamicCode", resourceCulture);
            }
        }

        internal static string String_Description_FloatingLocation
        {
            get
            {
                return ResourceManager.GetString("String_Description_FloatingLocation", resourceCulture);
            }
        }

        internal static string String_Description_FormClass
        {
            get
            {
                return ResourceManager.GetString("String_Description_FormClass", resourceCulture);
            }
        }

        internal static string String_Description_GalleryItemWidth
        {
            get
            {
                return ResourceManager.GetString("String_Description_GalleryItemWidth", resourceCulture);
            }
        }

        internal static string String_Description_GalleryMaxColumns
        {
            get
            {
                return ResourceManager.GetString("String_Description_GalleryMaxColumns", resourceCulture);
            }
        }

        internal static string String_Description_HelpURL
        {
            get
            {
                return ResourceManager.GetString("String_Description_HelpURL", resourceCulture);
            }
        }

        internal static string String_Description_Icon
        {
            get
            {
                return ResourceManager.GetString("String_Description_Icon", resourceCulture);
            }
        }

        internal static string String_Description_ID
        {
            get
            {
                return ResourceManager.GetString("String_Description_ID", resourceCulture);
            }
        }

        internal static string String_Description_Image
        {
            get
            {
                return ResourceManager.GetString("String_Description_Image", resourceCulture);
            }
        }

        internal static string String_Description_ImagePosition
        {
            get
            {
                return ResourceManager.GetString("String_Description_ImagePosition", resourceCulture);
            }
        }

        internal static string String_Description_Increment
        {
            get
            {
                return ResourceManager.GetString("String_Description_Increment", resourceCulture);
            }
        }

        internal static string String_Description_Index
        {
            get
            {
                return ResourceManager.GetString("String_Description_Index", resourceCulture);
            }
        }

        internal static string String_Description_IsShowSplash
        {
            get
            {
                return ResourceManager.GetString("String_Description_IsShowSplash", resourceCulture);
            }
        }

        internal static string String_Description_IsShowTransparentColor
        {
            get
            {
                return ResourceManager.GetString("String_Description_IsShowTransparentColor", resourceCulture);
            }
        }

        internal static string String_Description_ItemsTextAligment
        {
            get
            {
                return ResourceManager.GetString("String_Description_ItemsTextAligment", resourceCulture);
            }
        }

        internal static string String_Description_Label
        {
            get
            {
                return ResourceManager.GetString("String_Description_Label", resourceCulture);
            }
        }

        internal static string String_Description_LabelVisible
        {
            get
            {
                return ResourceManager.GetString("String_Description_LabelVisible", resourceCulture);
            }
        }

        internal static string String_Description_LayoutStyle
        {
            get
            {
                return ResourceManager.GetString("String_Description_LayoutStyle", resourceCulture);
            }
        }

        internal static string String_Description_LoadOrder
        {
            get
            {
                return ResourceManager.GetString("String_Description_LoadOrder", resourceCulture);
            }
        }

        internal static string String_Description_MaxValue
        {
            get
            {
                return ResourceManager.GetString("String_Description_MaxValue", resourceCulture);
            }
        }

        internal static string String_Description_MinValue
        {
            get
            {
                return ResourceManager.GetString("String_Description_MinValue", resourceCulture);
            }
        }

        internal static string String_Description_Name
        {
            get
            {
                return ResourceManager.GetString("String_Description_Name", resourceCulture);
            }
        }

        internal static string String_Description_OnAction
        {
            get
            {
                return ResourceManager.GetString("String_Description_OnAction", resourceCulture);
            }
        }

        internal static string String_Description_PluginAssemblyName
        {
            get
            {
                return ResourceManager.GetString("String_Description_PluginAssemblyName", resourceCulture);
            }
        }

        internal static string String_Description_PluginClassName
        {
            get
            {
                return ResourceManager.GetString("String_Description_PluginClassName", resourceCulture);
            }
        }

        internal static string String_Description_PluginDescription
        {
            get
            {
                return ResourceManager.GetString("String_Description_PluginDescription", resourceCulture);
            }
        }

        internal static string String_Description_PluginInfo
        {
            get
            {
                return ResourceManager.GetString("String_Description_PluginInfo", resourceCulture);
            }
        }

        internal static string String_Description_PluginName
        {
            get
            {
                return ResourceManager.GetString("String_Description_PluginName", resourceCulture);
            }
        }

        internal static string String_Description_ReadOnly
        {
            get
            {
                return ResourceManager.GetString("String_Description_ReadOnly", resourceCulture);
            }
        }

        internal static string String_Description_ScreenTip
        {
            get
            {
                return ResourceManager.GetString("String_Description_ScreenTip", resourceCulture);
            }
        }

        internal static string String_Description_ScreenTipImage
        {
            get
            {
                return ResourceManager.GetString("String_Description_ScreenTipImage", resourceCulture);
            }
        }

        internal static string String_Description_ScriptEnabled
        {
            get
            {
                return ResourceManager.GetString("String_Description_ScriptEnabled", resourceCulture);
            }
        }

        internal static string String_Description_Shortcut
        {
            get
            {
                return ResourceManager.GetString("String_Description_Shortcut", resourceCulture);
            }
        }

        internal static string String_Description_SplashBackIamgePath
        {
            get
            {
                return ResourceManager.GetString("String_Description_SplashBackIamgePath", resourceCulture);
            }
        }

        internal static string String_Description_SplashImageFilePath
        {
            get
            {
                return ResourceManager.GetString("String_Description_SplashImageFilePath", resourceCulture);
            }
        }

        internal static string String_Description_SplashImageLocation
        {
            get
            {
                return ResourceManager.GetString("String_Description_SplashImageLocation", resourceCulture);
            }
        }

        internal static string String_Description_SplashImageSize
        {
            get
            {
                return ResourceManager.GetString("String_Description_SplashImageSize", resourceCulture);
            }
        }

        internal static string String_Description_SplashImageTransparentColor
        {
            get
            {
                return ResourceManager.GetString("String_Description_SplashImageTransparentColor", resourceCulture);
            }
        }

        internal static string String_Description_SplashText
        {
            get
            {
                return ResourceManager.GetString("String_Description_SplashText", resourceCulture);
            }
        }

        internal static string String_Description_SplashTextFont
        {
            get
            {
                return ResourceManager.GetString("String_Description_SplashTextFont", resourceCulture);
            }
        }

        internal static string String_Description_SplashTextFontColor
        {
            get
            {
                return ResourceManager.GetString("String_Description_SplashTextFontColor", resourceCulture);
            }
        }

        internal static string String_Description_SplashTextLocation
        {
            get
            {
                return ResourceManager.GetString("String_Description_SplashTextLocation", resourceCulture);
            }
        }

        internal static string String_Description_StatusBarFormClass
        {
            get
            {
                return ResourceManager.GetString("String_Description_StatusBarFormClass", resourceCulture);
            }
        }

        internal static string String_Description_Style
        {
            get
            {
                return ResourceManager.GetString("String_Description_Style", resourceCulture);
            }
        }

        internal static string String_Description_Text
        {
            get
            {
                return ResourceManager.GetString("String_Description_Text", resourceCulture);
            }
        }

        internal static string String_Description_Type
        {
            get
            {
                return ResourceManager.GetString("String_Description_Type", resourceCulture);
            }
        }

        internal static string String_Description_UpDownType
        {
            get
            {
                return ResourceManager.GetString("String_Description_UpDownType", resourceCulture);
            }
        }

        internal static string String_Description_URL
        {
            get
            {
                return ResourceManager.GetString("String_Description_URL", resourceCulture);
            }
        }

        internal static string String_Description_Value
        {
            get
            {
                return ResourceManager.GetString("String_Description_Value", resourceCulture);
            }
        }

        internal static string String_Description_Visible
        {
            get
            {
                return ResourceManager.GetString("String_Description_Visible", resourceCulture);
            }
        }

        internal static string String_Description_Width
        {
            get
            {
                return ResourceManager.GetString("String_Description_Width", resourceCulture);
            }
        }

        internal static string String_DesignateExpaind
        {
            get
            {
                return ResourceManager.GetString("String_DesignateExpaind", resourceCulture);
            }
        }

        internal static string String_DesignatePluginInfo
        {
            get
            {
                return ResourceManager.GetString("String_DesignatePluginInfo", resourceCulture);
            }
        }

        internal static string String_DesignateSourceColumn
        {
            get
            {
                return ResourceManager.GetString("String_DesignateSourceColumn", resourceCulture);
            }
        }

        internal static string String_DesignateTargetColumn
        {
            get
            {
                return ResourceManager.GetString("String_DesignateTargetColumn", resourceCulture);
            }
        }

        internal static string String_DisplayName_AssemblyName
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_AssemblyName", resourceCulture);
            }
        }

        internal static string String_DisplayName_Author
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Author", resourceCulture);
            }
        }

        internal static string String_DisplayName_Caption
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Caption", resourceCulture);
            }
        }

        internal static string String_DisplayName_CheckState
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_CheckState", resourceCulture);
            }
        }

        internal static string String_DisplayName_ClassName
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_ClassName", resourceCulture);
            }
        }

        internal static string String_DisplayName_CommandType
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_CommandType", resourceCulture);
            }
        }

        internal static string String_DisplayName_ContextMenu
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_ContextMenu", resourceCulture);
            }
        }

        internal static string String_DisplayName_Control
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Control", resourceCulture);
            }
        }

        internal static string String_DisplayName_CustomProperty
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_CustomProperty", resourceCulture);
            }
        }

        internal static string String_DisplayName_Description
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Description", resourceCulture);
            }
        }

        internal static string String_DisplayName_DockBarGroupStyle
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_DockBarGroupStyle", resourceCulture);
            }
        }

        internal static string String_DisplayName_DropDownStyle
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_DropDownStyle", resourceCulture);
            }
        }

        internal static string String_DisplayName_DynamicCode
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_DynamicCode", resourceCulture);
            }
        }

        internal static string String_DisplayName_FloatingLocation
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_FloatingLocation", resourceCulture);
            }
        }

        internal static string String_DisplayName_FormClass
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_FormClass", resourceCulture);
            }
        }

        internal static string String_DisplayName_GalleryItemWidth
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_GalleryItemWidth", resourceCulture);
            }
        }

        internal static string String_DisplayName_GalleryMaxColumns
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_GalleryMaxColumns", resourceCulture);
            }
        }

        internal static string String_DisplayName_HelpURL
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_HelpURL", resourceCulture);
            }
        }

        internal static string String_DisplayName_Icon
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Icon", resourceCulture);
            }
        }

        internal static string String_DisplayName_Id
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Id", resourceCulture);
            }
        }

        internal static string String_DisplayName_Image
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Image", resourceCulture);
            }
        }

        internal static string String_DisplayName_ImagePostion
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_ImagePostion", resourceCulture);
            }
        }

        internal static string String_DisplayName_Increment
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Increment", resourceCulture);
            }
        }

        internal static string String_DisplayName_Index
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Index", resourceCulture);
            }
        }

        internal static string String_DisplayName_IsShowSplash
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_IsShowSplash", resourceCulture);
            }
        }

        internal static string String_DisplayName_IsShowTransparentColor
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_IsShowTransparentColor", resourceCulture);
            }
        }

        internal static string String_DisplayName_ItemsTextAligment
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_ItemsTextAligment", resourceCulture);
            }
        }

        internal static string String_DisplayName_Label
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Label", resourceCulture);
            }
        }

        internal static string String_DisplayName_LayoutStyle
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_LayoutStyle", resourceCulture);
            }
        }

        internal static string String_DisplayName_LoadOrder
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_LoadOrder", resourceCulture);
            }
        }

        internal static string String_DisplayName_MaxValue
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_MaxValue", resourceCulture);
            }
        }

        internal static string String_DisplayName_MinValue
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_MinValue", resourceCulture);
            }
        }

        internal static string String_DisplayName_Name
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Name", resourceCulture);
            }
        }

        internal static string String_DisplayName_OnAction
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_OnAction", resourceCulture);
            }
        }

        internal static string String_DisplayName_PluginInfo
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_PluginInfo", resourceCulture);
            }
        }

        internal static string String_DisplayName_PluginName
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_PluginName", resourceCulture);
            }
        }

        internal static string String_DisplayName_ReadOnly
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_ReadOnly", resourceCulture);
            }
        }

        internal static string String_DisplayName_ScreenTip
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_ScreenTip", resourceCulture);
            }
        }

        internal static string String_DisplayName_ScreenTipImage
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_ScreenTipImage", resourceCulture);
            }
        }

        internal static string String_DisplayName_ScriptEnabled
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_ScriptEnabled", resourceCulture);
            }
        }

        internal static string String_DisplayName_Shortcut
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Shortcut", resourceCulture);
            }
        }

        internal static string String_DisplayName_Size
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Size", resourceCulture);
            }
        }

        internal static string String_DisplayName_SplashBackIamgePath
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_SplashBackIamgePath", resourceCulture);
            }
        }

        internal static string String_DisplayName_SplashImageFilePath
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_SplashImageFilePath", resourceCulture);
            }
        }

        internal static string String_DisplayName_SplashImageLocation
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_SplashImageLocation", resourceCulture);
            }
        }

        internal static string String_DisplayName_SplashImageSize
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_SplashImageSize", resourceCulture);
            }
        }

        internal static string String_DisplayName_SplashImageTransparentColor
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_SplashImageTransparentColor", resourceCulture);
            }
        }

        internal static string String_DisplayName_SplashText
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_SplashText", resourceCulture);
            }
        }

        internal static string String_DisplayName_SplashTextFont
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_SplashTextFont", resourceCulture);
            }
        }

        internal static string String_DisplayName_SplashTextFontColor
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_SplashTextFontColor", resourceCulture);
            }
        }

        internal static string String_DisplayName_SplashTextLocation
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_SplashTextLocation", resourceCulture);
            }
        }

        internal static string String_DisplayName_Style
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Style", resourceCulture);
            }
        }

        internal static string String_DisplayName_Text
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Text", resourceCulture);
            }
        }

        internal static string String_DisplayName_Type
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Type", resourceCulture);
            }
        }

        internal static string String_DisplayName_UpDownType
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_UpDownType", resourceCulture);
            }
        }

        internal static string String_DisplayName_URL
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_URL", resourceCulture);
            }
        }

        internal static string String_DisplayName_Value
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Value", resourceCulture);
            }
        }

        internal static string String_DisplayName_Visible
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Visible", resourceCulture);
            }
        }

        internal static string String_DisplayName_Width
        {
            get
            {
                return ResourceManager.GetString("String_DisplayName_Width", resourceCulture);
            }
        }

        internal static string String_DllList
        {
            get
            {
                return ResourceManager.GetString("String_DllList", resourceCulture);
            }
        }

        internal static string String_FailLoadDefaultConfig
        {
            get
            {
                return ResourceManager.GetString("String_FailLoadDefaultConfig", resourceCulture);
            }
        }

        internal static string String_FormClass_Layout
        {
            get
            {
                return ResourceManager.GetString("String_FormClass_Layout", resourceCulture);
            }
        }

        internal static string String_FormClass_Map
        {
            get
            {
                return ResourceManager.GetString("String_FormClass_Map", resourceCulture);
            }
        }

        internal static string String_FormClass_Scene
        {
            get
            {
                return ResourceManager.GetString("String_FormClass_Scene", resourceCulture);
            }
        }

        internal static string String_FormClass_Tabular
        {
            get
            {
                return ResourceManager.GetString("String_FormClass_Tabular", resourceCulture);
            }
        }

        internal static string String_FormClass_Transformation
        {
            get
            {
                return ResourceManager.GetString("String_FormClass_Transformation", resourceCulture);
            }
        }

        internal static string String_FormCtrlActionActiion
        {
            get
            {
                return ResourceManager.GetString("String_FormCtrlActionActiion", resourceCulture);
            }
        }

        internal static string String_FormCtrlActionAssemblyName
        {
            get
            {
                return ResourceManager.GetString("String_FormCtrlActionAssemblyName", resourceCulture);
            }
        }

        internal static string String_FormCtrlActionTilte
        {
            get
            {
                return ResourceManager.GetString("String_FormCtrlActionTilte", resourceCulture);
            }
        }

        internal static string String_ForWorkEnviromentTitle
        {
            get
            {
                return ResourceManager.GetString("String_ForWorkEnviromentTitle", resourceCulture);
            }
        }

        internal static string String_GroupDialogBoxButton
        {
            get
            {
                return ResourceManager.GetString("String_GroupDialogBoxButton", resourceCulture);
            }
        }

        internal static string String_HelpUrLFilter
        {
            get
            {
                return ResourceManager.GetString("String_HelpUrLFilter", resourceCulture);
            }
        }

        internal static string String_IconFilter
        {
            get
            {
                return ResourceManager.GetString("String_IconFilter", resourceCulture);
            }
        }

        internal static string String_IDDescription_ContextMenu
        {
            get
            {
                return ResourceManager.GetString("String_IDDescription_ContextMenu", resourceCulture);
            }
        }

        internal static string String_LicsenceText
        {
            get
            {
                return ResourceManager.GetString("String_LicsenceText", resourceCulture);
            }
        }

        internal static string String_LicsenceTitle
        {
            get
            {
                return ResourceManager.GetString("String_LicsenceTitle", resourceCulture);
            }
        }

        internal static string String_LoadNewEnvironment
        {
            get
            {
                return ResourceManager.GetString("String_LoadNewEnvironment", resourceCulture);
            }
        }

        internal static string String_MakeDefaultConfigInfo
        {
            get
            {
                return ResourceManager.GetString("String_MakeDefaultConfigInfo", resourceCulture);
            }
        }

        internal static string String_MakeDefaultConfigTitle
        {
            get
            {
                return ResourceManager.GetString("String_MakeDefaultConfigTitle", resourceCulture);
            }
        }

        internal static string String_Menu_CreateStausBar
        {
            get
            {
                return ResourceManager.GetString("String_Menu_CreateStausBar", resourceCulture);
            }
        }

        internal static string String_Menu_IntegerUpDown
        {
            get
            {
                return ResourceManager.GetString("String_Menu_IntegerUpDown", resourceCulture);
            }
        }

        internal static string String_Menu_NewBackstageButtonDropdown
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewBackstageButtonDropdown", resourceCulture);
            }
        }

        internal static string String_Menu_NewBox
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewBox", resourceCulture);
            }
        }

        internal static string String_Menu_NewButton
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewButton", resourceCulture);
            }
        }

        internal static string String_Menu_NewButtonDropdown
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewButtonDropdown", resourceCulture);
            }
        }

        internal static string String_Menu_NewCheckBox
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewCheckBox", resourceCulture);
            }
        }

        internal static string String_Menu_NewColorButton
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewColorButton", resourceCulture);
            }
        }

        internal static string String_Menu_NewComboBox
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewComboBox", resourceCulture);
            }
        }

        internal static string String_Menu_NewComboBoxItem
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewComboBoxItem", resourceCulture);
            }
        }

        internal static string String_Menu_NewContextMenu
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewContextMenu", resourceCulture);
            }
        }

        internal static string String_Menu_NewContextMenuGroup
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewContextMenuGroup", resourceCulture);
            }
        }

        internal static string String_Menu_NewDialogBoxLancher
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewDialogBoxLancher", resourceCulture);
            }
        }

        internal static string String_Menu_NewDockBar
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewDockBar", resourceCulture);
            }
        }

        internal static string String_Menu_NewDockBarGroup
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewDockBarGroup", resourceCulture);
            }
        }

        internal static string String_Menu_NewEditBox
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewEditBox", resourceCulture);
            }
        }

        internal static string String_Menu_NewGallery
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewGallery", resourceCulture);
            }
        }

        internal static string String_Menu_NewGalleryButtonItem
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewGalleryButtonItem", resourceCulture);
            }
        }

        internal static string String_Menu_NewGalleryGroup
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewGalleryGroup", resourceCulture);
            }
        }

        internal static string String_Menu_NewGroup
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewGroup", resourceCulture);
            }
        }

        internal static string String_Menu_NewLabel
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewLabel", resourceCulture);
            }
        }

        internal static string String_Menu_NewSeparator
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewSeparator", resourceCulture);
            }
        }

        internal static string String_Menu_NewTab
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewTab", resourceCulture);
            }
        }

        internal static string String_Menu_NewTabGroup
        {
            get
            {
                return ResourceManager.GetString("String_Menu_NewTabGroup", resourceCulture);
            }
        }

        internal static string String_NewWorkEnvironment_Empty
        {
            get
            {
                return ResourceManager.GetString("String_NewWorkEnvironment_Empty", resourceCulture);
            }
        }

        internal static string String_NewWorkEnvironment_Repeated
        {
            get
            {
                return ResourceManager.GetString("String_NewWorkEnvironment_Repeated", resourceCulture);
            }
        }

        internal static string String_NewWorkEnvironmentName
        {
            get
            {
                return ResourceManager.GetString("String_NewWorkEnvironmentName", resourceCulture);
            }
        }

        internal static string String_NewWorkEnvironmentTitle
        {
            get
            {
                return ResourceManager.GetString("String_NewWorkEnvironmentTitle", resourceCulture);
            }
        }

        internal static string String_Paste
        {
            get
            {
                return ResourceManager.GetString("String_Paste", resourceCulture);
            }
        }

        internal static string String_pluginInfoNameSplit
        {
            get
            {
                return ResourceManager.GetString("String_pluginInfoNameSplit", resourceCulture);
            }
        }

        internal static string String_Propery_ID
        {
            get
            {
                return ResourceManager.GetString("String_Propery_ID", resourceCulture);
            }
        }

        internal static string String_Propery_Label
        {
            get
            {
                return ResourceManager.GetString("String_Propery_Label", resourceCulture);
            }
        }

        internal static string String_QuickAccessText
        {
            get
            {
                return ResourceManager.GetString("String_QuickAccessText", resourceCulture);
            }
        }

        internal static string String_RemoveControlNode
        {
            get
            {
                return ResourceManager.GetString("String_RemoveControlNode", resourceCulture);
            }
        }

        internal static string String_RemoveControlNodeTitle
        {
            get
            {
                return ResourceManager.GetString("String_RemoveControlNodeTitle", resourceCulture);
            }
        }

        internal static string String_RepeatID
        {
            get
            {
                return ResourceManager.GetString("String_RepeatID", resourceCulture);
            }
        }

        internal static string String_Ribbon_Box
        {
            get
            {
                return ResourceManager.GetString("String_Ribbon_Box", resourceCulture);
            }
        }

        internal static string String_Ribbon_DialogBoxLauncher
        {
            get
            {
                return ResourceManager.GetString("String_Ribbon_DialogBoxLauncher", resourceCulture);
            }
        }

        internal static string String_Ribbon_Separator
        {
            get
            {
                return ResourceManager.GetString("String_Ribbon_Separator", resourceCulture);
            }
        }

        internal static string String_RibbonTabsText
        {
            get
            {
                return ResourceManager.GetString("String_RibbonTabsText", resourceCulture);
            }
        }

        internal static string String_RootText
        {
            get
            {
                return ResourceManager.GetString("String_RootText", resourceCulture);
            }
        }

        internal static string String_SaveCode_Caption
        {
            get
            {
                return ResourceManager.GetString("String_SaveCode_Caption", resourceCulture);
            }
        }

        internal static string String_SaveCode_Message
        {
            get
            {
                return ResourceManager.GetString("String_SaveCode_Message", resourceCulture);
            }
        }

        internal static string String_SetDll
        {
            get
            {
                return ResourceManager.GetString("String_SetDll", resourceCulture);
            }
        }

        internal static string String_Splash_BackGround
        {
            get
            {
                return ResourceManager.GetString("String_Splash_BackGround", resourceCulture);
            }
        }

        internal static string String_Splash_Code
        {
            get
            {
                return ResourceManager.GetString("String_Splash_Code", resourceCulture);
            }
        }

        internal static string String_Splash_Earth
        {
            get
            {
                return ResourceManager.GetString("String_Splash_Earth", resourceCulture);
            }
        }

        internal static string String_Splash_Image
        {
            get
            {
                return ResourceManager.GetString("String_Splash_Image", resourceCulture);
            }
        }

        internal static string String_Splash_Text
        {
            get
            {
                return ResourceManager.GetString("String_Splash_Text", resourceCulture);
            }
        }

        internal static string String_StartMenusText
        {
            get
            {
                return ResourceManager.GetString("String_StartMenusText", resourceCulture);
            }
        }

        internal static string String_Statusbars
        {
            get
            {
                return ResourceManager.GetString("String_Statusbars", resourceCulture);
            }
        }

        internal static string String_SuccessLoadDefaultConfig
        {
            get
            {
                return ResourceManager.GetString("String_SuccessLoadDefaultConfig", resourceCulture);
            }
        }

        internal static string String_UnitNode_Info
        {
            get
            {
                return ResourceManager.GetString("String_UnitNode_Info", resourceCulture);
            }
        }

        internal static string String_UnitNode_Title
        {
            get
            {
                return ResourceManager.GetString("String_UnitNode_Title", resourceCulture);
            }
        }

        internal static string String_ViewType_Plugin
        {
            get
            {
                return ResourceManager.GetString("String_ViewType_Plugin", resourceCulture);
            }
        }

        internal static string String_ViewType_RibbonTree
        {
            get
            {
                return ResourceManager.GetString("String_ViewType_RibbonTree", resourceCulture);
            }
        }

        internal static string String_WorkEnviromentSaveAs
        {
            get
            {
                return ResourceManager.GetString("String_WorkEnviromentSaveAs", resourceCulture);
            }
        }

        internal static string String_WorkEnvrionment
        {
            get
            {
                return ResourceManager.GetString("String_WorkEnvrionment", resourceCulture);
            }
        }

        internal static string SuperMap_Desktop_Customize
        {
            get
            {
                return ResourceManager.GetString("SuperMap_Desktop_Customize", resourceCulture);
            }
        }
    }
}
