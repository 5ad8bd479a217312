// Stand-in for Janus.Windows.Ribbon.ButtonCommand: a button of a ribbon.
namespace Janus.Windows.Ribbon
{
    public class ButtonCommand : CommandBase
    {
    }
}
