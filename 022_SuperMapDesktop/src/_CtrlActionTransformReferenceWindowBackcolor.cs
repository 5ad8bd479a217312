/*
 * Colour button that sets the background fill colour of the reference map in the transformation
 * window. Each constructor first copies the map's current colour into the button through
 * SetUIStyle. It then subscribes to the main form's MdiChildActivate, so switching to another
 * transformation window copies that window's colour into the button again. Run goes the other way,
 * pushing the button's colour to the map and redrawing it.
 */
using System;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionTransformReferenceWindowBackcolor : CtrlAction
    {
        public _CtrlActionTransformReferenceWindowBackcolor()
        {
            SetUIStyle();
            (Application.ActiveApplication.MainForm as System.Windows.Forms.Form).MdiChildActivate += new System.EventHandler(_CtrlActionTransformReferenceWindowBackcolor_MdiChildActivate);
        }

        public _CtrlActionTransformReferenceWindowBackcolor(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
            SetUIStyle();
            (Application.ActiveApplication.MainForm as System.Windows.Forms.Form).MdiChildActivate += new System.EventHandler(_CtrlActionTransformReferenceWindowBackcolor_MdiChildActivate);
        }

        public override void Run()
        {
            try
            {
                _FormTransformation transForm = Application.ActiveForm as _FormTransformation;
                IColorButton colorButton = this.Caller as IColorButton;
                transForm.ReferenceMapControl.Map.BackgroundStyle.FillForeColor = colorButton.Color;
                // Redraws the map so the new colour shows.
                transForm.ReferenceMapControl.Map.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SetUIStyle()
        {
            try
            {
                _FormTransformation transForm = Application.ActiveForm as _FormTransformation;
                IColorButton colorButton = this.Caller as IColorButton;
                // If the active form is not a transformation form, the cast yields null, the
                // access throws, and the exception is logged to the output while the button keeps
                // its colour.
                colorButton.Color = transForm.ReferenceMapControl.Map.BackgroundStyle.FillForeColor;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _CtrlActionTransformReferenceWindowBackcolor_MdiChildActivate(object sender, System.EventArgs e)
        {
            try
            {
                _FormTransformation activeForm = Application.ActiveForm as _FormTransformation;
                // Other MDI children are skipped, so the button keeps the colour of the last
                // transformation window activated.
                if (activeForm != null)
                {
                    SetUIStyle();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
