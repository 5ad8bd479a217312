/*
 * Event data carrying map settings to handlers, letting them turn off scale leveling.
 */
using System;
using SuperMap.IS.Utility;

namespace SuperMap.IS.Web
{
    public class SettingMapParamEventArgs : EventArgs
    {
        public readonly MapParam MapParam;
        /// <summary>
        /// When a handler sets this to true, the map keeps its own scale instead of snapping to a
        /// cached zoom level.
        /// </summary>
        public bool SkipScaleLevel;
        public SettingMapParamEventArgs(MapParam mapParam)
        {
            MapParam = mapParam;
        }
    }
}
