// Stand-in for Janus.Windows.ButtonBar.SelectionArea: what part of an item shows it selected.
namespace Janus.Windows.ButtonBar
{
    public enum SelectionArea
    {
        FullItem,
        Image
    }
}
