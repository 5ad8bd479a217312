// Stand-in for Janus.Windows.UI.OfficeColorScheme: the colour scheme that an edit or panel control draws with.
namespace Janus.Windows.UI
{
    public enum OfficeColorScheme
    {
        Blue,
        Silver,
        DarkGray,
        Custom,
        OneNoteLike
    }
}
