/*
 * Keeps a text box showing the type of the one active dataset. A weakly wrapped handler on the
 * application's active-datasets change event writes the display name that DatasetTypeWrap.FindName
 * gives for the dataset's Type. It clears the text when zero or several datasets are active. Run
 * is empty, and Enable allows the control only while exactly one dataset is active.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;
namespace SuperMap.Desktop
{
    class _CtrlActionDatasetType:CtrlAction
    {
        private EventHandler WeakEventDelegate;
        public _CtrlActionDatasetType()
        {
            try
            {
                // Stored in a field, which ties the handler's lifetime to this action. The lambda
                // lets the weak wrapper remove itself from the event.
                WeakEventDelegate = new EventHandler(Application_ActiveDatasetsChanged);
                Application.ActiveDatasetsChanged += new WeakEventHandler(WeakEventDelegate) { RemoveDelegateCode = (weakEventHandler) => { Application.ActiveDatasetsChanged -= weakEventHandler; } };
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        public override void Run()
        {
            
        }
        public override bool Enable()
        {
            bool enable = false;
            //数据集被激活的数量为1时可用，否则菜单不可用。
            try
            {
                enable = Application.ActiveDatasets.Length == 1;
            }
            catch
            {
            }

            return enable;
        }
        private void Application_ActiveDatasetsChanged(object sender, EventArgs e)
        {
            try
            {
                // If Caller is not an ITextBox the cast yields null. The assignment then throws,
                // and only the stack trace is written to output.
                ITextBox readOnlyTextBox = this.Caller as ITextBox;
                if (Application.ActiveDatasets.Length == 1)
                {
                    readOnlyTextBox.Text = CommonToolkit.DatasetTypeWrap.FindName(Application.ActiveDatasets[0].Type);
                    
                }
                else
                {
                    readOnlyTextBox.Text = string.Empty;
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

    }
}
