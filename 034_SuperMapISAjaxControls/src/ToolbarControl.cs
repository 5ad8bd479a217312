/*
 * A panel that hosts toolbar buttons and binds them to a map control. The binding is resolved
 * during load, falling back to the page's default map control, and the request fails when no map
 * control exists.
 */
using System;
using System.Web.UI;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI.Design;
using System.Globalization;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI.WebControls;

namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// 工具条控件(带工具条的panel控件)，用户可以在工具条中添加放大、缩小等各种按钮，
    /// 如果工具条中有放大，缩小或平移等按钮时，需要设置MapControlID属性为要控制的ID
    /// </summary>
    [ToolboxBitmap(typeof(ToolbarControl), "ToolboxBitmap.ToolbarControl.bmp")]
    [ToolboxData("<{0}:ToolbarControl runat=\"server\" Width=\"210px\" Height=\"25px\" BackColor=\"WhiteSmoke\" BorderStyle=\"Dashed\" BorderWidth=\"1px\" BorderColor=\"Gray\"></{0}:ToolbarControl>")]
    [Designer("SuperMap.IS.AjaxControls.Design.ToolbarControlDesigner")]
    [DefaultProperty("MapControlID")]
    public class ToolbarControl : Panel, INamingContainer, IBaseControl
    {
        /// <summary>
        /// Empty by default, which makes OnLoad fall back to the default map control.
        /// </summary>
        private string _mapControlID = string.Empty;
        /// <summary> 
        /// 得到或设置工具条控件绑定的地图ID 
        /// </summary> 
        [TypeConverter(typeof(MapControlTypeConverter))]
        [LocalizedDescription("ToolbarControl_Des_MapControlID")]
        public string MapControlID
        {
            get { return _mapControlID; }
            set { _mapControlID = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public MapControl MapControl
        {
            get
            {
                // The lookup runs again on every read; the result is not cached.
                return SuperMap.IS.AjaxControls.Utility.WebControlUtility.FindMapControl(this.MapControlID, this);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            MapControl mapControl = null; ;
            // A null ID skips the named lookup, while an empty or unmatched ID fails it; either
            // way the default map control is tried next.
            if (this.MapControlID != null) { mapControl = SuperMap.IS.AjaxControls.Utility.WebControlUtility.FindMapControl(this.MapControlID, this); }
            if (mapControl == null)
            {
                mapControl = SuperMap.IS.AjaxControls.Utility.WebControlUtility.FindDefaultMapControl(this);
                if (mapControl != null)
                {
                    // Writes the found control's ClientID back into MapControlID, so later reads
                    // of MapControl look up that control.
                    this.MapControlID = mapControl.ClientID;
                }
            }
            if (mapControl == null)
            {
                // Throws before base.OnLoad, so the panel's Load handlers never run without a map
                // control. The message includes this control's ID and the configured MapControlID,
                // or "null".
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "{0}" + Resources.BaseControl_Des_MapIDError + "{1}", this.ID, (MapControlID == null) ? "null" : MapControlID), "MapControlID");
            }
            base.OnLoad(e);
        }
    }
}
