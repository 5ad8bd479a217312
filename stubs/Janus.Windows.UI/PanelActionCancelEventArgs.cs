// Stand-in for Janus.Windows.UI.Dock.PanelActionCancelEventArgs: names the panel of an action about to happen, which a handler can cancel.
namespace Janus.Windows.UI.Dock
{
    public class PanelActionCancelEventArgs : PanelActionEventArgs
    {
        public PanelActionCancelEventArgs(UIPanelBase panel)
            : base(panel)
        {
        }

        public bool Cancel { get; set; }
    }
}
