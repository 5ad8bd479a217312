/*
 * Opens one overview-map window that follows the active map form, reusing it across runs until it
 * is closed. Run creates the window or points it at the current map, then shows it owned by the
 * main form or focuses it. The close handler drops the cached window so the next run builds a new
 * one. The command is always enabled and never shows as checked.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Resources;

namespace SuperMap.Desktop
{
    internal class _CtrlActionOverViewMap : CtrlAction
    {
        //鹰眼窗口
        private _FormOverViewMap m_formOverViewMap;

        public _CtrlActionOverViewMap()
        {
        } 

        public _CtrlActionOverViewMap(IBaseItem caller,IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 鹰眼功能的RUN。
        /// </summary>
        public override void Run()
        {
            try
            {
                // Null when the active form is not a map form.
                IFormMap formMap = Application.ActiveForm as IFormMap;

                if (m_formOverViewMap == null)
                {
                    m_formOverViewMap = new _FormOverViewMap(formMap);
                    m_formOverViewMap.FormClosed += new FormClosedEventHandler(m_formOverViewMap_FormClosed);
                }
                else
                {
                    // Retargets the existing window to the current map instead of opening a second
                    // one.
                    m_formOverViewMap.SrcFormMap = formMap;
                }

                if (!m_formOverViewMap.Visible)
                {
                    m_formOverViewMap.Show(Application.ActiveApplication.MainForm as Form);
                }
                else
                {
                    m_formOverViewMap.Focus();
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output; the exception message is not.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 鹰眼窗口关闭的时候 触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_formOverViewMap_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_formOverViewMap.FormClosed -= new FormClosedEventHandler(m_formOverViewMap_FormClosed);
            // With the reference gone, the next Run builds a new window rather than reusing the
            // closed one.
            m_formOverViewMap = null;
        }
        /// <summary>
        /// Action的能用判断
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            return true;
        }
        /// <summary>
        /// Check状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            return System.Windows.Forms.CheckState.Unchecked;
        }   
    }
}
