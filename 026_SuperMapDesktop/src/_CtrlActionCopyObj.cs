/*
 * Copies the selected features of every editable layer by letting the user pick a base point and
 * then a target point, and offsets each copy by the difference between the two points. StartEdit
 * installs a point drawing and hooks the mouse-move, drawing-tracked and parameter-mode events. It
 * also collects the selected IDs per layer into m_copyTargets while GetOffsetGeometry builds one
 * GeoCompound of their geometries. The first tracked click stores m_basePoint; from then on
 * MapControl_MouseMove draws a shifted clone of that compound in the tracking layer. Each later
 * click appends offset copies with their non-system field values, selects them and records them as
 * one edit-history batch. EndEdit detaches the events, removes the preview and releases the
 * compound, the tip and the target map.
 */
using System;
using System.Collections.Generic;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 复制对象状态
    /// </summary>
    class _CtrlActionCopyObj : _CtrlActionGeometryEditBaseDrawing
    {
        /// <summary>
        /// Tag of the preview compound in the map's tracking layer; MapControl_MouseMove sets or
        /// adds the entry under it and EndEdit removes it.
        /// </summary>
        const string g_TrackingTagMoveObj = "GeometryEditCopyObj";

        /// <summary>
        /// Union of all selected geometries, taken at StartEdit and kept at their original
        /// position; every preview is a fresh clone, so offsets never add up between mouse moves.
        /// </summary>
        GeoCompound m_trackingGeoCompound;

        /// <summary>
        /// Selected record IDs per editable layer, filled by GetOffsetGeometry; it is non-null only
        /// between StartEdit and EndEdit, which also keeps EditEnable true during a session.
        /// </summary>
        Dictionary<Layer, List<int>> m_copyTargets;

        UserTipsControl m_userTips;

        /// <summary>
        /// Point2D.Empty until the first click, then the origin from which both the preview offset
        /// and the copy offset are measured.
        /// </summary>
        Point2D m_basePoint;

        public _CtrlActionCopyObj()
        {
            this.m_funID = FunctionID.copy;
        }

        public _CtrlActionCopyObj(SuperMap.Desktop.IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_funID = FunctionID.copy;
        }

        protected override bool EditEnable
        {
            get
            {
                // With no running session and an active form that is not a FormMap, the action
                // stays disabled.
                bool enable = false;
                //如果不为空，则是采用对话框移动要素情况，开启编辑环境
                if (m_copyTargets != null)
                {
                    enable = true;
                }
                else if (Application.ActiveForm is FormMap)
                {
                    enable = ((Application.ActiveForm as FormMap).EditState.IsCopyObjEnable);
                }
                return enable;
            }
        }

        protected override EditStateAction EidtAction
        {
            get { return EditStateAction.CopyObj; }
        }

        /// <summary>
        /// Overridable hook for the drawing used to pick points; the default single-point drawing
        /// raises DrawingTracked once per click with a GeoPoint.
        /// </summary>
        protected virtual GeometryDrawing GetDrawingAction()
        {
            return new GeometryDrawingPoint();
        }

        protected override void StartEdit()
        {
            try
            {
                //获取地图窗口
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // When parameter editing is turned off globally, parameter input is disabled for
                // the session; EndEdit restores Grid mode and the ParameterInputModeChanged
                // handler disables it again if it gets switched back meanwhile.
                if (!GlobalParameters.ParameterEdit)
                {
                    formMap.GeometryDrawingManager.ParameterInputMode = ParameterInputMode.Disable;
                }

                //点类型绘制方式
                m_geometryDrawing = GetDrawingAction();
                formMap.GeometryDrawingManager.CurrentGeometryDrawing = m_geometryDrawing;
                //设置跟踪模式
                formMap.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.DrawingNotTrackRectangle;

                //添加MapControl的鼠标移动事件，获得当前点，计算偏移值
                formMap.MapControl.MouseMove += MapControl_MouseMove;

                (formMap.GeometryDrawingManager as GeometryDrawingManagerBase).ParameterInputModeChanged += _CtrlActionCopyObj_ParameterInputModeChanged;

                //在DrawingTracked事件里获得移动值，Geometry就是理想数值
                formMap.GeometryDrawingManager.DrawingTracked += GeometryDrawingManager_DrawingTracked;

                //获得可编辑的矢量数据集的选中对象集合
                m_copyTargets = new Dictionary<Layer, List<int>>();
                // m_copyTargets must exist before this call, because GetOffsetGeometry fills it
                // while building the compound.
                m_trackingGeoCompound = GetOffsetGeometry();
                // Resetting the base point makes the next click a base-point pick rather than a
                // copy.
                m_basePoint = Point2D.Empty;

                // The tip control is created once and reused; each session only resets its text
                // and shows it again.
                if (m_userTips == null)
                {
                    m_userTips = new UserTipsControl(formMap.MapControl as Control);
                    m_userTips.Offset = new System.Drawing.Point(16, 75);
                }
                m_userTips.Text = MapEditorResources.String_Tip_Edit_CopyObj;
                m_userTips.StartToShow();

                base.StartEdit();
            }
            catch (System.Exception ex)
            {
                // Any failure is only written to the output window as a stack trace and is not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Forces parameter input back to Disable whenever its mode changes during the session, as
        /// long as the global setting forbids parameter editing.
        /// </summary>
        void _CtrlActionCopyObj_ParameterInputModeChanged(object sender, EventArgs e)
        {
            if (!GlobalParameters.ParameterEdit)
            {
                IFormMap iFormMap = Application.ActiveForm as IFormMap;
                iFormMap.GeometryDrawingManager.ParameterInputMode = ParameterInputMode.Disable;
            }
        }

        /// <summary>
        /// 退出编辑
        /// </summary>
        protected override void EndEdit()
        {
            try
            {
                // After the base teardown, the three handlers added in StartEdit are detached, so
                // a later session does not receive each event twice.
                base.EndEdit();
                IFormMap formMap = Application.ActiveForm as IFormMap;
                //删除DrawingTracked事件。
                formMap.GeometryDrawingManager.DrawingTracked -= GeometryDrawingManager_DrawingTracked;

                //删除MapControl的鼠标移动事件
                formMap.MapControl.MouseMove -= MapControl_MouseMove;

                (formMap.GeometryDrawingManager as GeometryDrawingManagerBase).ParameterInputModeChanged -= _CtrlActionCopyObj_ParameterInputModeChanged;

                if (!GlobalParameters.ParameterEdit)
                {
                    // Counterpart of the Disable set in StartEdit.
                    formMap.GeometryDrawingManager.ParameterInputMode = ParameterInputMode.Grid;
                }
                // 去除跟踪层
                _EditToolkit.RemoveTrackingTag(formMap.MapControl, g_TrackingTagMoveObj);

                if (m_trackingGeoCompound != null)
                {
                    m_trackingGeoCompound.Dispose();
                    m_trackingGeoCompound = null;
                }

                if (m_userTips != null)
                {
                    m_userTips.Close();
                    m_userTips.Dispose();
                    m_userTips = null;
                }

                // Clearing and nulling the targets makes EditEnable depend on the map's edit state
                // again.
                if (m_copyTargets != null)
                {
                    m_copyTargets.Clear();
                    m_copyTargets = null;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据鼠标点击位置计算移动副本数据
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">事件args</param>
        void GeometryDrawingManager_DrawingTracked(object sender, DrawingTrackedEventArgs e)
        {
            // One variable is reused for several queries; the finally block releases whichever
            // recordset is still open if an exception escapes.
            Recordset result = null;
            try
            {
                //获得绘制完成的对象
                GeoPoint geoPoint = e.Geometry as GeoPoint;

                //第一次复制，取第一个值
                if (m_basePoint == Point2D.Empty)
                {
                    // First click only: it stores the base point and closes the tip, and no data
                    // is written.
                    m_basePoint = new Point2D(geoPoint.X, geoPoint.Y);
                    if (m_userTips != null && m_userTips.IsShowing)
                    {
                        m_userTips.Close();
                    }
                }
                //第二次
                else if (m_copyTargets != null)
                {
                    //添加功能使用信息
                    Application.ActiveApplication.UserInfoManage.FunctionStart(m_funID);

                    //获得第二次点的偏移值
                    double deltaX = geoPoint.X - m_basePoint.X;
                    // Example: base (100, 50) and second click (130, 45) give deltaX 30 and deltaY
                    // -5, so every copy lands 30 units right and 5 units down.
                    double deltaY = geoPoint.Y - m_basePoint.Y;

                    //匹配对象，平移复制
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    // BatchBegin and BatchEnd group the copies of all layers into one edit-history
                    // batch.
                    formMap.MapControl.EditHistory.BatchBegin();
                    foreach (Layer layer in m_copyTargets.Keys)
                    {
                        List<int> geoIDsSuccess = new List<int>();
                        // Only the stored IDs are queried, with a dynamic cursor so that new
                        // records can be appended through the same recordset.
                        result = (layer.Dataset as DatasetVector).Query(m_copyTargets[layer].ToArray(), CursorType.Dynamic);
                        foreach (int id in m_copyTargets[layer])
                        {
                            // The geometry read at each stored ID is offset in memory and added as
                            // a new record; the source record itself is not changed.
                            result.SeekID(id);
                            Geometry geometry = result.GetGeometry();
                            if (geometry != null)
                            {
                                geometry.Offset(deltaX, deltaY);

                                //拷贝时不拷贝系统字段，所以自己提取字段和对应数值。
                                Dictionary<string, object> values = _EditToolkit.GetValuesExceptSystem(result);

                                // Only records accepted by AddNew are updated and collected, and
                                // GetID after Update yields the new record's ID.
                                if (result.AddNew(geometry, values))
                                {
                                    result.Update();
                                    geoIDsSuccess.Add(result.GetID());
                                }
                                CommonToolkit.ReleaseGeometry(ref geometry);
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(m_funID);
                            }
                            else
                            {
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(m_funID);
                            }
                        }
                        // The query recordset is released before the layer is queried again for
                        // the new IDs.
                        CommonToolkit.ReleaseRecordset(ref result);
                        // When at least one copy succeeded, the layer's selection is replaced by
                        // the new copies and they are queried again to add one AddNew history
                        // entry.
                        if (geoIDsSuccess.Count > 0)
                        {
                            // 操作结束，复制的对象自动选中
                            layer.Selection.Clear();
                            layer.Selection.AddRange(geoIDsSuccess.ToArray());
                            result = (layer.Dataset as DatasetVector).Query(geoIDsSuccess.ToArray(), CursorType.Dynamic);
                            formMap.MapControl.EditHistory.Add(EditType.AddNew, result, false);
                            CommonToolkit.ReleaseRecordset(ref result);
                        }
                    }

                    // m_basePoint is not reset here, so further clicks keep copying relative to
                    // the same base point until EndEdit.
                    formMap.MapControl.EditHistory.BatchEnd();


                    formMap.MapControl.Map.Refresh();
                    formMap.MapControl.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
            }
            finally
            {
                //释放资源
                CommonToolkit.ReleaseRecordset(ref result);
            }
        }

        /// <summary>
        /// 鼠标移动偏移
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e">事件args</param>
        void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // No preview is drawn until the base point has been picked.
                if (m_basePoint != Point2D.Empty)
                {
                    //获得偏移量
                    FormMap formMap = Application.ActiveForm as FormMap;

                    //更新跟踪对象
                    Point2D p2D = formMap.MapControl.Map.PixelToMap(e.Location);
                    // The cursor pixel is converted to map coordinates and the full offset from
                    // the base point is taken.
                    double deltaX = p2D.X - m_basePoint.X;
                    double deltaY = p2D.Y - m_basePoint.Y;

                    // Cloning leaves the stored compound at its original place, so each move
                    // offsets a fresh copy by the total delta.
                    GeoCompound trackingGeoCompound = m_trackingGeoCompound.Clone() as GeoCompound;

                    if (trackingGeoCompound != null)
                    {
                        trackingGeoCompound.Offset(deltaX, deltaY);

                        //设置显示风格
                        _EditToolkit.SetGeometryStyle(trackingGeoCompound, formMap.EditState.TrackingStyle);

                        // The preview entry is replaced if one already exists and added otherwise,
                        // so the tracking layer holds only one preview under the tag.
                        int index = formMap.MapControl.Map.TrackingLayer.IndexOf(g_TrackingTagMoveObj);
                        if (index >= 0)
                        {
                            formMap.MapControl.Map.TrackingLayer.Set(g_TrackingTagMoveObj, trackingGeoCompound);
                        }
                        else
                        {
                            formMap.MapControl.Map.TrackingLayer.Add(trackingGeoCompound, g_TrackingTagMoveObj);
                        }
                        formMap.MapControl.Map.RefreshTrackingLayer();

                        trackingGeoCompound.Dispose();
                        trackingGeoCompound = null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Walks the editable layers that have a non-empty selection, adds an ID list for each
        /// layer, and reads its selection recordset. For every record with a geometry it stores the
        /// ID and adds the geometry as a part of the compound, skipping records without one. With
        /// no selection it returns an empty compound; on an exception it returns whatever was built
        /// so far. m_copyTargets must be non-null before the call.
        /// </summary>
        GeoCompound GetOffsetGeometry()
        {
            GeoCompound returnValue = null;
            Recordset sourceResult = null;

            try
            {
                //获得地图窗口
                IFormMap formMap = Application.ActiveForm as IFormMap;

                returnValue = new GeoCompound();

                //获得SelectedIDs的搜索结果，记录对应layer
                foreach (Layer layer in formMap.MapControl.GetEditableLayers())
                {
                    if (layer.Selection.Count > 0)
                    {
                        // The layer entry is added before any records are read, so a layer whose
                        // records all lack geometry still appears with an empty list.
                        m_copyTargets.Add(layer, new List<int>());
                        sourceResult = layer.Selection.ToRecordset();
                        if (sourceResult != null)
                        {
                            while (!sourceResult.IsEOF)
                            {
                                Geometry geometry = sourceResult.GetGeometry();
                                if (geometry != null)
                                {
                                    m_copyTargets[layer].Add(sourceResult.GetID());
                                    returnValue.AddPart(geometry);
                                    geometry.Dispose();
                                    geometry = null;
                                }

                                sourceResult.MoveNext();
                            }
                        }
                        CommonToolkit.ReleaseRecordset(ref sourceResult);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                //释放资源
                CommonToolkit.ReleaseRecordset(ref sourceResult);
            }

            return returnValue;
        }

        /// <summary>
        /// Checked only when the base reports Checked and the map's current drawing is this
        /// action's drawing. If any target layer is no longer editable, the action unchecks and
        /// ends editing. When no session is running, m_copyTargets is null, the loop throws, and
        /// the empty catch returns the state set so far.
        /// </summary>
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                if (base.Check() == System.Windows.Forms.CheckState.Checked)
                {

                    // 当前状态若是编辑要素状态，则使得按钮为Checked状态
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    if (formMap.GeometryDrawingManager.CurrentGeometryDrawing == m_geometryDrawing)
                    {
                        state = System.Windows.Forms.CheckState.Checked;
                    }

                    foreach (Layer layer in m_copyTargets.Keys)
                    {
                        if (!layer.IsEditable)
                        {
                            state = System.Windows.Forms.CheckState.Unchecked;
                            this.EndEdit();
                            break;
                        }
                    }
                }
            }
            catch { }
            return state;
        }
    }
}
