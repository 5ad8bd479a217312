// Stand-in for Janus.Windows.Common.OfficeColorScheme: the colour schemes that the renderers draw with.
namespace Janus.Windows.Common
{
    public enum OfficeColorScheme
    {
        Custom
    }
}
