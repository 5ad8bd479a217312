/*
 * Finds a control hosted on the main form's backstage menu by its exact runtime type. It walks
 * every BackstageTab command, then the direct child controls of each tab page, and stops at the
 * first match. Failures are written to the application output window instead of being thrown.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.Ribbon;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 菜单管理器类。用户可以进行属性到的新增，移除，修改等简单操作
    /// </summary>
    internal class BackstageMenuManager
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public BackstageMenuManager()
        {
        }

        #endregion

        #region 方法

        /// <summary>
        /// Matches with GetType() == type, so subclasses of the requested type never match, and
        /// only direct children of each tab page are searched, not nested controls. Returns null
        /// when nothing matches. It also returns null when the main form is not a FormBase, because
        /// the resulting exception is logged and findControl is still null.
        /// </summary>
        internal static Control GetBackstageTabControl(Type type)
        {
            Control findControl = null;
            try
            {
                BackstageMenu menu = (Application.ActiveApplication.MainForm as FormBase).BackstageMenu;
                for (int i = 0; i < menu.Commands.Count; i++)
                {
                    BackstageTab backstageTab = menu.Commands[i] as BackstageTab;
                    if (backstageTab != null)
                    {
                        BackstageTabControl tabControl = backstageTab.TabPage;
                        if (tabControl != null)
                        {
                            for (int j = 0; j < tabControl.Controls.Count; j++)
                            {
                                if (tabControl.Controls[j] != null && tabControl.Controls[j].GetType() == type)
                                {
                                    findControl = tabControl.Controls[j];
                                    break;
                                }
                            }
                        }
                    }
                    // Leaves the outer loop as soon as an inner scan has found a control, so the
                    // first tab in command order wins.
                    if (findControl != null)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
            return findControl;
        }

        #endregion
    }
}
