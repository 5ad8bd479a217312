/*
 * Holds the progress and state of one plugin transfer and notifies listeners when they change.
 * Setting CurrentSize calls every Step handler. Setting CurrentState calls every StateChanged
 * handler, but only when the state actually changes. Listeners then read Percentage, which is
 * derived from CurrentSize and TotalSize. Start, Pause and Stop do nothing in this class, and the
 * two events are created here but never signalled by it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace PluginsManager
{
    /// <summary>
    /// 插件下载等信息类
    /// </summary>
    public class TransInfoBase
    {
        private AutoResetEvent m_autoResetClosed;
        private AutoResetEvent m_autoReset;

        /// <summary>
        /// 下载时的委托方法
        /// </summary>
        internal delegate void ChangedDelegate(object sender);
        /// <summary>
        /// 状态改变的委托方法集合
        /// </summary>
        internal List<ChangedDelegate> StateChanged = new System.Collections.Generic.List<ChangedDelegate>();
        /// <summary>
        /// 进度条改变的委托方法集合
        /// </summary>
        internal List<ChangedDelegate> Step = new System.Collections.Generic.List<ChangedDelegate>();
        /// <summary>
        /// 插件下载等信息类初始化
        /// </summary>
        public TransInfoBase()
        {
            // Both events start non-signalled, so a thread that waits on one blocks until other
            // code calls Set.
            m_autoResetClosed = new AutoResetEvent(false);
            m_autoReset = new AutoResetEvent(false);
        }
        /// <summary>
        /// 自动控制资源
        /// </summary>
        public AutoResetEvent AutoResetClosed
        {
            get
            {
                return m_autoResetClosed;
            }
        }
        /// <summary>
        /// 自动控制资源
        /// </summary>
        protected AutoResetEvent AutoReset
        {
            get
            {
                return m_autoReset;
            }
        }
        /// <summary>
        /// 下载安装的插件
        /// </summary>
        protected Plugin m_plugin;
        /// <summary>
        /// 插件
        /// </summary>
        public Plugin Plugin
        {
            get
            {
                return m_plugin;
            }
        }
        /// <summary>
        /// 总大小
        /// </summary>
        private UInt32 m_totalSize;
        /// <summary>
        /// 插件总大小
        /// </summary>
        public UInt32 TotalSize
        {
            get
            {
                return m_totalSize;
            }
            set
            {
                m_totalSize = value;
            }
        }
        /// <summary>
        /// 插件的下载URL
        /// </summary>
        private string m_url;
        /// <summary>
        /// 插件的下载网址
        /// </summary>
        public string URL
        {
            get
            {
                return m_url;
            }
            set
            {
                m_url = value;
            }
        }
        /// <summary>
        /// 插件下载到本地后文件的完整路径
        /// </summary>
        private string m_fileFullName;
        /// <summary>
        /// 插件下载到本地后文件的完整路径
        /// </summary>
        public string FileFullName
        {
            get
            {
                return m_fileFullName;
            }
            set
            {
                m_fileFullName = value;
            }
        }
        /// <summary>
        /// 当前下载插件的大小
        /// </summary>
        private UInt32 m_currentSize;
        /// <summary>
        /// 当前下载插件的大小
        /// </summary>
        public UInt32 CurrentSize
        {
            get
            {
                return m_currentSize;
            }
            set
            {
                m_currentSize = value;

                // Handlers run synchronously on the setter's thread, once per assignment, even
                // when the size has not changed. Looping over a ToArray snapshot lets a handler
                // add or remove handlers without breaking the loop.
                foreach (ChangedDelegate handler in Step.ToArray())
                {
                    handler(this);
                }
            }
        }
        /// <summary>
        /// 插件的下载安装的状态
        /// </summary>
        public enum State
        {
            /// <summary>
            /// 未知
            /// </summary>
            Unknow = 0,
            /// <summary>
            /// 正在运行
            /// </summary>
            Run = 1,
            /// <summary>
            /// 暂停
            /// </summary>
            Pause,
            /// <summary>
            /// 停止
            /// </summary>
            Stop,
            /// <summary>
            /// 失败
            /// </summary>
            Faild,
            /// <summary>
            /// 完成
            /// </summary>
            Finish,
            /// <summary>
            /// 就绪
            /// </summary>
            Ready
        };
        /// <summary>
        /// Starts as Unknow, the enum's zero value, so the first assignment of any other state
        /// always notifies.
        /// </summary>
        private State m_state;
        /// <summary>
        /// 插件下载安装的状态
        /// </summary>
        public State CurrentState
        {
            get
            {
                return m_state;
            }
            set
            {
                // Assigning the current state again does nothing, so repeated status updates do
                // not fire StateChanged again.
                if (m_state != value)
                {
                    m_state = value;

                    if (StateChanged != null)
                    {


                        // Uses a snapshot for the same reason as CurrentSize: a handler may change
                        // the list during notification.
                        foreach (ChangedDelegate handler in StateChanged.ToArray())
                        {
                            handler(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 下载进度比例值 0.0-100.0
        /// </summary>
        public double Percentage
        {
            get
            {
                // Example: TotalSize 2000 and CurrentSize 500 give 25. CurrentSize 2100 gives 105,
                // which is clamped to 100. With TotalSize 0 the result stays 0, unless the state
                // is Finish, which reports 100 whatever the sizes are.
                double result = 0;
                try
                {
                    if (m_state == State.Finish)
                    {
                        result = 100;
                    }
                    else if (TotalSize > 0)
                    {
                        result = (((double)CurrentSize) / ((double)TotalSize)) * 100;
                        if (result >= 100)
                            result = 100;
                    }
                }
                catch (Exception ex)
                {
                    _Toolkit.OutputLog(ex);
                }
                return result;
            }
        }
        /// <summary>
        /// 启动
        /// </summary>
        public virtual void Start()
        {
        }
        /// <summary>
        /// 暂停
        /// </summary>
        public virtual void Pause()
        {
        }
        /// <summary>
        /// 停止
        /// </summary>
        public virtual void Stop()
        {
        }
    }
}
