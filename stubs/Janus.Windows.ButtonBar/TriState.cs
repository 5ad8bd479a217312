// Stand-in for the three-state value of Janus.Windows.ButtonBar: unset, off or on.
namespace Janus.Windows.ButtonBar
{
    public enum TriState
    {
        Empty,
        False,
        True
    }
}
