namespace SuperMap.Desktop
{
    /// <summary>
    /// How the main window arranges its child windows.
    /// </summary>
    public enum MdiFormType
    {
        SDI,
        MdiChild,
        MdiWindow,
        MdiWindows,
        MdiTab,
        TabbedMdi,
        WindowsMdi,
        MdiNormalFormChild,
        MdiMultiGroupFormChild,
        DockingWindows,
        // The frame's names for the three window modes that FormBase lays out (tabbed, windows, split groups).
        Normal = MdiWindows,
        Tab = MdiTab,
        TabbedDocument = MdiTab,
        SplitContainer = MdiMultiGroupFormChild
    }
}
