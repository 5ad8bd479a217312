/*
 * Dialog that copies the selected datasets through an embedded copy control and can close itself
 * once the copy finishes. On load it hands the active datasets to the control. The Copy button
 * runs the control's copy, while the Close and previous-step buttons end the dialog with Cancel or
 * Retry, so the caller can tell them apart.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据集复制到对话框
    /// </summary>
    internal partial class _FormDatasetCopyTo : UIForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormDatasetCopyTo()
        {
            InitializeComponent();
            // Replaces the designer's placeholder texts with localized resource strings.
            m_checkBoxAutoClose.Text = DataEditorResources.String_CopyOverAutoClosed;//"复制结束后关闭";
            m_buttonCancel.Text = Resources.String_Button_Close;
            m_buttonCopy.Text = DataEditorResources.String_Copy;//"复制(&C)";
            m_buttonPreStep.Text = DataEditorResources.String_PreStep;
            this.Text = DataEditorResources.String_CopyDatasets;//"复制数据集";
        }

        internal _ControlCopyTo DatasetCopyToControl
        {
            get
            {
                return m_datasetCopyToControl;
            }
        }

        /// <summary>
        /// Stored as the visibility of the previous-step button, so setting it to true is what
        /// shows that button.
        /// </summary>
        internal bool IsCopyDatasource
        {
            get
            {
                return m_buttonPreStep.Visible;
            }
            set
            {
                m_buttonPreStep.Visible = value;
            }
        }
        /// <summary>
        /// 窗口第一次打开时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FormDatasetCopyTo_Load(object sender, EventArgs e)
        {
            try
            {
                Dataset[] inputDataset = Application.ActiveDatasets;
                // The datasets come from the application's current selection at load time, not
                // from the code that created the form.
                this.m_datasetCopyToControl.Datasets = inputDataset;
                // 默认复制结束后自动关闭
                m_checkBoxAutoClose.Checked = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 复制数据集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCopy_Click(object sender, EventArgs e)
        {
            try
            {
                //进行目标数据集的初始化，有表名重复和数据源只读之类的情况会弹窗
                m_datasetCopyToControl.CopyDatasets();
                // Setting DialogResult on a modal form closes it. With auto-close off, the dialog
                // stays open for further copies.
                if (m_checkBoxAutoClose.Checked)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // 点击窗口关闭按钮
                this.DialogResult = DialogResult.Cancel;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 返回上一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonPreStep_Click(object sender, EventArgs e)
        {
            // Retry tells the code that showed this form that the user chose to go back rather
            // than finish or cancel.
            this.DialogResult = DialogResult.Retry;
            this.Close();
        }
    }
}
