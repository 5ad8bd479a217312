/*
 * Binds a ribbon text box to the grid resampling cell size in the active transformation form's
 * TransData. The box shows the stored value with six decimals. Run accepts only a positive number
 * typed into it and otherwise restores the stored value. The box is enabled only when the form
 * resamples a Grid or Image original dataset on resave.
 */
using System;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTransformCellsize : CtrlAction
    {
        public _CtrlActionTransformCellsize()
	    { 
	    }

        public _CtrlActionTransformCellsize(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
	    {
            // The constructor sets the caller's text type to XYZ, so the caller must be an
            // ITextBox when built this way.
            ITextBox textBox = this.Caller as ITextBox;
            textBox.TextType = TextType.XYZ;
	    }

        public override void Activated(object sender, EventArgs e)
        {
            _FormTransformation form = Application.ActiveForm as _FormTransformation;
            ITextBox textBox = this.Caller as ITextBox;

            // F6 always shows six decimals, e.g. 30 becomes "30.000000".
            textBox.Text = form.TransData.ReSampleCellSize.ToString("F6");
        }

        public override void Run()
        {
            try
            {
                ITextBox textBox = this.Caller as ITextBox;
                _FormTransformation form = Application.ActiveForm as _FormTransformation;

                double cellSize = Convert.ToDouble(textBox.Text);

                // Zero and negative sizes are rejected, e.g. "-5" is replaced by the stored size
                // formatted with F6.
                if (cellSize > 0)
                {
                    form.TransData.ReSampleCellSize = cellSize;
                }
                else
                {
                    textBox.Text = form.TransData.ReSampleCellSize.ToString("F6");
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                _FormTransformation form = Application.ActiveForm as _FormTransformation;

                // Resampling must be on, resave must be on and an original dataset must exist
                // before its type is checked.
                if (form != null && form.TransData.IsResaveDataset && form.TransData.IsGirdResample && form.TransData.OriginalDataset != null)
                {
                    if ((form.TransData.OriginalDataset.Type == SuperMap.Data.DatasetType.Grid) || (form.TransData.OriginalDataset.Type == SuperMap.Data.DatasetType.Image))
                    {
                        result = true;
                    }
                }
            }
            catch
            { }
            return result;
        }
    }
}
