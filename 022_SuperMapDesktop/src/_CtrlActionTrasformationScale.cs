/*
 * Shows the map scale as "1:N" in the caller text box. The text is refreshed whenever either the
 * target or reference map control paints or the mouse moves over it. Each event passes its own
 * control as sender, so the box shows the scale of the map last painted or hovered.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;

    internal class _CtrlActionTrasformationScale : CtrlAction
    {
        public _CtrlActionTrasformationScale()
        { }

        public _CtrlActionTrasformationScale(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void TargetMapControl_Paint(object sender, PaintEventArgs e)
        {
            this.SetScale(sender as SuperMap.UI.MapControl);
        }

        public override void ReferenceMapControl_Paint(object sender, PaintEventArgs e)
        {
            this.SetScale(sender as SuperMap.UI.MapControl);
        }

        public override void TargetMapControl_MouseMove(object sender, MouseEventArgs e)
        {
            this.SetScale(sender as SuperMap.UI.MapControl);
        }

        public override void ReferenceMapControl_MouseMove(object sender, MouseEventArgs e)
        {
            this.SetScale(sender as SuperMap.UI.MapControl);
        }

        private void SetScale(SuperMap.UI.MapControl mapControl)
        {
            ITextBox textBox = this.Caller as ITextBox;
            // Map.Scale is a fraction, and its reciprocal gives N: a scale of 0.0004 gives 2500.
            double scale = 1 / mapControl.Map.Scale;
            double scaleRound = Math.Round(scale);

            // Near-integers within 1e-7 that fit in Int32 print as whole numbers (2500 shows as
            // 1:2500). Anything else, such as 2500.3, keeps its decimals.
            if (Math.Abs(scaleRound - scale) < 0.0000001 && scaleRound < Int32.MaxValue)
            {
                textBox.Text = "1:" + Convert.ToInt32(scaleRound).ToString();
            }
            else
            {
                textBox.Text = "1:" + scale.ToString();
            }
        }

        /// <summary>
        /// Does nothing; the text box is updated only by the event handlers above.
        /// </summary>
        public override void Run()
        {
        }
    }
}
