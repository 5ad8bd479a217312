using System;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 符号选择器中双击符号时做的事：None 不做，OK 等同确定按钮，Edit 打开符号编辑器。
    /// </summary>
    internal enum DoubleClickAction
    {
        None,
        OK,
        Edit
    }
}
