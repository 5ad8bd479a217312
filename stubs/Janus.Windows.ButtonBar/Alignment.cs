// Stand-in for Janus.Windows.ButtonBar.Alignment: where a button bar group or item places its image or text.
namespace Janus.Windows.ButtonBar
{
    public enum Alignment
    {
        Near,
        Center,
        Far
    }
}
