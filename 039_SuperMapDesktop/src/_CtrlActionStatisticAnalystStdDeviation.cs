/*
 * Specializes the tabular statistic action for standard deviation: the constructor fixes the mode
 * to StatisticMode.StdDeviation, and the overrides report that mode and the
 * TabularStatisticAnalystStdDeviation function ID.
 */
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class _CtrlActionStatisticAnalystStdDeviation: _CtrlActionStatisticAnalyst
    {
        /// <summary>
        /// Assigned only in the constructor, so StatisticMode returns StdDeviation for the object's
        /// whole life.
        /// </summary>
        private StatisticMode m_statisticMode;
        public _CtrlActionStatisticAnalystStdDeviation(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_statisticMode = StatisticMode.StdDeviation;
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
        /// 标准差
        /// </summary>
        protected override FunctionID FunID
        {
            get
            {
                return FunctionID.TabularStatisticAnalystStdDeviation;
            }
        }
    }
}
