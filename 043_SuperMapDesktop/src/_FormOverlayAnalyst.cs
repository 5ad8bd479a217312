/*
 * Hosts the overlay analysis control in a dialog and turns its result into a dialog outcome; the
 * form's OverlayAnalystType only passes through to the control. Loading sets localized texts and
 * ties the OK button's enabled state to the control. OK takes the control's function ID, reports
 * start to UserInfoManage, runs the control's Analyse, and on success refreshes the workspace tree
 * for the result's datasource and ends with DialogResult.OK. On a failed result it reports
 * failure, and on an exception it writes to Output; in both cases the dialog stays open.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Data;
using System.IO.Ports;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 叠加分析窗体类
    /// </summary>
    internal partial class _FormOverlayAnalyst : UIForm
    {
        public _FormOverlayAnalyst()
        {
            InitializeComponent();
            // Resource texts and the first OK state are set in the Load handler, when the form is
            // shown, rather than here in the constructor.
            this.Load += _FormOverlayAnalyst_Load;
        }
        
        /// <summary>
        /// 窗体加载事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FormOverlayAnalyst_Load(object sender, EventArgs e)
        {
            InitializeResource();
            // The OK button takes the control's current state here, then follows its changes.
            m_overlaystAnalystControl.ButtonOKEnableChanged += new EventHandler(m_overlaystAnalystControl_ButtonOKEnableChanged);
            m_overlaystAnalystControl_ButtonOKEnableChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 控件OK按钮使能status属性改变的时候会触发该事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_overlaystAnalystControl_ButtonOKEnableChanged(object sender, EventArgs e)
        {
            // Runs both from the Load handler and on every ButtonOKEnableChanged, so the button
            // always follows the control's EnableButtonOK flag.
            this.m_buttonOK.Enabled = m_overlaystAnalystControl.EnableButtonOK;
        }

        /// <summary>
        /// 控件本地化资源初始化
        /// </summary>
        private void InitializeResource()
        {
            // If a resource cannot be read, the error is swallowed and the designer's English
            // texts stay in place.
            try
            {
                this.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Form_OverlayAnalyst;
                m_buttonOK.Text = Resources.String_Button_OK;
                m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch
            { }
        }

        /// <summary>
        /// 叠加分析
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The ID is read before the try block so the catch can tag its output with the same
            // function.
            FunctionID functionID = m_overlaystAnalystControl.FunID;
            Application.ActiveApplication.UserInfoManage.FunctionStart(functionID);
            try
            {
                OverlayeAnalystResult result = m_overlaystAnalystControl.Analyse();
                // Setting DialogResult ends a dialog shown with ShowDialog, so only a successful
                // analysis closes the form; a false result leaves it open for new settings.
                if (result.Result)
                {
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(result.Dataset.Datasource);
                    DialogResult = DialogResult.OK;
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(functionID);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(functionID);
                }
            }
            catch (Exception ex)
            {
                // An exception gets neither FunctionSuccess nor FunctionFailed, only this output
                // entry.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, functionID);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The Cancel button already carries DialogResult.Cancel and is the form's
            // CancelButton; Close ends the form when it is not shown modally.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
