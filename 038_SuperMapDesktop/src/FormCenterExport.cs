/*
 * Modal dialog that collects where exported centers go: an output datasource from the combo box
 * and a result dataset name from the text box, which callers read through ResultDatasource and
 * DatasetName after the dialog closes. The constructor fills in a default dataset name. On Load
 * the captions are localized and the name box is bound to the datasource the combo box shows, and
 * the combo's SelectedIndexChanged handler keeps that binding current afterwards. OK only sets
 * DialogResult; no export is done here.
 */
using System;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 导出中心点对话框
    /// </summary>
    internal partial class FormCenterExport : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Read from the combo box on each access, so it gives the selection at the moment the
        /// caller asks.
        /// </summary>
        public SuperMap.Data.Datasource ResultDatasource
        {
            get { return this.m_comboBoxOutputDatasource.SelectedDatasource; }
        }

        public string DatasetName
        {
            get            
            {
                // Holds the default center name set in the constructor unless the user has typed
                // over it.
                return this.m_textBoxOutputDataset.Text;
            }
        }
        
        public FormCenterExport()
        {
            InitializeComponent();
            // The default result name is filled in here, before Load runs, so the box is never
            // shown empty.
            this.m_textBoxOutputDataset.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Center;
            this.CenterToScreen();
            // Localization and the datasource binding wait for Load, when the controls exist and
            // the combo has its initial selection.
            this.Load += new EventHandler(FormCenterExport_Load);
        }

        void FormCenterExport_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeResources();
                // Called by hand with null arguments because the designer leaves Datasoruce null.
                // This pushes the combo's initial selection into the name box before the user
                // changes anything; the handler ignores both arguments.
                m_comboBoxOutputDatasource_SelectedIndexChanged(null, null);
            }
            catch (System.Exception exc)
            {
                // Failures are written to the application output as a stack trace and the dialog
                // still opens.
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化多语言资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // 窗体标题栏
                this.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_ExportNodes;

                // 结果数据GroupBox
                this.m_groupBoxResult.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_ResultData;

                // 结果数据的Label
                this.m_labelOutputDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
                this.m_labelOutputDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;

                // 两个按钮
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (System.Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult on a modal form closes it. Cancel needs no handler because
                // the designer gives that button DialogResult.Cancel.
                this.DialogResult = DialogResult.OK;
            }
            catch (System.Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }

        }

        private void m_comboBoxOutputDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Hands the newly selected datasource to the name box. This runs both on user
                // selection changes and from the Load handler.
                this.m_textBoxOutputDataset.Datasoruce = m_comboBoxOutputDatasource.SelectedDatasource;
            }
            catch (System.Exception exc)
            {
                Application.ActiveApplication.Output.Output(exc.StackTrace, InfoType.Exception);
            }
        }
    }
}
