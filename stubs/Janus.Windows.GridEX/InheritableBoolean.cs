// Stand-in for Janus.Windows.GridEX.InheritableBoolean: a yes/no setting of a grid.
namespace Janus.Windows.GridEX
{
    public enum InheritableBoolean
    {
        False,
        True
    }
}
