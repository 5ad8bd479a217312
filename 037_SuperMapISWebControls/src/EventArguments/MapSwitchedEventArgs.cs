namespace SuperMap.IS.WebControls.EventArguments
{
    using System;

    /// <summary>
    /// The event args of  <see cref="MapControl.MapSwitched"/> .
    /// </summary>
    public class MapSwitchedEventArgs : EventArgs
    {
        /// <summary>
        /// Names are stored unchanged and may be null or empty; LegendControl ignores a switch
        /// whose target name is null or empty.
        /// </summary>
        private string _mapNameBefore;
        private string _mapNameAfter;

        /// <summary>
        /// Initializes a new instance of the <see cref="MapSwitchedEventArgs"/> class.
        /// </summary>
        /// <param name="mapNameBefore">切换之前地图名称</param>
        /// <param name="mapNameAfter">要切换到的地图名称</param>
        public MapSwitchedEventArgs(string mapNameBefore, string mapNameAfter)
        {
            _mapNameBefore = mapNameBefore;
            _mapNameAfter = mapNameAfter;
        }

        /// <summary>
        /// 切换之前地图名称.
        /// </summary>
        public string MapNameBefore {
            get { return _mapNameBefore; }
        }

        /// <summary>
        /// 要切换到的地图名称.
        /// </summary>
        public string MapNameAfter {
            get { return _mapNameAfter; }
        }
    }
}
