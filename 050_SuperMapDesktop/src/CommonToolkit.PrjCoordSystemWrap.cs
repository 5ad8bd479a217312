using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal partial class CommonToolkit
    {
        /// <summary>
        /// Coordinate systems the 3D exports give their datasets (part 043's flood and analysis exports): a globe
        /// scene's results are stored in spherical Mercator.
        /// </summary>
        internal static class PrjCoordSystemWrap
        {
            internal static PrjCoordSys SephericalMercator
            {
                get { return new PrjCoordSys(PrjCoordSysType.SphereMercator); }
            }
        }
    }
}
