// Stand-in for the namespace SuperMap.Desktop.Controls.Commontypes, which six of the import and export commands (_CtrlActionImportTIF.cs, _CtrlActionExportJPG.cs ...) import (`using SuperMap.Desktop.Controls.Commontypes;`)
// and none of whose members they call: the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Controls.Commontypes
{
    internal static class CommontypesNamespace
    {
    }
}
