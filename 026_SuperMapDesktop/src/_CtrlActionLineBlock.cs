/*
 * Splits the single selected line on the active editable layer into consecutive pieces of a length
 * chosen in a dialog, and replaces the original record with those pieces. Run loads the line into
 * m_desLine and shows _FormLineBlock, then calls RunBreakLine, which splits off one piece per pass
 * and writes the pieces back as one undoable batch. The new pieces are drawn on the map's tracking
 * layer under the "Block" tag. Map and edit-state event handlers remove that overlay when the
 * selection, action, edit state, undo or redo changes.
 */
using System;
using System.Collections.Generic;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using System.Drawing;


namespace SuperMap.Desktop
{
    internal class _CtrlActionLineBlock : CtrlAction
    {
        #region 成员变量

        /// <summary>
        /// Tag given to every piece added to the tracking layer, so ClearTrackingLayer can find and
        /// remove them later.
        /// </summary>
        private const string g_strBlockLayer = "Block";
        /// <summary>
        /// Line being broken; Run sets it, and RunBreakLine replaces it after each split with the
        /// part still left to cut.
        /// </summary>
        private GeoLine m_desLine;

        /// <summary>
        /// 当前组件地图引擎类型
        /// </summary>
        internal EngineType CurrentEngineType
        {
            get
            {
                // Falls back to UDB when the active form is not a map or it has no editable layer.
                EngineType engineType = EngineType.UDB;

                IFormMap activeMap = Application.ActiveForm as IFormMap;
                if (activeMap != null)
                {
                    Layer layer = activeMap.MapControl.ActiveEditableLayer;
                    if (layer != null)
                    {
                        engineType = layer.Dataset.Datasource.EngineType;
                    }
                }
                return engineType;
            }
        }

        #endregion

        #region 构造函数

        public _CtrlActionLineBlock()
        {
        }

        public _CtrlActionLineBlock(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion

        #region override

        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.BreakLineByLength);

