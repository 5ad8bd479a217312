/*
 * Runs terrain and hydrology analyses for a web map control by passing each parameter object
 * unchanged to the matching call on the map object taken from that control. Every method catches
 * any exception from the call and returns null, so callers must test the result for null. Flood is
 * the one method that also changes the control: when its result carries a map result and the
 * request's Highlight value passes WebControlUtility.IsHighlight, the control's MapUrl is set to
 * that result's URL.
 */
using SmIS = SuperMap.IS.Utility;
using SuperMap.IS.WebControls.Utility;

namespace SuperMap.IS.WebControls
{
    public class Analyst3D
    {
        /// <summary>
        /// Read from the control once, in the constructor; every analysis call goes through this
        /// reference.
        /// </summary>
        private SuperMap.IS.Web.IMap _tcpMap;
        private MapControl _mapControl;

        /// <summary>
        /// Internal, so only code in this assembly can create one. If the control's Map property
        /// later returns a different object, this instance still calls the one captured here.
        /// </summary>
        internal Analyst3D(MapControl mapControl)
        {
            _mapControl = mapControl;
            _tcpMap = _mapControl.Map;
        }

        public SmIS.FloodResult Flood(SmIS.FloodParam floodParam)
        {
            try
            {
                // Any exception from the map call, including one raised on a null parameter, ends
                // in the catch block below.
                SmIS.FloodResult floodResult = _tcpMap.Flood(floodParam);
                // The map image is swapped only when both conditions hold; otherwise the result is
                // returned and the control is left as it was.
                if (floodResult.MapResult != null && WebControlUtility.IsHighlight(floodParam.Highlight))
                {
                    // Shows the flood result map in place of the control's current image.
                    _mapControl.MapUrl = floodResult.MapResult.MapUrl;
                }
                return floodResult;
            }
            catch
            {
                // Swallows every exception, so a failed call and a call that yields no result look
                // the same to the caller.
                return null;
            }
        }

        public SmIS.CutFillResult CutFill(SmIS.CutFillParam cutFillParam)
        {
            try
            {
                // Same pattern as the remaining methods: the map's own result is returned, and any
                // exception becomes null.
                return _tcpMap.CutFill(cutFillParam);
            }
            catch
            {
                return null;
            }
        }

        public SmIS.CalculateViewShedResult CalculateViewShed(SmIS.CalculateViewShedParam calculateViewShedParam)
        {
            try
            {
                return _tcpMap.CalculateViewShed(calculateViewShedParam);
            }
            catch
            {
                return null;
            }
        }

        public SmIS.AspectResult Aspect(SmIS.AspectParam aspectParam)
        {
            try
            {
                return _tcpMap.Aspect(aspectParam);
            }
            catch
            {
                return null;
            }
        }

        public SmIS.SlopeResult Slope(SmIS.SlopeParam slopeParam)
        {
            try
            {
                return _tcpMap.Slope(slopeParam);
            }
            catch
            {
                return null;
            }
        }

        public SmIS.SurfaceAreaResult SurfaceArea(SmIS.SurfaceAreaParam surfaceAreaParam)
        {
            try
            {
                return _tcpMap.SurfaceArea(surfaceAreaParam);
            }
            catch
            {
                return null;
            }
        }

        public SmIS.SurfaceLengthResult SurfaceLength(SmIS.SurfaceLengthParam surfaceLengthParam)
        {
            try
            {
                return _tcpMap.SurfaceLength(surfaceLengthParam);
            }
            catch
            {
                return null;
            }
        }

        public SmIS.IsVisibleResult IsVisible(SmIS.IsVisibleParam isVisibleParam)
        {
            try
            {
                return _tcpMap.IsVisible(isVisibleParam);
            }
            catch
            {
                return null;
            }
        }

        public SmIS.SurfaceProfileResult SurfaceProfile(SmIS.SurfaceProfileParam surfaceProfileParam)
        {
            try
            {
                return _tcpMap.SurfaceProfile(surfaceProfileParam);
            }
            catch
            {
                return null;
            }
        }

        public SmIS.BasinResult Basin(SmIS.BasinParam basinParam)
        {
            try
            {
                return _tcpMap.Basin(basinParam);
            }
            catch
            {
                return null;
            }
        }

        public SmIS.WaterShedResult WaterShed(SmIS.WaterShedParam waterShedParam)
        {
            try
            {
                return _tcpMap.WaterShed(waterShedParam);
            }
            catch
            {
                return null;
            }
        }

        public SmIS.FillSinkResult FillSink(SmIS.FillSinkParam fillSinkParam)
        {
            try
            {
                return _tcpMap.FillSink(fillSinkParam);
            }
            catch
            {
                return null;
            }
        }

        public SmIS.FlowDirectionResult FlowDirection(SmIS.FlowDirectionParam flowDirectionParam)
        {
            try
            {
                return _tcpMap.FlowDirection(flowDirectionParam);
            }
            catch
            {
                return null;
            }
        }

        public SmIS.FlowAccumulationResult FlowAccumulation(SmIS.FlowAccumulationParam flowAccumulationParam)
        {
            try
            {
                return _tcpMap.FlowAccumulation(flowAccumulationParam);
            }
            catch
            {
                return null;
            }
        }

        public SmIS.RasterToVectorResult RasterToVector(SmIS.RasterToVectorParam rasterToVectorParam)
        {
            try
            {
                return _tcpMap.RasterToVector(rasterToVectorParam);
            }
            catch
            {
                return null;
            }
        }
    }
}
