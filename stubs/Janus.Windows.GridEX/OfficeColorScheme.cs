// Stand-in for Janus.Windows.GridEX.OfficeColorScheme: the colour scheme of a grid or of its edit controls.
namespace Janus.Windows.GridEX
{
    public enum OfficeColorScheme
    {
        DarkGray
    }
}
