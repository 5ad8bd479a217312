// Stand-in for Janus.Windows.EditControls.BackgroundStyle: which background a group box draws.
namespace Janus.Windows.EditControls
{
    public enum BackgroundStyle
    {
        Default,
        PanelInnerContainer,
        TabPageContainer
    }
}
