/*
 * Renders a map tool as a clickable image whose client-side onclick script switches the bound map
 * to a named JavaScript action. During load the control finds its MapControl, first by
 * MapControlID and then by falling back to the page's default map, and throws if neither is found.
 * When its direct parent is a ToolbarControl, it takes its map ID from the toolbar and wraps its
 * markup in begin and end comments. A subclass must set ActionName, as ZoomOutToolControl does in
 * its constructor. It may also fill the protected handler fields, which RenderBeginTag passes into
 * the client action's constructor.
 */
using System.ComponentModel;
using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using SuperMap.IS.AjaxControls.Utility;
using System.Drawing.Design;
using System.Web.UI.Design;
using System.Globalization;
using SuperMap.IS.AjaxControl.Utility;

namespace SuperMap.IS.AjaxControls
{
    #region MapToolControl 工具条动作基类
    /// <summary>
    /// MapToolControl 工具条动作基类
    /// 定义用户工具条动作基本方法、属性、事件。使开发的控件在地图上实现各种动作。
    /// </summary>
    [Designer("SuperMap.IS.AjaxControls.Design.BaseMultiClicksToolControlDesigner")]
    abstract public class BaseMultiClicksToolControl : System.Web.UI.WebControls.WebControl, IBaseControl
    {
        #region 成员

        #region 构造函数

        /// <summary>
        /// <para type="description">BaseMultiClicksToolControl 构造函数</para>
        /// </summary>
        protected BaseMultiClicksToolControl() : base(HtmlTextWriterTag.Img)
        {
            // The default image path is built from the concrete class name: for ZoomOutToolControl
            // the "ToolControl" suffix becomes ".gif", giving "images/btn_ZoomOut.gif". The image
            // URL getters derive their fallbacks from this value.
            m_defaultImageSrc = "images/btn_" + this.GetType().Name.Replace("ToolControl",".gif");
        }
        #endregion

        #region 私有变量
        private string m_mapControlID;
        /// <summary>
        /// Holds the result of the last parent check, refreshed together with m_toolbarControl by
        /// IsWithinToolbarControl and OnLoad.
        /// </summary>
        private bool m_isWithinToolbarControl;//工具条
        /// <summary>
        /// Set only while the direct parent is a ToolbarControl, otherwise null.
        /// </summary>
        private ToolbarControl m_toolbarControl;
        private SuperMap.IS.AjaxControls.MapControl m_mapControl;
        private string m_defaultImageSrc;
        #endregion
        #region 保护变量
        /// <summary>
        /// These are client-side handler expressions, protected so subclasses can set them.
        /// RenderBeginTag inserts them into the client action's constructor call in the order
        /// finished, error, starting.
        /// </summary>
        protected string _startingEventHadler;//启动通知
        protected string _finishedEventHadler;//结束通知
        protected string _errorEventHandler;//错误通知
        #endregion

        /// <summary>
        /// <para type="description">对应MapControl的ID</para>
        /// </summary>
        [TypeConverter(typeof(MapControlTypeConverter))]
        [LocalizedDescription("BaseToolControl_Des_MapControlID")]
        public string MapControlID
        {

            get
            {
                // Evaluating IsWithinToolbarControl also refreshes m_toolbarControl, so the
                // toolbar reference read on the next line is current and non-null whenever this
                // branch runs.
                if(this.IsWithinToolbarControl)
                {
                    return m_toolbarControl.MapControlID;
                }
                else
                {
                    return m_mapControlID;
                }

            }
            set
            {
                // Inside a toolbar the assigned value is discarded and the toolbar's ID is stored
                // instead, so the toolbar decides which map its tools drive.
                if(!this.IsWithinToolbarControl)
                {
                    m_mapControlID = value;
                }
                else
                {
                    m_mapControlID = m_toolbarControl.MapControlID;
                }

            }
        }

        /// <summary>
        /// <para type="description">对应的MapControl</para>
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public MapControl MapControl
        {
            get {return m_mapControl;}
            protected set
            {
                m_mapControl = value;
            }
        }

