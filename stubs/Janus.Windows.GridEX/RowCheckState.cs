// Stand-in for Janus.Windows.GridEX.RowCheckState: whether a grid row is checked.
namespace Janus.Windows.GridEX
{
    public enum RowCheckState
    {
        Unchecked,
        Checked
    }
}
