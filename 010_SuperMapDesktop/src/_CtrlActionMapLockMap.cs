/*
 * Toggle action that switches a map element on the layout between a live, activated map and an
 * ordinary layout element. From -1, Run stores the first selected element's ID in
 * MapLayoutControl.ActiveGeoMapID, switches the mouse to Pan and empties the property dock.
 * Otherwise it resets the ID to -1, returns to Select and refills the dock through
 * _MapLayoutPropertyContainer.ShowMapProperty. Enable allows the button while a map is active, or
 * when exactly one GeoMap element is selected. Check shows it pressed while a map is active, and
 * both swallow exceptions, returning disabled and unchecked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Layout;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    //使布局中地图的锁定激活功能可用
    internal class _CtrlActionMapLockMap:CtrlAction
    {
        public _CtrlActionMapLockMap()
        {
        }
        public _CtrlActionMapLockMap(IBaseItem caller,IForm formClass)
            : base(caller,formClass)
        { }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutView_MapLockMap); 
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                LayoutSelection geoSelection = formLayout.MapLayoutControl.MapLayout.Selection;

                // The dock is looked up by the container type; the container it hosts is emptied
                // or refilled below in step with the activation state.
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_MapLayoutPropertyContainer)];
                _MapLayoutPropertyContainer container = dockbar.Control as _MapLayoutPropertyContainer;

                #region  地图状态改变
                // -1 means no map is active. Example: with element 7 selected and the ID at -1, a
                // click sets the ID to 7 with Pan; a second click sets -1 with Select and shows
                // element 7's properties again.
                if (formLayout.MapLayoutControl.ActiveGeoMapID == -1)//如果没有做过激活处理
                {
                    //激活 清空属性对话框
                    formLayout.MapLayoutControl.ActiveGeoMapID = geoSelection[0];
                    formLayout.MapLayoutControl.MapAction = SuperMap.UI.Action.Pan;
                    container.ClearPropertyControls();
                }
                else
                {
                    formLayout.MapLayoutControl.ActiveGeoMapID = -1;
                    formLayout.MapLayoutControl.MapAction = SuperMap.UI.Action.Select;
                    container.ShowMapProperty(geoSelection);
                }
                #endregion
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutView_MapLockMap);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                if (formLayout.MapLayoutControl.ActiveGeoMapID != -1)
                {
                    enable = true;
                }
                else
                {
                    LayoutSelection geoSelection = formLayout.MapLayoutControl.MapLayout.Selection;

                    if (geoSelection.Count == 1)
                    {
                        // SeekID positions the element cursor so GetGeometry returns that
                        // element's geometry, which is disposed once its type has been read.
                        formLayout.MapLayoutControl.MapLayout.Elements.SeekID(geoSelection[0]);
                        Geometry geo = formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();
                        enable = (geo.Type == GeometryType.GeoMap);
                        if (geo != null)
                        {
                            geo.Dispose();
                            geo = null;
                        }
                    }
                    else
                    {
                        enable = false;
                    }
                }
            }
            catch
            {
            }

            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                if (formLayout.MapLayoutControl.ActiveGeoMapID != -1)
                {
                    state = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch
            {
            }

            return state;
        }
    }
}
