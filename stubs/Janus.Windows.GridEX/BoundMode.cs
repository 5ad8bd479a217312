// Stand-in for Janus.Windows.GridEX.BoundMode: whether a grid takes its rows from a data source or from AddItem.
namespace Janus.Windows.GridEX
{
    public enum BoundMode
    {
        Bound,
        Unbound
    }
}
