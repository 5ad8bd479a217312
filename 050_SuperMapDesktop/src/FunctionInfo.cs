/*
 * Holds usage statistics for one function, identified by the ID given to the constructor. It
 * stores counts of runs, executions, successes, failures, exceptions and crashes, plus total,
 * longest and shortest execution times, a start time, an executing flag, a saved flag, and the
 * last exception and crash messages. Each value is a plain field behind a get/set property. The
 * class does no counting or timing itself, so every value changes only through its property
 * setter.
 */
using System;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 用户的操作信息。
    /// </summary>
    internal class FunctionInfo
    {
        /// <summary>
        /// Set only by the constructor or the FunctionID setter.
        /// FunctionInfoCollection.Contains(int) finds entries by comparing this value.
        /// </summary>
        int m_functionID;       //功能ID
        /// <summary>
        /// Exposed as ClickTimes, not under its own name. It is separate from m_executeTimes, which
        /// ExecuteTimes exposes.
        /// </summary>
        int m_runCount;         //运行次数
        int m_executeTimes;     //执行次数
        int m_successCount;     //执行成功的次数
        int m_failedCount;      //执行失败的次数
        int m_exceptionCount;   //执行出现异常的次数
        int m_crashCount;       //执行时崩溃的次数

        /// <summary>
        /// The three time fields use whatever unit their setters are given, and nothing here
        /// converts or accumulates them. MinTime and MaxTime both start at 0.0, so a minimum
        /// computed as the smaller of MinTime and a new time would stay 0.0.
        /// </summary>
        double m_totalTime;     //执行总时间
        double m_maxTime;       //最大用时
        double m_minTime;       //最小用时
        bool m_isExecuting;     //执行的状态
        /// <summary>
        /// Starts false, and nothing in this class sets it, so it changes only through IsSaved.
        /// </summary>
        bool m_isSaved;         //信息是否保存
        /// <summary>
        /// The constructor does not set this, so it holds default(DateTime), which is
        /// DateTime.MinValue, until StartTime is assigned.
        /// </summary>
        DateTime m_startTime;   //开始的时间点
        /// <summary>
        /// Initialized to string.Empty rather than null, so readers can check its length without a
        /// null test.
        /// </summary>
        string m_exceptionMsg;  //执行出现异常时的异常信息
        string m_crashMsg;      //执行崩溃时的异常信息

        #region 属性
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return m_startTime;
            }
            set
            {
                m_startTime = value;
            }
        }

        /// <summary>
        /// 功能ID
        /// </summary>
        public int FunctionID
        {
            get
            {
                return m_functionID;
            }
            set
            {
                m_functionID = value;
            }
        }

        /// <summary>
        /// 标记是否保存
        /// </summary>
        public bool IsSaved
        {
            get
            {
                return m_isSaved;
            }
            set
            {
                m_isSaved = value;
            }
        }

        /// <summary>
        /// 成功的执行次数
        /// </summary>
        public int ExecuteSuccess
        {
            get
            {
                return m_successCount;
            }
            set
            {
                m_successCount = value;
            }
        }

        /// <summary>
        /// 执行出现异常时的异常信息
        /// </summary>
        public string ExceptionMsg
        {
            get
            {
                return m_exceptionMsg;
            }
            set
            {
                m_exceptionMsg = value;
            }
        }

        /// <summary>
        ///执行崩溃时的异常信息
        /// </summary>
        public string CrashMsg
        {
            get
            {
                return m_crashMsg;
            }
            set
            {
                m_crashMsg = value;
            }
        }

        /// <summary>
        ///执行时崩溃的次数
        /// </summary>
        public int ExecuteCrash
        {
            get
            {
                return m_crashCount;
            }
            set
            {
                m_crashCount = value;
            }
        }

        /// <summary>
        ///执行失败的次数
        /// </summary>
        public int ExecuteFailed
        {
            get
            {
                return m_failedCount;
            }
            set
            {
                m_failedCount = value;
            }
        }

        /// <summary>
        /// 执行出现异常的次数
        /// </summary>
        public int ExecuteException
        {
            get
            {
                return m_exceptionCount;
            }
            set
            {
                m_exceptionCount = value;
            }
        }

        /// <summary>
        /// 执行次数
        /// </summary>
        public int ExecuteTimes
        {
            get
            {
                return m_executeTimes;
            }
            set
            {
                m_executeTimes = value;
            }
        }

        /// <summary>
        /// 执行最大用时
        /// </summary>
        public double MaxTime
        {
            get
            {
                return m_maxTime;
            }
            set
            {
                m_maxTime = value;
            }
        }

        /// <summary>
        /// 执行最小用时
        /// </summary>
        public double MinTime
        {
            get
            {
                return m_minTime;
            }
            set
            {
                m_minTime = value;
            }
        }

        /// <summary>
        /// 执行总用时
        /// </summary>
        public double TotalTime
        {
            get
            {
                return m_totalTime;
            }
            set
            {
                m_totalTime = value;
            }
        }

        /// <summary>
        ///点击次数
        /// </summary>
        public int ClickTimes
        {
            get
            {
                return m_runCount;
            }
            set
            {
                m_runCount = value;
            }
        }

        /// <summary>
        /// 执行的状态
        /// </summary>
        public bool isExecuting
        {
            get
            {
                return m_isExecuting;
            }
            set
            {
                m_isExecuting = value;
            }
        }

        #endregion

        /// <summary>
        /// Zeroes every counter and time, clears both flags and sets both messages to string.Empty.
        /// The explicit assignments repeat the defaults C# already gives these fields, except for
        /// the two messages, which would otherwise be null.
        /// </summary>
        public FunctionInfo(int functionID)
        {
            m_runCount = 0;
            m_executeTimes = 0;
            m_successCount = 0;
            m_failedCount = 0;
            m_exceptionCount = 0;
            m_crashCount = 0;
            m_totalTime = 0.0;
            m_maxTime = 0.0;
            m_minTime = 0.0;
            m_isExecuting = false;
            m_isSaved = false;
            m_exceptionMsg = string.Empty;
            m_crashMsg = string.Empty;
            m_functionID = functionID;
        }
    }
}
