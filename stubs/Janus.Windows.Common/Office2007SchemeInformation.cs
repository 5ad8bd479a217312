// Stand-in for Janus.Windows.Common.Office2007SchemeInformation: hands out the renderer of a scheme
// built on a base colour.
using System.Drawing;

namespace Janus.Windows.Common
{
    public static class Office2007SchemeInformation
    {
        public static Office2007ControlRenderer GetControlRenderer(OfficeColorScheme scheme, Color baseColor)
        {
            return new Office2007ControlRenderer(baseColor);
        }
    }
}
