/*
 * Text box command showing the total error of the active transformation window. Activated
 * subscribes to that form's ComputedErrors event and Deactivate unsubscribes. Each time errors are
 * computed, the handler writes TransData.TotleErrors into the box; Run does nothing.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionTrasformationShowErrors : CtrlAction
    {
        public _CtrlActionTrasformationShowErrors()
        { 
        }

        public _CtrlActionTrasformationShowErrors(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Activated(object sender, System.EventArgs e)
        {
            _FormTransformation transform = Application.ActiveForm as _FormTransformation;
            if (transform != null)
            {
                transform.ComputedErrors += new EventHandler(Transformation_ComputedErrors);
            }
        }

        public override void Deactivate(object sender, System.EventArgs e)
        {
            _FormTransformation transform = Application.ActiveForm as _FormTransformation;
            if (transform != null)
            {
                // A new delegate for the same instance and method compares equal, so this removes
                // the handler added in Activated, provided the same form is still active.
                transform.ComputedErrors -= new EventHandler(Transformation_ComputedErrors);
            }
        }

        void Transformation_ComputedErrors(object sender, EventArgs e)
        {
            _FormTransformation transform = Application.ActiveForm as _FormTransformation;
            // F10 gives ten decimal places, e.g. 0.25 becomes 0.2500000000.
            String strInfo = String.Format("{0}", transform.TransData.TotleErrors.ToString("F10"));

            ITextBox textBox = this.Caller as ITextBox;
            textBox.Text = strInfo;
        }

        public override void Run()
        {
            
        }
    }
}
