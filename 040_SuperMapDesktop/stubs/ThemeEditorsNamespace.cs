// Stand-in for the namespace SuperMap.UI.Controls.ThemeEditors, which Export.cs imports (`using SuperMap.UI.Controls.ThemeEditors;`)
// and none of whose members it calls: the namespace stands in with this one empty type.
namespace SuperMap.UI.Controls.ThemeEditors
{
    internal static class ThemeEditorsNamespace
    {
    }
}
