// Stand-in for the namespace SuperMap.Desktop.FormMap, which _CtrlActionExportSIT.cs imports (`using SuperMap.Desktop.FormMap;`)
// and none of whose members it calls: the namespace stands in with this one empty type.
namespace SuperMap.Desktop.FormMap
{
    internal static class FormMapNamespace
    {
    }
}
