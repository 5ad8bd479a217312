/*
 * Carries one progress report for the chart import Stepped event: a title and message, an overall
 * and a per-task percent, the import setting in progress, a count and a cancel flag. All values
 * are set once in the constructor; only Cancel can change later.
 */
namespace SuperMap.Chart.Conversion
{
    using System;

    /// <summary>
    ///     海图导入进度事件参数
    /// </summary>
    public class ImportChartSteppedEventArgs : EventArgs
    {
        private string m_title;
        private string m_message;
        private int m_totalPercent;
        private int m_subPercent;
        private ImportSettingChart m_currentTask;
        private int m_count;
        private bool m_cancel;

        /// <summary>
        /// The percent argument becomes TotalPercent, and subPercent becomes SubPercent.
        /// </summary>
        public ImportChartSteppedEventArgs(string title, string message, int percent, int subPercent, ImportSettingChart currentTask, int count, bool cancel)
        {
            this.m_title = title;
            this.m_message = message;
            this.m_totalPercent = percent;
            this.m_subPercent = subPercent;
            this.m_currentTask = currentTask;
            this.m_count = count;
            this.m_cancel = cancel;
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
        /// The import setting being handled when the report was made, as passed in by the code
        /// raising the event.
        /// </summary>
        public ImportSettingChart CurrentTask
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
        /// Writable so that a subscriber can record a cancel request on the same instance it
        /// received.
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
    }
}
