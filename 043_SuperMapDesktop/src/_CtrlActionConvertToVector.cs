/*
 * Menu handler for converting raster data to vector data. Run reuses one dialog instance: the
 * first click creates it and subscribes to FormClosed, and a later click that still holds the
 * instance calls CloseGridInfo before showing it again. Closing the dialog clears the held
 * reference, so the next click builds a new one. Enable allows the command only when a writable
 * datasource exists, checking the active datasources first and falling back to the whole
 * workspace.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 栅格数据转换为矢量数据菜单类
    /// </summary>
    internal class _CtrlActionConvertToVector : CtrlAction
    {
        /// <summary>
        /// Held between clicks; null when no dialog has been created yet or the last one has been
        /// closed.
        /// </summary>
        private _FormRasterToVector m_formRasterToVector;
        
        public _CtrlActionConvertToVector()
        {
        }

        /// <summary>
        ///点击栅格数据转换为矢量数据菜单事件
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapRasterToVector);

                if (m_formRasterToVector == null)
                {
                    m_formRasterToVector = new _FormRasterToVector();
                    m_formRasterToVector.FormClosed += new FormClosedEventHandler(m_formRasterToVector_FormClosed);
                }
                else
                {
                    // Reached only while the form is still held, that is, FormClosed has not
                    // cleared it yet.
                    m_formRasterToVector.CloseGridInfo();
                }

                // Shown modally with the main window as its owner.
                m_formRasterToVector.ShowDialog(Application.ActiveApplication.MainForm as FormBase);

            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace);
            }
        }

        /// <summary>
        /// form关闭，释放窗体引用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_formRasterToVector_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Clearing the field makes the next Run create a fresh dialog and subscribe to its
                // FormClosed again.
                m_formRasterToVector = null;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 菜单可用状态
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                // If any datasources are active, only those are checked and the workspace is
                // ignored; for example, a single active read-only datasource disables the command
                // even if the workspace holds writable ones.
                if (Application.ActiveDatasources.Length > 0)
                {
                    foreach (SuperMap.Data.Datasource datasource in Application.ActiveDatasources)
                    {
                        if (!datasource.IsReadOnly)
                        {
                            enabled = true;
                            break;
                        }
                    }
                }
                else
                {
                    foreach (SuperMap.Data.Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                    {
                        if (!datasource.IsReadOnly)
                        {
                            enabled = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }

            return enabled;
        }

        /// <summary>
        /// 菜单按钮选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            // Always unchecked, so the button never shows a toggled state.
            CheckState checkState = CheckState.Unchecked;
            return checkState;
        }
    }
}