        /// <summary>
        /// <para type="description">动作名称</para>
        /// </summary>
        [Browsable(false)]
        public string ActionName
        {
            get
            {
                // This is null until a subclass assigns it. RenderBeginTag calls Replace on it, so
                // rendering requires a non-null value.
                return (string)ViewState["ActionName"];
            }
            protected set
            {
                ViewState["ActionName"] = value;
            }
        }
        /// <summary>
        /// <para type="description">是否在工具条控件内部</para>
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsWithinToolbarControl
        {
            get
            {
                // Only the immediate parent is checked, so a tool nested in another container
                // inside a toolbar counts as outside it.
                if(this.Parent is ToolbarControl)
                {
                    m_isWithinToolbarControl = true;
                    m_toolbarControl = this.Parent as ToolbarControl;
                }
                else
                {
                    m_isWithinToolbarControl = false;
                    m_toolbarControl = null;
                }
                return m_isWithinToolbarControl;
            }
        }

        /// <summary>
        /// <para type="description">激活时的图片</para>
        /// </summary>
        [Category("Appearance")]
        [Editor(typeof(ImageUrlEditor),typeof(UITypeEditor))]
        [LocalizedDescription("BaseToolControl_Des_ActiveImageUrl")]
        public string ActiveImageUrl
        {
            get
            {
                string imageSrc = (string)ViewState["ActiveImageUrl"];
                // A null or empty stored value falls back to the default path with ".gif" turned
                // into "_on.gif", for example "images/btn_ZoomOut_on.gif".
                if(imageSrc == null || imageSrc.Length == 0)
                {
                    return this.m_defaultImageSrc.Replace(".gif","_on.gif");
                }
                else
                    return imageSrc;
            }
            set { ViewState["ActiveImageUrl"] = value; }
        }

        /// <summary>
        /// <para type="description">非激活时的图片</para>
        /// </summary>
        [LocalizedDescription("BaseToolControl_Des_InactiveImageUrl")]
        [Category("Appearance")]
        [Editor(typeof(ImageUrlEditor),typeof(UITypeEditor))]
        public string InactiveImageUrl
        {
            get
            {
                string imageSrc = (string)ViewState["InactiveImageUrl"];
                // The fallback is the default path unchanged, for example
                // "images/btn_ZoomOut.gif".
                if(imageSrc == null || imageSrc.Length == 0)
                {
                    return this.m_defaultImageSrc;
                }
                else
                    return imageSrc;
            }
            set { ViewState["InactiveImageUrl"] = value; }
        }
        /// <summary>
        /// <para type="description">鼠标样式</para>
        /// </summary>
        [LocalizedDescription("BaseToolControl_Des_CursorUrl")]
        [Editor(typeof(AjaxControls.Design.CursorUrlEditor),typeof(UITypeEditor))]
        [Category("Appearance")]
        public string CursorUrl
        {
            get
            {
                string cursor = (string)ViewState["CursorUrl"];
                if(cursor == null||cursor.Length == 0)
                {
                    // Uses the same naming rule as the default image, so ZoomOutToolControl yields
                    // "images/cur_ZoomOut.cur".
                    return "images/cur_" + this.GetType().Name.Replace("ToolControl",".cur");
                }
                else
                {
                    return cursor;
                }
            }
            set { ViewState["CursorUrl"] = value; }
        }

        /// <summary>
        /// <para type="description">图片控件ID</para>
        /// </summary>
        protected string ImageID
        {
            get
            {
                // Formatted with the invariant culture: a ClientID of "Toolbar1_ZoomOut1" gives
                // "Toolbar1_ZoomOut1_Image".
                return string.Format(CultureInfo.InvariantCulture,"{0}_Image",this.ClientID);
            }
        }
        #endregion

        #region 方法

        #region protected

        protected override void OnLoad(EventArgs e)
        {
            string messageFormat = string.Empty;
            // The explicit ID lookup runs first; inside a toolbar this ID is the toolbar's.
            if(this.MapControlID != null)
            {
                m_mapControl = Utility.WebControlUtility.FindMapControl(this.MapControlID,this);
            }


            // This is the fallback when no ID is set or the lookup found nothing. The found map's
            // ClientID is written back so later reads of MapControlID agree, except inside a
            // toolbar, where the setter keeps the toolbar's ID.
            if(m_mapControl == null)
            {
                m_mapControl = Utility.WebControlUtility.FindDefaultMapControl(this);
                if(m_mapControl != null)
                    this.MapControlID = m_mapControl.ClientID;
            }


            if(m_mapControl == null)
            {
                // The message includes this control's ID and the requested map ID, with "null"
                // substituted when no ID was given.
                messageFormat = "{0} " + Resources.BaseControl_Des_MapIDError + " {1}";
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,messageFormat,this.ID,MapControlID == null ? "null":MapControlID),"MapControlID");
            }
            else//检测此控件包含于工具条控件中与否.
            {
                // Primes the toolbar fields during load; the render methods still recheck through
                // IsWithinToolbarControl.
                if(this.Parent is ToolbarControl)
                {
                    m_isWithinToolbarControl = true;
                    m_toolbarControl = this.Parent as ToolbarControl;
                }
            }

