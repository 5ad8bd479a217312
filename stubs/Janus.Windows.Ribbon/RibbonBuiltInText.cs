// Stand-in for Janus.Windows.Ribbon.RibbonBuiltInText: the names of the texts that a ribbon shows on its menus.
namespace Janus.Windows.Ribbon
{
    public enum RibbonBuiltInText
    {
        AddToQA,
        Close,
        CustomizeMoreCommands,
        CustomizeQA,
        Maximize,
        Minimize,
        MinimizeRibbon,
        RemoveFromQA,
        Restore,
        ShowAbove,
        ShowAboveRibbon,
        ShowBelow,
        ShowBelowRibbon
    }
}
