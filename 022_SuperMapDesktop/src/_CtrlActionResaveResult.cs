/*
 * Check-style command in the transformation window that toggles whether the result is saved as a
 * new dataset. Run flips TransData.IsResaveDataset on the active transformation form. Enable
 * allows this only while that form reports CanEditTargetDataset, and Check mirrors the flag.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionResaveResult : CtrlAction
    {
        public _CtrlActionResaveResult()
        { 
        }

        public _CtrlActionResaveResult(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                _FormTransformation transForm = Application.ActiveForm as _FormTransformation;
                transForm.TransData.IsResaveDataset = !(transForm.TransData.IsResaveDataset);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                _FormTransformation transForm = Application.ActiveForm as _FormTransformation;
                if (transForm != null)
                {
                    if (transForm.TransData.CanEditTargetDataset == true)
                    {
                        enable = true;
                    }
                }
            }
            catch
            { 
            }

            return enable;
        }

        public override CheckState Check()
        {
            // Defaults to Checked: when the active form isn't a transformation form, the cast
            // yields null, the property access throws, and the caught exception leaves Checked in
            // place.
            CheckState state = CheckState.Checked;

            try
            {
                _FormTransformation transForm = Application.ActiveForm as _FormTransformation;
                if (transForm.TransData.IsResaveDataset == false)
                {
                    state = CheckState.Unchecked;
                }
            }
            catch
            {
            }

            return state;
        }
    }
}
