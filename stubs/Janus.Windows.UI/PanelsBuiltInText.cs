// Stand-in for Janus.Windows.UI.Dock.PanelsBuiltInText: the names of the texts that the panel manager shows on its buttons and tips.
namespace Janus.Windows.UI.Dock
{
    public enum PanelsBuiltInText
    {
        ActiveFilesToolTip,
        AddButtonsToolTip,
        AutoHidePanelToolTip,
        CloseButtonToolTip,
        ClosePanelToolTip,
        CloseWindowToolTip,
        FewerButtonsToolTip,
        LayoutPanelsAddRemoveButtons,
        LayoutPanelsFewerButtons,
        LayoutPanelsMoreButtons,
        MdiCloseButtonToolTip,
        MdiScrollLeftButtonToolTip,
        MdiScrollRightButtonToolTip,
        MoreButtonsToolTip,
        ScrollMdiLefToolTip,
        ScrollMdiRightToolTip,
        TaskPaneSelectorToolTip
    }
}
