/*
 * Provides the design-time behavior of ToolbarControl as an editable panel container. When the
 * designer behavior is attached, it fills a tag that has no server controls with eight default
 * tool controls and copies the toolbar's MapControlID onto the tag. Each tool tag is built from
 * the tool type's ToolboxData, using the page's registered tag prefix for ToolbarControl and an ID
 * derived from the designer's control ID. A separate BaseControlDesigner is created and
 * initialized with the same component.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;
using System.Windows.Forms;

namespace SuperMap.IS.WebControls.Design
{
    /// <summary>
    /// ToolbarControl 的设计器
    /// </summary>
    public class ToolbarControlDesigner : PanelContainerDesigner
    {
        private ToolbarControl _toolbarControl;
        private IWebFormReferenceManager _wfrManager;

        private static readonly String s_IHtmlElementType = "Microsoft.VisualStudio.Web.Interop.Trident.IHTMLElement";
        private static readonly String s_IHtmlElementCollectionType = "Microsoft.VisualStudio.Web.Interop.Trident.IHTMLElementCollection";

        /// <summary>
        /// BaseControl 的设计器
        /// </summary>
        private BaseControlDesigner _baseControlDesigner = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ToolbarControlDesigner()
            : base()
        {
            ReadOnly = false;
            // A second designer kept alongside this one; it receives the same component in
            // Initialize.
            _baseControlDesigner = new BaseControlDesigner();
        }

        /// <summary>
        /// 控件初始化时，通过该方法获取 IWebFormReferenceManager服务
        /// </summary>
        /// <param name="component">ToolbarControl 控件实体</param>
        public override void Initialize(IComponent component)
        {
            // The helper designer is initialized before the base container designer.
            _baseControlDesigner.Initialize(component);

            // 获取 IWebFormReferenceManager服务，以用来得到 Toolbar所包含的工具控件的RegisterTagPrefix
            _wfrManager = (IWebFormReferenceManager)component.Site.GetService(typeof(IWebFormReferenceManager));
            _toolbarControl = component as ToolbarControl;
            
            base.Initialize(component);
        }

        protected override void OnBehaviorAttached()
        {                         
            // 标记块中尚无服务器控件时，自动插入默认的工具标记
            string tagContent = Tag.GetContent();
            // Any occurrence of the text "server", for example runat="server", counts as existing
            // content; the defaults are also inserted when the toolbar reference is null.
            if (_toolbarControl == null || tagContent == null || !tagContent.Contains("server"))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Environment.NewLine);
                sb.Append(GetToolTag(typeof(ViewEntireToolControl)) + System.Environment.NewLine);
                sb.Append(GetToolTag(typeof(QuickZoomInToolControl)) + System.Environment.NewLine);
                sb.Append(GetToolTag(typeof(QuickZoomOutToolControl)) + System.Environment.NewLine);
                sb.Append(GetToolTag(typeof(PanToolControl)) + System.Environment.NewLine);
                sb.Append(GetToolTag(typeof(ZoomInToolControl)) + System.Environment.NewLine);
                sb.Append(GetToolTag(typeof(ZoomOutToolControl)) + System.Environment.NewLine);
                sb.Append(GetToolTag(typeof(ViewPreviousToolControl)) + System.Environment.NewLine);
                sb.Append(GetToolTag(typeof(ViewNextToolControl)) + System.Environment.NewLine);
                // Replaces the whole inner content of the tag with the default tool tags.
                Tag.SetContent(sb.ToString());
            }
            if (_toolbarControl != null)
            {
                // Copies the toolbar's MapControlID onto the tag as an attribute.
                Tag.SetAttribute("MapControlID", _toolbarControl.MapControlID);
            }
        }

        private string GetToolTag(Type type)
        {
            string tag = String.Empty;
            string toolBoxData = String.Empty;
            ToolboxDataAttribute attribute = TypeDescriptor.GetAttributes(type)[typeof(ToolboxDataAttribute)]
                as ToolboxDataAttribute;
            if (attribute != null)
            {
                toolBoxData = attribute.Data;
                if (toolBoxData.Length == 0)
                {
                    // The "{0}" argument keeps a literal {0} in the template, which is filled with
                    // the tag prefix in the string overload, giving for example
                    // <{0}:PanToolControl runat="server" MapControlID=""></{0}:PanToolControl>.
                    toolBoxData = String.Format("<{0}:{1} runat=\"server\" MapControlID=\"\"></{0}:{1}>",
                        "{0}", type.Name, ViewControl.ID);
                }
                tag = GetToolTag(toolBoxData);
            }
            return tag;
        }

        private string GetToolTag(string toolBoxData)
        {
            if (toolBoxData.Length > 0)
            {
                // Inserts the registered prefix; with the prefix SuperMap, <{0}:PanToolControl
                // becomes <SuperMap:PanToolControl.
                toolBoxData = string.Format(toolBoxData,_wfrManager.GetTagPrefix(typeof(ToolbarControl)));
                string s = " :";
                char[] sp = s.ToCharArray();
                // Splits on spaces and colons and takes the second piece, which is the text after
                // the prefix's colon, such as PanToolControl.
                string toolName = toolBoxData.Split(sp)[1];
                // Inserts the ID before the first '>', that is, inside the opening tag; for a
                // control with ID Toolbar1 this gives ID="Toolbar1_PanToolControl1".
                return toolBoxData.Insert(toolBoxData.IndexOf(">"), String.Format(" ID=\"{1}_{0}1\"", toolName, ViewControl.ID));
            }
            // Empty ToolboxData yields null, which appends only a newline for that tool.
            return null;
        }


  
    }
}
