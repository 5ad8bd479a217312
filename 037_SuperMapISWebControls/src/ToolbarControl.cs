/*
 * Panel that groups map tool controls and shares one MapControlID with them, since tools placed
 * directly inside read the toolbar's ID instead of their own. During Load it resolves the map the
 * same way the tools do, by ID up the control tree and then by the first MapControl on the page.
 * It writes the found ID back and throws if there is no map. A parent loads before its children,
 * so the child tools see the resolved ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using SuperMap.IS.WebControls.Design;
using SuperMap.IS.WebControls.Utility;

namespace SuperMap.IS.WebControls
{
    /// <summary>
    /// 用来存放各种控件的控件，如DrawController控件等。
    /// </summary>
    [ToolboxData("<{0}:ToolbarControl runat=\"server\" Width=\"250px\" Height=\"25px\" BackColor=\"WhiteSmoke\" BorderStyle=\"Dashed\" BorderWidth=\"1px\" BorderColor=\"Gray\"></{0}:ToolbarControl>")]
    [ToolboxBitmap(typeof(ToolbarControl), "ToolboxBitmap.ToolbarControl.bmp")]
    [Designer("SuperMap.IS.WebControls.Design.ToolbarControlDesigner")]
    [DefaultProperty("MapControlID")]
    public class ToolbarControl : Panel, IBaseControl, INamingContainer
    {
        /// <summary>
        /// Starts empty rather than null, so OnLoad's ID search finds nothing and falls through to
        /// the default map unless an ID is set.
        /// </summary>
        string _mapControlID = string.Empty;
        /// <summary>
        /// 设置关联MapControl控件的ID，必须值。
        /// </summary>
        [TypeConverter(typeof(MapControlTypeConverter))]
        [LocalizedDescription("ToolbarControl_Des_MapControlID")]
        public string MapControlID
        {
            get { return this._mapControlID; }
            set { this._mapControlID = value; }
        }

        /// <summary>
        /// 取得MapControl的实例，只读属性，只在程序执行期间有效，无法从设计器设置。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public MapControl MapControl
        {
            get
            {
                // Searched anew on every read; nothing is cached.
                return WebControlUtility.FindMapControl(this.MapControlID, this);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            MapControl mapControl = null;
            if (this.MapControlID != null)
            {
                mapControl = WebControlUtility.FindMapControl(this.MapControlID, this);
            }
            if (mapControl == null)
            {
                mapControl = WebControlUtility.FindDefaultMapControl(this);
                if (mapControl != null)
                {
                    this.MapControlID = mapControl.ID;
                }
            }
            if (mapControl == null)
            {
                string messageFormat = "{0}" + SuperMap.IS.WebControls.Utility.WebControlUtility.TextResources.GetString("BaseControl_Des_MapIDError") + "{1}";
                throw (new ArgumentException(string.Format(messageFormat, this.ID, (MapControlID == null) ? "null" : this.MapControlID),
                    "MapControlID"));
            }
            base.OnLoad(e);
        }
    }
}
