/*
 * Specializes the tabular statistic action for the maximum: the constructor fixes the mode to
 * StatisticMode.Max, and the overrides report that mode and the TabularStatisticAnalystMax
 * function ID.
 */
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class _CtrlActionStatisticAnalystMax:_CtrlActionStatisticAnalyst
    {
        /// <summary>
        /// Assigned only in the constructor, so StatisticMode returns Max for the object's whole
        /// life.
        /// </summary>
        private StatisticMode m_statisticMode;
        public _CtrlActionStatisticAnalystMax(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_statisticMode = StatisticMode.Max;
        }

        /// <summary>
        /// 统计分析模式
        /// </summary>
        public override StatisticMode StatisticMode
        {
            get
            {
                return m_statisticMode;
            }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        protected override FunctionID FunID
        {
            get
            {
                return FunctionID.TabularStatisticAnalystMax;
            }
        }
    }
}
