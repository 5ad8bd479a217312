/*
 * Carries one progress report for the chart export Stepped event: a title and message, an overall
 * and a per-task percent, the setting being exported, a count and a cancel flag. Every value is
 * fixed at construction except Cancel.
 */
namespace SuperMap.Chart.Conversion
{
    using System;

    /// <summary>
    ///  海图导出进度事件参数
    /// </summary>
    public class ExportChartSteppedEventArgs : EventArgs
    {
        private int m_totalPercent;
        private int m_subPercent;
        private ExportSettingChart m_currentTask;
        private int m_count;
        private bool m_cancel;
        private string m_title;
        private string m_message;
        /// <summary>
        /// The percent argument is stored as TotalPercent, and subPercent is stored as SubPercent.
        /// </summary>
        public ExportChartSteppedEventArgs(string title, string message, int percent, int subPercent, ExportSettingChart currentTask, int count, bool cancel)
        {
            this.m_title = title;
            this.m_message = message;
            this.m_totalPercent = percent;
            this.m_subPercent = subPercent;
            this.m_currentTask = currentTask;
            this.m_count = count;
            this.m_cancel = cancel;
        }

        public int TotalPercent
        {
            get
            {
                return this.m_totalPercent;
            }
        }

        public int SubPercent
        {
            get
            {
                return this.m_subPercent;
            }
        }

        /// <summary>
        /// The export setting being processed when this report was made, as supplied by whoever
        /// raises the event.
        /// </summary>
        public ExportSettingChart CurrentTask
        {
            get
            {
                return this.m_currentTask;
            }
        }

        public int Count
        {
            get
            {
                return this.m_count;
            }
        }

        /// <summary>
        /// The only writable property, so a handler can mark this instance as cancelled after it
        /// was raised.
        /// </summary>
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

        public string Title
        {
            get
            {
                return this.m_title;
            }
        }

        public string Message
        {
            get
            {
                return this.m_message;
            }
        }
    }
}
