/*
 * Carries one pending output message and its InfoType to handlers that run before the outputter
 * shows it. Because it derives from CancelEventArgs, it also carries the standard Cancel flag.
 */
using System.ComponentModel;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 输出器中的信息的输出的事件参数
    /// </summary>
    /// <remarks>用来在输出新的信息到界面之前的操作</remarks>
    public class OutputtingEventArgs : CancelEventArgs
    {
        private string m_message;
        private InfoType m_type;

        public OutputtingEventArgs()
        {
            // Starts empty rather than null, so a handler that reads Message before anything is
            // assigned still gets a usable string.
            m_message = string.Empty;
        }

        /// <summary>
        /// 需要输出的信息内容。
        /// </summary>
        /// <value>需要输出的信息的内容。</value>
        /// <remarks>如果可以修改内容，请会在输出器输出的时候使用新的内容进行输出。</remarks>
        public string Message
        {
            get
            {
                return m_message;
            }
            set
            {
                m_message = value;
            }
        }

        /// <summary>
        /// 需要输出的信息的类型
        /// </summary>
        public InfoType InfoType
        {
            get
            {
                return m_type;
            }
            set
            {
                m_type = value;
            }
        }

    }
}
