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
        DockingWindows
    }
}
