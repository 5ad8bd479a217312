/*
 * Limits when the inherited map-element property command is available. It adds only an Enable
 * override to _CtrlActionMapLayoutElementProperty.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Layout;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 显示地图图元的属性面板
    /// </summary>
    internal class _CtrlActionMapProperty : _CtrlActionMapLayoutElementProperty
    {
        public _CtrlActionMapProperty()
        {
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                // The as cast yields null when the active form is not a layout window, and the
                // first check then rejects it.
                FormLayout form = Application.ActiveForm as FormLayout;

                // All four conditions must hold: a layout window, CustomGeometryPropertyManager
                // false, ActiveGeoMapID -1, and at least one selected object.
                if (form != null
                    && form.CustomGeometryPropertyManager == false
                    && form.MapLayoutControl.ActiveGeoMapID == -1
                    && form.MapLayoutControl.MapLayout.Selection.Count > 0)
                {
                    enable = true;
                }
            }
            catch
            {
            }

            return enable;
        }
    }
}