            base.OnLoad(e);
        }


        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            // The marker comments wrap a tool's markup only inside a toolbar; RenderEndTag writes
            // the closing one.
            if(this.IsWithinToolbarControl)
            {
                writer.Write("<!-- Begin Render {0} -->",this.ClientID);
            }

            // Dots become underscores so the action name can form part of a JavaScript identifier:
            // "SuperMap.IS.ZoomOutAction" gives "SuperMap_IS_ZoomOutAction".
            string shortActionName = this.ActionName.Replace('.','_');
            string onclientClickHandler;

            #region 客户端 onclick 事件处理
            // The script first sets the map container's cursor, resets every img beside this one
            // that has an InactiveSrc attribute, and shows this button's active image. It then
            // creates the action object only when a variable named like
            // "MapControl1_SuperMap_IS_ZoomOutAction" is falsy. Finally it hands that object to
            // the map's SetAction.
            onclientClickHandler = MapControl.ClientID + ".container.style.cursor='url(" + this.CursorUrl + "), auto';"
                + "if (this.parentNode != null) {"
                    + "var imgs = this.parentNode.getElementsByTagName('img');"
                    + "for(var i = 0; i < imgs.length; i++) {"
                        + "var img = imgs[i];"
                        + "if (img.getAttribute('InactiveSrc')!=null){"
                            + "img.src = img.getAttribute('InactiveSrc');"
                        + "}"
                    + "}"
                + "} "

                + "this.src='" + this.ActiveImageUrl + "'; "
                + "var " + MapControl.ClientID + "_" + shortActionName
                + ";if(!" + MapControl.ClientID + "_" + shortActionName + "){"
                + MapControl.ClientID + "_" + shortActionName + "=new " + this.ActionName + "(";

            #region 根据不同事件处理函数的不同状态进行参数传递
            // The arguments are positional, so a missing handler still emits null to keep the
            // finished, error, starting order.
            if(!string.IsNullOrEmpty(_finishedEventHadler))
            {
                onclientClickHandler += _finishedEventHadler;
            }
            else
            {
                onclientClickHandler += "null";
            }

            if(!string.IsNullOrEmpty(_errorEventHandler))
            {
                onclientClickHandler += "," + _errorEventHandler;
            }
            else
            {
                onclientClickHandler += ",null";
            }

            if(!string.IsNullOrEmpty(_startingEventHadler))
            {
                onclientClickHandler += "," + _startingEventHadler;
            }
            else
            {
                onclientClickHandler += ",null";
            }
            #endregion

            onclientClickHandler += ");}"
                + MapControl.ClientID + ".SetAction(" + MapControl.ClientID + "_"
                + shortActionName + ");";

            #endregion
            #region 控件自有属性
            // Passing false stops HTML-encoding of the script, so its quotes and braces reach the
            // page as written.
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick,onclientClickHandler,false);
            writer.AddStyleAttribute("cursor","hand");
            writer.AddAttribute(HtmlTextWriterAttribute.Src,this.InactiveImageUrl);
            // InactiveSrc is the attribute that the reset loop in the onclick script reads; img
            // tags without it are left unchanged.
            writer.AddAttribute("InactiveSrc",this.InactiveImageUrl);
            writer.AddAttribute("ActiveSrc",this.ActiveImageUrl);
            writer.AddAttribute("ActionName",this.ActionName);
            writer.AddAttribute("CursorSrc",this.CursorUrl);
            #endregion
            // This must come last, because base.RenderBeginTag writes the img tag together with
            // all the attributes queued above.
            base.RenderBeginTag(writer);
        }

        public override void RenderEndTag(HtmlTextWriter writer)
        {
            // The closing marker is written after the tag so it sits outside the element, matching
            // the opening marker.
            base.RenderEndTag(writer);

            if(this.IsWithinToolbarControl)
            {
                writer.Write("<!-- End Render {0} -->",this.ClientID);
            }
        }
        protected override void RenderContents(HtmlTextWriter output)
        {
            if(this.Page != null)
            {
                // Throws when the control is not inside a server-side form. No child content is
                // written, so the img element stays empty.
                this.Page.VerifyRenderingInServerForm(this);
            }
        }
        #endregion

        #endregion
    }
    #endregion
}
