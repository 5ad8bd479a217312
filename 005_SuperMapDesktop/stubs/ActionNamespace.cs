// Stand-in for the namespace SuperMap.Desktop.Action, which HelperAction.cs and _PluginHelper.cs import
// and none of whose members they call: the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Action
{
    internal static class ActionNamespace
    {
    }
}
