/*
 * Keeps a map tool's MapControlID in step with the MapControls on the design surface. On
 * Initialize it subscribes to the designer host's component add, change and remove events and, if
 * the ID is empty, links the control to a map found by DesignerUtility. Every change is written
 * both to the control and to its markup tag so it stays in the page source. Adding, renaming or
 * removing the linked map updates or clears the ID, calls the matching virtual hook for subclasses
 * and refreshes the design-time HTML; Dispose detaches the same handlers.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using SuperMap.IS.WebControls.Utility;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Design;

namespace SuperMap.IS.WebControls.Design
{
    public class BaseControlDesigner : ControlDesigner
    {
        /// <summary>
        /// The same component held as IBaseControl for MapControlID and as WebControl for Site,
        /// style and size.
        /// </summary>
        IBaseControl baseControl;
        System.Web.UI.WebControls.WebControl webControl;
        MapControl mapControl;

        // service variable that tracks changes in the component.
        IComponentChangeService changeService = null;

        /// <summary>
        /// Returning true makes the designer host wait until the document has finished loading
        /// before it asks for design-time HTML.
        /// </summary>
        public override bool DesignTimeHtmlRequiresLoadComplete
        {
            get { return true; }
        }

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            // Any exception here, including the one thrown for a component that is not
            // IBaseControl, is swallowed, leaving the designer without event subscriptions.
            try
            {
                baseControl = component as IBaseControl;
                if (baseControl != null)
                {
                    webControl = (System.Web.UI.WebControls.WebControl)component;
                    if (webControl != null)
                    {
                        // The IComponentChangeService reports changes to components in design mode. 
                        changeService = (IComponentChangeService)webControl.Site.GetService(typeof(IComponentChangeService));
                        changeService.ComponentAdded += new ComponentEventHandler(OnControlAdded);
                        changeService.ComponentChanged += new ComponentChangedEventHandler(OnControlChanged);
                        changeService.ComponentRemoved += new ComponentEventHandler(OnControlRemoved);
                        AssociateMapControl();
                    }
                }
                else
                {
                    throw new Exception(WebControlUtility.TextResources.GetString("BaseControlDesigner_Des_designerError"));
                }
            }
            catch
            { 
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (this.changeService != null)
            {
                try
                {
                    // A new delegate with the same target and method removes the one added in
                    // Initialize, because delegate equality compares both.
                    changeService.ComponentAdded -= new ComponentEventHandler(OnControlAdded);
                    changeService.ComponentChanged -= new ComponentChangedEventHandler(OnControlChanged);
                    changeService.ComponentRemoved -= new ComponentEventHandler(OnControlRemoved);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// this is used to make sure the map controls ID or name match
        /// if not, will associate the map control.
        /// </summary>
        void AssociateMapControl()
        {
            // Only an empty ID is filled, and an ID already set is never replaced here; passing
            // null asks DesignerUtility for a map without naming one.
            if (baseControl.MapControlID == null || baseControl.MapControlID.Length == 0)
            {
                mapControl=DesignerUtility.GetMapControlAtDesignTime(webControl, null);
                if (mapControl != null)
                {
                    baseControl.MapControlID = mapControl.ID;
                    // Setting the tag attribute as well as the property keeps the ID in the page
                    // markup.
                    this.Tag.SetAttribute("MapControlID", baseControl.MapControlID);
                }
            }
        }

        void AssociateMapControl(MapControl mapContorl)
        {
            // While the field mapControl is still null, the lookup overload runs instead of using
            // the argument.
            if (mapControl == null)
            {
                AssociateMapControl();
                return;
            }
            if (baseControl.MapControlID == null || baseControl.MapControlID.Length == 0)
            {
                baseControl.MapControlID = mapContorl.ID;
                this.Tag.SetAttribute("MapControlID", baseControl.MapControlID);
            }
        }

        void OnControlAdded(object sender, ComponentEventArgs ce)
        {
            MapControl mapControl = ce.Component as MapControl;
            if (mapControl != null)
            {
                // A newly added MapControl is adopted only when this control has no ID yet, so an
                // existing link is kept.
                if ((baseControl.MapControlID == null || baseControl.MapControlID.Length == 0))
                {
                    AssociateMapControl((MapControl)ce.Component);
                    OnMapControlAdded(sender, ce);
                    UpdateDesignTimeHtml();
                    return;
                }
            }

            // When the added component is this control itself, it links to a map only if it has no
            // ID.
            if (ce.Component is IBaseControl && ce.Component == this.Component)
            {
                if (baseControl.MapControlID == null || baseControl.MapControlID.Length == 0)
                {
                    AssociateMapControl();
                }
            }
        }

        void OnControlChanged(object sender, ComponentChangedEventArgs ce)
        {
            MapControl mapControl = ce.Component as MapControl;
            if (mapControl != null)
            {
                if (ce.Member != null)
                {
                    if (ce.Member.Name == "ID" || ce.Member.Name == "Name")
                    {
                        // The renamed map is the linked one, so the new ID is copied and the tag
                        // marked dirty for the markup to be rewritten; renaming Map1 to MainMap
                        // changes MapControlID from Map1 to MainMap.
                        if ((string)ce.OldValue == baseControl.MapControlID)
                        {
                            baseControl.MapControlID = (string)ce.NewValue;
                            this.Tag.SetAttribute("MapControlID", baseControl.MapControlID);
                            this.Tag.SetDirty(true);
                            OnMapControlChanged(sender, ce);
                            UpdateDesignTimeHtml();
                            return;
                        }
                    }
                }
                if (ce.Member != null)
                {
                    // A MapUrl change matters only for the map this control is linked to.
                    if (ce.Member.Name == "MapUrl" && mapControl.ID == baseControl.MapControlID)
                    {
                        OnMapControlChanged(sender, ce);
                        UpdateDesignTimeHtml();
                    }
                }
                // Any other change on a MapControl stops here without touching this control.
                return;
            }

            if (ce.Component is IBaseControl   && ce.Component == this.Component )
            {
                if (ce.Member != null)
                {
                    if (ce.Member.Name == "MapControlID")
                    {
                        // When this control's own MapControlID is edited, the tag is updated, the
                        // named map is looked up, and the hook receives event args wrapping that
                        // map, which is null if none matches.
                        this.Tag.SetAttribute("MapControlID", ce.NewValue.ToString());
                        mapControl = DesignerUtility.GetMapControlAtDesignTime(webControl, ce.NewValue.ToString());
                        ComponentEventArgs ceNew=new ComponentEventArgs(mapControl);
                        OnMapControlAdded(sender, ceNew);
                        UpdateDesignTimeHtml();
                    }
                }
            }
        }

        void OnControlRemoved(object sender, ComponentEventArgs ce)
        {
            if (ce.Component is MapControl)
            {
                MapControl mapControl = ce.Component as MapControl;
                // Removing any other map leaves the ID alone.
                if (mapControl != null && mapControl.ID == baseControl.MapControlID)
                {
                    baseControl.MapControlID = string.Empty;
                    baseControl.MapControlID = null;
                    this.Tag.RemoveAttribute("MapControlID");
                    OnMapControlRemoved(sender, ce);
                    UpdateDesignTimeHtml();
                }
            }
        }

        /// <summary>
        /// Hooks for subclasses; the base does nothing. Each is called after the ID and tag are
        /// updated and before the design-time HTML is refreshed.
        /// </summary>
        protected virtual void OnMapControlAdded(object sender, ComponentEventArgs ce)
        {
        }

        protected virtual void OnMapControlChanged(object sender, ComponentChangedEventArgs ce)
        {
        }

        protected virtual void OnMapControlRemoved(object sender, ComponentEventArgs ce)
        {
        }

        protected override string GetEmptyDesignTimeHtml()
        {
            if ((baseControl.MapControlID == null || baseControl.MapControlID.Length == 0))
            {
                return CreatePlaceHolderDesignTimeHtml("Please set the MapControlID property.");
            }   
            // With an ID set, a div carrying the client ID, size and both style strings and
            // labelled with the UniqueID stands in for the control.
            string strStyle = webControl.ControlStyle.GetStyleAttributes(webControl).Value;
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<div id=\"{0}\" width=\"{1}\" height=\"{2}\" style=\"{3};{4};text-align:center;\">SuperMap IS Web Control: {5}</div>", webControl.ClientID, webControl.Width, webControl.Height, strStyle, webControl.Style.Value, webControl.UniqueID);
            return sb.ToString();
        }

        protected override void OnBehaviorAttached()
        {
            base.OnBehaviorAttached();
        }
    }
}
