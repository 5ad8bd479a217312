/*
 * Supplies design-time behavior for an overview control: initialization creates a script file for
 * it, and two designer verbs fetch or clear an overview image. Refreshing looks up the linked map
 * control by MapControlID and asks its map for an overview sized to OverviewWidth and
 * OverviewHeight. It then stores the returned URL in OverviewUrl through the property descriptor;
 * clearing stores an empty string. Adding, changing or removing the map control runs the same
 * refresh or clear path. GetDesignTimeHtml renders that URL as an image, or shows empty or error
 * HTML.
 */
namespace SuperMap.IS.WebControls.Design
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using SuperMap.IS.Utility;

    public class OverviewControlDesigner : BaseControlDesigner
    {
        /// <summary>
        /// Built on first use by Verbs; the refresh and clear handlers enable or disable its second
        /// entry, the clear verb.
        /// </summary>
        private DesignerVerbCollection m_verbs;
        /// <summary>
        /// Set by the cast in Initialize and read by every other member, so Initialize has to run
        /// first.
        /// </summary>
        private OverviewControl m_overviewControl;
        /// <summary>
        /// Looked up again on each refresh, so it is whatever map control MapControlID names at
        /// that moment.
        /// </summary>
        private MapControl m_mapControl;

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            try {
                // If the component is not an OverviewControl the cast throws, the empty catch
                // below ignores it, and this field stays null.
                m_overviewControl = (OverviewControl) component;
                bool result = true;

                if (!DesignerUtility.CreateScriptFile(m_overviewControl, "IXVONIXOverviewControl")) {
                    result = false;
                }

                // A failed script file creation is reported in a message box but does not stop
                // initialization.
                if (!result) {
                    System.Windows.Forms.MessageBox.Show("Error when creating script file! " + m_overviewControl.ID +
                                                         " may not run correctly!");
                }
            }
            catch {}
        }

        public override DesignerVerbCollection Verbs {
            get {
                // Verbs from the base designer win; refresh and clear are offered only when the
                // base supplies none.
                if (base.Verbs.Count != 0) {
                    return base.Verbs;
                }

                // Created once and cached, so the same verb objects are returned on later reads.
                if (m_verbs == null) {
                    m_verbs = new DesignerVerbCollection();
                    m_verbs.Add(new DesignerVerb("Refresh Overview", OnItemRefreshOverviewSelected));
                    m_verbs.Add(new DesignerVerb("Clear Overview", OnItemClearOverviewSelected));
                }

                return m_verbs;
            }
        }

        private void OnItemRefreshOverviewSelected(object sender, EventArgs args)
        {
            try {
                // Writing through the property descriptor instead of the property itself sends the
                // change through the designer's property system.
                PropertyDescriptor overviewUrlProperty = TypeDescriptor.GetProperties(Component)["OverviewUrl"];
                m_mapControl = DesignerUtility.GetMapControlAtDesignTime(m_overviewControl,
                                                                         m_overviewControl.MapControlID);
                if (m_mapControl != null) {
                    Overview overview = new Overview();
                    overview.MapName = m_overviewControl.MapName;
                    // A null or empty MapName on the overview control falls back to the map
                    // control's map name.
                    if ((overview.MapName == null) || (overview.MapName.Length == 0)) {
                        overview.MapName = m_mapControl.MapName;
                    }

                    overview.Viewer = new PixelRect();
                    int width, height;
                    Unit OverviewWidth = m_overviewControl.OverviewWidth;
                    // The Unit values are truncated to int, so an OverviewWidth of 150.7px gives a
                    // viewer 150 pixels wide.
                    width = (int) OverviewWidth.Value;
                    height = (int) (m_overviewControl.OverviewHeight).Value;
                    overview.Viewer.RightBottom = new PixelCoord(width, height);

                    // The map fills in the overview's Url; a null result leaves OverviewUrl
                    // unchanged.
                    overview = m_mapControl.Map.GetOverview(overview);
                    if (overview != null) {
                        overviewUrlProperty.SetValue(Component, overview.Url);
                    }
                }
                // The surface is marked dirty and redrawn even when no map control was found.
                IsDirty = true;

                UpdateDesignTimeHtml();
                // Enables the clear verb now that an overview may be shown.
                m_verbs[1].Enabled = true;
            }
            catch {}
        }

        private void OnItemClearOverviewSelected(object sender, EventArgs args)
        {
            try {
                PropertyDescriptor overviewUrlProperty = TypeDescriptor.GetProperties(Component)["OverviewUrl"];
                overviewUrlProperty.SetValue(Component, string.Empty);
                IsDirty = true;

                UpdateDesignTimeHtml();
                // Clear stays disabled until the next refresh.
                m_verbs[1].Enabled = false;
            }
            catch {}
        }

        protected override void OnMapControlAdded(object sender, ComponentEventArgs ce)
        {
            base.OnMapControlAdded(sender, ce);
            MapControl mapControl = (MapControl) ce.Component;
            // A map control with a non-empty MapUrl refreshes the overview; one with a null or
            // empty MapUrl clears it.
            if ((mapControl.MapUrl != null) && (mapControl.MapUrl.Length > 0)) {
                OnItemRefreshOverviewSelected(null, null);
            }
            else {
                OnItemClearOverviewSelected(null, null);
            }
        }

        protected override void OnMapControlChanged(object sender, ComponentChangedEventArgs ce)
        {
            base.OnMapControlChanged(sender, ce);
            MapControl mapControl = (MapControl) ce.Component;
            // Same rule as on add, so edits to the map control keep the overview in step.
            if ((mapControl.MapUrl != null) && (mapControl.MapUrl.Length > 0)) {
                OnItemRefreshOverviewSelected(null, null);
            }
            else {
                OnItemClearOverviewSelected(null, null);
            }
        }

        protected override void OnMapControlRemoved(object sender, ComponentEventArgs ce)
        {
            base.OnMapControlRemoved(sender, ce);
            // Removing the map control always clears the overview.
            OnItemClearOverviewSelected(null, null);
        }

        public override string GetDesignTimeHtml()
        {
            string html;
            try {
                // Only a non-empty OverviewUrl produces an image; null and empty both fall through
                // to the empty placeholder.
                if ((m_overviewControl.OverviewUrl != null) && (m_overviewControl.OverviewUrl.Length > 0)) {
                    StringBuilder html1 = new StringBuilder();
                    string htmlAttribute = m_overviewControl.ControlStyle.GetStyleAttributes(m_overviewControl).Value;

                    // The div carries the control's width, height, style attributes and inline
                    // Style, and the centered img is given the same Width and Height.
                    html1.Append(string.Format("<div width='{0}' height='{1}' style=\"{2}; {3};\">",
                                               m_overviewControl.Width, m_overviewControl.Height,
                                               htmlAttribute, m_overviewControl.Style.Value));
                    html1.Append("<center><img height=" + m_overviewControl.Height + " width=" +
                                 m_overviewControl.Width + " src=\"" + m_overviewControl.OverviewUrl +
                                 "\" border=0 align=center valign=center></center>");
                    html1.Append("</div>");
                    html = html1.ToString();
                }
                else {
                    html = GetEmptyDesignTimeHtml();
                }
            }
            catch (Exception e) {
                // Exceptions while building the markup become the base designer's error HTML
                // instead of propagating.
                html = GetErrorDesignTimeHtml(e);
            }

            // If either path left the HTML null or empty, the empty placeholder is shown.
            if ((html == null) || (html.Length == 0)) {
                html = GetEmptyDesignTimeHtml();
            }

            return html;
        }
    }
}
