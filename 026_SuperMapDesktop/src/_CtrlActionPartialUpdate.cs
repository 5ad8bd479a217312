/*
 * Lets the user reshape part of an existing line or region by drawing a polyline over it.
 * StartEdit puts the map control into the PartialUpdate action, installs a
 * GeometryDrawingPolyLine, hooks tracking, key and point-input handlers and creates the
 * PartialUpdate analyzer; EndEdit unhooks them and drops the analyzer. While NeedInitial is set,
 * MapControl_PointInputed picks the target object, first by hit test, then from a single selected
 * object. DrawingTracking previews the result on the tracking layer and DrawingTracked writes it
 * back with an undo entry, while a failed pick sets m_needRestart for the next click.
 */
using System;
using SuperMap.Data;
using SuperMap.Mapping;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    // 局部修改 - MapControl.Action = Action.PartialUpdate
    internal class _CtrlActionPartialUpdate : _CtrlActionGeometryEditBaseDrawing
    {
        /// <summary>
        /// Tag of the preview geometry on the tracking layer; every refresh and EndEdit removes
        /// this tag before anything new is added, so this action keeps at most one preview there.
        /// </summary>
        private const string g_TrackingTag = "GeometryEditPartialUpdate";
        /// <summary>
        /// Set by MapControl_PointInputed when no target matched; MapControl_MouseClick acts on it
        /// and always clears it in its finally block.
        /// </summary>
        private bool m_needRestart;
        /// <summary>
        /// Latest tracked polyline that PartialUpdate.Update runs against; assigned in
        /// DrawingTracking and DrawingTracked, disposed by DisposeResources.
        /// </summary>
        private GeoLine m_trackingLine;
        /// <summary>
        /// Gate for forwarding clicks to the base handler: InitResources sets it true, and any left
        /// click or a completed DrawingTracked sets it false.
        /// </summary>
        private bool m_isEndEdit;
        /// <summary>
        /// Analyzer holding the target geometry, its layer, record ID, part index and analysis
        /// method; created lazily by InitializePartialUpdate and set to null by EndEdit, so each
        /// StartEdit after an EndEdit gets a new one.
        /// </summary>
        private PartialUpdate m_partialUpdate;

        #region -------------------------------------------- 构造函数 --------------------------------------------
        public _CtrlActionPartialUpdate()
        {
            // The function id is used to record success in DrawingTracked and to label exception
            // output.
            m_funID = FunctionID.partialUpdate;
        }
        public _CtrlActionPartialUpdate(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_funID = FunctionID.partialUpdate;
        }
        #endregion

        /// <summary>
        /// 里控件是否是可以使用的
        /// </summary>
        protected override bool EditEnable
        {
            get
            {
                // Any active form other than a FormMap, including none, leaves the action
                // disabled.
                bool result = false;
                if (Application.ActiveForm is FormMap)
                {
                    result = (Application.ActiveForm as FormMap).EditState.IsPartialUpdateEnable;
                }

                return result;
            }
        }

        #region 实现编辑抽详细象方法
        /// <summary>
        /// 为当前控件配置机制 PartialUpdate
        /// </summary>
        protected override EditStateAction EidtAction
        {
            get
            {
                return EditStateAction.PartialUpdate;
            }
        }
        /// <summary>
        /// 获得当前编辑的几何体定义
        /// </summary>
        protected virtual GeometryDrawing GetDrawingAction()
        {
            // Virtual so a subclass can supply another drawing; the polyline drawn here becomes
            // the tracking line that PartialUpdate.Update works on.
            return new GeometryDrawingPolyLine();
        }

        /// <summary>
        /// 控件的开始编辑
        /// </summary>
        protected override void StartEdit()
        {
            try
            {
                FormMap activeMapForm = Application.ActiveForm as FormMap;
                activeMapForm.MapControl.Action = SuperMap.UI.Action.PartialUpdate;
                activeMapForm.MapControl.TrackMode = SuperMap.UI.TrackMode.Track;

                // 当前几何图形
                m_geometryDrawing = this.GetDrawingAction();
                activeMapForm.GeometryDrawingManager.CurrentGeometryDrawing = m_geometryDrawing;
                // 虚拟跟踪线 - 与系统编辑线共用一个对象
                activeMapForm.GeometryDrawingManager.DrawingTrackMode = DrawingTrackMode.DynamicLine;
                // Flags and the tracking line are reset before any handler is registered, so the
                // first events see a clean state.
                this.InitResources();
                // 注册虚拟跟踪事件
                activeMapForm.GeometryDrawingManager.DrawingTracking += new EventHandler<DrawingTrackingEventArgs>(this.GeometryDrawingManager_DrawingTracking);
                activeMapForm.GeometryDrawingManager.DrawingTracked += new EventHandler<DrawingTrackedEventArgs>(this.GeometryDrawingManager_DrawingTracked);
                // 注册键盘事件
                activeMapForm.MapControl.KeyDown += new KeyEventHandler(MapControl_KeyDown);
                // 注册输入点事件
                activeMapForm.MapControl.PointInputed += new SuperMap.UI.PointInputEventHandler(this.MapControl_PointInputed);

                // The analyzer is created only after base.StartEdit; MapControl_PointInputed uses
                // it without a null check, so it must exist before any point is input.
                base.StartEdit();

                this.InitializePartialUpdate();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 控件的结束编辑
        /// </summary>
        protected override void EndEdit()
        {
            try
            {
                base.EndEdit();

                FormMap activeMapForm = Application.ActiveForm as FormMap;
                // Removing handlers through freshly created delegates works because C# delegate
                // equality compares target and method.
                activeMapForm.GeometryDrawingManager.DrawingTracking -= new EventHandler<DrawingTrackingEventArgs>(this.GeometryDrawingManager_DrawingTracking);
                activeMapForm.GeometryDrawingManager.DrawingTracked -= new EventHandler<DrawingTrackedEventArgs>(this.GeometryDrawingManager_DrawingTracked);
                activeMapForm.MapControl.PointInputed -= new SuperMap.UI.PointInputEventHandler(this.MapControl_PointInputed);
                activeMapForm.MapControl.KeyDown -= new KeyEventHandler(MapControl_KeyDown);
                _EditToolkit.RemoveTrackingTag(activeMapForm.MapControl, g_TrackingTag);

                this.DisposeResources();
                // Dropping the analyzer makes the next StartEdit build a new one through
                // InitializePartialUpdate.
                m_partialUpdate = null;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitResources()
        {
            try
            {
                // Called from StartEdit and after each completed update in DrawingTracked; it
                // clears the line reference without disposing it, which is why DrawingTracked
                // calls DisposeResources first.
                m_isEndEdit = true;
                m_needRestart = false;
                m_trackingLine = null;

                // After EndEdit the analyzer is null and this is skipped; when called from
                // DrawingTracked it still exists and is Reset for the next update.
                if (m_partialUpdate != null)
                {
                    m_partialUpdate.Reset();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        private void DisposeResources()
        {
            try
            {
                // Disposes whatever m_trackingLine refers to: the clone made in DrawingTracking,
                // or the geometry taken from DrawingTracked's event arguments.
                if (m_trackingLine != null)
                {
                    m_trackingLine.Dispose();
                    m_trackingLine = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 初始化局部修正
        /// </summary>
        private void InitializePartialUpdate()
        {
            try
            {
                // An existing analyzer is reused; a new one is created only when it is null, on
                // first use or after EndEdit.
                if (m_partialUpdate == null)
                {
                    m_partialUpdate = new PartialUpdate();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 刷新跟踪层图层
        /// </summary>
        private void RefreshTrackingLayer()
        {
            IFormMap activeMap = Application.ActiveForm as IFormMap;
            // The old preview is removed first, so when Update returns null the tracking layer is
            // simply left without a preview.
            _EditToolkit.RemoveTrackingTag(activeMap.MapControl, g_TrackingTag);
            Geometry geometry = m_partialUpdate.Update(m_trackingLine);

            if ((geometry != null))
            {
                // The preview is drawn in the analyzer's highlight style, not in the stored
                // object's style.
                geometry.Style = m_partialUpdate.HighlightStyle;
                activeMap.MapControl.Map.TrackingLayer.Add(geometry, g_TrackingTag);
            }

            activeMap.MapControl.Map.RefreshTrackingLayer();
        }
        /// <summary>
        /// mapControl的快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the modifier bits are tested, so Ctrl or Shift alone, or combined with another
            // key such as Ctrl+Z, flips the direction.
            if ((e.KeyData & Keys.Control) == Keys.Control || (e.KeyData & Keys.Shift) == Keys.Shift)
            {
                // The direction can only be flipped once a target has been picked, that is, once
                // NeedInitial is false.
                if (m_partialUpdate != null && !m_partialUpdate.NeedInitial)
                {
                    // 通过Ctrl或Shift键，实现方向切换
                    m_partialUpdate.Reverse = !m_partialUpdate.Reverse;

                    m_partialUpdate.Update(m_trackingLine);
                    this.RefreshTrackingLayer();
                }
            }
        }
        /// <summary>
        /// 单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void MapControl_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                try
                {
                    // A left click clears m_isEndEdit before the test below, so left clicks never
                    // reach the base handler; right clicks always do, and other buttons only while
                    // the flag is still true.
                    if (e.Button == MouseButtons.Left)
                    {
                        m_isEndEdit = false;
                    }
                    // 右键首先结束BaseDraw的绘制，然后才将geometry绘制件给Recordset并刷新
                    if (e.Button == MouseButtons.Right || m_isEndEdit)
                    {
                        base.MapControl_MouseClick(sender, e);
                    }
                    // The restart requested by PointInputed happens here: EndEdit drops the
                    // analyzer and StartEdit builds a new one, so the user can pick a target
                    // again.
                    if (m_needRestart)
                    {
                        this.EndEdit();
                        this.StartEdit();
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            finally
            {
                // Cleared in finally so each request triggers at most one restart, even if EndEdit
                // or StartEdit throws.
                m_needRestart = false;
            }
        }

        /// <summary>
        /// 画线的时候显示虚跟踪线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GeometryDrawingManager_DrawingTracking(object sender, DrawingTrackingEventArgs e)
        {
            try
            {
                // Before a target has been picked, tracking events are ignored and nothing is
                // previewed.
                if (m_partialUpdate != null && !m_partialUpdate.NeedInitial)
                {
                    if (e.Geometry != null && e.Geometry is GeoLine)
                    {
                        // 释放之前的线空间
                        CommonToolkit.ReleaseGeometry(ref m_trackingLine);
                        // A clone is kept so KeyDown can rerun Update on the current line after a
                        // direction flip.
                        m_trackingLine = e.Geometry.Clone() as GeoLine;
                        // 刷新跟踪层图层
                        this.RefreshTrackingLayer();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 画线结束后记录拾取状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GeometryDrawingManager_DrawingTracked(object sender, DrawingTrackedEventArgs e)
        {
            Recordset recordset = null;

            try
            {
                // 未初始化成功，不能有后续操作
                if (m_partialUpdate == null || m_partialUpdate.NeedInitial)
                {
                    return;
                }
                // 需要先判断e是否存在并且e.Geometry必须是GeoLine
                if (e.Geometry == null || !(e.Geometry is GeoLine))
                {
                    return;
                }

                IFormMap activeMap = Application.ActiveForm as IFormMap;

                // Here the event's geometry itself is stored, not a clone, and DisposeResources
                // below disposes it.
                m_trackingLine = e.Geometry as GeoLine;
                Geometry geometry = m_partialUpdate.Update(m_trackingLine);

                if ((geometry != null))
                {
                    DatasetVector dv = m_partialUpdate.Layer.Dataset as DatasetVector;
                    // A dynamic cursor over all records of the dataset lets the target be located
                    // by ID and edited in place.
                    recordset = dv.GetRecordset(false, CursorType.Dynamic);
                    recordset.SeekID(m_partialUpdate.GeometryID);

                    // The history entry is added while the record still holds its old geometry,
                    // before Edit and SetGeometry.
                    activeMap.MapControl.EditHistory.Add(EditType.Modify, recordset, true);

                    recordset.Edit();
                    recordset.SetGeometry(geometry);
                    recordset.Update();

                    // The edited object becomes the layer's only selection.
                    m_partialUpdate.Layer.Selection.Clear();
                    m_partialUpdate.Layer.Selection.Add(m_partialUpdate.GeometryID);

                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
                    geometry.Dispose();
                }

                _EditToolkit.RemoveTrackingTag((Application.ActiveForm as IFormMap).MapControl, g_TrackingTag);
                activeMap.MapControl.Map.Refresh();
                activeMap.MapControl.Refresh();
                this.DisposeResources();
                // Resources are disposed and reset after each completed update, then m_isEndEdit
                // is set false, overriding the true that InitResources just set.
                this.InitResources();
                m_isEndEdit = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.m_funID);
            }
            finally
            {
                // The recordset is released even when the write fails.
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }
        /// <summary>
        /// 输入鼠标点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">鼠标点状态对象</param>
        private void MapControl_PointInputed(object sender, SuperMap.UI.PointInputEventArgs e)
        {
            try
            {
                // Analysis runs only while no target is set; once NeedInitial is false, this
                // handler ignores further point inputs.
                if (m_partialUpdate.NeedInitial)
                {
                    IFormMap activeMapForm = (IFormMap)Application.ActiveForm;
                    //＜1＞、分析业务A: 鼠标直接映射到线对象（线对象提取指定点，推演为阶段性修改）
                    //    迭代所有可编辑图层，判断鼠标单击位置是否属于图层内的线对象，匹配成功就停止迭代
                    foreach (Layer layer in activeMapForm.MapControl.GetEditableLayers())
                    {
                        DatasetVector dataset = layer.Dataset as DatasetVector;
                        // A zero node-snap tolerance is replaced by the dataset default before it
                        // is used as the hit-test radius.
                        if (dataset.Tolerance.NodeSnap == 0)
                        {
                            dataset.Tolerance.SetDefault();
                        }

                        Selection selection = layer.HitTest(new Point2D(e.X, e.Y), dataset.Tolerance.NodeSnap);

                        if (selection != null && selection.Count > 0)
                        {
                            Geometry geometry = null;
                            Recordset recordset = selection.ToRecordset();
                            while (!recordset.IsEOF)
                            {
                                geometry = recordset.GetGeometry();

                                //局部修改数据源限制：只接受线、面数据
                                if (!_Toolkit.IsRegionGeometry(geometry) && !_Toolkit.IsLineGeometry(geometry))
                                {
                                    // A hit object that is neither line nor region ends the whole
                                    // handler at once, without setting m_needRestart or showing
                                    // the tip.
                                    return;
                                }
                                // Converting to a GeoLine lets lines and regions both be handled
                                // part by part.
                                GeoLine geoLine = geometry.ToLine(120);
                                if (geoLine.PartCount > 1)
                                {
                                    m_partialUpdate.IsMultiPart = true;
                                }
                                for (int i = 0; i < geoLine.PartCount; i++)
                                {
                                    GeoLine curLine = new GeoLine(geoLine[i]);
                                    // The first part hit within the node-snap tolerance becomes
                                    // the target; for example, clicking the third part of a
                                    // three-part region sets UpdateSubIndex to 2 and IsMultiPart
                                    // to true.
                                    if (curLine.HitTest(new Point2D(e.X, e.Y), dataset.Tolerance.NodeSnap))
                                    {
                                        m_partialUpdate.AnalyzeMethod = new AnalyzeMethodBySnap(m_partialUpdate);
                                        m_partialUpdate.SubGeoLine = curLine.Clone() as GeoLine;
                                        m_partialUpdate.SubGeoLine.Style = geometry.Style;
                                        m_partialUpdate.UpdateSubIndex = i;
                                        m_partialUpdate.Tolerance = dataset.Tolerance;
                                        m_partialUpdate.SelectedGeometry = geometry;
                                        m_partialUpdate.Layer = layer;
                                        m_partialUpdate.GeometryID = recordset.GetID();
                                        // geometry不能在此释放，释放过早会导致局部修改结果异常
                                        CommonToolkit.ReleaseGeometry(ref curLine);
                                        break;
                                    }
                                    CommonToolkit.ReleaseGeometry(ref curLine);
                                }
                                CommonToolkit.ReleaseGeometry(ref geoLine);

                                // Once NeedInitial is false, the record loop stops here and the
                                // layer loop stops just below.
                                if (!m_partialUpdate.NeedInitial)
                                {
                                    break;
                                }
                                recordset.MoveNext();
                            }
                            CommonToolkit.ReleaseRecordset(ref recordset);

                            if (!m_partialUpdate.NeedInitial)
                            {
                                break;
                            }
                        }
                    }

                    //＜2＞、分析业务B：鼠标裁剪线对象（裁剪后推演为阶段性修改）
                    //    迭代所有可编辑图层，使用图层中唯一选中的对象
                    if (m_partialUpdate.NeedInitial)
                    {
                        // The selection pass runs only when the hit-test pass matched nothing: a
                        // layer with exactly one selected object supplies the target, analyzed
                        // with the clip method.
                        foreach (Layer layer in activeMapForm.MapControl.GetEditableLayers())
                        {
                            if (layer.Selection != null && layer.Selection.Count == 1)
                            {
                                Geometry geometry = null;
                                Recordset recordset = layer.Selection.ToRecordset();
                                while (!recordset.IsEOF)
                                {
                                    geometry = recordset.GetGeometry();

                                    //局部修改数据源限制：只接受线、面数据
                                    if (!_Toolkit.IsRegionGeometry(geometry) && !_Toolkit.IsLineGeometry(geometry))
                                    {
                                        return;
                                    }
                                    if (m_partialUpdate != null)
                                    {
                                        GeoLine geoLine = geometry.ToLine(120);
                                        if (geoLine.PartCount > 1)
                                        {
                                            m_partialUpdate.IsMultiPart = true;
                                        }
                                        // Only part 0 is used here, so for a multi-part object the
                                        // clip target is always its first part.
                                        GeoLine curLine = new GeoLine(geoLine[0]);

                                        m_partialUpdate.AnalyzeMethod = new AnalyzeMethodByClip(m_partialUpdate);

                                        m_partialUpdate.Tolerance = (layer.Dataset as DatasetVector).Tolerance;

                                        m_partialUpdate.SelectedGeometry = geometry;
                                        m_partialUpdate.SubGeoLine = curLine.Clone() as GeoLine;
                                        m_partialUpdate.SubGeoLine.Style = geometry.Style;
                                        m_partialUpdate.Layer = layer;
                                        m_partialUpdate.UpdateSubIndex = 0;
                                        m_partialUpdate.GeometryID = recordset.GetID();
                                        // geometry不能在此释放，释放过早会导致局部修改结果异常
                                        CommonToolkit.ReleaseGeometry(ref curLine);
                                        CommonToolkit.ReleaseGeometry(ref geoLine);

                                        // SubGeoLine was just set from a clone, so this normally
                                        // leaves the record loop; Reset runs only if the clone
                                        // came back null.
                                        if (m_partialUpdate.SubGeoLine != null)
                                        {
                                            break;
                                        }
                                        m_partialUpdate.Reset();
                                    }

                                    recordset.MoveNext();
                                }
                            }
                        }
                    }

                    // 匹配失败需要重新开始
                    if (m_partialUpdate.NeedInitial)
                    {
                        // Setting the flag defers the restart to MapControl_MouseClick, which
                        // performs EndEdit and StartEdit.
                        m_needRestart = true;
                        Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.MapEditorResources.String_Tip_Edit_PartialUpdateTip);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
