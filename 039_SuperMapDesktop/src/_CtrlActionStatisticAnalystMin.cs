/*
 * Minimum variant of the tabular statistic action: the constructor fixes the mode to Min and FunID
 * reports the minimum function ID, with the rest left to the base class.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
	internal class _CtrlActionStatisticAnalystMin : _CtrlActionStatisticAnalyst
	{
		#region private parameters...
		private StatisticMode m_statisticMode;
		#endregion
		
		public _CtrlActionStatisticAnalystMin(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			m_statisticMode = StatisticMode.Min;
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
				return FunctionID.TabularStatisticAnalystMin;
			}
		}
	}
}
