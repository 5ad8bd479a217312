// Stand-in for Janus.Windows.ButtonBar.OfficeColorScheme: the colour scheme of a button bar.
namespace Janus.Windows.ButtonBar
{
    public enum OfficeColorScheme
    {
        Custom
    }
}
