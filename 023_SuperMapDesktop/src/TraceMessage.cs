using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 跟踪信息：writes an exception that a window caught to the desktop's output.
    /// </summary>
    internal static class TraceMessage
    {
        internal static void Show(Exception ex)
        {
            Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
        }
    }
}
