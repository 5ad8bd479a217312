/*
 * Renders an image button that starts a named multi-click map action in the browser. OnLoad
 * resolves the MapControl, first by MapControlID and then by the page's default map, and throws if
 * neither is found; rendering later depends on that result. RenderBeginTag writes an onclick that
 * calls SMISActionStart with the map's client ID and the ActionName each subclass stores in
 * inheritActionName. It also writes both image URLs and a script that registers the control with
 * the map. When the parent is a ToolbarControl, the map ID comes from the toolbar rather than from
 * the control's own property.
 */
using System;
using System.ComponentModel;
using System.Data;

using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using SuperMap.IS.Utility;
using SuperMap.IS.WebControls.Design;

namespace SuperMap.IS.WebControls
{
    [Designer("SuperMap.IS.WebControls.Design.BaseMultiClicksToolControlDesigner")]
    public abstract class BaseMultiClicksToolControl : WebControl , IBaseControl
    {
        /// <summary>
        /// The control's own map ID; it is used only while the control is not inside a
        /// ToolbarControl, and the getter ignores it otherwise.
        /// </summary>
        private string m_mapControlID;
        private bool m_isWithinToolbarControl;
        /// <summary>
        /// Set by the IsWithinToolbarControl getter and by OnLoad; it is null whenever the parent
        /// is not a toolbar.
        /// </summary>
        private ToolbarControl m_toolbarControl;
        /// <summary>
        /// Resolved in OnLoad. RenderBeginTag reads its ClientID, so rendering before OnLoad has
        /// run would dereference null.
        /// </summary>
        private MapControl m_mapControl;
        private string m_defaultImageSrc;
        /// <summary>
        /// Each subclass assigns this action name in its constructor. It becomes the ActionName
        /// attribute and the second argument of SMISActionStart.
        /// </summary>
        protected string inheritActionName;

        protected BaseMultiClicksToolControl()
            : base(HtmlTextWriterTag.Img)
        {
            // Builds the default inactive image from the runtime type name. For example,
            // AreaToolControl becomes "Area.gif", giving "images/btn_Area.gif", and ActiveImageUrl
            // later derives "images/btn_Area_on.gif" from it.
            m_defaultImageSrc = "images/btn_" + this.GetType().Name.Replace("ToolControl", ".gif");
        }

        /// <summary>
        /// 关联的MapControl的ID，被关联的MapControl必须在该页面上，否则产生异常。
        /// </summary>
        [LocalizedDescription("BaseToolControl_Des_MapControlID")]
        [TypeConverter(typeof(MapControlTypeConverter))]
        public string MapControlID
        {
            get
            {
                // Reading IsWithinToolbarControl first refreshes m_toolbarControl, so the next
                // line never sees a stale or null toolbar reference.
                if (IsWithinToolbarControl)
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
                if (!this.IsWithinToolbarControl)
                {
                    m_mapControlID = value;
                }
                else
                {
                    // Inside a toolbar the assigned value is discarded and the toolbar's ID is
                    // stored instead, so the toolbar always decides which map is used.
                    m_mapControlID = m_toolbarControl.MapControlID;
                }
            }
        }


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MapControl MapControl
        {
            get { return m_mapControl; }
            protected set { m_mapControl = value; }
        }

