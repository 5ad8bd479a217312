/*
 * Carries a map action's raw parameter string and the map coordinates it applies to, both fixed at
 * construction.
 */
namespace SuperMap.IS.WebControls.EventArguments
{
    using System;
    using SuperMap.IS.Utility;

    public class ActionEventArgs : EventArgs
    {
        public readonly string ActionParams;
        public readonly MapCoord[] MapCoords;

        public ActionEventArgs(string actionParams, MapCoord[] mapCoords)
        {
            ActionParams = actionParams;
            MapCoords = mapCoords;
        }
    }
}
