/*
 * Shows and edits the TilingV value of the current 3D style through a text box for layers with
 * point, line or fill styles. UpdateControl clears the text and fills it only when Enable passes.
 * Run parses the text and pushes a changed value through the base Run.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Desktop.Properties;
	using SuperMap.Realspace;
	using SuperMap.UI;

    internal class _CtrlActionTilingV : _CtrlActionGeoStyle3D
    {
        public _CtrlActionTilingV(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }
        /// <summary>
        /// 更新控件状态
        /// </summary>
        internal override void UpdateControl()
        {
            try
            {
                SuperMap.Desktop.ITextBox textBoxIconRotation = this.Caller as SuperMap.Desktop.ITextBox;
                textBoxIconRotation.Text = string.Empty;
                // This class's own Enable is used here, so the style-type rule and the inherited
                // check both apply.
                if (Enable())
                {
                    textBoxIconRotation.Text = this.CurrentGeoStyle3D.TilingV.ToString();                 
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        /// <summary>
        /// 执行控件操作
        /// </summary>
        public override void Run()
        {
			try
			{
                SuperMap.Desktop.ITextBox textBoxIconRotation = this.Caller as SuperMap.Desktop.ITextBox;
                // If the parsed value equals the current one, nothing runs. Non-numeric text makes
                // double.Parse throw, which is logged and leaves the style unchanged.
                if (this.CurrentGeoStyle3D.TilingV != double.Parse(textBoxIconRotation.Text))
                {
                    this.CurrentGeoStyle3D.TilingV = double.Parse(textBoxIconRotation.Text);
                    base.Run();
                }

			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace);
			}

        }

        public override bool Enable()
        {
            bool enable = false;
            // Only point, line and fill styles enable this command.
            if (this.CurrentLayerStyleType == LayerStyleType.PointStyle ||
                this.CurrentLayerStyleType == LayerStyleType.LineStyle ||
                this.CurrentLayerStyleType == LayerStyleType.FillStyle)
            {
                enable = true;
            }
            // The inherited Enable must also pass.
            return enable && base.Enable();

        }
    }
}
