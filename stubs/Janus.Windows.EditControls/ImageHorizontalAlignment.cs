// Stand-in for Janus.Windows.EditControls.ImageHorizontalAlignment: where a button draws its image across its width.
namespace Janus.Windows.EditControls
{
    public enum ImageHorizontalAlignment
    {
        Near,
        Center,
        Far
    }
}
