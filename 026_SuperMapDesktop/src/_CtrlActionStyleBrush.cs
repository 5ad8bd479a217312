/*
 * Implements a style brush: styles are read from objects already selected in editable CAD or text
 * layers and copied onto objects the user selects next. A single click on the command toggles the
 * brush, while two clicks within the system double-click time fix it, so it stays on after each
 * application. BeginEdit captures up to one marker, line, fill and text style, swaps in the brush
 * cursor and subscribes to map events. MapControl_GeometrySelectChanged applies the styles.
 * EndEdit, reached by right-click, Escape, another action or a one-shot application, unsubscribes,
 * restores the cursors and disposes the captured styles.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Mapping;
using Action = SuperMap.UI.Action;


namespace SuperMap.Desktop
{
    internal class _CtrlActionStyleBrush : CtrlAction
    {
        /// <summary>
        /// True in fixed mode, which a double click sets: the brush then survives each application,
        /// and Enable stays true regardless of the selection.
        /// </summary>
        private bool m_isFix;
//保存取到的源对象风格
        private GeoStyle m_markStyle;
        /// <summary>
        /// Each captured style is a clone owned by this action; EndEdit disposes it and sets it to
        /// null. A null style means objects of that kind are left untouched when applying.
        /// </summary>
        private GeoStyle m_lineStyle;
        private GeoStyle m_fillStyle;
        /// <summary>
        /// Text objects keep their look in a TextStyle rather than a GeoStyle, so they get a
        /// separate field.
        /// </summary>
        private TextStyle m_textStyle;
        /// <summary>
        /// Drives Check: it is true between BeginEdit and EndEdit, so the button shows as pressed
        /// while the brush is on.
        /// </summary>
        private bool m_checked;
        /// <summary>
        /// Created lazily by BrushCursor and destroyed when the map form closes.
        /// </summary>
        private Cursor m_brushCursor;
        /// <summary>
        /// The map control's arrow and select cursors as they were before BeginEdit replaced them;
        /// EndEdit puts them back.
        /// </summary>
        private Cursor m_beforeArrowCursor;
        private Cursor m_beforeSelectCursor;
        /// <summary>
        /// Time of the previous Run. It starts at DateTime.MinValue, so the very first click is
        /// always handled as a single click.
        /// </summary>
        private DateTime m_clickTime;
        /// <summary>
        /// Holds the delegate that Run hands to the weak form-closing wrapper.
        /// </summary>
        private FormClosingEventHandler WeakFormClosingDelegate;

        public _CtrlActionStyleBrush(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_isFix = false;
            this.m_checked = false;
        }

        /// <summary>
        /// Releases the brush cursor only when the close is not cancelled, so a form that stays
        /// open keeps it. Because the field is reset to null, BrushCursor loads a new one on next
        /// use.
        /// </summary>
        private void formMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!e.Cancel)
            {
                if (this.m_brushCursor != null)
                {
                    _CursorFactory.DestroyCursorAt(m_brushCursor);
                    this.m_brushCursor = null;
                }
            }
        }

        /// <summary>
        /// Each click either toggles or fixes the brush, depending on the time since the previous
        /// click. Example with a 500 ms double-click time: a first click starts the brush; a second
        /// click 300 ms later keeps it running and sets fixed mode; a click 2 s after that, while
        /// the brush is active, ends it.
        /// </summary>
        public override void Run()
        {
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
//窗口关闭时销毁画笔游标
                if (!this.IsFormEventRegistered)
                {
                    // The close handler is attached only once per action instance. The wrapper
                    // receives a lambda that it can call to detach itself from FormClosing.
                    this.WeakFormClosingDelegate = new FormClosingEventHandler(formMap_FormClosing);
                    WeakFormClosingEventHandler weakHandler = new WeakFormClosingEventHandler(WeakFormClosingDelegate);
                    weakHandler.RemoveDelegateCode = weakEventHandler => formMap.FormClosing -= weakEventHandler;
                    formMap.FormClosing += weakHandler;
                    this.IsFormEventRegistered = true;
                }

                TimeSpan timeSpan = DateTime.Now - this.m_clickTime;
                // DoubleClickTime is in milliseconds; a click this soon after the previous Run
                // counts as the second half of a double click.
                if (timeSpan.TotalMilliseconds <= SystemInformation.DoubleClickTime)
                {
                    //双击：固定
                    this.m_isFix = true;
                    // Starts the brush only when it is not already running. A double click
                    // following the single click that started it therefore does not capture styles
                    // a second time.
                    if (formMap.EditState.EditAction != EditStateAction.StyleBrush)
                    {
                        this.BeginEdit();
                        Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)AttributeID.ID_STYLE_BRUS);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess((FunctionID)AttributeID.ID_STYLE_BRUS);
                    }
                }
                else
                {
                    this.m_isFix = false;
                    // A single click on an active brush turns it off; otherwise the click turns it
                    // on in one-shot mode.
                    if (formMap.EditState.EditAction == EditStateAction.StyleBrush)
                    {
                        this.EndEdit();
                    }
                    else
                    {
                        this.BeginEdit();
                        Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)AttributeID.ID_STYLE_BRUS);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess((FunctionID)AttributeID.ID_STYLE_BRUS);
                    }

                }
                // Recorded after handling, so the next Run measures its gap from this click.
                this.m_clickTime = DateTime.Now;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)AttributeID.ID_STYLE_BRUS);
            }
        }

        /// <summary>
        /// Loads the brush cursor from resources on first use and falls back to the default cursor
        /// if that fails, so callers never receive null.
        /// </summary>
        private Cursor BrushCursor
        {
            get
            {
                if (this.m_brushCursor == null)
                {
                    this.m_brushCursor = _CursorFactory.GetCursorFromResources(Properties.MapViewResources.Cursor_Brush);
                    if (this.m_brushCursor == null)
                    {
                        // 取不到时使用默认游标。
                        this.m_brushCursor = Cursors.Default;
                    }
                }
                return this.m_brushCursor;
            }
        }

        /// <summary>
        /// Releasing the right mouse button cancels the brush, whether it is fixed or not.
        /// </summary>
        private void MapControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {                
                this.EndEdit();
            }
        }

        /// <summary>
        /// Releasing Escape cancels the brush in the same way.
        /// </summary>
        private void MapControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.EndEdit();
            }
        }

        /// <summary>
        /// Another edit-state action was chosen while the brush was on. EndEdit resets EditAction
        /// to None, so the new action from the event is assigned again afterwards; EndEdit has
        /// already detached this handler, so that assignment does not re-enter it.
        /// </summary>
        private void EditState_EditStateActionChanged(object sender, EditStateActionEventArgs e)
        {
            this.EndEdit();
            (Application.ActiveForm as FormMap).EditState.EditAction = e.EditAction;
        }

        /// <summary>
        /// Fires when the map control switches action. The change is ignored while the middle mouse
        /// button is held or when the previous action was Pan. Otherwise the brush ends, and the
        /// new action is assigned again after EndEdit has detached this handler.
        /// </summary>
        private void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            if (System.Windows.Forms.Control.MouseButtons != System.Windows.Forms.MouseButtons.Middle && e.OldAction != Action.Pan)
            {
                this.EndEdit();
                (Application.ActiveForm as IFormMap).MapControl.Action = e.NewAction;
            }
        }

        #region 开始和结束符号化

        /// <summary>
        /// Turns the brush off. It clears both flags and detaches every handler that BeginEdit
        /// attached before resetting EditAction to None, so EditState_EditStateActionChanged does
        /// not fire for that reset. It then restores the saved cursors and disposes the captured
        /// styles.
        /// </summary>
        private void EndEdit()
        {
            try
            {
                
                this.m_checked = false;
                this.m_isFix = false;                
                FormMap formMap = Application.ActiveForm as FormMap;
                formMap.EditState.EditStateActionChanged -= new EventHandler<EditStateActionEventArgs>(EditState_EditStateActionChanged);
                formMap.MapControl.ActionChanged -= new ActionChangedEventHandler(MapControl_ActionChanged);
                formMap.MapControl.GeometrySelectChanged -= new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
                formMap.MapControl.KeyUp -= new KeyEventHandler(MapControl_KeyUp);
                formMap.MapControl.MouseUp -= new MouseEventHandler(MapControl_MouseUp);
                formMap.EditState.EditAction = EditStateAction.None;
                MapControl.Cursors.Arrow = this.m_beforeArrowCursor;
                MapControl.Cursors.Select2 = this.m_beforeSelectCursor;
                // Every captured style is a clone, and targets received clones of their own, so
                // disposing these affects neither the source objects nor the restyled ones.
                if (this.m_markStyle != null)
                {
                    this.m_markStyle.Dispose();
                    this.m_markStyle = null;
                }
                if (this.m_lineStyle != null)
                {
                    this.m_lineStyle.Dispose();
                    this.m_lineStyle = null;
                }
                if (this.m_fillStyle != null)
                {
                    this.m_fillStyle.Dispose();
                    this.m_fillStyle = null;
                }
                if (this.m_textStyle != null)
                    {
                    this.m_textStyle.Dispose();
                    this.m_textStyle = null;
                    }
                }
            catch (System.Exception ex)
                {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }


        /// <summary>
        /// Turns the brush on and captures the styles to copy. The edit state and map action are
        /// set before the event handlers are attached, so those two assignments cannot reach
        /// EndEdit through this action's own handlers.
        /// </summary>
        private void BeginEdit()
                {
            Recordset recordset = null;
            try
                    {
                this.m_checked = true;
                FormMap formMap = Application.ActiveForm as FormMap;
                formMap.EditState.EditAction = EditStateAction.StyleBrush;
                formMap.MapControl.Action = Action.Select2;
                                        // Both cursors are saved before either is replaced with
                                        // the brush cursor, so EndEdit can restore the originals.
                                        this.m_beforeArrowCursor = MapControl.Cursors.Arrow;
                                        this.m_beforeSelectCursor = MapControl.Cursors.Select2;
                                        MapControl.Cursors.Arrow = this.BrushCursor;
                                        MapControl.Cursors.Select2 = this.BrushCursor;
                // Clearing the four slots lets each kind be captured anew from the current
                // selection.
                this.m_markStyle = null;
                this.m_lineStyle = null;
                this.m_fillStyle = null;
                this.m_textStyle = null;

                // Scans every layer of the map, whereas MapControl_GeometrySelectChanged later
                // restyles only the form's active layers.
                List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                bool opstate = false;
                Geometry geometry;
                foreach (SuperMap.Mapping.Layer layer in layers)
                {
                    opstate = false;
                    if (layer.IsEditable && layer.Dataset != null)
                    {
                        // Only editable CAD and Text layers that have a selection act as style
                        // sources; other dataset types are skipped.
                        if (layer.Dataset.Type == DatasetType.CAD || layer.Dataset.Type == DatasetType.Text)
                        {
                            if (layer.Selection.Count > 0)
                                {
                                geometry = null;
                                recordset = layer.Selection.ToRecordset();
                                if (recordset != null)
                                {
                                    while (!recordset.IsEOF)
                                    {
                                        geometry = recordset.GetGeometry();
                                        if (geometry != null)
                                        {
                                            // Non-text geometries without a style get a default
                                            // GeoStyle, so the Clone calls below always have a
                                            // style to copy.
                                            if (!_Toolkit.IsTextGeometry(geometry) && geometry.Style == null)
                                            {
                                                geometry.Style = new GeoStyle();
                                            }
                                            // Each geometry fills at most one slot: the first
                                            // still-empty one matching its kind, checked in
                                            // marker, line, region, text order. Later objects of
                                            // an already captured kind are ignored. Example:
                                            // selecting two lines and then a point captures the
                                            // first line's style and the point's style.
                                            if (this.m_markStyle == null && _Toolkit.IsMarkerGeometry(geometry))
                                            {
                                                this.m_markStyle = geometry.Style.Clone();
                                            }
                                            else if (this.m_lineStyle == null && _Toolkit.IsLineGeometry(geometry))
                                            {
                                                this.m_lineStyle = geometry.Style.Clone();
                                            }
                                            else if (this.m_fillStyle == null && _Toolkit.IsRegionGeometry(geometry))
                                            {
                                                this.m_fillStyle = geometry.Style.Clone();
                                            }
                                            else if (this.m_textStyle == null && _Toolkit.IsTextGeometry(geometry))
                                            {
                                                this.m_textStyle = (geometry as GeoText).TextStyle.Clone();
                                            }

                                        }
                                    // The geometry is disposed once its style has been cloned; the
                                    // captured clone does not depend on it.
                                    if (geometry != null)
                                    {
                                        geometry.Dispose();
                                        geometry = null;
                                    }

                                        // Once all four kinds are captured, the scan stops: this
                                        // breaks the record loop, and opstate then breaks the
                                        // layer loop.
                                        if (this.m_markStyle != null && this.m_lineStyle != null && this.m_fillStyle != null && this.m_textStyle != null)
                                        {
                                            opstate = true;
                                            break;
                                        }

                                        recordset.MoveNext();
                                    }
                                }
                                // Each layer's recordset is disposed before the next layer is
                                // read; the finally block releases one left open by an exception.
                                recordset.Dispose();
                                recordset = null;
                                if (opstate)
                                {
                                    break;
                                }
                            }
                            }
                        }
                        }
                // From here the brush reacts to action, selection, key, mouse and edit-state
                // changes; EndEdit detaches exactly this set.
                formMap.MapControl.ActionChanged += new ActionChangedEventHandler(MapControl_ActionChanged);
                        formMap.MapControl.GeometrySelectChanged += new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
                formMap.MapControl.KeyUp += new KeyEventHandler(MapControl_KeyUp);
                        formMap.MapControl.MouseUp += new MouseEventHandler(MapControl_MouseUp);

                        formMap.EditState.EditStateActionChanged += new EventHandler<EditStateActionEventArgs>(EditState_EditStateActionChanged);
                    }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }



        #endregion

        /// <summary>
        /// Applies the captured styles to objects selected while the brush is on. In each editable
        /// CAD or text layer among the active layers, every selected object whose kind has a
        /// captured style gets a clone of that style. The change is then written back and logged.
        /// All changes form one edit-history batch, so a single undo reverts them.
        /// </summary>
        private void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
        {
            Recordset recordset = null;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                formMap.MapControl.EditHistory.BatchBegin();
                bool ischanged = false;
                bool anyChanged = false;
                Geometry geometry;
                foreach (SuperMap.Mapping.Layer layer in formMap.ActiveLayers)
                {
                    if (layer.IsEditable && layer.Dataset != null)
                    {
                        if (layer.Dataset.Type == DatasetType.CAD || layer.Dataset.Type == DatasetType.Text)
                        {
                            if (layer.Selection.Count > 0)
                            {
                                // With more than five selected objects, the wait cursor is shown
                                // during the update; the finally block resets it to the default.
                                if (layer.Selection.Count > 5)
                                {
                                    (Application.ActiveForm as Form).Cursor = Cursors.WaitCursor;
                                }

                                geometry = null;
                                recordset = layer.Selection.ToRecordset();
                                if (recordset != null)
                                {
                                    while (!recordset.IsEOF)
                                    {
                                        geometry = recordset.GetGeometry();
                                        ischanged = false;
                                        if (geometry != null)
                                        {
                                            // Uses the same marker, line, region, text precedence
                                            // as BeginEdit, so each object receives at most one
                                            // style.
                                            if (this.m_markStyle != null && _Toolkit.IsMarkerGeometry(geometry))
                                            {
                                                //对GeoStyle的属性进行赋值时，会引发OnPropertyChanged事件，
                                                //如果把此事件暴露给外部，会存在冲突的风险。因此ReadOnly的属性，
                                                //外面如果要赋值，必须用Clone来完成
                                                geometry.Style = this.m_markStyle.Clone();
                                                ischanged = true;
                                            }
                                            else if (this.m_lineStyle != null && _Toolkit.IsLineGeometry(geometry))
                                            {

                                                geometry.Style = this.m_lineStyle.Clone();
                                                ischanged = true;
                                            }
                                            else if (this.m_fillStyle != null && _Toolkit.IsRegionGeometry(geometry))
                                            {

                                                geometry.Style = this.m_fillStyle.Clone();
                                                ischanged = true;
                                            }
                                            else if (this.m_textStyle != null && _Toolkit.IsTextGeometry(geometry))
                                            {
                                                (geometry as GeoText).TextStyle = this.m_textStyle.Clone();
                                                ischanged = true;
                                            }
                                            if (ischanged)
                                            {
                                                // The modification is logged to the edit history
                                                // before the record is edited and updated.
                                                formMap.MapControl.EditHistory.Add(EditType.Modify, recordset, true);
                                                recordset.Edit();
                                                recordset.SetGeometry(geometry);
                                                recordset.Update();
                                                anyChanged = true;
                                            }
                                            // The geometry is disposed whether or not it was
                                            // written back.
                                            geometry.Dispose();
                                            geometry = null;
                                        }
                                        recordset.MoveNext();
                                    }
                                    recordset.Dispose();
                                    recordset = null;
                                }

                            }
                        }
                    }
                }
                formMap.MapControl.EditHistory.BatchEnd();
                // anyChanged is set when any record was modified, so the map is refreshed
                // whenever any object was restyled.
                if (anyChanged)
                {
                    formMap.MapControl.Map.Refresh();
                }

                // Without fixed mode the brush applies once and then turns itself off; in fixed
                // mode it stays on for the next selection.
                if (!this.m_isFix)
                {
                    this.EndEdit();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
                // Runs even after an exception, so a wait cursor set above is not left on the
                // form.
                Form activeForm = Application.ActiveForm as Form;
                if (activeForm != null)
                {
                    activeForm.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// In fixed mode the command stays enabled whatever is selected. Otherwise it needs,
        /// somewhere in the map, an editable CAD or Text layer with at least one selected object.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                if (this.m_isFix)
                {
                    enable = true;
                }
                else
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    if (formMap != null)
                    {
                        List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                        foreach (SuperMap.Mapping.Layer layer in layers)
                        {
                            if (layer.IsEditable && layer.Dataset != null)
                            {
                                if (layer.Dataset.Type == DatasetType.CAD || layer.Dataset.Type == DatasetType.Text)
                                {
                                    if (layer.Selection.Count > 0)
                                    {
                                        enable = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }
            return enable;
        }

        /// <summary>
        /// Shows the button as pressed while the brush is active.
        /// </summary>
        public override CheckState Check()
        {
            CheckState enableState = CheckState.Unchecked;
            try
            {
                if (this.m_checked)
                {
                    enableState = CheckState.Checked;
                }
            }
            catch
            {
                // ignored
            }
            return enableState;
        }
    }
}
