// Stand-in for Janus.Windows.UI.CommandBars.UICommandManager (named where its callers look for it): holds the look that its command bars draw with.
using System.ComponentModel;
using System.Drawing;

namespace Janus.Windows.UI
{
    public class UICommandManager : Component
    {
        public VisualStyle VisualStyle { get; set; }

        public Color OfficeCustomColor { get; set; }
    }
}
