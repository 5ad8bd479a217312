/*
 * Provides the design-time view and verbs for a NavigationControl. Initialize generates the
 * control's client script file, shows a message box if that fails, and copies BackgroundImageUrl
 * into Url. Url drives GetDesignTimeHtml: a non-empty value renders a sized div holding the image,
 * while an empty one renders the placeholder. The Refresh and Clear verbs set or clear Url and
 * redraw the view. Events for adding, changing or removing a map control call the same two
 * handlers, choosing between them by whether MapUrl is set.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Web.UI;
using System.ComponentModel.Design;
using SuperMap.IS.AjaxControls;
using System.Windows.Forms;

namespace SuperMap.IS.AjaxControls.Design
{
    /// <summary>
    /// NavigationControl的设计器类
    /// </summary>
    public class NavigationControlDesigner : BaseControlDesigner
    {
        /// <summary>
        /// Built lazily on the first read of Verbs; index 1 is the Clear verb, whose Enabled flag
        /// the two handlers toggle.
        /// </summary>
        private DesignerVerbCollection _verbs = null;

        private NavigationControl navigationControl = null;
        private MapControl mapControl;

        /// <summary>
        /// Image URL shown on the design surface; an empty or null value selects the placeholder
        /// rendering.
        /// </summary>
        private string _url;

        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            this.navigationControl = (NavigationControl)component;

            // Any exception from script creation is swallowed, so Initialize still goes on to set
            // Url.
            try
            {
                bool bCreated = true;

                // 产生Control Script Library文件
                if (!DesignerUtility.CreateScriptFile(this.RootDesigner, this.navigationControl, "SuperMap.IS.NavigationControl"))
                {
                    bCreated = false;
                }

                if (!bCreated)
                {
                    MessageBox.Show("Error when creating script file! " + this.navigationControl.ID + " may not run correctly!");
                }
            }
            catch
            {
            }

            // The design view starts out showing the control's current BackgroundImageUrl.
            this.Url = this.navigationControl.BackgroundImageUrl;
        }

        /// <summary>
        /// 释放Designer
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Url = String.Empty;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Implements designer Verbs.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                // Verbs supplied by the base designer take precedence, so Refresh and Clear appear
                // only when the base list is empty.
                if (base.Verbs.Count > 0)
                {
                    return base.Verbs;
                }

                if (this._verbs == null)
                {
                    this._verbs = new DesignerVerbCollection();
                    _verbs.Add(new DesignerVerb("Refresh Navigation", new EventHandler(this.OnItemRefreshNavigationListSelected)));
                    _verbs.Add(new DesignerVerb("Clear Navigation", new EventHandler(this.OnItemClearNavigationSelected)));
                }

                return this._verbs;
            }
        }

        private void OnItemRefreshNavigationListSelected(Object sender, EventArgs args)
        {
            try
            {
                this.Url = this.navigationControl.BackgroundImageUrl;
                // Clear is re-enabled because there is now an image to clear.
                this._verbs[1].Enabled = true;
                UpdateDesignTimeHtml();
            }
            catch
            {
            }
        }

        private void OnItemClearNavigationSelected(Object sender, EventArgs args)
        {
            try
            {
                this.Url = String.Empty;
                // Marks the control's tag dirty so the designer treats the markup as changed.
                this.Tag.SetDirty(true);
                UpdateDesignTimeHtml();
                // Clear stays disabled until Refresh enables it again.
                _verbs[1].Enabled = false;
            }
            catch
            {
            }
        }

        #region MapControl Actions.

        /// <summary>
        /// 当MapControl加入控件组后作出的相干操作
        /// </summary>
        protected override void OnMapControlAdded(object sender, ComponentEventArgs ce)
        {
            base.OnMapControlAdded(sender, ce);

            MapControl mapCtrl = (MapControl)ce.Component;
            // A map with a non-empty MapUrl triggers a refresh, which reads BackgroundImageUrl
            // rather than MapUrl; a null or empty MapUrl clears the preview.
            if (mapCtrl.MapUrl != null && mapCtrl.MapUrl.Length > 0)
            {
                OnItemRefreshNavigationListSelected(null, null);
            }
            else
            {
                OnItemClearNavigationSelected(null, null);
            }
        }

        /// <summary>
        /// 当MapControl出现改变时作出的相干操作
        /// </summary>
        protected override void OnMapControlChanged(object sender, ComponentChangedEventArgs ce)
        {
            base.OnMapControlChanged(sender, ce);
            MapControl mapCtrl = (MapControl)ce.Component;
            // Applies the same MapUrl test as OnMapControlAdded whenever the map control changes.
            if (mapCtrl.MapUrl != null && mapCtrl.MapUrl.Length > 0)
            {
                OnItemRefreshNavigationListSelected(null, null);
            }
            else
            {
                OnItemClearNavigationSelected(null, null);
            }
        }

        /// <summary>
        /// 当MapControl从控件组中删除时作出的相干操作
        /// </summary>
        protected override void OnMapControlRemoved(object sender, ComponentEventArgs ce)
        {
            base.OnMapControlRemoved(sender, ce);
            // Removing the map control always clears the preview, whatever its MapUrl was.
            OnItemClearNavigationSelected(null, null);
        }
        #endregion

        /// <summary>
        /// 得到设计时期的Html
        /// </summary>
        /// <returns>返回设计时期的Html字符串</returns>
        public override string GetDesignTimeHtml()
        {
            string result;
            try
            {
                if (this.Url != null && this.Url.Length > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    // The control style is rendered as CSS text and combined with the inline Style
                    // inside the div's style attribute.
                    string style = this.navigationControl.ControlStyle.GetStyleAttributes(this.navigationControl).Value;

                    sb.Append(String.Format("<div width='{0}' height='{1}' style=\"{2}; {3};\">", this.navigationControl.Width, this.navigationControl.Height, style, this.navigationControl.Style.Value));
                    // The image is stretched to the control's Width and Height, and Url is
                    // inserted into src as it stands.
                    sb.Append("<center><img height=" + this.navigationControl.Height + " width=" + this.navigationControl.Width + " src=\"" + this.Url + "\" border=0 align=center valign=center></center>");
                    sb.Append("</div>");

                    result = sb.ToString();
                }
                else
                {
                    result = base.GetEmptyDesignTimeHtml();
                }
            }
            catch (Exception e)
            {
                // An exception is shown as the designer's error rendering instead of propagating.
                result = GetErrorDesignTimeHtml(e);
            }

            // This is a final fallback: any null or empty result from the branches above is
            // replaced by the empty placeholder.
            if ((result == null) || (result.Length == 0))
            {
                result = GetEmptyDesignTimeHtml();
            }

            return result;
        }
    }
}
