/*
 * Defines the argument objects that map control events pass to their handlers. Pre-operation
 * arguments derive from ClientOperationEventArgs: they wrap the raw client ActionEventArgs, get a
 * Cancel flag from CancelEventArgs, and expose a public Params field that a handler may set.
 * Post-operation arguments copy a result into read-only fields. The before/after pairs report
 * layer, map and view changes.
 */
using System;
using System.Web.UI;
using System.ComponentModel;

using SuperMap.IS.Utility;

namespace SuperMap.IS.AjaxControl.Utility
{
    /// <summary>
    /// Raw payload of a client action: a parameter string and the coordinates the user supplied,
    /// both fixed at construction.
    /// </summary>
    public class ActionEventArgs : EventArgs
    {
        public readonly string ActionParams;
        public readonly SuperMap.IS.Utility.MapCoord[] MapCoords;

        public ActionEventArgs(string actionParams, SuperMap.IS.Utility.MapCoord[] mapCoords)
        {
            ActionParams = actionParams;
            MapCoords = mapCoords;
        }
    }

    /// <summary>
    /// Base for the measuring, path-finding, querying and closest-facility arguments, which keep
    /// the originating client action reachable through ClientActionArgs.
    /// </summary>
    public class ClientOperationEventArgs : CancelEventArgs
    {
        public readonly ActionEventArgs ClientActionArgs;

        public ClientOperationEventArgs(ActionEventArgs e)
            : base()
        {
            ClientActionArgs = e;
        }
    }

    public class LayerChangedEventArgs : EventArgs
    {

        private SuperMap.IS.Utility.Layer[] _layersBefore;
        private SuperMap.IS.Utility.Layer[] _layersAfter;

        public LayerChangedEventArgs(SuperMap.IS.Utility.Layer[] layersBefore, SuperMap.IS.Utility.Layer[] layersAfter) : base()
        {
            _layersBefore = layersBefore;
            _layersAfter = layersAfter;
        }

        public SuperMap.IS.Utility.Layer[] LayersBefore
        {
            get { return _layersBefore; }
        }

        public SuperMap.IS.Utility.Layer[] LayersAfter
        {
            get { return _layersAfter; }
        }
    }

    public class MapSwitchedEventArgs : EventArgs
    {
        private string _mapNameBefore;
        private string _mapNameAfter;

        public MapSwitchedEventArgs(string mapNameBefore, string mapNameAfter)
            : base()
        {
            _mapNameBefore = mapNameBefore;
            _mapNameAfter = mapNameAfter;
        }

        public string MapNameBefore
        {
            get { return _mapNameBefore; }
        }

        public string MapNameAfter
        {
            get { return _mapNameAfter; }
        }
    }

    /// <summary>
    /// IsHighlight starts as true and HighlightStyle as null, so a handler that changes nothing
    /// leaves highlighting on with no explicit style.
    /// </summary>
    public class MeasuringEventArgs : ClientOperationEventArgs
    {
        public bool IsHighlight = true;
        public SuperMap.IS.Utility.Style HighlightStyle;

        public MeasuringEventArgs(ActionEventArgs e)
            : base(e)
        {

        }
    }


    public class MeasuredEventArgs : EventArgs
    {
        public readonly double Distance;
        public readonly double Area;
        public MeasuredEventArgs(double distance, double area)
        {
            Distance = distance;
            Area = area;
        }

        /// <summary>
        /// A null result returns early and leaves Distance and Area at 0.
        /// </summary>
        public MeasuredEventArgs(MeasureResult result)
        {
            if (result == null)
            {
                return;
            }
            Distance = result.Distance;
            Area = result.Area;
        }

    }


    /// <summary>
    /// Params starts null, and a handler sets it to describe the route to search.
    /// </summary>
    public class PathFindingEventArgs : ClientOperationEventArgs
    {
        public RouteParam Params;

        public PathFindingEventArgs(ActionEventArgs e)
            : base(e)
        {

        }
    }

    public class PathFoundEventArgs : EventArgs
    {
        public readonly MapRect Bounds;
        public readonly MapCoord[] NodePositions;
        public readonly int[] EdgeIDs;
        public readonly int[] NodeIDs;
        public readonly double TotalLength;

