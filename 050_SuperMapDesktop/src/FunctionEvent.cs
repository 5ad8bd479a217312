/*
 * Defines the event data passed around an IFunction's run: a plain notice carrying the function, a
 * completion notice that adds a FunctionCompletedState, a cancellable notice carrying the
 * function, and a progress notice built on the cancellable one. The cancellable pair derive from
 * CancelEventArgs, so a handler can set Cancel to true and the raiser can read it once the
 * handlers return. The plain pair derive from EventArgs and have no such flag. Every value is
 * fixed in a constructor and exposed read-only, so no handler can change what the others see.
 */
using System;
using SuperMap.Data;
using SuperMap.Mapping;
using System.ComponentModel;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 功能事件（不可以取消的事件）
    /// </summary>
    internal class FunctionEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor with no null check, so Function is null when null is passed.
        /// </summary>
        private IFunction m_function;
        /// <summary>
        /// 获取当前动作对象
        /// </summary>
        public IFunction Function
        {
            get 
            {
                return m_function;
            }
        }

        /// <summary>
        /// FunctionEventArgs构造方法
        /// </summary>
        /// <param name="function"></param>
        public FunctionEventArgs(IFunction function)
        {
            m_function = function;
        }
    }

    /// <summary>
    /// IFunction结束事件
    /// </summary>
    internal class FunctionCompletedEventArgs : FunctionEventArgs
    {
        private FunctionCompletedState m_completedState;

        /// <summary>
        /// 获取IFunction动作的结束状态
        /// </summary>
        public FunctionCompletedState CompletedState
        {
            get
            {
                return m_completedState;
            }
        }

        /// <summary>
        /// FunctionCompletedEventArgs的构造方法
        /// </summary>
        /// <param name="function"></param>
        /// <param name="completedState"></param>
        public FunctionCompletedEventArgs(IFunction function, FunctionCompletedState completedState)
            : base(function)
        {
            m_completedState = completedState;
        }
    }




    /// <summary>
    /// 功能事件（可以取消的事件）
    /// </summary>
    internal class CancelFunctionEventArgs : CancelEventArgs
    {
        /// <summary>
        /// This field repeats the one in FunctionEventArgs because this class must derive from
        /// CancelEventArgs instead, and a C# class has only one base class.
        /// </summary>
        private IFunction m_function;
        /// <summary>
        /// 获取当前动作对象
        /// </summary>
        public IFunction Function
        {
            get 
            {
                return m_function;
            }
        }

        /// <summary>
        /// CancelFunctionEventArgs构造方法
        /// </summary>
        /// <param name="function"></param>
        internal CancelFunctionEventArgs(IFunction function)
        {
            // Cancel keeps the CancelEventArgs default of false until a handler sets it.
            m_function = function;
        }
    }

    /// <summary>
    /// IFunction动作的进度事件
    /// </summary>
    internal class FunctionProgressEventArgs : CancelFunctionEventArgs
    {
        /// <summary>
        /// Progress values are stored exactly as given, and nothing checks that CurrentProgress
        /// stays between zero and TotalProgress; a reader computes any percentage itself, for
        /// example 30 of 120 gives 25.
        /// </summary>
        private int m_currentProgress;
        private int m_totalProgress;
        /// <summary>
        /// Either message may be null, since the constructor stores both without checks.
        /// </summary>
        private string m_currentMessage;
        private string m_totalMessage;
        
        /// <summary>
        /// 获取IFunction动作的进度值
        /// </summary>
        public int CurrentProgress
        {
            get 
            {
                return m_currentProgress;
            }
        }

        /// <summary>
        /// 获取IFunction的动作的全部进度值
        /// </summary>
        public int TotalProgress
        {
            get
            {
                return m_totalProgress;
            }
        }

        /// <summary>
        /// 获取IFunction任务的相关信息
        /// </summary>
        public string CurrentMessage
        {
            get
            {
                return m_currentMessage;
            }
        }

        /// <summary>
        /// 获取IFunction的全部任务的相关信息
        /// </summary>
        public string TotalMessage
        {
            get
            {
                return m_totalMessage;
            }
        }

        /// <summary>
        /// FunctionProgressEventArgs构造方法
        /// </summary>
        /// <param name="function"></param>
        /// <param name="totalProgress"></param>
        /// <param name="currentProgress"></param>
        /// <param name="currentMessage"></param>
        /// <param name="totalMessage"></param>
        public FunctionProgressEventArgs(IFunction function, int totalProgress, int currentProgress,string currentMessage,string totalMessage)
            : base(function)
        {
            // The constructor takes totalProgress before currentProgress, so passing (f, 40, 100,
            // ...) records 40 as the total and 100 as the current value.
            this.m_totalProgress = totalProgress;
            this.m_currentProgress = currentProgress;
            this.m_currentMessage = currentMessage;
            this.m_totalMessage = totalMessage;
        }
    }
}
