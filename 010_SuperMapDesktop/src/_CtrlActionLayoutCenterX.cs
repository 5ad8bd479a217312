/*
 * Shows and edits the X coordinate of the active layout's center through a text box. Run parses
 * the box text and moves the center horizontally while keeping Y. If parsing fails, it puts the
 * current X back into the box. The center-changed and paint handlers push the layout's X into the
 * box through CenterX with six decimals. Every path reads the layout from Application.ActiveForm.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionLayoutCenterX : CtrlAction
    {
        /// <summary>
        /// Cached X; the setter also rewrites the text box, so assigning it keeps both in step.
        /// </summary>
        private double m_dCenterX;
        public double CenterX
        {
            get
            {
                return this.m_dCenterX;
            }
            set
            {
                this.m_dCenterX = value;
                ITextBox textBox = this.Caller as ITextBox;
                // "F6" always shows six decimals, e.g. 12.5 becomes "12.500000".
                textBox.Text = value.ToString("F6");
            }
        }
        public _CtrlActionLayoutCenterX(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            ITextBox textBox = caller as ITextBox;
            // Restricts the box to double input from the start.
            textBox.TextType = TextType.Double;
        }

        public override void Run()
        {
            ITextBox textBox = this.Caller as ITextBox;
            FormLayout fLayout = Application.ActiveForm as FormLayout;
            try
            {
                fLayout.MapLayoutControl.MapLayout.Center = new Point2D(Convert.ToDouble(textBox.Text), fLayout.MapLayoutControl.MapLayout.Center.Y);
                fLayout.MapLayoutControl.MapLayout.Refresh();
            }
            catch
            {
                // The null check keeps a non-layout active form from raising a second exception
                // inside the catch.
                if (fLayout != null)
                    textBox.Text = fLayout.MapLayoutControl.MapLayout.Center.X.ToString("F6");
            }
        }

        public override void MapLayoutControl_LayoutCenterChanged(object sender, EventArgs e)
        {
            try
            {
                FormLayout fLayout = Application.ActiveForm as FormLayout;
                // Goes through the setter so the text box is updated too.
                this.CenterX = fLayout.MapLayoutControl.MapLayout.Center.X;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public override void MapLayoutControl_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ITextBox textBox = this.Caller as ITextBox;
                // The text type is reapplied on every repaint before the text is refreshed; all
                // errors are ignored.
                textBox.TextType = TextType.Double;

                FormLayout fLayout = Application.ActiveForm as FormLayout;
                textBox.Text = fLayout.MapLayoutControl.MapLayout.Center.X.ToString("F6");
            }
            catch
            {
            }
        }
    }
}
