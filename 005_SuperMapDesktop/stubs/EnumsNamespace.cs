// Stand-in for the namespace SuperMap.Desktop.Enums, which HelperAction.cs import
// and none of whose members they call: the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Enums
{
    internal static class EnumsNamespace
    {
    }
}
