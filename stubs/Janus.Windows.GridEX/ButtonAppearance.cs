// Stand-in for Janus.Windows.GridEX.ButtonAppearance: how an edit box draws its button.
namespace Janus.Windows.GridEX
{
    public enum ButtonAppearance
    {
        FlatBorderless
    }
}
