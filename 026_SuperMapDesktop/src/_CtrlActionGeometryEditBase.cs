/*
 * Base class for map buttons that toggle an edit mode on the active FormMap. Subclasses supply
 * EditEnable and EidtAction. Run starts the mode when the button is unchecked and ends it when
 * checked, and Check reports checked while the form's edit action equals EidtAction. StartEdit
 * subscribes to the map control's action, key and mouse events and to the edit-state event. Each
 * of those handlers, and Enable when the mode becomes unavailable, calls EndEdit, which removes
 * the handlers, clears the edit action if it is still this one, and returns the map to Select2
 * with edit tracking.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.Core;
using SuperMap.Desktop.Core.Ribbon;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    ///  地图常用按钮基类
    /// </summary>
    internal class _CtrlActionGeometryEditBase : CtrlAction
    {       
        public _CtrlActionGeometryEditBase()
            : base()
        { 
        }

        public _CtrlActionGeometryEditBase(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 地图编辑是否可用。
        /// </summary>
        protected virtual bool EditEnable
        {
            get
            {
                // Disabled unless a subclass overrides it.
                return false;
            }
        }

        /// <summary>
        /// 编辑点前的操作。
        /// </summary>
        protected virtual EditStateAction EidtAction
        {
            get
            {
                return EditStateAction.None;
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(m_funID);
                // The checked state decides the direction of the toggle: an unchecked button
                // starts the mode and a checked one ends it.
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
        /// 开始 编辑点
        /// </summary> 
        protected virtual void StartEdit()
        {
            IFormMap formMap = Application.ActiveForm as IFormMap;
            // Every handler added here is removed in EndEdit; calling StartEdit twice without
            // EndEdit in between would register each handler twice.
            formMap.MapControl.ActionChanged += MapControl_ActionChanged;
            formMap.MapControl.KeyUp += MapControl_KeyUp;
            formMap.MapControl.MouseClick += MapControl_MouseClick;

            (Application.ActiveForm as FormMap).EditState.EditAction = EidtAction;
            (Application.ActiveForm as FormMap).EditState.EditStateActionChanged += EditState_EditStateActionChanged;
        }

        /// <summary>
        /// 结束 编辑点
        /// </summary>      
        protected virtual void EndEdit()
        {
            FormMap formMap = Application.ActiveForm as FormMap;
            formMap.MapControl.ActionChanged -= MapControl_ActionChanged;
            formMap.MapControl.MouseClick -= MapControl_MouseClick;
            formMap.MapControl.KeyUp -= MapControl_KeyUp;
            // This handler is removed before EditAction is changed below, so ending the mode does
            // not re-enter EditState_EditStateActionChanged.
            formMap.EditState.EditStateActionChanged -= EditState_EditStateActionChanged;
            // The action is cleared only if it is still this button's own, so an action that
            // another button has set meanwhile is kept.
            if (formMap.EditState.EditAction == EidtAction)
            {
                formMap.EditState.EditAction = EditStateAction.None;
            }
            formMap.MapControl.Action = SuperMap.UI.Action.Select2;
            formMap.MapControl.TrackMode = TrackMode.Edit;
        }

        protected virtual void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            try
            {
                // Middle-button drags and changes that come out of Pan keep the mode running, so
                // panning while editing does not end it. Any other change ends the mode and then
                // re-applies the new action, because EndEdit has just overwritten it with Select2.
                if (Control.MouseButtons != MouseButtons.Middle && e.OldAction != SuperMap.UI.Action.Pan)
                {
                    EndEdit();
                    (Application.ActiveForm as IFormMap).MapControl.Action = e.NewAction;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void EditState_EditStateActionChanged(object sender, EditStateActionEventArgs e)
        {
            // Any change of the form's edit action, for example another edit button starting, ends
            // this mode.
            EndEdit();
        }

        protected virtual void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click ends the mode.
                EndEdit();
            }
        }

        protected virtual void MapControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                // Releasing Escape ends the mode.
                EndEdit();
            }
        }

        /// <summary>
        /// 是否可用。
        /// </summary>
        public override bool Enable()
        {
            bool enable = EditEnable;
            // Enable has a side effect: a running mode that has become unavailable is ended here.
            if (!enable && Check() == CheckState.Checked)
            {
                EndEdit();
            }
            return enable;
        }

        /// <summary>
        /// 选中状态。
        /// </summary>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                if ((Application.ActiveForm as FormMap).EditState.EditAction == EidtAction)
                {
                    state = CheckState.Checked;
                }
            }
            catch
            {
            }
            // Exceptions, such as a non-FormMap active form, leave the button unchecked.
            return state;
        }
    }
}
