/*
 * Exposes a docking-library panel manager through IMdiTabGroupManager. It counts and indexes the
 * manager's MDI tab groups, creates new groups, and finds the tab that holds a given form. Results
 * come back as fresh _MdiTabGroup and _MdiChildTab wrappers built on each call. The wrappers in
 * turn reach back here: _MdiTabGroup.TabGroupManager builds a new instance of this class from its
 * group's panel manager. Every member catches any exception and writes its stack trace to the
 * active application's output, then falls back to null, to zero or to doing nothing.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;

namespace SuperMap.Desktop
{
    internal class _MdiTabGroupManager : IMdiTabGroupManager
    {
        /// <summary>
        /// Janus UIPanelManager
        /// </summary>
        private UIPanelManager m_UIPanelManager;

        /// <summary>
        /// The manager is stored as given. Every member reads it inside a try, so a null manager is
        /// logged rather than thrown.
        /// </summary>
        public _MdiTabGroupManager(UIPanelManager panelManager)
        {
            m_UIPanelManager = panelManager;
        }

        #region IMdiTabGroupManager

        /// <summary>
        /// 获取指定的索引处的 MdiGroup
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public IMdiTabGroup this[int index]
        {
            get
            {
                IMdiTabGroup result = null;
                try
                {
                    // Only the upper bound is checked. With three groups, index 2 returns the
                    // third group and index 3 returns null. A negative index throws inside the
                    // try, is logged, and also yields null.
                    if (null != m_UIPanelManager.MdiTabGroups && m_UIPanelManager.MdiTabGroups.Length > index)
                    {
                        // A new wrapper is built on every call, so repeated reads of the same
                        // index give distinct objects over the same group.
                        _MdiTabGroup mdiTabGroup = new _MdiTabGroup(m_UIPanelManager.MdiTabGroups[index]);
                        result = mdiTabGroup;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                
                return result;
            }
        }

        /// <summary>
        /// 获取当前窗体管理器中，包含的 MDITableGroup 个数。
        /// </summary>
        public int Count
        {
            get
            {
                int count = 0;
                try
                {
                    // A null groups array and an empty one both leave count at 0.
                    if (null != m_UIPanelManager.MdiTabGroups && m_UIPanelManager.MdiTabGroups.Length > 0)
                    {
                        count = m_UIPanelManager.MdiTabGroups.Length;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return count;
            }
        }

        /// <summary>
        /// 新建一个组
        /// </summary>
        public void NewMdiTabGroup()
        {
            try
            {
                // This overload always asks the manager for a vertical group orientation.
                m_UIPanelManager.NewMdiTabGroup(MdiGroupOrientation.Vertical);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 创建一个 MDITableGroup，并指定该 MDITableGrou 中添加的 MDITableTab
        /// </summary>
        /// <param name="tab"></param>
        public void NewMdiTabGroup(IMdiChildTab tab)
        {
            try
            {
                // The library tab is looked up again by the wrapper's form, so the wrapper passed
                // in only supplies its Form. When the manager has no tab for that form, nothing is
                // created. A null tab throws, is logged, and creates nothing.
                UIMdiChildTab mdiTab = m_UIPanelManager.FindMdiTab(tab.Form);
                if (null != mdiTab)
                {
                    m_UIPanelManager.NewMdiTabGroup(mdiTab);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据窗体查找包含该窗体的 IMDITableTab 的对象
        /// </summary>
        /// <param name="childForm">需要查找的窗体</param>
        /// <returns>返回包含该窗体的 IMDITaskTab 对象，如果没有找到则返回 Null </returns>
        public IMdiChildTab FindMdiTab(Form childForm)
        {
            IMdiChildTab result = null;
            try
            {
                // Null comes back both when no tab holds the form and when the lookup throws. The
                // two cases differ only in whether a stack trace was logged.
                UIMdiChildTab mdiChildTab = m_UIPanelManager.FindMdiTab(childForm);
                if (null != mdiChildTab)
                {
                    _MdiChildTab mdiTab = new _MdiChildTab(mdiChildTab);
                    result = mdiTab;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            
            return result;
        }

        #endregion
    }
}
