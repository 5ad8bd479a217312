using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 显示数值的项
    /// </summary>
    internal interface INumericItem
    {
        double Value { get; set; }
        bool NeedLimitDecimalDigits { get; set; }
    }
}
