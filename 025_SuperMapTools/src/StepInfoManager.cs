/*
 * Holds an ordered list of StepInfo objects for one RegisterBase and runs them in sequence,
 * raising StepStatusChanged and StepPromptChanged so a listener can follow progress. The class is
 * its own enumerator: GetEnumerator returns this, and m_index is a shared cursor read both by the
 * foreach in Run and by the Current-based helpers, so prompts refer to whichever step Run is on.
 * Run marks each step Running, executes it and reports its message. It then marks the step Done,
 * or marks it Interrupted and stops on any result other than Success.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SuperMap.Tools
{
    /// <summary>
    /// 步骤管理类
    /// </summary>
    internal class StepInfoManager : IEnumerator, IEnumerable
    {
        /// <summary>
        /// The order of Add calls is the execution order.
        /// </summary>
        private List<StepInfo> m_steps = null;
        /// <summary>
        /// A value of -1 means before the first step; MoveNext advances it and Current reads the
        /// step at it.
        /// </summary>
        private int m_index = -1;
        private RegisterBase m_registerBase;

        internal StepInfoManager(RegisterBase registerBase)
        {
            m_registerBase = registerBase;
            m_steps = new List<StepInfo>();
        }

        #region Public Method
        /// <summary>
        /// 执行步骤
        /// </summary>
        internal void Run()
        {
            try
            {
                // Enumerating this advances m_index, which SetStepPrompt(StepResult) reads through
                // Current, so the prompt is tied to the step being run here.
                foreach (StepInfo step in this)
                {
                    SetStepStatus(step, StepStatus.Running);
                    StepResult stepResult = step.Run();
                    SetStepPrompt(stepResult);
                    if (stepResult != StepResult.Success)
                    {
                        SetStepStatus(step, StepStatus.Interrupted);
                        break;
                    }

                    SetStepStatus(step, StepStatus.Done);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据索引获取步骤
        /// </summary>
        /// <param name="index">索引</param>
        internal StepInfo this[int index]
        {
            get
            {
                StepInfo stepInfo = null;
                try
                {
                    // An out-of-range index, including -1 before enumeration starts, throws here
                    // and is turned into a null return.
                    stepInfo = m_steps[index];
                }
                catch
                {
                }
                return stepInfo;
            }
        }

        /// <summary>
        /// 添加步骤
        /// </summary>
        /// <param name="stepInfo"></param>
        internal void Add(StepInfo stepInfo)
        {
            m_steps.Add(stepInfo);
        }

        #endregion

        #region 事件
        public delegate void StepPromptChangedEventHandler(object sender, StepPromptChangedEventArgs e);
        public event StepPromptChangedEventHandler StepPromptChanged;

        protected void SetStepPrompt(StepResult stepResult)
        {
            try
            {
                // This is only meaningful while Run is enumerating; otherwise Current is null, and
                // the dereference below is swallowed by the catch.
                StepInfo stepInfo = this.Current as StepInfo;
                SetStepPrompt(
                    stepInfo,
                    StepInfo.GetMessage(stepInfo.StepType, stepInfo.Owner.Version, stepResult));
            }
            catch
            {
            }
        }

        public delegate void StepStatusChangedEventHandler(object sender, StepStatusChangedEventArgs e);
        public event StepStatusChangedEventHandler StepStatusChanged;

        private void SetStepStatus(StepStatus status)
        {
            try
            {
                StepInfo stepInfo = this.Current as StepInfo;
                SetStepStatus(stepInfo, status);
            }
            catch
            {
            }
        }

        private void SetStepStatus(StepInfo stepInfo, StepStatus status)
        {
            try
            {
                // Steps that were not added to this manager are ignored, and no event fires for
                // them.
                if (m_steps.Contains(stepInfo))
                {
                    stepInfo.ChangeStatus(status);

                    if (StepStatusChanged != null)
                    {
                        StepStatusChanged(this, new StepStatusChangedEventArgs(stepInfo));
                    }
                }
            }
            catch
            {
            }
        }

        private void SetStepPrompt(int index, string prompt)
        {
            try
            {
                StepInfo stepInfo = this[index];
                SetStepPrompt(stepInfo, prompt);
            }
            catch
            {
            }
        }

        private void SetStepPrompt(StepInfo stepInfo, string prompt)
        {
            try
            {
                if (m_steps.Contains(stepInfo) && StepPromptChanged != null)
                {
                    StepPromptChanged(this, new StepPromptChangedEventArgs(stepInfo, prompt));
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Interface IEnumerator

        public object Current
        {
            get
            {
                return this[m_index];
            }
        }

        public bool MoveNext()
        {
            m_index++;

            bool moveNext = m_index < m_steps.Count;
            if (!moveNext)
            {
                // Reaching the end resets the cursor, so the next foreach starts again from the
                // first step.
                Reset();
            }

            return moveNext;
        }

        public void Reset()
        {
            m_index = -1;
        }

        /// <summary>
        /// 实现IEnumuable接口
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            return this;
        }

        #endregion
    }
}
