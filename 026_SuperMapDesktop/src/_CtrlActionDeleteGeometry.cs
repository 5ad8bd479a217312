/*
 * Deletes the selected objects of every editable layer on the active map, once when the command is
 * switched on and again on each left mouse release while the delete mode stays active. Run toggles
 * the DeleteGeometry edit state: if it is already set, Run only clears it. Otherwise it puts the
 * map control in Select2, subscribes to map and edit-state events, deletes the current selections,
 * and swaps the Select2 cursor for a delete cursor. A later right-button release, or any change of
 * map action or edit-state action, leads to UnRegister. UnRegister detaches every handler,
 * restores the cursor saved in m_beforeCursor and leaves the DeleteGeometry state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Core;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using Action = SuperMap.UI.Action;
using ContextMenuStrip = SuperMap.Desktop.UI.Controls.ContextMenuStrip;
using Rectangle = System.Drawing.Rectangle;
using Recordset = SuperMap.Data.Recordset;
using View = SuperMap.Desktop.Core.View;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Class _CtrlActionDeleteGeometry.
    /// </summary>
    internal class _CtrlActionDeleteGeometry : CtrlAction
    {
        /// <summary>
        /// The m_cursor
        /// </summary>
        private Cursor m_cursor;

        /// <summary>
        /// Loads the delete cursor from resources on first read and caches it in m_cursor, so later
        /// reads reuse the same handle that FormClosing destroys. If loading yields null, the
        /// default cursor is cached instead.
        /// </summary>
        private Cursor DeleteCursor
        {
            get
            {
                // 删除对象
                if (this.m_cursor == null)
                {
                    this.m_cursor = _CursorFactory.GetCursorFromResources(MapViewResources.Cursor_DeleteGeometry);
                    if (this.m_cursor == null)
                    {
                        this.m_cursor = Cursors.Default;
                    }
                }
                return this.m_cursor;
            }
        }

        /// <summary>
        /// The m_before cursor
        /// </summary>
        private Cursor m_beforeCursor;

        /// <summary>
        /// Initializes a new instance of the <see cref="_CtrlActionDeleteGeometry" /> class.
        /// </summary>
        /// <param name="caller">The caller.</param>
        /// <param name="formClass">The form class.</param>
        public _CtrlActionDeleteGeometry(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Called when [form closing].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs" /> instance containing the event data.</param>
        public override void FormClosing(object sender, FormClosingEventArgs e)
        {
            // check if form can be closed
            if (!e.Cancel)
            {
                // clear user cursor
                if (this.m_cursor != null)
                {
                    // Nulling the field after destroying it means a later read of DeleteCursor
                    // loads a fresh cursor instead of handing out the destroyed one.
                    _CursorFactory.DestroyCursorAt(this.m_cursor);
                    this.m_cursor = null;
                }
                // reset mapcontrol cursor
                if (this.m_beforeCursor != null)
                {
                    // Puts back the Select2 cursor captured when the mode was switched on, so the
                    // map control does not keep the delete cursor.
                    MapControl.Cursors.Select2 = this.m_beforeCursor;
                }
            }
        }


        /// <summary>
        /// run
        /// </summary>
        public override void Run()
        {
            try
            {
                // FunctionRun reports the command invocation itself; FunctionStart is reported
                // further down only for each layer that actually has something to delete.
                var functionID = FunctionID.MapEditorOverallDelete;
                Application.ActiveApplication.UserInfoManage.FunctionRun(functionID);
                var formMap = Application.ActiveForm as FormMap;
                // A second run while the mode is active acts as an off switch. It resets only the
                // edit state; handler removal and cursor restore are done by UnRegister, which is
                // reached from the edit-state and action change handlers.
                if (formMap.EditState.EditAction == EditStateAction.DeleteGeometry)
                {
                    formMap.EditState.EditAction = EditStateAction.None;
                }
                else
                {
                    // Both assignments happen before the change handlers below are attached, so
                    // switching the action and the edit state here does not immediately call this
                    // instance's UnRegister.
                    formMap.MapControl.Action = Action.Select2;
                    formMap.EditState.EditAction = EditStateAction.DeleteGeometry;

                    formMap.MapControl.ActionChanged += this.MapControl_ActionChanged;
                    formMap.EditState.EditStateActionChanged += this.EditState_EditStateActionChanged;
                    formMap.MapControl.MouseUp += this.MapControl_MouseUp;
                    formMap.MapControl.MouseMove += this.MapControl_MouseMove;
                    formMap.MapControl.Undone += this.MapControl_Undone;
                    formMap.MapControl.MouseEnter += this.MapControl_MouseEnter;
                    formMap.MapControl.MouseLeave += this.MapControl_MouseLeave;
                    Recordset recordsetDelete = null;

                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                    foreach (var layer in layers)
                    {
                        // Only layers that are editable and have at least one selected object are
                        // touched; every other layer is skipped without reporting.
                        if ((layer.IsEditable == true) && (layer.Selection.Count > 0))
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionStart(functionID);

                            recordsetDelete = layer.Selection.ToRecordset();
                            // Read before DeleteAll so the ID is still available for the
                            // GeometryDeleted event raised after the records are gone.
                            int index = recordsetDelete.GetID();
                            // The recordset goes into edit history before DeleteAll so the history
                            // entry still sees the records that are about to be removed.
                            formMap.MapControl.EditHistory.Add(EditType.Delete, recordsetDelete, false);

                            // DeleteAll's result alone decides whether success or failure is
                            // reported; Update commits the deletion, and clearing the selection
                            // stops it from referring to records that no longer exist.
                            bool ok = recordsetDelete.DeleteAll();
                            recordsetDelete.Update();
                            layer.Selection.Clear();
                            formMap.MapControl.OnGeometryDeleted(new GeometryEventArgs(index, false, layer));
                            if (ok)
                            {
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(functionID);
                            }
                            else
                            {
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(functionID);
                            }
                        }
                    }

                    // set mapcontrol cursor
                    this.m_beforeCursor = MapControl.Cursors.Select2;
                    MapControl.Cursors.Select2 = this.DeleteCursor;

                    formMap.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapEditorOverallDelete);
            }
        }

        /// <summary>
        /// Handles the Undone event of the map control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void MapControl_Undone(object sender, EventArgs e)
        {
            try
            {
                // After an undo, all selections on the map are cleared, so a following left
                // release in this mode finds nothing left selected from before the undo.
                var formMap = (IFormMap)Application.ActiveForm;
                var selections = formMap.MapControl.Map.FindSelection(true);
                foreach (var selection in selections)
                {
                    selection.Clear();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The delete cursor is shown only while the pointer is over the map control; leaving
        /// restores the saved cursor and entering puts the delete cursor back.
        /// </summary>
        private void MapControl_MouseLeave(object sender, EventArgs e)
        {
            MapControl.Cursors.Select2 = this.m_beforeCursor;
        }

        private void MapControl_MouseEnter(object sender, EventArgs e)
        {
            MapControl.Cursors.Select2 = this.m_cursor;
        }

        private void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Handles the MouseUp event of the map control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs" /> instance containing the event data.</param>
        private void MapControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Declared outside the try so the last recordset created in the loop can be released
            // after the batch is closed.
            Recordset recordsetDelete = null;
            var formMap = (FormMap)Application.ActiveForm;
            // A right-button release ends delete mode without deleting anything.
            if (e.Button == MouseButtons.Right)
            {
                formMap.EditState.EditAction = EditStateAction.None;
                return;
            }
            // Deletions from all layers on one release are grouped into a single history batch.
            // BatchEnd sits after the try/catch, so the batch is closed even when an exception was
            // swallowed.
            formMap.MapControl.EditHistory.BatchBegin();
            try
            {
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                foreach (var layer in layers)
                {
                    if ((layer.IsEditable == true) && (layer.Selection.Count > 0))
                    {
                        recordsetDelete = layer.Selection.ToRecordset();
                        int index = recordsetDelete.GetID();
                        formMap.MapControl.EditHistory.Add(EditType.Delete, recordsetDelete, false);

                        bool ok = recordsetDelete.DeleteAll();
                        recordsetDelete.Update();
                        layer.Selection.Clear();
                        formMap.MapControl.OnGeometryDeleted(new GeometryEventArgs(index, false, layer));
                        if (ok)
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.MapEditorOverallDelete);
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.MapEditorOverallDelete);
                        }
                    }
                }

                formMap.MapControl.Map.Refresh();
            }
            catch (Exception)
            {
                // ignored
            }
            formMap.MapControl.EditHistory.BatchEnd();
            CommonToolkit.ReleaseRecordset(ref recordsetDelete);
        }

        /// <summary>
        /// Handles the EditStateActionChanged event of the EditState control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EditStateActionEventArgs" /> instance containing the event data.</param>
        private void EditState_EditStateActionChanged(object sender, EditStateActionEventArgs e)
        {
            // Handlers are detached first, so the assignment of Select2 that follows no longer
            // reaches MapControl_ActionChanged.
            UnRegister();

            var formMap = (IFormMap)Application.ActiveForm;
            formMap.MapControl.Action = Action.Select2;
        }

        private void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            UnRegister();
        }


        /// <summary>
        /// Reverses every subscription made in Run and restores the saved cursor. The handlers are
        /// removed before the edit state is set to None, so that state change does not re-enter
        /// this method through EditState_EditStateActionChanged. Exceptions are written to the
        /// output instead of propagating.
        /// </summary>
        private void UnRegister()
        {
            try
            {
                var formMap = (IFormMap)Application.ActiveForm;
                formMap.MapControl.ActionChanged -= this.MapControl_ActionChanged;
                (Application.ActiveForm as FormMap).EditState.EditStateActionChanged -= this.EditState_EditStateActionChanged;
                formMap.MapControl.MouseUp -= this.MapControl_MouseUp;
                formMap.MapControl.MouseMove -= this.MapControl_MouseMove;
                formMap.MapControl.Undone -= this.MapControl_Undone;
                formMap.MapControl.MouseEnter -= this.MapControl_MouseEnter;
                formMap.MapControl.MouseLeave -= this.MapControl_MouseLeave;

                // reset mapcontrol cursor
                MapControl.Cursors.Select2 = this.m_beforeCursor;
                if ((Application.ActiveForm as FormMap).EditState.EditAction == EditStateAction.DeleteGeometry)
                {
                    (Application.ActiveForm as FormMap).EditState.EditAction = EditStateAction.None;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Enables this instance.
        /// </summary>
        /// <returns>System.Boolean.</returns>
        public override bool Enable()
        {
            var enable = false;
            try
            {
                // The cast throws when the active form is not a map form; the catch turns that,
                // like any other failure, into a disabled command.
                var formMap = (IFormMap)Application.ActiveForm;
                if (formMap != null)
                {
                    enable = formMap.MapControl.CanDelete;
                }
            }
            catch
            {
                // ignored
            }
            return enable;
        }

        /// <summary>
        /// Checks this instance.
        /// </summary>
        /// <returns>CheckState.</returns>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                Form formMapForm = Application.ActiveForm as Form;
                // The command shows as checked only when the active form is a map form whose edit
                // state is DeleteGeometry; in every other case, including exceptions, it stays
                // unchecked.
                if (formMapForm is FormMap &&
                    (formMapForm as FormMap).EditState.EditAction == EditStateAction.DeleteGeometry)
                {
                    state = CheckState.Checked;
                }
            }
            catch
            {
                // ignored
            }
            return state;
        }
    }
}
