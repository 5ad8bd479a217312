// Stand-in for Janus.Windows.UI.UIStateStyles: the format styles that a tab draws with in its states.
namespace Janus.Windows.UI
{
    public class UIStateStyles
    {
        public UIStateStyles()
        {
            FormatStyle = new UIFormatStyle();
            HotFormatStyle = new UIFormatStyle();
            PressedFormatStyle = new UIFormatStyle();
            SelectedFormatStyle = new UIFormatStyle();
        }

        public UIFormatStyle FormatStyle { get; private set; }

        public UIFormatStyle HotFormatStyle { get; private set; }

        public UIFormatStyle PressedFormatStyle { get; private set; }

        public UIFormatStyle SelectedFormatStyle { get; private set; }
    }
}
