/*
 * Selects every record of each selectable vector layer in the active map window and reports the
 * combined count. Run walks the layer list from CommonToolkit.MapWrap and loads each qualifying
 * dataset's full recordset into the layer selection. It then raises the map control's
 * geometry-selected event and refreshes the map. Enable gates the command on the same layer list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// mapView 中的“选择所有几何对象”
    /// </summary>
    internal class _CtrlActionAllSelectGeometry : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionAllSelectGeometry()
        {

        }

        /// <summary>
        /// 执行函数
        /// </summary>
        public override void Run()
        {
            try
            {
                // Records the use of this function before any work, so the call is logged even
                // when no map window is active.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.AllSelectGeometry);

                IFormMap activeFormMap = Application.ActiveForm as IFormMap;
                if (activeFormMap != null)
                {
                    int allGeometryCount = 0;
                    //当前地图中所有图层
                    List<Layer> getLayers = CommonToolkit.MapWrap.GetLayers(activeFormMap.MapControl.Map);
                    foreach (Layer mLayer in getLayers)
                    {
                        // Non-vector layers and layers marked not selectable are skipped and add
                        // nothing to the count.
                        if (mLayer.Dataset is DatasetVector && mLayer.IsSelectable)
                        {
                            // The recordset is released right after the selection copies it. The
                            // count is then read from the selection, so it reflects what
                            // FromRecordset selected.
                            Recordset recordset = (mLayer.Dataset as DatasetVector).GetRecordset(false, CursorType.Static);
                            if (recordset != null)
                            {
                                mLayer.Selection.FromRecordset(recordset);
                                CommonToolkit.ReleaseRecordset(ref recordset);
                            }
                            allGeometryCount += mLayer.Selection.Count;
                        }
                    }
                    // The event fires only when something was selected; for example, two layers
                    // whose selections are both empty send no event. The map is refreshed in every
                    // case.
                    if (allGeometryCount > 0)
                    {
                        activeFormMap.MapControl.OnGeometrySelected(new GeometrySelectedEventArgs(allGeometryCount));
                    }
                    activeFormMap.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.AllSelectGeometry);
            }
        }

        /// <summary>
        /// 功能可用性判断函数
        /// </summary>
        /// <returns>true 表示功能可用</returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap activeFormMap = Application.ActiveForm as IFormMap;
                if (activeFormMap != null)
                {
                    //当前地图中所有图层
                    List<Layer> getLayers = CommonToolkit.MapWrap.GetLayers(activeFormMap.MapControl.Map);
                    foreach (Layer mLayer in getLayers)
                    {
                        // Enable becomes true as soon as any layer has a Selection object, empty
                        // or not. With no map window, no layers, or an exception, it stays false.
                        if (mLayer.Selection != null)
                        {
                            enable = true;
                        }
                    }
                }
            }
            catch { }
            return enable;
        }

        /// <summary>
        /// 功能选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
