/*
 * Inverts the selection on each vector layer of the active map window. Run snapshots a layer's
 * selected IDs and clears the selection. For selectable layers it then re-adds every record ID not
 * in the snapshot. Finally it reports the combined count through the map control's
 * geometry-selected event and refreshes the map. Enable requires at least one non-empty selection.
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
    /// mapView 中的“反选所有选中对象”
    /// </summary>
    internal class _CtrlActionReverseSelectGeometry : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionReverseSelectGeometry()
        {

        }

        /// <summary>
        /// 执行函数
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ReverseSelectGeometry);

                IFormMap activeFormMap = Application.ActiveForm as IFormMap;
                if (activeFormMap != null)
                {
                    int allGeometryCount = 0;
                    //当前地图中所有图层
                    List<Layer> getLayers = CommonToolkit.MapWrap.GetLayers(activeFormMap.MapControl.Map);
                    foreach (Layer mLayer in getLayers)
                    {
                        // Non-vector layers keep their selection untouched.
                        if (mLayer.Dataset is DatasetVector)
                        {
                            List<int> geometryIDList = new List<int>();
                            //记录原先被选中的ID
                            for (int i = 0; i < mLayer.Selection.Count; i++)
                            {
                                geometryIDList.Add(mLayer.Selection[i]);
                            }
                            // The selection is cleared for every vector layer. A layer that is not
                            // selectable is left with nothing selected and adds nothing to the
                            // count.
                            mLayer.Selection.Clear();
                            //如果当前的图层支持编辑（是可选的），则添加反选结果集
                            if (mLayer.IsSelectable)
                            {
                                //进行反向选择
                                Recordset recordset = (mLayer.Dataset as DatasetVector).GetRecordset(false, CursorType.Static);
                                if (recordset != null)
                                {
                                    // Walks all records: with IDs 1 to 5 and IDs 2 and 4
                                    // previously selected, the layer ends with 1, 3 and 5
                                    // selected, a count of 3. Each record does a list search of
                                    // the snapshot, so cost grows with the selected count times
                                    // the record count.
                                    recordset.MoveFirst();
                                    while (!recordset.IsEOF)
                                    {
                                        // The geometry ID is cast to int to compare it with the
                                        // snapshot.
                                        int geometryID = (int)recordset.GetGeometry().ID;
                                        if (!geometryIDList.Contains(geometryID))
                                        {
                                            mLayer.Selection.Add(geometryID);
                                        }
                                        //move next
                                        recordset.MoveNext();
                                    }

                                    CommonToolkit.ReleaseRecordset(ref recordset);
                                }

                                allGeometryCount += mLayer.Selection.Count;
                            }
                        }
                    }
                    // Unlike select-all, the event fires even when the total is zero, so listeners
                    // learn that the selection emptied.
                    activeFormMap.MapControl.OnGeometrySelected(new GeometrySelectedEventArgs(allGeometryCount));
                    activeFormMap.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ReverseSelectGeometry);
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
                        // Layers whose Selection is null or empty do not enable the command; an
                        // exception or a missing map window leaves it disabled.
                        if (mLayer.Selection != null && mLayer.Selection.Count > 0)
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
