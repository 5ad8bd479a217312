using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// The desktop's check box, as group boxes and dialogs place it.
    /// </summary>
    public class UICheckBox : CheckBox
    {
        /// <summary>
        /// How the box shows its information text.
        /// </summary>
        public enum InformationType
        {
            None,
            Manual,
            MouseOver,
            Prompt,
            Text,
            Icon,
            // The kinds of tip part 047 shows beside a box.
            WarningTip,
            Question,
            Help,
            ByClick,
            Symbol,
            Message,
            Info,
            Default,
            // The tip kind part 024 shows beside its weight box.
            TipsInformation,
            // The name part 043 reads for no information shown.
            Hide = None,
            HelpInformation = Help,
            // The name part 032 reads for a box that shows its information text.
            WithInformation = Text
        }

        public InformationType InformationMode { get; set; }

        public string InformationText { get; set; }

        /// <summary>
        /// Whether the box sits in a ribbon.
        /// </summary>
        public bool IsInRibbon { get; set; }
    }
}
