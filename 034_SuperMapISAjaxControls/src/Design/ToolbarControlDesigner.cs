/*
 * Designer for ToolbarControl that fills the toolbar's tag with default tool markup when the
 * design surface attaches its behavior. The tool markup covers view entire, quick zoom in and out,
 * pan, and zoom in and out. It also copies MapControlID onto the tag. Initialize must run first,
 * because it captures the reference manager that later supplies the tag prefix. GetToolTag(Type)
 * reads a tool type's ToolboxData template, and GetToolTag(string) fills in the prefix and adds a
 * generated ID.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Globalization;

namespace SuperMap.IS.AjaxControls.Design
{
    /// <summary>
    /// 工具条设计器类。
    /// </summary>
    public class ToolbarControlDesigner : PanelContainerDesigner
    {

        private static readonly string s_IHtmlElementType = "Microsoft.VisualStudio.Web.Interop.Trident.IHTMLElement";
        private static readonly string s_IHtmlElementCollectionType = "Microsoft.VisualStudio.Web.Interop.Trident.IHTMLElementCollection";

        ToolbarControl _toolbarControl;

        IWebFormReferenceManager _wfrManager;
        BaseControlDesigner _baseControlDesigner;

        public ToolbarControlDesigner()
            : base()
        {
            ReadOnly = false;
            _baseControlDesigner = new BaseControlDesigner();
        }

        public override void Initialize(IComponent component)
        {
            _baseControlDesigner.Initialize(component);
            // The component must be sited here, since the service comes from component.Site.
            // GetToolTag(string) later uses it to resolve the registered tag prefix.
            _wfrManager = (IWebFormReferenceManager)component.Site.GetService(typeof(IWebFormReferenceManager));
            _toolbarControl = component as ToolbarControl;
            base.Initialize(component);
        }

        protected override void OnBehaviorAttached()
        {
            string content = Tag.GetContent();
            // If the existing content contains no "server" text, it is treated as holding no
            // server controls. The whole content is then replaced with the six default tools. This
            // also happens when the component is not a ToolbarControl.
            if (_toolbarControl == null || content == null || !content.Contains("server"))
            {
                StringBuilder builder = new StringBuilder();

                builder.Append(Environment.NewLine);
                builder.Append(GetToolTag(typeof(ViewEntireToolControl)) + Environment.NewLine);
                builder.Append(GetToolTag(typeof(QuickZoomInToolControl)) + Environment.NewLine);
                builder.Append(GetToolTag(typeof(QuickZoomOutToolControl)) + Environment.NewLine);
                builder.Append(GetToolTag(typeof(PanToolControl)) + Environment.NewLine);
                builder.Append(GetToolTag(typeof(ZoomInToolControl)) + Environment.NewLine);
                builder.Append(GetToolTag(typeof(ZoomOutToolControl)) + Environment.NewLine);
                Tag.SetContent(builder.ToString());
            }
            if (_toolbarControl != null)
            {
                Tag.SetAttribute(@"MapControlID", _toolbarControl.MapControlID);
            }
        }

        private string GetToolTag(Type type)
        {
            string result = string.Empty;
            string attribute = string.Empty;
            // A tool type without a ToolboxData attribute yields an empty string here, which adds
            // only a newline to the toolbar.
            ToolboxDataAttribute attribute2 = TypeDescriptor.GetAttributes(type)[typeof(ToolboxDataAttribute)] as ToolboxDataAttribute;
            if (attribute2 != null)
            {
                attribute = attribute2.Data;
                if (attribute.Length == 0)
                {
                    // The doubled braces survive this formatting as a literal {0}, which the
                    // second pass fills with the tag prefix. For example, PanToolControl yields
                    // the template <{0}:PanToolControl runat="server"
                    // MapControlID=""></{0}:PanToolControl>.
                    attribute = string.Format(CultureInfo.InvariantCulture, @"<{{0}}:{1} runat=""server"" MapControlID=""""></{{0}}:{1}>",
                                                        new object[] { "{0}", type.Name, ViewControl.ID });
                }
                result = GetToolTag(attribute);
            }
            return result;
        }

        private string GetToolTag(string toolBoxData)
        {
            if (toolBoxData.Length > 0)
            {
                // This replaces {0} with the prefix, for example "cc1", giving
                // "<cc1:PanToolControl ...".
                toolBoxData = string.Format(CultureInfo.InvariantCulture, 
                                                        toolBoxData, 
                                                        new object[] { _wfrManager.GetTagPrefix(typeof(ToolbarControl)) });
                // Splitting on space and colon turns "<cc1:PanToolControl runat=..." into "<cc1",
                // "PanToolControl", ... . That means index 1 is the control's type name, which
                // relies on the markup starting with prefix:name.
                string[] strArray = toolBoxData.Split(@" :".ToCharArray());
                string attrPrefix = strArray[1];
                // The ID attribute goes just before the first '>', which closes the opening tag.
                // With a toolbar ID of "Toolbar1", the tool gets ID="Toolbar1_PanToolControl1".
                return toolBoxData.Insert(toolBoxData.IndexOf(@">"),
                        string.Format(
                        CultureInfo.InvariantCulture,
                        @" ID=""{1}_{0}1""",
                        new object[] { attrPrefix, ViewControl.ID }
                    ));
            }
            // Empty template data yields null, and the caller appends that as an empty line.
            return null;
        }


    }
}
