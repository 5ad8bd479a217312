// Stand-in for the namespace SuperMap.Desktop.UI.Forms, which FormCreateNetModel.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.Desktop.UI.Forms
{
    internal static class DesktopUIFormsNamespace
    {
    }
}
