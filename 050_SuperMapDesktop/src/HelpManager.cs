/*
 * Shows help by forwarding calls to delegates that another part of the program assigns through
 * ShowHelp and ShowHelpFile. Both delegates start as null.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 帮助管理类
    /// </summary>
    internal class HelpManager
    {
        private DelegateShowHelp m_showHelpDelegate;
        private DelegateShowHelpFile m_showHelpFileDelegate;
        /// <summary>
        /// 构造函数
        /// </summary>
        internal HelpManager()
        {
            m_showHelpDelegate = null;
            m_showHelpFileDelegate = null;
        }

        /// <summary>
        /// 显示帮助文件
        /// </summary>
        public void Show()
        {
            // Until a delegate is assigned, both Show overloads do nothing, and no error is
            // raised.
            if (m_showHelpDelegate != null)
            {
                m_showHelpDelegate();
            }
        }

        /// <summary>
        /// 显示帮助文件
        /// </summary>
        /// <param name="filePath">帮助文件所在路径</param>
        public void Show(string filePath)
        {
            if (m_showHelpFileDelegate != null)
                m_showHelpFileDelegate(filePath);
        }

        /// <summary>
        /// 显示默认帮助文件
        /// </summary>
        internal DelegateShowHelp ShowHelp
        {
            get
            {
                return m_showHelpDelegate;
            }
            set
            {
                m_showHelpDelegate = value;
            }
        }

        /// <summary>
        /// 显示指定帮助文件
        /// </summary>
        internal DelegateShowHelpFile ShowHelpFile
        {
            get
            {
                return m_showHelpFileDelegate;
            }
            set
            {
                m_showHelpFileDelegate = value;
            }
        }
    }
}
