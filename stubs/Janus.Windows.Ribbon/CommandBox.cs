// Stand-in for Janus.Windows.Ribbon.CommandBox: a ribbon box laying out the commands it holds in a row or a column.
namespace Janus.Windows.Ribbon
{
    public class CommandBox : CommandBase
    {
        public BoxStyle BoxStyle { get; set; }

        public int ItemsSpace { get; set; }
    }
}
