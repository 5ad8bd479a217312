/*
 * Opens the geometry property panel for a layout and decides when that command is available. Run
 * shows the panel through the active layout's geometry property manager, only if the dock bar
 * hosting PropertyControl is hidden, and wraps that step in FunctionStart and FunctionSuccess. Any
 * failure is logged. Enable looks at the layout selection to decide whether the button can be
 * used.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Layout;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 要素属性控件动作类
    /// </summary>
    class _CtrlActionGeometryProperty:CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionGeometryProperty()
        {
        }

        /// <summary>
        /// 执行该动作
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ButtonGeometryProperty);
                // This is null when the active form is not a layout. The later call then throws,
                // and the exception is logged by the catch below.
                FormLayout formLayout = Application.ActiveForm as FormLayout;
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                // A panel that is already visible is left as it is.
                if (!dockBar.Visible)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ButtonGeometryProperty);
                    formLayout.GeometryPropertyManager.ShowGeometryProperty(true);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ButtonGeometryProperty);
                    
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ButtonGeometryProperty);
            }
        }
        /// <summary>
        /// Returns false when the active form is not a layout or the layout manages geometry
        /// properties itself. With zero or one selected element it returns true. With more, it
        /// returns true only if at least one element is something other than a north arrow, map,
        /// legend or map scale. For example, a map plus a legend gives false, while a map plus a
        /// text gives true at the second element.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout formLayout = Application.ActiveForm as FormLayout;
                if (formLayout != null && formLayout.CustomGeometryPropertyManager == false)
                {
                    LayoutSelection selection = formLayout.MapLayoutControl.MapLayout.Selection;
                    if (selection.Count > 1)
                    {
                        
                        for (int i = 0; i < selection.Count; i++)
                        {
                            // SeekID moves the Elements cursor to the selected ID, and GetGeometry
                            // then reads that element. Each geometry is disposed before the next
                            // pass.
                            formLayout.MapLayoutControl.MapLayout.Elements.SeekID(selection[i]);
                            Geometry geometry = formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();
                            if (geometry != null && geometry.Type != GeometryType.GeoNorthArrow
                                 && geometry.Type != GeometryType.GeoMap
                                && geometry.Type != GeometryType.GeoLegend
                                && geometry.Type != GeometryType.GeoMapScale)
                            {
                                enable = true;
                            }
                            if (geometry != null)
                            {
                                geometry.Dispose();
                            }
                            if (enable)
                            {
                                // Stops at the first element that qualifies.
                                break;
                            }
                        }

                    }
                    else
                    {
                        enable = true;
                    }
                }
            }
            catch
            {
                
            }
            // Any exception during the check leaves the result false.
            return enable;
        }
    }
}