        /// <summary>
        /// A null result leaves every field at its default, so the arrays are null here rather than
        /// empty, unlike the cases below.
        /// </summary>
        public PathFoundEventArgs(RouteResult result)
        {
            if (result == null)
            {
                return;
            }
            // Bounds stays null when the result has none, because there is no empty fallback as
            // the arrays get.
            if (result.Bounds != null)
            {
                Bounds = new MapRect(result.Bounds);
            }
            if (result.NodePositions != null)
            {
                // The new array has the same length and keeps null slots null; for example [p,
                // null] becomes [new MapCoord(p), null].
                NodePositions = new MapCoord[result.NodePositions.Length];
                for (int i = 0; i < NodePositions.Length; i++)
                {
                    if (result.NodePositions[i] != null)
                    {
                        NodePositions[i] = new MapCoord(result.NodePositions[i]);
                    }
                }
            }
            else
            {
                NodePositions = new MapCoord[0];
            }
            // The ID arrays are assigned by reference, so changes to result.EdgeIDs or
            // result.NodeIDs show up here as well.
            if (result.EdgeIDs != null)
            {
                EdgeIDs = result.EdgeIDs;
            }
            else
            {
                EdgeIDs = new int[0];
            }
            if (result.NodeIDs != null)
            {
                NodeIDs = result.NodeIDs;
            }
            else
            {
                NodeIDs = new int[0];
            }
            TotalLength = result.TotalLength;
        }
    }

    public class QueryingEventArgs : ClientOperationEventArgs
    {
        public QueryParam Params;

        public QueryingEventArgs(ActionEventArgs e)
            : base(e)
        {

        }
    }

    public class QueryCompletedEventArgs : EventArgs
    {
        public readonly string CustomResponse;
        public readonly SuperMap.IS.Utility.Recordset[] Recordsets;
        public readonly int TotalCount;

        /// <summary>
        /// A null result leaves CustomResponse and Recordsets null and TotalCount 0. Recordsets
        /// refers to the same array as the result.
        /// </summary>
        public QueryCompletedEventArgs(ResultSet result)
        {
            if (result == null)
            {
                return;
            }
            CustomResponse = result.CustomResponse;
            Recordsets = result.Recordsets;
            TotalCount = result.TotalCount;            
        }

        /// <summary>
        /// Builds the arguments from loose values when no ResultSet object exists.
        /// </summary>
        public QueryCompletedEventArgs(string customResponse, SuperMap.IS.Utility.Recordset[] recordsets, int totalCount)
        {
            CustomResponse = customResponse;
            Recordsets = recordsets;
            TotalCount = totalCount;
        }
    }

    public class ClosestFacilityFindingEventArgs : ClientOperationEventArgs
    {
        /// <summary>
        /// Params starts null, and a handler sets it to describe the proximity search.
        /// </summary>
        public ProximityParam Params;

        public ClosestFacilityFindingEventArgs(ActionEventArgs e)
            : base(e)
        {

        }
    }

    public class ClosestFacilityFoundEventArgs : EventArgs
    {
        private SuperMap.IS.Utility.Recordset _result;

        public ClosestFacilityFoundEventArgs(SuperMap.IS.Utility.Recordset result)
        {
            _result = result;
        }

        public SuperMap.IS.Utility.Recordset Result
        {
            get { return _result; }
        }
    }

    public class CustomEventArgs : EventArgs
    {
        public string CustomParams;

        public CustomEventArgs(string customParams)
            : base()
        {
            CustomParams = customParams;
        }
    }

    /// <summary>
    /// Both rectangles are stored as given and are not copied or validated.
    /// </summary>
    public class ViewBoundsChangedEventArgs : EventArgs
    {

        private SuperMap.IS.Utility.MapRect _viewBoundsBefore;
        private SuperMap.IS.Utility.MapRect _viewBoundsAfter;

        public ViewBoundsChangedEventArgs(SuperMap.IS.Utility.MapRect viewBoundsBefore, SuperMap.IS.Utility.MapRect viewBoundsAfter) : base()
        {
            _viewBoundsBefore = viewBoundsBefore;
            _viewBoundsAfter = viewBoundsAfter;
        }

        public SuperMap.IS.Utility.MapRect ViewBoundsBefore
        {
            get { return _viewBoundsBefore; }
        }

        public SuperMap.IS.Utility.MapRect ViewBoundsAfter
        {
            get { return _viewBoundsAfter; }
        }
    }

    public class IndexBoundsChangedEventArgs : EventArgs
    {

        private double _offsetX;
        private double _offsetY;

        /// <summary>
        /// The offsets are stored exactly as passed and exposed read-only.
        /// </summary>
        public IndexBoundsChangedEventArgs(double offsetX, double offsetY) : base()
        {
            _offsetX = offsetX;
            _offsetY = offsetY;
        }

        public double OffsetX
        {
            get { return _offsetX; }
        }

        public double OffsetY
        {
            get { return _offsetY; }
        }
    }
}
