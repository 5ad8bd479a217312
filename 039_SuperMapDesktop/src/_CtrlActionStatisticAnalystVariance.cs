/*
 * Variance variant of the tabular statistic action: the constructor fixes the mode to Variance and
 * FunID reports the variance function ID, with the rest left to the base class.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
	internal class _CtrlActionStatisticAnalystVariance : _CtrlActionStatisticAnalyst
	{
		#region private parameters...
		private StatisticMode m_statisticMode;
		#endregion

		public _CtrlActionStatisticAnalystVariance(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			m_statisticMode = StatisticMode.Variance;
		}

		public override StatisticMode StatisticMode
		{
			get
			{
				return m_statisticMode;
			}
		}

		protected override FunctionID FunID
		{
			get
			{
				return FunctionID.TabularStatisticAnalystVariance;
			}
		}
	}
}
