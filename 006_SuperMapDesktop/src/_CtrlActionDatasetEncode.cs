/*
 * Keeps a text box showing the encoding type of the one active dataset. A weakly wrapped handler
 * on the application's active-datasets change event writes the name that EncodeTypeWrap.FindName
 * gives for the dataset's EncodeType. It clears the text when zero or several datasets are active.
 * Run is empty, so running the action changes nothing.
 */
using System;

using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using System.Diagnostics;
using System.Windows.Forms;
namespace SuperMap.Desktop
{
    class _CtrlActionDatasetEncode:CtrlAction
    {
        private EventHandler WeakEventDelegate;
        public _CtrlActionDatasetEncode()
        {
            try
            {
                // The delegate is kept in a field, which ties its lifetime to this action. The
                // lambda lets the wrapper remove itself from ActiveDatasetsChanged.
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
            //数据集被激活的数量为1时可用，否则菜单不可用
            try
            {
                // Any exception while reading the active datasets leaves enable false.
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
                // If Caller is not an ITextBox the cast gives null. The assignment below then
                // throws, and only the stack trace is written to output.
                ITextBox editableTextBox = this.Caller as ITextBox;

                if (Application.ActiveDatasets.Length == 1)
                {
                    EncodeType type = Application.ActiveDatasets[0].EncodeType;
                    editableTextBox.Text = CommonToolkit.EncodeTypeWrap.FindName(type);
                }
                else
                {
                    editableTextBox.Text = String.Empty;
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
    }
}
