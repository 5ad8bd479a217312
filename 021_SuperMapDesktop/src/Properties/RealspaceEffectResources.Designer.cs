namespace SuperMap.Desktop.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class RealspaceEffectResources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal RealspaceEffectResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.RealspaceEffectResources", typeof(RealspaceEffectResources).Assembly);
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
		internal static string SuperMap_Desktop_RealspaceEffect
		{
			get
			{
				return ResourceManager.GetString("SuperMap_Desktop_RealspaceEffect", resourceCulture);
			}
		}
    }
}
