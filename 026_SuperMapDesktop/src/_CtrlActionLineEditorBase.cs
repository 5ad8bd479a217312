/*
 * Shared life cycle for interactive line-editing tools on a map form. Run toggles the tool on or
 * off. While the tool is on, the map control runs the subclass's action in edit track mode and is
 * watched for Escape, right-click, undo, redo and changes to the action or edit state. Any of
 * these ends the edit through EndEdit, which detaches the handlers, removes this tool's
 * tracking-layer items, lets the subclass release its data through OnReleaseData and returns the
 * map to Select2. Subclasses set CurrentEditState, EditMapAction and TrackingTag in their
 * constructor, and Enable and Check compare the form's edit state with CurrentEditState.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 线编辑操作的基类
    /// </summary>
    internal class _CtrlActionLineEditorBase : CtrlAction
    {
        // 当前的编辑状态
        private EditStateAction m_currentEditState;
        // 编辑地图时，需要临时方法的MapControl的Action
        private Action m_editMapAction;
        // 用户提示
        private SuperMap.Desktop.UI.UserTipsControl m_userTip;
        /// <summary>
        /// Set only while Run itself changes the form's edit action, so
        /// EditState_EditStateActionChanged can tell that change apart from one made elsewhere and
        /// does not end the edit being started.
        /// </summary>
        private bool m_isSetEditState = false;
        // 临时存储的Tag
        private string m_trackingTag;

        public _CtrlActionLineEditorBase()
        {
        }

        public _CtrlActionLineEditorBase(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_currentEditState = EditStateAction.None;
        }

        protected EditStateAction CurrentEditState
        {
            get { return this.m_currentEditState; }
            set { this.m_currentEditState = value; }
        }

        protected Action EditMapAction
        {
            get { return this.m_editMapAction; }
            set { this.m_editMapAction = value; }
        }

        protected UserTipsControl UserTip
        {
            get { return this.m_userTip; }
        }

        /// <summary>
        /// Tag under which the subclass puts geometry on the tracking layer; ClearTrackingLayer
        /// removes every item with this tag and does nothing while it is null.
        /// </summary>
        protected string TrackingTag
        {
            get { return this.m_trackingTag; }
            set { this.m_trackingTag = value; }
        }

        public override void Run()
        {
            // 如果已经是当前编辑状态则取消
            try
            {
                FormMap form = (Application.ActiveForm) as FormMap;
                // Run works as a toggle: calling it while the form already has this tool's edit
                // action ends the edit instead of starting it again.
                if (form.EditState.EditAction == this.CurrentEditState)
                {
                    this.EndEdit();
                }
                else
                {
                    if (this.m_userTip == null)
                    {
                        this.m_userTip = new UserTipsControl(form.MapControl);
                    }
                    // Every layer's selection is cleared first, so the tool starts from an empty
                    // selection; the trim subclass, for example, takes the next selected line as
                    // its base line.
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(form.MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        if (layer.Selection != null)
                        {
                            layer.Selection.Clear();
                        }
                    }
                    // The flag is raised around the edit-action assignment so a subscribed
                    // EditStateActionChanged handler ignores this change.
                    this.m_isSetEditState = true;
                    form.MapControl.Action = this.EditMapAction;
                    form.MapControl.TrackMode = TrackMode.Edit;
                    form.EditState.EditAction = this.CurrentEditState;
                    this.m_isSetEditState = false;
                    // Handlers are attached only after the map has been switched, so the changes
                    // made just above cannot end the new edit; UnRegister detaches each of these
                    // six again.
                    form.MapControl.ActionChanged += new ActionChangedEventHandler(this.MapControl_ActionChanged);
                    form.EditState.EditStateActionChanged += new EventHandler<EditStateActionEventArgs>(this.EditState_EditStateActionChanged);
                    form.MapControl.KeyUp += new KeyEventHandler(this.MapControl_KeyUp);
                    form.MapControl.MouseUp += new MouseEventHandler(this.MapControl_MouseUp);
                    form.MapControl.Redone += new RedoneEventHandler(this.MapControl_Redone);
                    form.MapControl.Undone += new UndoneEventHandler(this.MapControl_Undone);
                }
                // FunctionRun is reported on both paths, whether the tool was turned on or off.
                Application.ActiveApplication.UserInfoManage.FunctionRun(this.m_funID);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 方法

        /// <summary>
        /// 键盘按下时触发
        /// </summary>
        private void MapControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.EndEdit();
            }
        }

        /// <summary>
        /// 鼠标按下时触发   
        /// </summary>        
        private void MapControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // A right click ends the edit; left clicks are left to subclasses, which attach
                // their own MouseUp handler.
                if (e.Button == MouseButtons.Right)
                {
                    EndEdit();
                }
            }
            catch
            { }
        }

        private void EditState_EditStateActionChanged(object sender, EditStateActionEventArgs e)
        {
            // Only edit-state changes made outside Run end the edit, for example another tool
            // taking over the form's edit state.
            if (!this.m_isSetEditState)
            {
                this.EndEdit();
            }
        }

        private void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // Changing the map action ends the edit unless the middle button is held or the
            // previous action was Pan, so panning while editing keeps the tool active.
            if (System.Windows.Forms.Control.MouseButtons != MouseButtons.Middle && e.OldAction != Action.Pan)
            {
                this.EndEdit();
                // EndEdit resets the action to Select2, so the action the user chose is applied
                // again; the handler is already detached by then, so this assignment does not
                // re-enter it.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // 如果是换了action,则结束.但是平移的时候不取消
                formMap.MapControl.Action = e.NewAction;
            }
        }

        protected void EndEdit()
        {
            // Handlers are removed first so the Select2 assignment below cannot call back into
            // MapControl_ActionChanged; then the tracking items go, and only then does the
            // subclass drop its geometries.
            this.UnRegister();
            this.ClearTrackingLayer();
            this.OnReleaseData();

            FormMap form = (Application.ActiveForm) as FormMap;
            form.MapControl.Action = Action.Select2;

            // The tip is closed and disposed here and is recreated by the next Run that starts an
            // edit.
            if (this.m_userTip != null)
            {
                this.m_userTip.Close();
                this.m_userTip.Dispose();
                this.m_userTip = null;
            }
        }

        private void MapControl_Undone(object sender, EventArgs e)
        {
            // After an undo or a redo, the tool's highlights on the tracking layer are removed.
            this.ClearTrackingLayer();
        }

        private void MapControl_Redone(object sender, EventArgs e)
        {
            this.ClearTrackingLayer();
        }

        protected void UnRegister()
        {
            try
            {
                FormMap form = (Application.ActiveForm) as FormMap;
                form.MapControl.TrackMode = TrackMode.Track;
                form.MapControl.ActionChanged -= new ActionChangedEventHandler(this.MapControl_ActionChanged);
                (Application.ActiveForm as FormMap).EditState.EditStateActionChanged -= new EventHandler<EditStateActionEventArgs>(this.EditState_EditStateActionChanged);
                form.MapControl.KeyUp -= new KeyEventHandler(this.MapControl_KeyUp);
                form.MapControl.MouseUp -= new MouseEventHandler(this.MapControl_MouseUp);
                form.MapControl.Redone -= new RedoneEventHandler(this.MapControl_Redone);
                form.MapControl.Undone -= new UndoneEventHandler(this.MapControl_Undone);

                // The edit action is reset to None only if it still belongs to this tool, so a
                // state set by another tool is left alone.
                if (form.EditState.EditAction == this.CurrentEditState)
                {
                    form.EditState.EditAction = EditStateAction.None;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected void ClearTrackingLayer()
        {
            try
            {
                if (this.m_trackingTag != null)
                {
                    IFormMap formMap = Application.ActiveForm as IFormMap;
                    // Indexes shift after each removal, so the index is looked up again until
                    // IndexOf returns -1; for example, two items with the tag are removed in two
                    // passes.
                    int intIndex = formMap.MapControl.Map.TrackingLayer.IndexOf(this.m_trackingTag);
                    while (intIndex != -1)
                    {
                        formMap.MapControl.Map.TrackingLayer.Remove(intIndex);
                        formMap.MapControl.Map.RefreshTrackingLayer();
                        intIndex = formMap.MapControl.Map.TrackingLayer.IndexOf(this.m_trackingTag);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Hook for subclasses to detach their own handlers and free the geometries they hold;
        /// EndEdit calls it after the tracking layer is cleared.
        /// </summary>
        protected virtual void OnReleaseData()
        { }

        protected virtual void OnExecuteEdit(IFormMap formMap, GeoPoint point)
        { }

        #endregion

        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    // The tool is available only while the form has editable Line or Network
                    // datasets.
                    if (formMap.EditState.EidtableDatasetTypes.Contains(DatasetType.Line) || formMap.EditState.EidtableDatasetTypes.Contains(DatasetType.Network))
                    {
                        enabled = true;
                    }
                }

                if (!enabled)
                {
                    // If the tool becomes unavailable while it is still active, the edit is ended
                    // and the map returns to Select2.
                    if (this.Check() == CheckState.Checked)
                    {
                        this.EndEdit();
                        IFormMap formMap1 = Application.ActiveForm as IFormMap;
                        formMap1.MapControl.Action = Action.Select2;
                    }
                }
            }
            catch
            { }
            return enabled;
        }

        public override CheckState Check()
        {
            // Checked exactly when the active map form's edit action equals this tool's state; any
            // other form, or an exception, leaves it Unchecked.
            CheckState checkState = CheckState.Unchecked;
            try
            {
                if ((Application.ActiveForm as FormMap) != null)
                {
                    if ((Application.ActiveForm as FormMap).EditState.EditAction == this.CurrentEditState)
                    {
                        checkState = CheckState.Checked;
                    }
                }
            }
            catch
            { }
            return checkState;
        }
    }
}
