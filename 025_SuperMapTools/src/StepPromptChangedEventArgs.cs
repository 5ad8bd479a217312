/*
 * Carries a step and its message from the prompt-changed event to FormPrompt, which shows the
 * message in that step's row.
 */
using System;

namespace SuperMap.Tools
{
	class StepPromptChangedEventArgs : EventArgs
	{ 
		StepInfo m_stepInfo;
		string m_msg;
		public StepPromptChangedEventArgs(StepInfo stepInfo, string message)
		{
			m_stepInfo = stepInfo;
			m_msg = message; 
		}
		public StepInfo StepInfo { get { return m_stepInfo; } } 
		public string Message { get { return m_msg; } }
	}
}
