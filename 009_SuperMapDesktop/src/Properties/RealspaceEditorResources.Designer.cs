namespace SuperMap.Desktop.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    internal class RealspaceEditorResources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal RealspaceEditorResources()
        {
        }

        /// <summary>
        /// 返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("SuperMap.Desktop.Properties.RealspaceEditorResources", typeof(RealspaceEditorResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 为使用此强类型资源类的所有资源查找重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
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

        internal static string String_DrawOptions_ParameterInput
        {
            get
            {
                return ResourceManager.GetString("String_DrawOptions_ParameterInput", resourceCulture);
            }
        }

        internal static string String_Group_EditOption
        {
            get
            {
                return ResourceManager.GetString("String_Group_EditOption", resourceCulture);
            }
        }

        internal static string SuperMap_Desktop_RealspaceEditor
        {
            get
            {
                return ResourceManager.GetString("SuperMap_Desktop_RealspaceEditor", resourceCulture);
            }
        }
    }
}
