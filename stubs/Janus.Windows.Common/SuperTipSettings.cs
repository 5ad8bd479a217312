// Stand-in for Janus.Windows.Common.SuperTipSettings: the header, text and image of a command's tip.
using System.Drawing;

namespace Janus.Windows.Common
{
    public class SuperTipSettings
    {
        public string HeaderText { get; set; }

        public string Text { get; set; }

        public Image Image { get; set; }

        public IImageListProvider ImageListProvider { get; set; }
    }
}
