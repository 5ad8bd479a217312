// Stand-in for Janus.Windows.Ribbon.LabelCommand: a label of a ribbon.
namespace Janus.Windows.Ribbon
{
    public class LabelCommand : ButtonCommand
    {
    }
}
