/*
 * Provides an image button base for map tools that act in one server click. During Load it
 * resolves the MapControl it drives, first by MapControlID searched up the control tree and then
 * by the first MapControl on the page, and it throws if neither is found. When the button sits
 * directly inside a ToolbarControl, the toolbar's MapControlID replaces its own. Rendering adds a
 * client onclick that shows that map's busy flag, and the Click handler wired in OnInit calls the
 * overridable Execute, where subclasses run one action on the resolved mapControl.
 */
using System;
using System.Web.UI.WebControls;
using System.ComponentModel;
using SuperMap.IS.WebControls.Utility;
using System.Web.UI;
using System.Resources;
using System.Reflection;
using SuperMap.IS.WebControls.Design;

namespace SuperMap.IS.WebControls
{
    [Designer("SuperMap.IS.WebControls.Design.BaseOneClickToolControlDesigner")]
    public abstract class BaseOneClickToolControl : ImageButton, IBaseControl
    {
        #region IBaseControl 成员

        string _mapControlID = null;
        [TypeConverter(typeof(MapControlTypeConverter))]
        [LocalizedDescription("OneClickToolControl_Des_MapControlID")]
        public string MapControlID
        {
            get
            {
                // Reading IsWithinToolbarControl first refreshes _toolbarControl from Parent, so
                // the toolbar reference used here is the current one.
                if (this.IsWithinToolbarControl) return _toolbarControl.MapControlID;
                return this._mapControlID;
            }
            // Inside a toolbar the assigned value is discarded and the toolbar's ID is copied
            // instead; outside one the value is stored as given, null included.
            set
            {
                if (!this.IsWithinToolbarControl)
                {
                    this._mapControlID = value;
                }
                else
                {
                    // 如果该控件作为子控件被ToolbarControl包含，则其MapControlID属性无效，使用ToolbarControl的MapControlID。
                    this._mapControlID = _toolbarControl.MapControlID;
                }
            }
        }

        /// <summary>
        /// Assigned only in OnLoad; the rendering and Execute code read it after Load has either
        /// set it or thrown.
        /// </summary>
        protected MapControl mapControl;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public MapControl MapControl
        {
            get
            {
                return this.mapControl;
            }
        }

        bool _isWithinToolbarControl = false;
        ToolbarControl _toolbarControl = null;
        string _toolbarControlID = null;
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsWithinToolbarControl
        {
            // Recomputed from Parent on every read, overwriting the three backing fields as a side
            // effect; only a direct parent counts, not a toolbar further up the tree.
            get
            {
                if (this.Parent is ToolbarControl)
                {
                    this._isWithinToolbarControl = true;
                    this._toolbarControl = this.Parent as ToolbarControl;
                    this._toolbarControlID = this.Parent.ID;
                }
                else
                {
                    this._isWithinToolbarControl = false;
                    this._toolbarControl = null;
                    this._toolbarControlID = String.Empty;
                }
                return this._isWithinToolbarControl;
            }
        }

        #endregion

        public override string ImageUrl
        {
            get
            {
                // The fallback name comes from the runtime type: QuickZoomOutToolControl with
                // "ToolControl" replaced by ".gif" gives images/btn_QuickZoomOut.gif.
                if ((base.ImageUrl == null) || (base.ImageUrl.Length == 0))
                {
                    return ("images/btn_" + this.GetType().Name.Replace("ToolControl", ".gif"));
                }
                return base.ImageUrl;
            }
            set
            {
                base.ImageUrl = value;
            }
        }

        /// <summary>
        /// With view state off, ViewState entries set on these buttons are not saved between
        /// postbacks, so they have to be supplied again on each request.
        /// </summary>
        protected BaseOneClickToolControl()
        {
            //
            // 作为这种一键操作按钮，应该使得ViewState默认为FALSE。
            //
            this.EnableViewState = false;
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // ASP.NET raises the postback Click after Load, so by the time Execute runs through
            // this handler mapControl is already resolved.
            this.Click += new ImageClickEventHandler(OneClickToolControl_Click);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (this.MapControlID != null)
            {
                // 首先采用原来的方式，通过MapControlID在整个控件树范围内查找
                this.mapControl = WebControlUtility.FindMapControl(this.MapControlID, this);
            }
            if (this.mapControl == null)
            {
                // 其次，寻找一个默认的MapControl
                this.mapControl = WebControlUtility.FindDefaultMapControl(this);
                // Writing back goes through the MapControlID setter, which inside a toolbar keeps
                // the toolbar's ID instead of this one.
                if (this.mapControl != null)
                {
                    this.MapControlID = this.mapControl.ID;
                }
            }

            if (this.mapControl == null)
            {
                // The message puts this control's ID before the localized text and the requested
                // map ID, or the word null, after it.
                string sError = "{0} " + TextResources.GetString("BaseControl_Des_MapIDError") + " {1}";
                throw (new ArgumentException(string.Format(sError, this.ID,
                    (MapControlID == null) ? "null" : this.MapControlID), "MapControlID"));
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// 覆盖方法。作用：在每个OneClickToolControl控件的属性处添加一行，目的为了避免同个页面多个地图时，
        /// 每个地图都会显示busyFlag。
        /// </summary>
        /// <param name="writer"></param>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            // Without a resolved map no onclick attribute is written.
            if (this.mapControl != null)
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "showBusyFlag('" + mapControl.ClientID + "')");
        }

        private void OneClickToolControl_Click(object sender, ImageClickEventArgs e)
        {
            Execute();
        }

        protected override void RaisePostBackEvent(string eventArgument)
        {
            base.RaisePostBackEvent(eventArgument);
        }


        /// <summary>
        /// 当从服务器点击该控件时执行该方法。
        /// </summary>
        protected virtual void Execute()
        {
        }


        protected internal static ResourceManager TextResources = new ResourceManager("SuperMap.IS.WebControls.Resources", Assembly.GetExecutingAssembly());
    }
}
