// Stand-in for Janus.Windows.EditControls.FrameStyle: the frame a group box draws around itself.
namespace Janus.Windows.EditControls
{
    public enum FrameStyle
    {
        None,
        Frame
    }
}
