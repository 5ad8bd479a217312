using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Opens the registration window: the start dialog picks the dataset to register, its reference
    /// and where the result goes; on OK the window opens on that data.
    /// </summary>
    class _CtrlActionTransformation : CtrlAction
    {
        public _CtrlActionTransformation()
        {
        }

        public _CtrlActionTransformation(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                TransformationData data = new TransformationData();
                using (_FormTransformStart start = new _FormTransformStart(data))
                {
                    if (start.ShowDialog() == DialogResult.OK)
                    {
                        _FormTransformation form = new _FormTransformation();
                        form.TransData = data;
                        form.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
