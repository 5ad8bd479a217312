using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Which mouse action runs a process of the process container.
    /// </summary>
    public enum OperateModel
    {
        Click,
        DoubleClick,
        Both
    }
}
