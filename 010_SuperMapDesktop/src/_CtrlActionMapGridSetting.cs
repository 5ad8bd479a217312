/*
 * Edits the map grid of the single selected map element in a layout through _FormMapGridSetting.
 * Enable allows this only when exactly one element is selected, ActiveGeoMapID is -1, and that
 * element is a GeoMap. Run then fetches the same element and shows the dialog. On OK, it stores
 * the new grid back into the layout.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图框属性设置
    /// </summary>
    class _CtrlActionMapGridSetting : CtrlAction
    {
        public _CtrlActionMapGridSetting(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                LayoutSelection selection = formLayout.MapLayoutControl.MapLayout.Selection;
                // SeekID moves the element cursor to the first selected ID, and GetGeometry then
                // reads from that cursor, so the two calls must stay in this order.
                formLayout.MapLayoutControl.MapLayout.Elements.SeekID(selection[0]);
                GeoMap gmap = formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry() as GeoMap;
                _FormMapGridSetting frmMapGridSetting = new _FormMapGridSetting(formLayout.MapLayoutControl.MapLayout, gmap);
                if (DialogResult.OK == frmMapGridSetting.ShowDialog())
                {
                    gmap.MapGrid = frmMapGridSetting.MapGrid;
                    // SetGeometry writes the changed GeoMap back to the element under the cursor.
                    formLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(gmap);
                }

                // gmap is disposed whether or not the dialog was confirmed. If the element is not
                // a GeoMap, gmap is null and the exception that follows is logged.
                gmap.Dispose();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);

            }
        }

        public override bool Enable()
        {
            bool enabled = false;

            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                if (formLayout != null)
                {
                    LayoutSelection selection = formLayout.MapLayoutControl.MapLayout.Selection;
                    if (selection.Count == 1)//只能选中一个地图框
                    {
                        if (formLayout.MapLayoutControl.ActiveGeoMapID == -1)
                        {
                            formLayout.MapLayoutControl.MapLayout.Elements.SeekID(selection[0]);
                            Geometry geo = formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();

                            // A null geometry throws here and is caught, which leaves enabled
                            // false.
                            if (geo.Type == GeometryType.GeoMap)//有选中地图框
                            {
                                enabled = true;
                            }

                            if (geo != null)
                            {
                                geo.Dispose();
                                geo = null;
                            }
                        }
                    }
                }

            }
            catch
            {
            }
            return enabled;
        }
    }
}
