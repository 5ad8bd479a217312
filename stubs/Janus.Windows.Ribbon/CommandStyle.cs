// Stand-in for Janus.Windows.Ribbon.CommandStyle: whether a command shows its image, its text or both.
// Numbered so that the desktop's DisplayStyle (Default 0, ImageAndText 1, Image 2, Text 3) cast to it gives the same look.
namespace Janus.Windows.Ribbon
{
    public enum CommandStyle
    {
        ImageAndText = 1,
        Image = 2,
        Text = 3,
        TextImage = 4,
        ImageOnly = 5,
        TextOnly = 6
    }
}
