/*
 * Average statistic action: it fixes the inherited StatisticMode to Average and reports its runs
 * under FunctionID.TabularStatisticAnalystAverage, while _CtrlActionStatisticAnalyst does the
 * calculation.
 */
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 统计对象的平均值
    /// </summary>
    internal class _CtrlActionStatisticAnalystAverage:_CtrlActionStatisticAnalyst
    {
        StatisticMode m_statisticMode;
        public _CtrlActionStatisticAnalystAverage(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // The mode is set once in the constructor, and the StatisticMode property only returns
            // it.
            m_statisticMode = StatisticMode.Average;
        }

        public override StatisticMode StatisticMode
        {
            get { return m_statisticMode; }
        }

        protected override FunctionID FunID
        {
            get { return FunctionID.TabularStatisticAnalystAverage; }
        }

    }
}
