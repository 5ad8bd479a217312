/*
 * Carries the changed step. The handler reads the new status from the step itself.
 */
using System;

namespace SuperMap.Tools
{
	class StepStatusChangedEventArgs : EventArgs
	{
		StepInfo m_stepInfo;
		public StepStatusChangedEventArgs(StepInfo stepInfo)
		{
			m_stepInfo = stepInfo;
		}
		public StepInfo StepInfo { get { return m_stepInfo; } }
	}
}
