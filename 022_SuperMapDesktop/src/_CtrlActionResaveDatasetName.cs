/*
 * Binds a ribbon text box to the resave dataset name held by the active transformation form's
 * TransData. Activated copies the stored name into the box, and Run checks the typed name against
 * the resave datasource. A valid name is stored; an invalid one is reported and the box reverts to
 * the stored name. The box is enabled only while a transformation form is active and set to resave
 * its dataset.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionResaveDatasetName : CtrlAction
    {
        public _CtrlActionResaveDatasetName()
	    { }

        public _CtrlActionResaveDatasetName(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
	    { }

        /// <summary>
        /// The caller is expected to be an ITextBox; when the active form is not a transformation
        /// form, the box keeps whatever text it had.
        /// </summary>
        public override void Activated(object sender, EventArgs e)
        {
            ITextBox menu = this.Caller as ITextBox;
            _FormTransformation form = Application.ActiveForm as _FormTransformation;
            if (form != null)
            {
                menu.Text = form.TransData.ResaveName;
            }
        }

        public override void Deactivate(object sender, EventArgs e)
        {
            var activeForm = Application.ActiveForm;
        }

        /// <summary>
        /// Re-syncs the box with the stored name on every ribbon tab switch by running the same
        /// path as activation.
        /// </summary>
        public override void Ribbon_SelectedTabChanged(object sender, SuperMap.Desktop.FormControlEvents.TabEventArgs e)
        {
            Deactivate(null, null);
            Activated(null, null);
        }

        public override void Run()
        {
            try
            {
                _FormTransformation form = Application.ActiveForm as _FormTransformation;
                ITextBox textBox = this.Caller as ITextBox;

                bool isSucceed = false;
                try
                {
                    // The name is checked against the dataset collection of the resave target
                    // datasource, so a name already used there is rejected.
                    isSucceed = form.TransData.ResaveDatasource.Datasets.IsAvailableDatasetName(textBox.Text);

                    if (isSucceed)
                    {
                        form.TransData.ResaveName = textBox.Text;
                    }
                    else
                    {                        
                        string strMailContent = String.Format(AssistanceResources.String_InvalidDatasetName, textBox.Text);
                        Application.ActiveApplication.Output.Output(strMailContent, InfoType.Information);
                        // Reverting the text to the stored name keeps the box and TransData in
                        // agreement after a rejected entry.
                        textBox.Text = form.TransData.ResaveName;
                    }
                }
                catch
                {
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

                // Both conditions must hold; a missing TransData throws and leaves the box
                // disabled.
                if (form != null && form.TransData.IsResaveDataset)
                {
                    result = true;
                }
            }
            catch
            { }
            return result;
        }
    }
}
