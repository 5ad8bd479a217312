using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 颜色按钮: a button of a drop-down or menu that picks a colour, read like any other button.
    /// </summary>
    internal class XMLColorButton : XMLButton
    {
        public XMLColorButton()
        {
            m_commandType = XMLCommandType.ColorButton;
        }
    }
}
