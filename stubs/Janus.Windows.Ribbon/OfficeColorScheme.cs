// Stand-in for Janus.Windows.Ribbon.OfficeColorScheme: the colour scheme of a ribbon.
namespace Janus.Windows.Ribbon
{
    public enum OfficeColorScheme
    {
        Silver,
        Custom
    }
}
