/*
 * Base for map edit buttons that toggle an edit mode tied to an EditStateAction. Run switches
 * between StartEdit and EndEdit based on Check, which reports checked while the form's current
 * EditAction equals this button's EidtAction. StartEdit claims the action and attaches handlers
 * for right click, Escape, edit-action changes and drawing changes, and each of those handlers
 * calls EndEdit. EndEdit detaches the same handlers, sets the action back to None if this button
 * still holds it, and normally clears the current drawing. Derived classes supply EditEnable,
 * EidtAction and the m_funID used for usage recording.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 编辑控制按钮的基类，比如移动对象、图幅修剪等带有绘面类型的按钮的基类、但是这个基类本身并不绘制任何Drawing
    /// </summary>
    class _CtrlActionGeometryEditBaseDrawing : CtrlAction
    {
        /// <summary>
        /// 当前正在绘制的GeometryDrawing
        /// </summary>
        protected GeometryDrawing m_geometryDrawing;
        /// <summary>
        ///　是否在编辑结束是置空当前Drawing
        /// </summary>
        protected bool m_isResetDrawingWhenEnd;

        public _CtrlActionGeometryEditBaseDrawing()
        {
        }

        public _CtrlActionGeometryEditBaseDrawing(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 判断当前状态下控制能否可用
        /// </summary>
        protected virtual bool EditEnable
        {
            get
            {
                // The default false keeps the button disabled unless a derived class overrides it.
                return false;
            }
        }

        /// <summary>
        /// 获取当前按钮对应的EditAction，结束编辑时会将其重置为None.
        /// </summary>
        protected virtual EditStateAction EidtAction
        {
            get
            {
                // Derived classes return their own action; the value is compared in Check and
                // written in StartEdit and EndEdit.
                return EditStateAction.None;
            }
        }

        /// <summary>
        /// 保证Run时不抛出异常
        /// </summary>
        public override void Run()
        {
            try
            {
                // m_funID is set by derived classes, and usage is recorded on every press, whether
                // the press starts or ends the edit.
                Application.ActiveApplication.UserInfoManage.FunctionRun(m_funID);
                if (Check() != CheckState.Checked)
                {
                    StartEdit();
                }
                else
                {
                    EndEdit();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 开始编辑
        /// </summary>
        protected virtual void StartEdit()
        {
            // By default, ending the edit clears the current drawing; only the DrawingChanged
            // handler turns this off, and only for the duration of its EndEdit call.
            m_isResetDrawingWhenEnd = true;
            FormMap formMap = Application.ActiveForm as FormMap;
            formMap.MapControl.MouseClick += new MouseEventHandler(MapControl_MouseClick);
            formMap.MapControl.KeyUp += new KeyEventHandler(MapControl_KeyUp);
            // The action is assigned before the change handler is attached, so this assignment
            // does not reach EditState_EditStateActionChanged.
            formMap.EditState.EditAction = this.EidtAction;
            formMap.EditState.EditStateActionChanged += new EventHandler<EditStateActionEventArgs>(EditState_EditStateActionChanged);
            formMap.GeometryDrawingManager.DrawingChanged += new EventHandler<DrawingChangedEventArgs>(GeometryDrawingManager_DrawingChanged);
        }

        /// <summary>
        /// 结束编辑，如果开始编辑时各种事件结束时要反事件化，保证不影响其他状态下的编辑
        /// </summary>
        protected virtual void EndEdit()
        {
            FormMap formMap = Application.ActiveForm as FormMap;
            // Removing a newly created delegate works because delegates with the same target and
            // method compare equal; removing one that is not attached does nothing, so EndEdit can
            // run more than once.
            formMap.MapControl.MouseClick -= new MouseEventHandler(MapControl_MouseClick);
            formMap.MapControl.KeyUp -= new KeyEventHandler(MapControl_KeyUp);
            // The action-change handler is detached before EditAction is reset below, so that
            // reset does not call EndEdit again.
            formMap.EditState.EditStateActionChanged -= new EventHandler<EditStateActionEventArgs>(EditState_EditStateActionChanged);
            formMap.GeometryDrawingManager.DrawingChanged -= new EventHandler<DrawingChangedEventArgs>(GeometryDrawingManager_DrawingChanged);
            // The action is reset only if it still belongs to this button, so an end caused by
            // another button taking over keeps that button's action.
            if (formMap.EditState.EditAction == this.EidtAction)
            {
                formMap.EditState.EditAction = EditStateAction.None;
            }
            // When the edit ends because another drawing replaced this one, the drawing and the
            // track mode are left as they are.
            if (m_isResetDrawingWhenEnd)
            {
                formMap.GeometryDrawingManager.CurrentGeometryDrawing = null;
                formMap.MapControl.TrackMode = TrackMode.Edit;
            }
        }

        /// <summary>
        /// 当前GeometryDrawing改变时调用，标识不用置为空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GeometryDrawingManager_DrawingChanged(object sender, DrawingChangedEventArgs e)
        {
            try
            {
                // Another drawing has become current, so the edit ends without clearing it, and
                // the default flag is restored afterwards.
                m_isResetDrawingWhenEnd = false;
                this.EndEdit();
                m_isResetDrawingWhenEnd = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// EditAction状态改变时标识结束编辑状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditState_EditStateActionChanged(object sender, EditStateActionEventArgs e)
        {
            // Any change of action, including another button claiming it, ends this edit.
            this.EndEdit();
        }

        /// <summary>
        /// 右键点击时结束编辑，子类可重写此方法。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.EndEdit();
            }
        }

        /// <summary>
        /// MapControl_KeyUp 响应此方法，保证所有编辑状态下结束编辑。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void MapControl_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a plain Escape ends the edit.
            if (e.KeyData == Keys.Escape)
            {
                this.EndEdit();
            }
        }

        /// <summary>
        /// 当前按钮是否可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                enable = this.EditEnable;
                // When the button becomes unavailable while active, the edit is ended so that its
                // handlers do not stay attached.
                if (!enable && this.Check() == CheckState.Checked)
                {
                    EndEdit();
                }
            }
            catch
            {
            }
            return enable;
        }

        /// <summary>
        /// 获取或设置当前按钮是否为选中状态
        /// </summary>
        /// <returns></returns>
        public override System.Windows.Forms.CheckState Check()
        {
            CheckState check = CheckState.Unchecked;
            try
            {
                // An active form that is not a FormMap throws here, and the catch returns
                // Unchecked.
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap.EditState.EditAction == this.EidtAction)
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
