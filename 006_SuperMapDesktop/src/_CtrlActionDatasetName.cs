/*
 * Shows the name of the one active dataset in a text box and renames that dataset from the text
 * when the action runs. The active-datasets change handler fills or clears the text. Run compares
 * the text with the current name and renames through the datasource's Datasets collection when
 * both the datasource and the dataset are writable. It then resets the text to the dataset's name.
 * Enable allows the action only while exactly one dataset is active.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using System.Diagnostics;
using System.Windows.Forms;
namespace SuperMap.Desktop
{
    class _CtrlActionDatasetName : CtrlAction
    {
        private EventHandler WeakEventDelegate;
        public _CtrlActionDatasetName()
        {
            try
            {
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
            try
            {
                ITextBox editableTextBox = this.Caller as ITextBox;

                // Run assumes at least one active dataset. With none, indexing throws and the
                // exception is only logged.
                Datasets dtss = Application.ActiveDatasets[0].Datasource.Datasets;
                Dataset dts = Application.ActiveDatasets[0];
                // An emptied box is refilled with the current name, so the dataset is never
                // renamed to an empty string.
                if (editableTextBox.Text.Equals(string.Empty))
                {
                    editableTextBox.Text = dts.Name;
                }
                else if(!dts.Datasource.IsReadOnly && !editableTextBox.Text.Equals(dts.Name))
                {
                    // A read-only dataset only gets a message in the output window; nothing is
                    // renamed.
                    if (dts.IsReadOnly)
                    {
                        string info = string.Format(DataViewResources.String_DatasetRename_ReadOnly, dts.Name);
                        Application.ActiveApplication.Output.Output(info, InfoType.Message);
                    }
                    else
                    {
                        // Only open datasets are renamed here. isRename is true for the duration
                        // of the attempt, so a Run entered meanwhile skips renaming.
                        if (dts.IsOpen && !isRename)
                        {
                            isRename = true;
                            // When CloseChildForm returns true the rename is skipped and the box
                            // gets the old name back.
                            if (!_RenameEventManager.CloseChildForm(dts))
                            {
                                // The typed text is passed through GetAvailableDatasetName, and
                                // the name it returns is used instead of the raw text.
                                string newName = dtss.GetAvailableDatasetName(editableTextBox.Text);
                                if (!dtss.Rename(dts.Name, newName))
                                {
                                    editableTextBox.Text = dts.Name;
                                }
                            }
                            else
                            {
                                editableTextBox.Text = dts.Name;
                            }

                            isRename = false;
                        }
                    }
                }
                else if (dts.Datasource.IsReadOnly)
                {
                    string info = string.Format(DataViewResources.String_DatasetRename_DatasourceReadOnly, dts.Name);
                }
                // This runs on every path that does not throw. The box therefore ends showing
                // dts.Name as read after any rename attempt.
                editableTextBox.Text = dts.Name;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            //数据集被激活的数量为1时可用，否则菜单不可用
            try
            {
                enable = Application.ActiveDatasets.Length == 1;
            }
            catch
            {
            }
            return enable;
        }
        /// <summary>
        /// Set and cleared only inside Run, around the call to Rename.
        /// </summary>
        private bool isRename = false;
        private void Application_ActiveDatasetsChanged(object sender, EventArgs e)
        {
            try
            {
                ITextBox textBox = this.Caller as ITextBox;
                // Unlike the constructor, this handler swallows errors without logging them.
                if(Application.ActiveDatasets.Length==1)
                {
                   textBox.Text = Application.ActiveDatasets[0].Name;
                }
                else
                {
                    textBox.Text = string.Empty;
                }
            }
            catch
            {
            }
        }
    }
}
