/*
 * Wraps one docking-library MDI tab group behind the IMdiTabGroup interface. The group index, the
 * tab count and the form lookup read straight through to the wrapped group. The tab list, the
 * selected tab and the group manager are instead built as new wrapper objects each time they are
 * read. Those three getters catch any exception and write its stack trace to the active
 * application's output. After that, TabGroupManager and SelectedTab return null, and MdiTabs
 * returns whatever array it holds.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;

namespace SuperMap.Desktop
{
    internal class _MdiTabGroup : IMdiTabGroup
    {
        /// <summary>
        /// Janus Group
        /// </summary>
        private UIMdiTabGroup m_mdiTabGroup;
        /// <summary>
        /// Holds the array built by the last MdiTabs read. It is reassigned only when the wrapped
        /// group reports at least one tab, so it starts out null.
        /// </summary>
        private IMdiChildTab[] m_mdiTabs;

        /// <summary>
        /// The group is stored without a null check. A null group makes GroupIndex, TabCount and
        /// ContainsForm throw to the caller, while the wrapper-building getters log the exception
        /// instead.
        /// </summary>
        public _MdiTabGroup(UIMdiTabGroup mdiTabGroup)
        {
            m_mdiTabGroup = mdiTabGroup;
        }

        #region IMdiTab Group
        /// <summary>
        /// GroupIndex
        /// </summary>
        public int GroupIndex
        {
            get
            {
                return m_mdiTabGroup.GroupIndex;
            }
        }

        /// <summary>
        /// 获取 Group 中的所有 MDiTab 页面
        /// </summary>
        public IMdiChildTab[] MdiTabs
        {
            get
            {
                try
                {
                    // Each tab gets its own new wrapper in the library's order, so slot i of the
                    // result wraps tab i of the group. Every non-empty read replaces m_mdiTabs
                    // with a fresh array.
                    if (null != m_mdiTabGroup.MdiTabs && m_mdiTabGroup.MdiTabs.Length > 0)
                    {
                        m_mdiTabs = new IMdiChildTab[m_mdiTabGroup.MdiTabs.Length];
                        IMdiChildTab mdiTab = null;
                        _MdiChildTab mdiChildTab = null;
                        for (int i = 0; i < m_mdiTabGroup.MdiTabs.Length; i++)
                        {
                            mdiChildTab = new _MdiChildTab(m_mdiTabGroup.MdiTabs[i]);
                            mdiTab = mdiChildTab;
                            m_mdiTabs[i] = mdiTab;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // If a wrapper fails partway through, m_mdiTabs is already the new array with
                    // its later slots still null, and that array is what gets returned below.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                
                return m_mdiTabs;
            }
        }

        /// <summary>
        /// 获取管理控件
        /// </summary>
        public IMdiTabGroupManager TabGroupManager
        {
            get
            {
                IMdiTabGroupManager result = null;
                try
                {
                    // Each read wraps the group's panel manager in a new _MdiTabGroupManager, so
                    // two reads give two different objects over the same manager.
                    _MdiTabGroupManager groupManager = new _MdiTabGroupManager(m_mdiTabGroup.PanelManager);
                    result = groupManager;
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                
                return result;
            }
        }

        /// <summary>
        /// 获取当前被选定的 MdiTab
        /// </summary>
        public IMdiChildTab SelectedTab
        {
            get 
            {
                IMdiChildTab result = null;
                try
                {
                    // A new wrapper is made on every read. If building it throws, the stack trace
                    // is logged and the result stays null.
                    _MdiChildTab mdiChildTab = new _MdiChildTab(m_mdiTabGroup.SelectedTab);
                    result = mdiChildTab;
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
               
                return result;
            }
        }

        /// <summary>
        /// 获取当前 group 中有几个tabPage
        /// </summary>
        public int TabCount
        {
            get
            {
                return m_mdiTabGroup.TabCount;
            }
        }

        /// <summary>
        /// 检查是否包含某一窗口
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public bool ContainsForm(Form form)
        {
            // Passes the form straight to the wrapped group; no exception handling is done here.
            return m_mdiTabGroup.ContainsForm(form);
        }

        #endregion
    }
}
