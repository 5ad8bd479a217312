/*
 * Binds a web control to a MapControl on the same page when the control loads. The target ID is
 * kept in view state, so it survives postbacks. OnLoad looks the control up by that ID through
 * WebControlUtility and, failing that, falls back to a default map control, whose ClientID it then
 * writes back into MapControlID. If neither lookup finds a map control, loading stops with an
 * ArgumentException. Derived classes may also assign MapControl themselves through the protected
 * setter.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Windows.Forms;

using System.Security.Principal;
using System.Resources;
using System.Web.UI.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Web.UI.HtmlControls;
using System.Globalization;
using System.Xml.Serialization;
using SuperMap.IS.Utility;

using System.Security.Permissions;
using System.Security;
using SuperMap.IS.AjaxControls.Utility;

namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// 此类是一个抽象类，所有需要和MapControl有联系的控件都需要继承此类
    /// </summary>
    public abstract class BaseControl : System.Web.UI.WebControls.WebControl, IBaseControl
    {
        /// <summary>
        /// Resolved map control, filled in by OnLoad; it stays null until OnLoad has run.
        /// </summary>
        private MapControl m_mapControl;

        /// <summary>
        /// 获取或设置控件相关参数对象标识
        /// </summary>  
        [LocalizedDescription("BaseControl_Des_MapControlID")]
        [TypeConverter(typeof(MapControlTypeConverter))]
        public string MapControlID
        {
            get
            {
                // A missing view-state entry yields an empty string, so this getter never returns
                // null.
                string controlID = (string)ViewState["MapControlID"];
                if (controlID != null)
                {
                    return controlID;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState["MapControlID"] = value;
            }
        }

        /// <summary>
        /// 获取与控件的"MapControl"属性相关的"MapControl"对象数据引用。
        /// </summary> 
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SuperMap.IS.AjaxControls.MapControl MapControl
        {
            get
            {
                return this.m_mapControl;
            }

            protected set
            {
                m_mapControl = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (this.MapControlID != null)
            {
                this.m_mapControl = WebControlUtility.FindMapControl(this.MapControlID, this);
            }
            if (this.m_mapControl == null)
            {
                this.m_mapControl = WebControlUtility.FindDefaultMapControl(this);
                if (this.m_mapControl != null)
                {
                    // Writing the found control's ClientID back means later loads and the error
                    // text name the control actually used.
                    this.MapControlID = this.m_mapControl.ClientID;
                }
            }
            if (this.m_mapControl == null)
            {
                // In this template, {0} becomes this control's ID and {1} the MapControlID, around
                // the localized resource text.
                string err = "{0}" + Resources.BaseControl_Des_MapIDError + "{1}";
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, err
                    , this.ID, (this.MapControlID == null ? "null" : this.MapControlID)), "MapControlID");
            }
            // base.OnLoad runs only after a map control has been found, so Load handlers further
            // down can rely on MapControl being set.
            base.OnLoad(e);
        }

    }
}
