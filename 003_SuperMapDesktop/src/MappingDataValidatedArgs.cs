/*
 * Holds the argument objects for the wizard's two events. MappingDataValidatedArgs carries three
 * flags telling listeners whether going back, going forward and finishing are allowed.
 * MappingExittingArgs carries a Cancel flag that a handler sets to stop the exit.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据合法操作的参数
    /// </summary>
    internal class MappingDataValidatedArgs
    {
        /// <summary>
        /// The constructor is internal, so only this assembly creates these objects. Every flag
        /// starts false until an object initializer sets it.
        /// </summary>
        internal MappingDataValidatedArgs()
        {
        }
        /// <summary>
        /// 是否可以使向导进行下一步
        /// </summary>
        private bool m_enabledNext;

        /// <summary>
        /// 是否可以使向导进行下一步
        /// </summary>
        public bool EnabledNext
        {
            get { return m_enabledNext; }
            set { m_enabledNext = value; }
        }

        /// <summary>
        /// 是否可以使向导进行前一步
        /// </summary>
        private bool m_enabledForward;

        /// <summary>
        /// 是否可以使向导进行前一步
        /// </summary>
        public bool EnabledForward
        {

            get { return m_enabledForward; }
            set { m_enabledForward = value; }
        }

        /// <summary>
        /// 是否可以结束向导操作
        /// </summary>
        private bool m_enabledExit;

        /// <summary>
        /// 是否可以结束向导操作
        /// </summary>
        public bool EnabledExit
        {

            get { return m_enabledExit; }
            set { m_enabledExit = value; }
        }
    }

    /// <summary>
    /// 退场事件中携带的参数
    /// </summary>
    internal class MappingExittingArgs
    {
        /// <summary>
        /// Cancel starts false, so the exit goes ahead unless some handler sets it to true.
        /// </summary>
        internal MappingExittingArgs()
        {
        }
        /// <summary>
        /// 向导是否取消继续执行退场操作
        /// </summary>
        private bool m_cancel;

        public bool Cancel
        {
            get
            {
                return this.m_cancel;
            }
            set
            {
                this.m_cancel = value;
            }
        }
    }
}
