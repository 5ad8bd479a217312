// Stand-in for Janus.Windows.UI.Dock.AutoHideStrip: a strip on one side of the container where auto-hidden panels show their tabs.
namespace Janus.Windows.UI.Dock
{
    public class AutoHideStrip
    {
        public AutoHideStrip()
        {
            Visible = true;
        }

        public bool Visible { get; set; }
    }
}
