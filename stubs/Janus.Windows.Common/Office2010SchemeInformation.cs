// Stand-in for Janus.Windows.Common.Office2010SchemeInformation: hands out the renderer and the
// colours of a scheme built on a base colour.
using System.Drawing;

namespace Janus.Windows.Common
{
    public static class Office2010SchemeInformation
    {
        public static Office2010ControlRenderer GetControlRenderer(OfficeColorScheme scheme, Color baseColor)
        {
            return new Office2010ControlRenderer(baseColor);
        }

        /// <summary>
        /// The scheme's shades of the base colour, from the lightest to the darkest.
        /// </summary>
        public static Color[] GetSchemeColors(OfficeColorScheme scheme, Color baseColor)
        {
            double[] amounts = { 0.8, 0.6, 0.4, 0.2, 0, -0.2, -0.4, -0.6 };
            Color[] colors = new Color[amounts.Length];
            for (int i = 0; i < amounts.Length; i++)
            {
                colors[i] = Office2010ControlRenderer.Shade(baseColor, amounts[i]);
            }
            return colors;
        }
    }
}
