// Stand-in for Janus.Windows.Ribbon.SeparatorCommand: a separator between ribbon commands, with an optional title.
namespace Janus.Windows.Ribbon
{
    public class SeparatorCommand : CommandBase
    {
        public string Title { get; set; }
    }
}
