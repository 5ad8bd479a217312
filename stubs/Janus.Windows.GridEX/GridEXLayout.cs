// Stand-in for Janus.Windows.GridEX.GridEXLayout: the layout of a grid as set at design time.
namespace Janus.Windows.GridEX
{
    public class GridEXLayout
    {
        public string LayoutString { get; set; }
    }
}
