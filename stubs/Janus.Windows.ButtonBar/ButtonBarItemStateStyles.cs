// Stand-in for Janus.Windows.ButtonBar.ButtonBarItemStateStyles: the format styles of a button bar item.
namespace Janus.Windows.ButtonBar
{
    public class ButtonBarItemStateStyles
    {
        public ButtonBarItemStateStyles()
        {
            FormatStyle = new ButtonBarFormatStyle();
        }

        public ButtonBarFormatStyle FormatStyle { get; private set; }
    }
}
