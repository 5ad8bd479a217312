/*
 * Opens the label field manager window, without blocking, for the map in the active map form.
 * Enable offers the command only while the active form implements IFormMap, and Check always
 * reports Unchecked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop 
{
    /// <summary>
    /// 标注字段管理器
    /// </summary>
    internal class _CtrlActionLabelFieldManager : CtrlAction
    {

        public _CtrlActionLabelFieldManager()
        {

        }

        public _CtrlActionLabelFieldManager(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapMake_LabelFieldManager);
                // The as-cast gives null for a non-map form; the window then gets no owner and a
                // null CurrentMap.
                IFormMap formMap = Application.ActiveForm as IFormMap;

                _FormLabelFieldManager frmLabelFieldManager = new _FormLabelFieldManager();
                if (formMap != null)
                {
                    // With the map form as Owner, the window stays above that form and closes when
                    // it closes.
                    frmLabelFieldManager.Owner = formMap as Form;
                    frmLabelFieldManager.CurrentMap = formMap.MapControl.Map;                    
                }
                else
                {
                    frmLabelFieldManager.CurrentMap = null;
                }

                // Show returns at once, so Run does not wait for the window. Any exception is
                // logged as a stack trace.
                frmLabelFieldManager.Show();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool result = false;

            try
            {
                // Any exception while reading the active form is swallowed, and the command stays
                // disabled.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    result = true;
                }
            }
            catch
            { }

            return result;
        }

        public override CheckState Check()
        {
            CheckState state = System.Windows.Forms.CheckState.Unchecked;

            return state;
        }
    }
}
