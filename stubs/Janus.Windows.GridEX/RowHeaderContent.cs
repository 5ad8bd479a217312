// Stand-in for Janus.Windows.GridEX.RowHeaderContent: what a grid's row headers show.
namespace Janus.Windows.GridEX
{
    public enum RowHeaderContent
    {
        Empty,
        RowPosition
    }
}