            Recordset recordset = null;
            try
            {
                // Unsubscribing before subscribing keeps each handler attached once, even when Run
                // is called repeatedly. UnRegister also clears any overlay left by an earlier
                // break.
                UnRegister();
                Register();

                IFormMap activeMap = Application.ActiveForm as IFormMap;
                Layer layer = activeMap.MapControl.ActiveEditableLayer;
                recordset = layer.Selection.ToRecordset();
                // Only the geometry at the recordset's current position is read, and anything that
                // is not a GeoLine leaves m_desLine null, so nothing happens.
                m_desLine = recordset.GetGeometry() as GeoLine;
                recordset.Dispose();
                if (m_desLine != null)
                {
                    _FormLineBlock fromLineBlock = new _FormLineBlock(m_desLine.ID, m_desLine.Length);
                    // An interval equal to or longer than the whole line would produce no split,
                    // so such a value is ignored even after OK.
                    if (fromLineBlock.ShowDialog() == DialogResult.OK
                        && fromLineBlock.BreakInterval < m_desLine.Length)
                    {
                        RunBreakLine(fromLineBlock.BreakInterval, fromLineBlock.Segments);
                    }
                    m_desLine.Dispose();
                    m_desLine = null;
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to the output window, and the method then falls through
                // to release the recordset.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            CommonToolkit.ReleaseRecordset(ref recordset);
        }

        /// <summary>
        /// 注册撤销重做事件
        /// </summary>
        private void Register()
        {
            // Any exception is swallowed, so a failure part way leaves only the earlier
            // subscriptions in place.
            try
            {
                IFormMap activeMap = Application.ActiveForm as IFormMap;
                activeMap.MapControl.Undone += new UndoneEventHandler(MapControl_Undone);
                activeMap.MapControl.Redone += new RedoneEventHandler(MapControl_Redone);

                activeMap.MapControl.GeometrySelectChanged += new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
                activeMap.MapControl.ActionChanged += new ActionChangedEventHandler(MapControl_ActionChanged);
                (activeMap as FormMap).EditState.EditStateActionChanged += new EventHandler<EditStateActionEventArgs>(EditState_EditStateActionChanged);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 注销撤销重做事件
        /// </summary>
        private void UnRegister()
        {
            try
            {
                IFormMap activeMap = Application.ActiveForm as IFormMap;
                activeMap.MapControl.Redone -= new RedoneEventHandler(MapControl_Redone);
                activeMap.MapControl.Undone -= new UndoneEventHandler(MapControl_Undone);

                activeMap.MapControl.GeometrySelectChanged -= new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
                activeMap.MapControl.ActionChanged -= new ActionChangedEventHandler(MapControl_ActionChanged);
                (activeMap as FormMap).EditState.EditStateActionChanged -= new EventHandler<EditStateActionEventArgs>(EditState_EditStateActionChanged);
                ClearTrackingLayer();
            }
            catch
            {
            }
        }

        private void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
        {
            try
            {
                ClearTrackingLayer();
            }
            catch
            {
            }
        }

        private void EditState_EditStateActionChanged(object sender, EditStateActionEventArgs e)
        {
            try
            {
                ClearTrackingLayer();
            }
            catch
            {
            }
        }

        private void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            try
            {
                ClearTrackingLayer();
            }
            catch
            {
            }
        }

        private void MapControl_Redone(object sender, EventArgs e)
        {
            try
            {
                ClearTrackingLayer();
            }
            catch
            {
            }
        }

        private void MapControl_Undone(object sender, EventArgs e)
        {
            try
            {
                ClearTrackingLayer();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes every tracking-layer item tagged "Block". The index is looked up again after
        /// each removal because removing shifts the remaining indices.
        /// </summary>
        private void ClearTrackingLayer()
        {
            try
            {
                IFormMap activeMap = Application.ActiveForm as IFormMap;
                int index = activeMap.MapControl.Map.TrackingLayer.IndexOf(g_strBlockLayer);

                while (index != -1)
                {
                    activeMap.MapControl.Map.TrackingLayer.Remove(index);
                    activeMap.MapControl.Map.RefreshTrackingLayer();

                    index = activeMap.MapControl.Map.TrackingLayer.IndexOf(g_strBlockLayer);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 线打断

        /// <summary>
        /// Expects m_desLine to already hold the selected line, as Run arranges. For example, with
        /// length 10, interval 3 and segment 3, the loop runs twice and gives pieces 3, 3 and the
        /// remainder 4. With segment 5, the fourth pass finds 3 not less than the remaining 1 and
        /// skips, so four pieces 3, 3, 3, 1 result.
        /// </summary>
        public void RunBreakLine(double interval, int segment)
        {
            Recordset recordset = null;
            List<GeoLine> resultLines = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.BreakLineByLength);

                IFormMap activeMap = Application.ActiveForm as IFormMap;
                Layer layer = activeMap.MapControl.ActiveEditableLayer;
                DatasetVector datasetVector = layer.Dataset as DatasetVector;

                recordset = layer.Selection.ToRecordset();
                // Attribute values are read from the selection before it is deleted, so each new
                // piece can be written with them.
                Dictionary<string, object> fieldValues = _EditToolkit.GetValuesExceptSystem(recordset);
                // 结点容限为0的时候，设置为默认值
                if (datasetVector.Tolerance.NodeSnap == 0)
                {
                    // The node-snap tolerance is passed to SplitLine below, so a zero value is
                    // replaced with the dataset's default first.
                    datasetVector.Tolerance.SetDefault();
                }

                resultLines = new List<GeoLine>();
                for (int i = 0; i < segment - 1; i++)
                {
                    if (interval < m_desLine.Length)
                    {
                        GeoPoint geoPoint = new GeoPoint(m_desLine.FindPointOnLineByDistance(interval));
                        GeoLine[] geoLines = Geometrist.SplitLine(m_desLine, geoPoint, datasetVector.Tolerance.NodeSnap);
                        resultLines.Add(geoLines[0]);
                        // The second part of the split becomes the line cut on the next pass, so
                        // every interval is measured from the end of the previous piece.
                        m_desLine = geoLines[1];
                        geoPoint.Dispose();
                    }
                }
                // Adds whatever remains after the last split as the final piece.
                if (m_desLine.Length > 0)
                {
                    resultLines.Add(m_desLine);
                }

                // 打断后不为空
                if (resultLines.Count >= 2)
                {
                    // 打断后的记录添加到结果数据集中
                    activeMap.MapControl.EditHistory.BatchBegin();
                    // The delete is recorded in the edit history before the records are actually
                    // deleted. Together with BatchBegin and BatchEnd, the deletion and the
                    // additions form one undo step.
                    activeMap.MapControl.EditHistory.Add(EditType.Delete, recordset, true);
                    recordset.Delete();
                    layer.Selection.Clear();
                    BatchAdd(resultLines, recordset, fieldValues);

                    // Draws the pieces on the tracking layer before the batch is closed, so they
                    // are visible once editing finishes.
                    this.SetTrackingStyle(resultLines);
                    activeMap.MapControl.Map.RefreshTrackingLayer();

                    activeMap.MapControl.EditHistory.BatchEnd(); 
                    activeMap.MapControl.Map.Refresh();
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.BreakLineByLength);
                }
                // 打断后为空
                else
                {
                    // Fewer than two pieces means no break took place, so the original record is
                    // left untouched.
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.BreakLineByLength);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.BreakLineByLength);
            }
            finally
            {
                // Releases the recordset and the result geometries whether or not the break
                // succeeded.
                CommonToolkit.ReleaseRecordset(ref recordset);
                _EditToolkit.ReleaseGeometryList(resultLines);
            }
        }

        /// <summary>
        /// 批量添加结果线对象到数据集中
        /// </summary>
        /// <param name="resultLines"></param>
        /// <param name="recordset"></param>
        /// <param name="fieldValues"></param>
        private void BatchAdd(List<GeoLine> resultLines, Recordset recordset, Dictionary<string,object> fieldValues)
        {
            // IDs of the records actually added; a return value of -1 or below marks a failed add
            // and is left out.
            List<int> addedIDs = new List<int>();
            //批量更新开始
            bool isSupportTransaction = _Toolkit.RecordsetBatchEditorBegin(recordset, CurrentEngineType);
            foreach (GeoLine geoLine in resultLines)
            {
                int iRet = _Toolkit.RecorsetAddGeometry(recordset, geoLine, fieldValues, (Application.ActiveForm as FormMap).MapControl.EditHistory, isSupportTransaction, true);
                if (iRet > -1)
                {
                    addedIDs.Add(iRet);
                }
            }
            // Commits the batch, handing over the collected IDs and the edit history.
            _Toolkit.UpdateRecordset(recordset, addedIDs, (Application.ActiveForm as FormMap).MapControl.EditHistory, isSupportTransaction);
        }

        /// <summary>
        /// 追踪层中线的显示风格
        /// </summary>
        /// <param name="resultLines"></param>
        private void SetTrackingStyle(List<GeoLine> resultLines)
        {
            // The two styles are shared by the pieces rather than created per piece.
            GeoStyle geoStyle1 = new GeoStyle();
            geoStyle1.LineWidth = 0.6;
            geoStyle1.LineColor = Color.Red;

            GeoStyle geoStyle2 = new GeoStyle();
            geoStyle2.LineWidth = 0.6;
            geoStyle2.LineColor = Color.Blue;

            for (int i = 0; i < resultLines.Count; i++)
            {
                // Pieces alternate by index, so with three pieces, pieces 0 and 2 are red and
                // piece 1 is blue, which shows where each break falls.
                if (i % 2 == 0)
                {
                    resultLines[i].Style = geoStyle1;
                }
                else
                {
                    resultLines[i].Style = geoStyle2;
                }
                (Application.ActiveForm as FormMap).MapControl.Map.TrackingLayer.Add(resultLines[i], g_strBlockLayer);
            }
        }
        #endregion

        public override bool Enable()
        {
            bool isEnable = false;

            if (Application.ActiveForm is FormMap)
            {
                // The command is available only when a FormMap is active and its edit state
                // reports that breaking is allowed.
                isEnable = (Application.ActiveForm as FormMap).EditState.IsBreakEnable();                
            }
            return isEnable;
        }

        public override CheckState Check()
        {
            // The command never shows a checked state.
            return CheckState.Unchecked;
        }
    }

}
