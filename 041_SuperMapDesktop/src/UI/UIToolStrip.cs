using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 用户界面工具条
    /// </summary>
    public class UIToolStrip : ToolStrip
    {
        public UIToolStrip()
        {
        }

        public UIToolStrip(IContainer container)
        {
            container.Add(this);
        }
    }
}
