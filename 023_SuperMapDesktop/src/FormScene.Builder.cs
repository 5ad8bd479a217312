/*
 * StopMark is a mutable value type that bundles a numeric value, a name and a round flag. The
 * constructor sets all three, and each property reads or writes its own field directly.
 */
namespace SuperMap.Desktop
{
	internal struct StopMark
	{
		private double m_value;
		private string m_name;
		private bool m_isRound;

		public StopMark(double value, string name, bool isRound)
		{
			m_value = value;
			m_name = name;
			m_isRound = isRound;
		}

		internal double Value
		{
			get
			{
				return m_value;
			}
			set
			{
				m_value = value;
			}
		}

		internal string Name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}

		internal bool IsRound
		{
			get
			{
				return m_isRound;
			}
			set
			{
				m_isRound = value;
			}
		}
	}
}
