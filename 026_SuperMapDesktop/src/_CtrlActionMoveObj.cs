/*
 * Moves the selected objects of all editable layers by a vector dragged on the map, with a live
 * preview. StartEdit installs a line drawing in FirstPoint mode, gathers every selected geometry
 * into m_trackingGeoCompound and simulates a left mouse down at its bounds centre so the drag
 * starts from the selection. DrawingTracking offsets a copy of that compound by the line's
 * start-to-end vector and shows it on the tracking layer. DrawingTracked applies the offset to
 * every selected record in one history batch and re-anchors at the new centre. Undo and redo
 * restart the edit, and EndEdit detaches the handlers and removes the preview.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 更加直观的元素平移功能。可以立即看到将选中对象的最小外包矩形与鼠标相接，鼠标移动到那个位置，对象的最小外包矩形与鼠标会保持接近。
    /// </summary>
    class _CtrlActionMoveObj : _CtrlActionGeometryEditBaseDrawing
    {
        /// <summary>
        /// 移动对象的TrackingLayer的Tag
        /// </summary>
        private const string g_TrackingTagMoveObj = "GeometryEditMoveObj";
        /// <summary>
        /// 实时显示平移后的选中对象的几何对象
        /// </summary>
        private GeoCompound m_trackingGeoCompound;

        /// <summary>
        /// Hint shown by the cursor from StartEdit until the first tracking event; it is created
        /// lazily and disposed in EndEdit.
        /// </summary>
        private UI.UserTipsControl m_userTips;

        public _CtrlActionMoveObj()
        {
            // m_funID identifies this function for the usage calls in the base Run and in
            // DrawingTracked.
            this.m_funID = FunctionID.sm_AddIn_MapEdit_GeometryEnchanceEdit_MoveObj;
        }

        public _CtrlActionMoveObj(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_funID = FunctionID.sm_AddIn_MapEdit_GeometryEnchanceEdit_MoveObj;
        }

        protected override bool EditEnable
        {
            get
            {
                bool enable = false;
                if (Application.ActiveForm is FormMap)
                {
                    // The form's edit state decides availability, and any other kind of active
                    // form disables the button.
                    enable = (Application.ActiveForm as FormMap).EditState.IsMoveObjEnable;
                }
                return enable;
            }
        }

        protected override EditStateAction EidtAction
        {
            get
            {
                return EditStateAction.MoveObj;
            }
        }

        /// <summary>
        /// 获取移动对象时使用的Drawing，子类可重写此方法提供不同的Drawing。
        /// </summary>
        protected virtual GeometryDrawing GetDrawingAction()
        {
            // The tracking handlers below need a line drawing: they ignore any geometry that is
            // not a GeoLine and read the first two points of its first part.
            return new GeometryDrawingLine();
        }

        /// <summary>
        /// 开始编辑，如果按钮重写Drawing那么在这个方法之前添加或者实例化新的Drawing。
        /// </summary>
        protected override void StartEdit()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Unless parameter editing is globally on, input is forced to QuickSelect while
                // moving and set back to ADT in EndEdit.
                if (!GlobalParameters.ParameterEdit)
                {
                    formMap.GeometryDrawingManager.ParameterInputMode = ParameterInputMode.QuickSelect;
                }
                m_geometryDrawing = GetDrawingAction();
                // The drawing is installed before base.StartEdit attaches the DrawingChanged
                // handler, so this assignment does not end the edit that is just starting.
                formMap.GeometryDrawingManager.CurrentGeometryDrawing = m_geometryDrawing;
                // FirstPoint mode, together with the simulated mouse down below, makes the dragged
                // line begin at the selection's centre rather than at the user's first click.
                formMap.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.FirstPoint;
                formMap.GeometryDrawingManager.DrawingTracking += new EventHandler<DrawingTrackingEventArgs>(GeometryDrawingManager_DrawingTracking);
                formMap.GeometryDrawingManager.DrawingTracked += new EventHandler<DrawingTrackedEventArgs>(GeometryDrawingManager_DrawingTracked);
                formMap.MapControl.Undone += new UndoneEventHandler(MapControl_UndoneRedone);
                formMap.MapControl.Redone += new RedoneEventHandler(MapControl_UndoneRedone);
                (formMap.GeometryDrawingManager as GeometryDrawingManagerBase).ParameterInputModeChanged += new EventHandler(_CtrlActionMoveObj_ParameterInputModeChanged);
                m_trackingGeoCompound = GetOffsetGeometry();
                // Example: a selection whose bounds run from (0,0) to (100,40) is anchored at map
                // point (50,20), which is converted to pixels for the simulated click.
                Point point = formMap.MapControl.Map.MapToPixel(m_trackingGeoCompound.Bounds.Center);
                formMap.MapControl.DoMouseDown(new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
                if (m_userTips == null)
                {
                    m_userTips = new UI.UserTipsControl(formMap.MapControl);
                    m_userTips.Offset = new System.Drawing.Point(16, 75);

                }
                this.m_userTips.Text = SuperMap.Desktop.Properties.MapEditorResources.String_Tip_Edit_MoveObj;
                this.m_userTips.StartToShow();
                // Called last, so the base class claims EditStateAction.MoveObj and attaches its
                // end-edit handlers once the drawing is in place.
                base.StartEdit();
            }
            catch (Exception ex)
            {
                // An exception before base.StartEdit means the action is never claimed, so Check
                // stays unchecked.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当前文本编辑器坐标输入模式发生改变的时候响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _CtrlActionMoveObj_ParameterInputModeChanged(object sender, EventArgs e)
        {
            // Keeps QuickSelect in force if the input mode is switched while moving.
            if (!GlobalParameters.ParameterEdit)
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                formMap.GeometryDrawingManager.ParameterInputMode = ParameterInputMode.QuickSelect;
            }
        }

        void MapControl_UndoneRedone(object sender, EventArgs e)
        {
            // Undo or redo changes the selected geometries, so the edit is restarted to rebuild
            // the preview compound and re-anchor the drag at the new centre.
            this.EndEdit();
            this.StartEdit();
        }

        /// <summary>
        /// 结束编辑状态，清理所有的事件，不同的按钮可能需要在清理里面加不同的清理。
        /// </summary>
        protected override void EndEdit()
        {
            try
            {
                // The base part runs first: it detaches the common handlers, releases MoveObj and
                // normally clears the drawing.
                base.EndEdit();
                IFormMap formMap = Application.ActiveForm as IFormMap;
                formMap.GeometryDrawingManager.DrawingTracking -= new EventHandler<DrawingTrackingEventArgs>(GeometryDrawingManager_DrawingTracking);
                formMap.GeometryDrawingManager.DrawingTracked -= new EventHandler<DrawingTrackedEventArgs>(GeometryDrawingManager_DrawingTracked);
                formMap.MapControl.Undone -= new UndoneEventHandler(MapControl_UndoneRedone);
                formMap.MapControl.Redone -= new RedoneEventHandler(MapControl_UndoneRedone);
                formMap.MapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);
                (formMap.GeometryDrawingManager as GeometryDrawingManagerBase).ParameterInputModeChanged -= new EventHandler(_CtrlActionMoveObj_ParameterInputModeChanged);
                if (!GlobalParameters.ParameterEdit)
                {
                    // Restores the ADT input mode that StartEdit replaced with QuickSelect.
                    formMap.GeometryDrawingManager.ParameterInputMode = ParameterInputMode.ADT;
                }
                // Removes the preview from the tracking layer by its tag.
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
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void GeometryDrawingManager_DrawingTracked(object sender, DrawingTrackedEventArgs e)
        {
            Recordset recordset = null;
            try
            {
                // Any other geometry type is ignored; the move vector runs from the first point of
                // the first part to its second point.
                if (e.Geometry != null && e.Geometry is SuperMap.Data.GeoLine)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(m_funID);
                    GeoLine geoLine = e.Geometry as GeoLine;
                    // Example: a line from (100,50) to (130,40) gives offsetX 30 and offsetY -10,
                    // which is applied to every selected object.
                    double offsetX = geoLine[0][1].X - geoLine[0][0].X;
                    double offsetY = geoLine[0][1].Y - geoLine[0][0].Y;
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    formMap.MapControl.EditHistory.BatchBegin();
                    foreach (Layer layer in formMap.MapControl.GetEditableLayers())
                    {
                        if (layer.Selection.Count > 0)
                        {
                            // ToRecordset yields only the selected records, and each one is moved
                            // in turn.
                            recordset = layer.Selection.ToRecordset();
                            if (recordset != null)
                            {
                                while (!recordset.IsEOF)
                                {
                                    Geometry geo = recordset.GetGeometry();
                                    if (geo != null)
                                    {
                                        geo.Offset(offsetX, offsetY);
                                        // The history entry is added before Edit, SetGeometry and
                                        // Update, while the record still holds its old geometry,
                                        // and BatchBegin and BatchEnd group all moves of this drag
                                        // together.
                                        formMap.MapControl.EditHistory.Add(EditType.Modify, recordset, true);
                                        recordset.Edit();
                                        recordset.SetGeometry(geo);
                                        recordset.Update();
                                    }
                                    recordset.MoveNext();
                                }
                            }
                            // The recordset is released per layer; the finally block releases it
                            // again if an exception leaves one open.
                            CommonToolkit.ReleaseRecordset(ref recordset);
                        }
                    }
                    formMap.MapControl.EditHistory.BatchEnd();
                    // After the move, the compound is rebuilt from the moved geometries and a new
                    // mouse down is simulated at its centre, so the next drag continues from where
                    // the objects now lie.
                    m_trackingGeoCompound = GetOffsetGeometry();
                    Point point = formMap.MapControl.Map.MapToPixel(m_trackingGeoCompound.Bounds.Center);
                    formMap.MapControl.DoMouseDown(new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
                    // The old preview is removed, and after the refresh the map shows the moved
                    // objects themselves.
                    _EditToolkit.RemoveTrackingTag(formMap.MapControl, g_TrackingTagMoveObj);
                    formMap.MapControl.Map.Refresh();
                    formMap.MapControl.Refresh();
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(m_funID);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.m_funID);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

        void GeometryDrawingManager_DrawingTracking(object sender, DrawingTrackingEventArgs e)
        {
            try
            {
                // The hint is closed as soon as dragging starts.
                if (m_userTips != null && m_userTips.IsShowing)
                {
                    m_userTips.Close();
                }
                if (e.Geometry != null && e.Geometry is SuperMap.Data.GeoLine)
                {
                    GeoLine geoLine = e.Geometry as GeoLine;
                    double offsetX = geoLine[0][1].X - geoLine[0][0].X;
                    double offsetY = geoLine[0][1].Y - geoLine[0][0].Y;
                    // A clone is offset and passed to the tracking layer, so m_trackingGeoCompound
                    // keeps the original position and each tracking event offsets from it instead
                    // of adding up.
                    GeoCompound trackingGeoCompound = m_trackingGeoCompound.Clone() as GeoCompound;
                    if (trackingGeoCompound != null)
                    {
                        trackingGeoCompound.Offset(offsetX, offsetY);
                        FormMap formMap = Application.ActiveForm as FormMap;
                        _EditToolkit.SetGeometryStyle(trackingGeoCompound, formMap.EditState.TrackingStyle);
                        formMap.MapControl.Map.TrackingLayer.IndexOf(g_TrackingTagMoveObj);
                        // The preview is replaced in place when the tag already exists and added
                        // otherwise, so only one preview object is kept.
                        if (formMap.MapControl.Map.TrackingLayer.IndexOf(g_TrackingTagMoveObj) >=0)
                        {
                            formMap.MapControl.Map.TrackingLayer.Set(g_TrackingTagMoveObj, trackingGeoCompound);
                        }
                        else
                        {
                            formMap.MapControl.Map.TrackingLayer.Add(trackingGeoCompound, g_TrackingTagMoveObj);
                        }
                        formMap.MapControl.Map.RefreshTrackingLayer();
                        // The local clone is disposed once the tracking layer has been updated.
                        trackingGeoCompound.Dispose();
                        trackingGeoCompound = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void MapControl_Tracking(object sender, TrackingEventArgs e)
        {
        }

        void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
        }

        /// <summary>
        /// 后去偏移的Geometry
        /// </summary>
        /// <returns></returns>
        private GeoCompound GetOffsetGeometry()
        {
            // Returns an empty compound when nothing is selected; after an exception it returns
            // whatever parts were collected up to that point.
            GeoCompound resultGeoCompound = null;
            Recordset recordset = null;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                resultGeoCompound = new GeoCompound();
                foreach (Layer layer in formMap.MapControl.GetEditableLayers())
                {
                    if (layer.Selection.Count > 0)
                    {
                        recordset = layer.Selection.ToRecordset();
                        if (recordset != null)
                        {
                            while (!recordset.IsEOF)
                            {
                                Geometry geo = recordset.GetGeometry();
                                if (geo != null)
                                {
                                    // Each selected geometry becomes a part of one compound, so
                                    // its bounds and offsets act on the whole selection across
                                    // layers.
                                    resultGeoCompound.AddPart(geo);
                                    geo.Dispose();
                                    geo = null;
                                }
                                recordset.MoveNext();
                            }
                        }
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
            return resultGeoCompound;
        }

        /// <summary>
        /// 获取当前按钮是否为选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            CheckState check = CheckState.Unchecked;
            try
            {
                // Both conditions are needed: base.Check confirms that MoveObj is the active
                // action, and the identity test confirms that the current drawing is still the one
                // this button installed.
                if (base.Check() == CheckState.Checked && (Application.ActiveForm as IFormMap).GeometryDrawingManager.CurrentGeometryDrawing == m_geometryDrawing)
                {
                    check = CheckState.Checked;
                }
            }
            catch
            {
            }
            return check;
        }
    }
}
