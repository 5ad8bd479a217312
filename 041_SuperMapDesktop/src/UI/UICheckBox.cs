using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// The desktop's check box, as group boxes and dialogs place it.
    /// </summary>
    public class UICheckBox : CheckBox
    {
    }
}
