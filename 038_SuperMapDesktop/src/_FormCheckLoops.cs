/*
 * Dialog that runs a loop check on a network layer and can highlight and save the result. The
 * constructor stores the layer. Load logs function use, sets the localized texts and turns both
 * options on with an available dataset name. OK creates a cancellable progress form and runs
 * DoCheck through it. DoCheck builds an InstanceCheckLoops, routes its Stepped events to the
 * progress form and executes it, then selects the found IDs on the layer and/or writes a result
 * dataset. The shared m_progressForm field links the OK handler to the step callback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public partial class _FormCheckLoops : UIForm
    {
        internal _FormCheckLoops(NetLayer netLayer)
        {
            InitializeComponent();
            m_netLayer = netLayer;
        }

        /// <summary>
        /// Progress callback for the running check. It forwards the title, message, percent and
        /// remaining time to the progress form, and it requests cancellation when the user
        /// cancelled or when no progress form exists.
        /// </summary>
        void instanceCheckLoops_Stepped(object sender, SuperMap.Data.SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(e.Title, e.Message, e.Percent, e.RemainTime);
                }
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _FormCheckLoops_Load(object sender, EventArgs e)
        {
            try
            {
                // 记录界面使用
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NetCheckLoops);

                // 初始化界面资源
                InitializeResource();
                // 初始化界面控件的值
                FillControl();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化界面资源
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                this.Text = NetworkAnalystResources.String_CheckLoops;
                this.m_checkBoxSaveResultSetting.Text = NetworkAnalystResources.String_SaveCheckLoopsResult;
                this.m_labelDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelDataset.Text = Resources.String_Label_Dataset;
                this.m_checkBoxHighLightShowResult.Text = NetworkAnalystResources.String_ShowResultHighLight;

                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化界面控件的值
        /// </summary>
        private void FillControl()
        {
            try
            {
                // 保存设置结果
                this.m_checkBoxSaveResultSetting.Checked = true;
                m_checkBoxHighLightShowResult.Checked = true;
                m_textBoxResultName.ComboboxDatasource = m_comboBoxDatasource;
                // The designer default text is replaced by an available name from the selected
                // datasource's datasets. If no datasource is selected, the exception is logged.
                m_textBoxResultName.Text = m_comboBoxDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_textBoxResultName.Text);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Worker run by the progress form. It returns true once DoExcute finishes, unless saving
        /// was requested, IDs were found and the save returned null. It returns false when DoExcute
        /// throws.
        /// </summary>
        private bool DoCheck()
        {
            bool result = false;
            InstanceCheckLoops instanceCheckLoops = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.NetCheckLoops);

                instanceCheckLoops = new InstanceCheckLoops(m_netLayer);
                instanceCheckLoops.ProgressPercent = 0;
                // The handler is attached before execution so that steps reach the progress form
                // and cancellation can be signalled. The finally block detaches it whether or not
                // the run fails.
                instanceCheckLoops.Stepped += new NetInstance.SteppedHandler(instanceCheckLoops_Stepped);

                // The save flag is passed to the execution, and is also used to convert IDs for
                // selection and to decide on saving below.
                int[] ids = instanceCheckLoops.DoExcute(m_checkBoxSaveResultSetting.Checked);
                result = true;
                if (ids != null && ids.Length > 0)
                {
                    if (m_checkBoxHighLightShowResult.Checked)
                    {
                        m_netLayer.Layer.Selection.AddRange(instanceCheckLoops.GetIDs(ids, m_checkBoxSaveResultSetting.Checked).ToArray());
                    }
                    // Saving uses the chosen datasource and name and passes the highlight flag
                    // along. A null dataset makes the whole run report failure.
                    if (m_checkBoxSaveResultSetting.Checked)
                    {
                        DatasetVector dataset = instanceCheckLoops.SaveResultDataset(m_comboBoxDatasource.SelectedDatasource, m_textBoxResultName.Text, ids, m_checkBoxHighLightShowResult.Checked);
                        result = dataset != null;
                    }
                }
                else
                {
                    // Finding no loops still counts as success: result stays true and a message
                    // goes to the output.
                    Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_HasNoLoops);
                }

                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.NetCheckLoops);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.NetCheckLoops);
            }
            finally
            {
                if (instanceCheckLoops != null)
                {
                    instanceCheckLoops.Stepped -= new NetInstance.SteppedHandler(instanceCheckLoops_Stepped);
                }
            }

            return result;
        }
        
        /// <summary>
        /// A wait cursor is shown while the progress form runs DoCheck. Only when DoCheck returns
        /// true is the workspace tree refreshed for the chosen datasource and DialogResult set to
        /// OK. On false the dialog stays as it is.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The field must be assigned before DoWork, because the Stepped handler reads it
                // to report progress and to decide on cancellation.
                m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                if (m_progressForm.DoWork(DoCheck))
                {
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxDatasource.SelectedDatasource);
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.NetCheckLoops);
            }
            finally
            {
                // The cursor is restored even when the run throws.
                this.Cursor = Cursors.Default;
            }
        }

        private void m_checkBoxSaveResultSetting_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Unchecking the save option disables the datasource and name controls, then
                // re-evaluates OK.
                m_groupBoxResultData.Enabled = m_checkBoxSaveResultSetting.Checked;
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// OK needs a valid result name and at least one of highlight or save, so both boxes
        /// unchecked disables OK even with a valid name. The name is tested even when saving is
        /// off, so an invalid name also blocks a highlight-only run.
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                m_buttonOK.Enabled = !m_textBoxResultName.IsError
                    && (m_checkBoxHighLightShowResult.Checked || m_checkBoxSaveResultSetting.Checked);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// This handler, like the datasource and highlight handlers below, only re-evaluates OK
        /// after its control changes.
        /// </summary>
        private void m_textBoxResultName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxHighLightShowResult_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
