/*
 * Fills a ribbon combo box with result-field choices. On drop-down it reads the name chosen in the
 * _CtrlActionQueryDataset combo box, finds that vector dataset in the workspace, and lists "*"
 * followed by each field name. Run only echoes the selected text to the output window. Enable
 * needs at least one datasource in the workspace.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 结果字段
    /// </summary>
    class _CtrlActionResultFields : CtrlAction
    {
        public _CtrlActionResultFields(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
            // The caller must be an IComboBox; otherwise the cast gives null and the event
            // subscription throws out of the constructor.
            IComboBox comboBoxResultFields = Caller as IComboBox;
            comboBoxResultFields.DropDown += new System.EventHandler(comboBox_DropDown);
        }

        private void comboBox_DropDown(object sender, System.EventArgs e)
        {
            try
            {
                Workspace workspace = Application.ActiveApplication.Workspace;
                IRibbonManager ribbonManager = Application.ActiveApplication.MainForm.RibbonManager;
                IComboBox queryDataset = ribbonManager[typeof(_CtrlActionQueryDataset)] as IComboBox;
                // The text is split as dataset@datasource, so "Roads@World" looks up datasource
                // "World" and then dataset "Roads". Text without '@' makes valueName[1] throw, and
                // the list is left unchanged.
                string[] valueName = queryDataset.SelectedText.Split('@');
                DatasetVector datasetVector = workspace.Datasources[valueName[1]].Datasets[valueName[0]] as DatasetVector;
                IComboBox comboBox = Caller as IComboBox;
                // The list is rebuilt on each drop-down. If the dataset is not vector, the cast
                // gives null and reading FieldInfos throws after "*" has been added, which leaves
                // "*" as the only item.
                comboBox.Items.Clear();
                comboBox.Items.Add("*");
                FieldInfos fieldInfos = datasetVector.FieldInfos;
                for (int i = 0; i < fieldInfos.Count; i++)
                {
                    comboBox.Items.Add(fieldInfos[i].Name);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                IComboBox comboBoxResultFields = Caller as IComboBox;
                string selectedText = comboBoxResultFields.SelectedText;
                Application.ActiveApplication.Output.Output(selectedText, InfoType.Fail);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool isEnable = false;
            try
            {
                isEnable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return isEnable;
        }
    }
}
