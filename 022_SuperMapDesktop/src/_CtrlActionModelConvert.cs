/*
 * Menu command that records a data-conversion function run and then shows the model conversion
 * dialog modally; it is always enabled.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionModelConvert : CtrlAction
    {
        private FormModelConvert m_formModelConvert;

        public _CtrlActionModelConvert()
        { 
        }

        public _CtrlActionModelConvert(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // 需要在菜单点击时报数据转换的功能ID
                Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.DataConversion);

                // A new dialog is created on every Run; the FormClosed handler drops the field's
                // reference once it closes.
                m_formModelConvert = new FormModelConvert();
                m_formModelConvert.FormClosed += new FormClosedEventHandler(m_formModelConvert_FormClosed);
                m_formModelConvert.ShowDialog();
            }
            catch (Exception ex)
            {
                // Failures are written to the application output as a stack trace rather than
                // shown to the user.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_formModelConvert_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.m_formModelConvert = null;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            return true;
        }
    }
}
