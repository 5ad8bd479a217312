using SmIS = SuperMap.IS.Utility;
using SuperMap.IS.WebControls.Utility;

namespace SuperMap.IS.WebControls
{
    /// <summary>
    /// Forwards terrain and hydrology analysis requests to the MapControl's map service. Every
    /// method returns null when the service call throws or returns a result of a different type, so
    /// callers must check for null.
    /// </summary>
    public class Analyst3D
    {
        private SuperMap.IS.Web.IMap _tcpMap;
        private MapControl _mapControl;

        /// <summary>
        /// The map service is captured at construction. A later map switch on the MapControl does
        /// not update _tcpMap here.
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
                // A highlighted flood result replaces the MapControl's image URL, so the main map
                // shows the flooded area on the next render. Unhighlighted results leave the map
                // untouched.
                SmIS.FloodResult floodResult = (SmIS.FloodResult)_tcpMap.Flood(floodParam);
                if (floodResult.MapResult != null && WebControlUtility.IsHighlight(floodParam.Highlight))
                {
                    _mapControl.MapUrl = floodResult.MapResult.MapUrl;
                }
                return floodResult;
            }
            catch
            {
                return null;
            }
        }

        public SmIS.CutFillResult CutFill(SmIS.CutFillParam cutFillParam)
        {
            try
            {
                // The cast throws, and the method then returns null, if the service returns
                // another result type.
                SmIS.CutFillResult cutFillResult = (SmIS.CutFillResult)_tcpMap.CutFill(cutFillParam);
                return cutFillResult;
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
                SmIS.CalculateViewShedResult calculateViewShedResult = (SmIS.CalculateViewShedResult)_tcpMap.CalculateViewShed(calculateViewShedParam);
                return calculateViewShedResult;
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
                // The result is returned as is. Only Flood updates the displayed map.
                SmIS.AspectResult aspectResult = (SmIS.AspectResult)_tcpMap.Aspect(aspectParam);
                return aspectResult;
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
                SmIS.SlopeResult slopeResult = (SmIS.SlopeResult)_tcpMap.Slope(slopeParam);
                return slopeResult;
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
                SmIS.SurfaceAreaResult surfaceAreaResult = (SmIS.SurfaceAreaResult)_tcpMap.SurfaceArea(surfaceAreaParam);
                return surfaceAreaResult;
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
                SmIS.SurfaceLengthResult surfaceLengthResult = (SmIS.SurfaceLengthResult)_tcpMap.SurfaceLength(surfaceLengthParam);
                return surfaceLengthResult;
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
                SmIS.IsVisibleResult isVisibleResult = (SmIS.IsVisibleResult)_tcpMap.IsVisible(isVisibleParam);
                return isVisibleResult;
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
                SmIS.SurfaceProfileResult surfaceProfileResult = (SmIS.SurfaceProfileResult)_tcpMap.SurfaceProfile(surfaceProfileParam);
                return surfaceProfileResult;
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
                // Like the other analyses here, this has no effect on the MapControl image.
                SmIS.BasinResult basinResult = (SmIS.BasinResult)_tcpMap.Basin(basinParam);
                return basinResult;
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
                SmIS.WaterShedResult waterShedResult = (SmIS.WaterShedResult)_tcpMap.WaterShed(waterShedParam);
                return waterShedResult;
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
                SmIS.FillSinkResult fillSinkResult = (SmIS.FillSinkResult)_tcpMap.FillSink(fillSinkParam);
                return fillSinkResult;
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
                SmIS.FlowDirectionResult flowDirectionResult = (SmIS.FlowDirectionResult)_tcpMap.FlowDirection(flowDirectionParam);
                return flowDirectionResult;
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
                SmIS.FlowAccumulationResult flowAccumulationResult = (SmIS.FlowAccumulationResult)_tcpMap.FlowAccumulation(flowAccumulationParam);
                return flowAccumulationResult;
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
                // Any failure, including a null parameter rejected by the service, surfaces only
                // as a null return.
                SmIS.RasterToVectorResult rasterToVectorResult = (SmIS.RasterToVectorResult)_tcpMap.RasterToVector(rasterToVectorParam);
                return rasterToVectorResult;
            }
            catch
            {
                return null;
            }
        }
    }
}