        //公开Protected的ActionConstants所存的ActionName，以便继承类获取
        [Browsable(false)]
        public string ActionName
        {
            get { return this.inheritActionName; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsWithinToolbarControl
        {
            get
            {
                // Re-checks Parent on every read and updates both fields, so moving the control
                // into or out of a toolbar takes effect on the next access.
                if (this.Parent is ToolbarControl)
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
        /// 当鼠标光标进入时显示的图片。
        /// </summary>
        [Category("Appearance")]
        [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        [LocalizedDescription("BaseToolControl_Des_ActiveImageUrl")]
        public string ActiveImageUrl
        {
            get
            {
                string activeImageUrl = (string)ViewState["ActiveImageUrl"];
                // Null and empty both count as unset and fall back to the default image with "_on"
                // inserted before the extension.
                if ((activeImageUrl == null) || (activeImageUrl.Length == 0))
                {
                    return m_defaultImageSrc.Replace(".gif", "_on.gif");
                }
                return activeImageUrl;
            }
            set
            {
                ViewState["ActiveImageUrl"] = value;
            }
        }

        /// <summary>
        /// 当鼠标光标离开时显示的图片。
        /// </summary>
        [Category("Appearance")]
        [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        [LocalizedDescription("BaseToolControl_Des_InactiveImageUrl")]
        public string InactiveImageUrl
        {
            get
            {
                string inactiveImageUrl = (string)ViewState["InactiveImageUrl"];
                if ((inactiveImageUrl == null) || (inactiveImageUrl.Length == 0))
                {
                    return m_defaultImageSrc;
                }
                return inactiveImageUrl;
            }
            set
            {
                ViewState["InactiveImageUrl"] = value;
            }
        }

        /// <summary>
        /// 当把鼠标光标放在这个控件上时显示的鼠标样式文件。
        /// </summary>
        [Category("Appearance")]
        [Editor(typeof(CursorUrlEditor), typeof(UITypeEditor))]
        [LocalizedDescription("BaseToolControl_Des_CursorUrl")]
        public string CursorUrl
        {
            get
            {
                string value = (string)ViewState["CursorUrl"];
                if (value == null || value.Length == 0)
                {
                    // Uses the same naming rule as the default image, so PanToolControl would map
                    // to "images/cur_Pan.cur". The subclasses shown here set CursorUrl explicitly.
                    return @"images/cur_" + this.GetType().Name.Replace("ToolControl", ".cur");
                }
                else
                {
                    return value;
                }
            }
            set
            {
                ViewState["CursorUrl"] = value;
            }
        }

        protected string ImageID
        {
            get
            {
                return String.Format("{0}_Image", this.ClientID);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            string msg = string.Empty;
            // Lookup order is the explicit MapControlID first, then the page's default map. Only
            // when both give null is an ArgumentException thrown, naming this control's ID and the
            // requested ID, or "null".
            if (MapControlID != null)
            {
                m_mapControl = Utility.WebControlUtility.FindMapControl(this.MapControlID, this);
            }

            if (m_mapControl == null)
            {
                m_mapControl = Utility.WebControlUtility.FindDefaultMapControl(this);
            }

            if (m_mapControl == null)
            {
                msg = "{0} " + Utility.WebControlUtility.TextResources.GetString("BaseControl_Des_MapIDError") + " {1}";
                throw new ArgumentException(string.Format(msg, this.ID, (MapControlID == null ? "null" : MapControlID)), "MapControlID");
            }

            if (this.Parent is ToolbarControl)
            {
                m_isWithinToolbarControl = true;
                m_toolbarControl = this.Parent as ToolbarControl;
            }

            // base.OnLoad runs last, so Load handlers already see MapControl set.
            base.OnLoad(e);
        }

        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            // Toolbar children are wrapped in HTML comments carrying the ClientID; this marker
            // pairs with the end marker in RenderEndTag.
            if (IsWithinToolbarControl)
                writer.Write("<!-- Begin Render {0} -->", this.ClientID);

            string onclick = string.Format("SMISActionStart('{0}', '{1}');", m_mapControl.ClientID, this.ActionName);

            // Attributes must be queued before base.RenderBeginTag, because the writer attaches
            // pending attributes to the next tag it opens.
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick, onclick, false);
            writer.AddStyleAttribute("cursor", "hand");

            writer.AddAttribute(HtmlTextWriterAttribute.Src, InactiveImageUrl);
            // InactiveSrc and ActiveSrc are custom attributes that expose both URLs to client
            // script; Src starts as the inactive image.
            writer.AddAttribute("InactiveSrc", InactiveImageUrl);
            writer.AddAttribute("ActiveSrc", ActiveImageUrl);
            writer.AddAttribute("ActionName", this.ActionName);

            base.RenderBeginTag(writer);


            // The registration script is written right after the opening tag and links this
            // control's client ID to the map's client ID.
            writer.WriteLine("<script type=\"text/javascript\">SMISRegisterToolControl(\"{0}\", \"{1}\")</script>",
                this.ClientID, m_mapControl.ClientID);
        }

        public override void RenderEndTag(HtmlTextWriter writer)
        {
            base.RenderEndTag(writer);
            // The end marker is written after base.RenderEndTag, so it sits outside the element,
            // matching the begin marker written before it.
            if (IsWithinToolbarControl)
                writer.Write("<!-- End Render {0} -->", this.ClientID);

        }

        protected override void RenderContents(HtmlTextWriter output)
        {
            // VerifyRenderingInServerForm throws when the control is not inside a server-side
            // form; the null check skips the call when no Page is attached.
            if (Page != null)
            {
                // VerifyRenderingInServerForm method call is required when directly render
                // control in designmode
                Page.VerifyRenderingInServerForm(this);
            }

            base.RenderContents(output);
        }
    }
}
