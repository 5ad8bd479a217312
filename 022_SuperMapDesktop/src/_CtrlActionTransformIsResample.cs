/*
 * Check-style command that toggles TransData.IsGirdResample on the active transformation form.
 * Enable permits it only when the result is saved as a new dataset and the original dataset is a
 * grid or image. Check shows it as checked only while the flag is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionTransformIsResample : CtrlAction
    {
        public _CtrlActionTransformIsResample()
        { 
        }

        public _CtrlActionTransformIsResample(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                _FormTransformation transForm = Application.ActiveForm as _FormTransformation;

                // Run itself does not repeat Enable's conditions; it flips the flag as is.
                transForm.TransData.IsGirdResample = !(transForm.TransData.IsGirdResample);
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
                    // 另存为的界面且是网格或图像数据才可以
                    if (transForm.TransData.IsResaveDataset && null != transForm.TransData.OriginalDataset)
                    {
                        // Vector datasets never enable this, even when saved as a new dataset.
                        if (transForm.TransData.OriginalDataset.Type == DatasetType.Grid
                            || transForm.TransData.OriginalDataset.Type == DatasetType.Image)
                        {
                            enable = true;
                        }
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
            CheckState state = CheckState.Unchecked;

            _FormTransformation transForm = Application.ActiveForm as _FormTransformation;
            // Here a null check, rather than a catch as in Enable, covers the case where another
            // form is active, giving Unchecked.
            if (transForm != null && transForm.TransData.IsGirdResample == true)
            {
                state = CheckState.Checked;
            }

            return state;
        }
    }
}
