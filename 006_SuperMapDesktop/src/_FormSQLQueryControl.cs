/*
 * Runs a modal SQL query dialog around a hosted query control, passing its buttons through to that
 * control's query, clear, import and export calls. The constructor builds the controls, swaps the
 * designer captions for resource strings and subscribes to the control's enable-state event. Load
 * disables Query and Save and hands the control the active workspace; the event later turns both
 * buttons on or off together. A query click closes the dialog with OK only when the control
 * reports a runnable query.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class _FormSQLQueryControl : UIForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormSQLQueryControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes the Text of buttons created
            // there.
            this.InitializeResources();
            this.m_sqlQueryControl.QueryEnableStateChanged += new EventHandler(m_sqlQueryControl_QueryEnableStateChanged);
            // The guide message waits for Shown, so it appears once the form is visible rather
            // than during Load.
            this.Shown += _FormSQLQueryControl_Shown;

        }

        private void _FormSQLQueryControl_Shown(object sender, EventArgs e)
        {
            this.m_sqlQueryControl.ShowGuideMessage();
        }

        /// <summary>
        /// 查询可否施行状态改变
        /// </summary>
        void m_sqlQueryControl_QueryEnableStateChanged(object sender, EventArgs e)
        {
            // Query and Save follow the same flag, so export is offered only while a query could
            // run.
            this.m_buttonQuery.Enabled = this.m_sqlQueryControl.QueryEnabled;
            this.m_buttonSave.Enabled = this.m_sqlQueryControl.QueryEnabled;//增加对导出功能是否可用的控制
        }

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            this.Text = DataViewResources.String_SQLFormSQLQuery;
            this.m_buttonQuery.Text = DataViewResources.String_SQLButtonQuery;
            this.m_buttonClean.Text = DataViewResources.String_SQLButtonClean;
            this.m_buttonClose.Text = DataViewResources.String_SQLButtonClose;
            this.m_buttonLoad.Text = DataViewResources.String_ImportTemplate;
            this.m_buttonSave.Text = DataViewResources.String_SaveTemplate;
        }

        #region 事件方法
        /// <summary>
        /// 窗口加载
        /// </summary>
        private void _FormSQLQueryControl_Load(object sender, EventArgs e)//刚加载不允许执行
        {
            try
            {
                // Both buttons stay off until the control raises QueryEnableStateChanged.
                this.m_buttonQuery.Enabled = false;
                this.m_buttonSave.Enabled = false;
                this.m_sqlQueryControl.Workspace = SuperMap.Desktop.Application.ActiveApplication.Workspace;  
       
            }
            catch
            {
               
            }
        }
       /// <summary>
        /// 查询
       /// </summary>
        private void m_buttonQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing first means the loop below reports only errors raised by this query.
                SuperMap.Data.Toolkit.ClearErrors();
                this.Cursor = Cursors.WaitCursor;
                this.m_sqlQueryControl.Cursor = Cursors.WaitCursor;

                //在执行查询之前，将要执行的查询语句保存到配置文件中
                if (m_sqlQueryControl.IsQuery())
                {
                    this.m_sqlQueryControl.SaveSQLQuerySentenceToConfig();
                    // On a modally shown form this closes the dialog, so the caller sees OK only
                    // after the statement was saved.
                    this.DialogResult = DialogResult.OK;
                }
                foreach (ErrorInfo Einfo in SuperMap.Data.Toolkit.GetLastErrors(ErrorLevel.Serious))
                {
                    // Only errors at Serious level reach the application output.
                    Application.ActiveApplication.Output.Output(Einfo.Message, InfoType.Exception);
                }
            }
            catch
            {
            }
            finally
            {
                // Runs even when the query throws, so both cursors always return to normal.
                this.m_sqlQueryControl.Cursor = Cursors.Default;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 清除
        /// </summary>
        private void m_buttonClean_Click(object sender, EventArgs e)
        {
            m_sqlQueryControl.ClearSQLQuerySetting();
            
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void m_buttonClose_Click(object sender, EventArgs e)
        {

            // Esc also lands here, because this button is the form's CancelButton.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 保存模板
        /// </summary>
        private void m_buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_sqlQueryControl.ToSQLQueryXML();
            }
            catch
            {

            }
        }

        /// <summary>
        /// 加载模板
        /// </summary>
        private void m_buttonLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // Import and export are left entirely to the control; any exception is swallowed
                // and the dialog stays open.
                this.m_sqlQueryControl.FromSQLQueryXML();
            }
            catch
            {

            }
        }
        #endregion

    }
}
