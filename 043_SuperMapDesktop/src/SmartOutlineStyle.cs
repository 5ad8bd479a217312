using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 窗口外框样式（no file held it; _FormBasicStatisticsGraphHistogram marks itself with it and nothing reads it）
    /// </summary>
    internal enum SmartOutlineStyle
    {
        BackBoarder
    }

    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class SmartOutlineStyleAttribute : Attribute
    {
        public SmartOutlineStyleAttribute(SmartOutlineStyle style)
        {
            Style = style;
        }

        public SmartOutlineStyle Style { get; private set; }
    }
}
