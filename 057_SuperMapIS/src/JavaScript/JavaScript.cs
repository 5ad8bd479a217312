/*
 * Mirrors map event arguments, drawing shapes and analysis parameters and results as plain classes
 * with lower-case public fields, and copies them to and from the matching types in
 * SuperMap.IS.AjaxControl.Utility (aliased SU) and SuperMap.IS.Utility. Most classes carry a
 * static ConvertFrom that builds the mirror from the library object and a ConvertTo that builds
 * the library object back; a few offer only ConvertFrom, and the control property classes and
 * ServerEventRegistered offer no conversion at all. Every converter returns null for null input,
 * hands nested objects to the ConvertFrom or ConvertTo of their own mirror class, and passes enums
 * across as plain ints through casts. Collections are rebuilt element by element, and most
 * converters leave the target array null when the source array is null or empty.
 */
using System;
using System.Web;
using System.Resources;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Runtime.Remoting.Messaging;
using SuperMap.IS;
using SuperMap.IS.Utility;
using SU = SuperMap.IS.AjaxControl.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// PathFoundEventArgs 的摘要说明。
    /// </summary>
    public class PathFoundEventArgs
    {
        public PathFoundEventArgs()
        {
        }

        /// <summary>
        /// Stays null after ConvertFrom when the library result has no bounds.
        /// </summary>
        public MapRect bounds;
        public int[] edgeIDs;
        public int[] nodeIDs;
        public MapCoord[] nodePositions;
        public double totalLength;

        /// <summary>
        /// Copies a found path into the mirror shape. Bounds and node positions go through the
        /// MapRect and MapCoord converters, edge and node IDs are assigned as arrays rather than
        /// rebuilt, and the total length is copied as is.
        /// </summary>
        public static PathFoundEventArgs ConvertFrom(SU.PathFoundEventArgs peR)
        {
            if (peR == null)
            {
                return null;
            }
            PathFoundEventArgs peJ = new PathFoundEventArgs();
            if (peR.Bounds != null)
            {
                peJ.bounds = MapRect.ConvertFrom(peR.Bounds);
            }
            peJ.edgeIDs = peR.EdgeIDs;
            peJ.nodeIDs = peR.NodeIDs;
            // A null or zero-length position array leaves nodePositions null, so an empty input
            // does not arrive as an empty array. With three positions, a three-slot array is
            // filled in the same order.
            if (peR.NodePositions != null && peR.NodePositions.Length > 0)
            {
                peJ.nodePositions = new MapCoord[peR.NodePositions.Length];
                for (int i = 0; i < peR.NodePositions.Length; i++)
                {
                    peJ.nodePositions[i] = MapCoord.ConvertFrom(peR.NodePositions[i]);
                }
            }
            peJ.totalLength = peR.TotalLength;
            return peJ;
        }

        /// <summary>
        /// The library event args cannot be filled directly here, so the fields are first gathered
        /// into a RouteResult that is then passed to the SU.PathFoundEventArgs constructor.
        /// </summary>
        public static SU.PathFoundEventArgs ConvertTo(PathFoundEventArgs peJ)
        {
            if (peJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.RouteResult peR = new SuperMap.IS.Utility.RouteResult();
            // Unlike ConvertFrom, the bounds go to MapRect.ConvertTo with no null check, so a null
            // bounds reaches that method unchanged.
            peR.Bounds = MapRect.ConvertTo(peJ.bounds);
            peR.EdgeIDs = peJ.edgeIDs;
            peR.NodeIDs = peJ.nodeIDs;
            // As in ConvertFrom, a null or empty position array leaves NodePositions unset on the
            // route result.
            if (peJ.nodePositions != null && peJ.nodePositions.Length > 0)
            {
                peR.NodePositions = new SuperMap.IS.Utility.MapCoord[peJ.nodePositions.Length];
                for (int i = 0; i < peJ.nodePositions.Length; i++)
                {
                    peR.NodePositions[i] = MapCoord.ConvertTo(peJ.nodePositions[i]);
                }
            }
            peR.TotalLength = peJ.totalLength;
            // The event args are built only after every route field is set, because the route
            // result is handed over through the constructor.
            SU.PathFoundEventArgs pe = new SU.PathFoundEventArgs(peR);
            return pe;
        }
    }

    /// <summary>
    /// QueryingEventArgs 的摘要说明。
    /// </summary>
    public class QueryingEventArgs
    {
        public QueryingEventArgs()
        {
        }

        /// <summary>
        /// Carries the cancel flag both ways, so a handler can set it on the mirror and have it
        /// applied when converted back.
        /// </summary>
        public bool cancel;
        public QueryParam queryParams;
        public ActionEventArgs clientActionArgs;

        /// <summary>
        /// Converts the query parameters and the client action only when present; otherwise those
        /// fields stay null while the cancel flag is always copied.
        /// </summary>
        public static QueryingEventArgs ConvertFrom(SU.QueryingEventArgs qeR)
        {
            if (qeR == null)
            {
                return null;
            }
            QueryingEventArgs qeJ = new QueryingEventArgs();
            if (qeR.Params != null)
            {
                qeJ.queryParams = QueryParam.ConvertFrom(qeR.Params);
            }
            qeJ.cancel = qeR.Cancel;
            if (qeR.ClientActionArgs != null)
            {
                qeJ.clientActionArgs = ActionEventArgs.ConvertFrom(qeR.ClientActionArgs);
            }
            return qeJ;
        }

        /// <summary>
        /// The client action is converted first because SU.QueryingEventArgs takes it as its
        /// constructor argument; the parameters and cancel flag are set on the built object
        /// afterwards.
        /// </summary>
        public static SU.QueryingEventArgs ConvertTo(QueryingEventArgs qeJ)
        {
            if (qeJ == null)
            {
                return null;
            }
            SU.ActionEventArgs browserEvent = null;
            if (qeJ.clientActionArgs != null)
            {
                browserEvent = ActionEventArgs.ConvertTo(qeJ.clientActionArgs);
            }
            SU.QueryingEventArgs qe = new SU.QueryingEventArgs(browserEvent);
            // When queryParams is null, Params is left at whatever the SU constructor gave it.
            if (qeJ.queryParams != null)
            {
                qe.Params = QueryParam.ConvertTo(qeJ.queryParams);
            }
            qe.Cancel = qeJ.cancel;
            return qe;
        }
    }

    /// <summary>
    /// QueryCompletedEventArgs 的摘要说明。
    /// </summary>
    public class QueryCompletedEventArgs
    {
        public QueryCompletedEventArgs()
        {
        }

        /// <summary>
        /// The empty default is overwritten by ConvertFrom with the library value, which may itself
        /// be null.
        /// </summary>
        public string customResponse = string.Empty;
        public Recordset[] recordsets;
        public int totalCount;

        /// <summary>
        /// Copies the custom response and total count directly and rebuilds the recordset array
        /// through Recordset.ConvertFrom.
        /// </summary>
        public static QueryCompletedEventArgs ConvertFrom(SU.QueryCompletedEventArgs qeR)
        {
            if (qeR == null)
            {
                return null;
            }
            QueryCompletedEventArgs qeJ = new QueryCompletedEventArgs();
            qeJ.customResponse = qeR.CustomResponse;
            // Null or zero recordsets leave the mirror array null; two recordsets give a two-slot
            // array converted in order.
            if (qeR.Recordsets != null && qeR.Recordsets.Length > 0)
            {
                qeJ.recordsets = new Recordset[qeR.Recordsets.Length];
                for (int i = 0; i < qeR.Recordsets.Length; i++)
                {
                    qeJ.recordsets[i] = Recordset.ConvertFrom(qeR.Recordsets[i]);
                }
            }
            qeJ.totalCount = qeR.TotalCount;
            return qeJ;
        }

        /// <summary>
        /// Builds a ResultSet holding the response, count and converted recordsets, then wraps it
        /// in SU.QueryCompletedEventArgs through the constructor.
        /// </summary>
        public static SU.QueryCompletedEventArgs ConvertTo(QueryCompletedEventArgs qeJ)
        {
            if (qeJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.ResultSet resultSet = new SuperMap.IS.Utility.ResultSet();
            resultSet.CustomResponse = qeJ.customResponse;
            resultSet.TotalCount = qeJ.totalCount;
            // An empty recordsets array leaves Recordsets unset on the result set rather than
            // creating a zero-length array.
            if (qeJ.recordsets != null && qeJ.recordsets.Length > 0)
            {
                resultSet.Recordsets = new SuperMap.IS.Utility.Recordset[qeJ.recordsets.Length];
                for (int i = 0; i < qeJ.recordsets.Length; i++)
                {
                    resultSet.Recordsets[i] = Recordset.ConvertTo(qeJ.recordsets[i]);
                }
            }
            SU.QueryCompletedEventArgs qe = new SU.QueryCompletedEventArgs(resultSet);
            return qe;
        }
    }

    /// <summary>
    /// ClosestFacilityFindingEventArgs 的摘要说明。
    /// </summary>
    public class ClosestFacilityFindingEventArgs
    {
        public ClosestFacilityFindingEventArgs()
        {
        }

        /// <summary>
        /// Follows the same pattern as QueryingEventArgs, with proximity parameters instead of
        /// query parameters.
        /// </summary>
        public bool cancel;
        public ActionEventArgs clientActionArgs;
        public ProximityParam proximityParams;

        /// <summary>
        /// The proximity parameters and client action are converted only when present; cancel is
        /// always copied.
        /// </summary>
        public static ClosestFacilityFindingEventArgs ConvertFrom(SU.ClosestFacilityFindingEventArgs cffeR)
        {
            if (cffeR == null)
            {
                return null;
            }
            ClosestFacilityFindingEventArgs cffeJ = new ClosestFacilityFindingEventArgs();
            if (cffeR.Params != null)
            {
                cffeJ.proximityParams = ProximityParam.ConvertFrom(cffeR.Params);
            }
            cffeJ.cancel = cffeR.Cancel;
            if (cffeR.ClientActionArgs != null)
            {
                cffeJ.clientActionArgs = ActionEventArgs.ConvertFrom(cffeR.ClientActionArgs);
            }
            return cffeJ;
        }

        /// <summary>
        /// The client action must be converted before construction because
        /// SU.ClosestFacilityFindingEventArgs receives it through its constructor.
        /// </summary>
        public static SU.ClosestFacilityFindingEventArgs ConvertTo(ClosestFacilityFindingEventArgs cffeJ)
        {
            if (cffeJ == null)
            {
                return null;
            }
            SU.ActionEventArgs browserEvent = null;
            if (cffeJ.clientActionArgs != null)
            {
                browserEvent = ActionEventArgs.ConvertTo(cffeJ.clientActionArgs);
            }
            SU.ClosestFacilityFindingEventArgs cffe = new SU.ClosestFacilityFindingEventArgs(browserEvent);
            // When proximityParams is null, Params keeps the value the SU constructor set.
            if (cffeJ.proximityParams != null)
            {
                cffe.Params = ProximityParam.ConvertTo(cffeJ.proximityParams);
            }
            cffe.Cancel = cffeJ.cancel;
            return cffe;
        }
    }

    /// <summary>
    /// ClosestFacilityFoundEventArgs 的摘要说明。
    /// </summary>
    public class ClosestFacilityFoundEventArgs
    {
        public ClosestFacilityFoundEventArgs()
        {
        }

        /// <summary>
        /// Holds the found facility record; stays null when the library result is null.
        /// </summary>
        public Recordset result;

        public static ClosestFacilityFoundEventArgs ConvertFrom(SU.ClosestFacilityFoundEventArgs cffeR)
        {
            if (cffeR == null)
            {
                return null;
            }
            ClosestFacilityFoundEventArgs cffeJ = new ClosestFacilityFoundEventArgs();
            if (cffeR.Result != null)
            {
                cffeJ.result = Recordset.ConvertFrom(cffeR.Result);
            }
            return cffeJ;
        }

        /// <summary>
        /// A null result passes a null recordset to the SU constructor rather than skipping
        /// construction.
        /// </summary>
        public static SU.ClosestFacilityFoundEventArgs ConvertTo(ClosestFacilityFoundEventArgs cffeJ)
        {
            if (cffeJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.Recordset recordset = null;
            if (cffeJ.result != null)
            {
                recordset = Recordset.ConvertTo(cffeJ.result);
            }
            SU.ClosestFacilityFoundEventArgs cffe = new SU.ClosestFacilityFoundEventArgs(recordset);
            return cffe;
        }
    }

    /// <summary>
    /// CustomEventArgs 的摘要说明。
    /// </summary>
    public class CustomEventArgs
    {
        public CustomEventArgs()
        {
        }

        /// <summary>
        /// The empty default is replaced by ConvertFrom with the library string, which may be null.
        /// </summary>
        public string customParams = string.Empty;

        public static CustomEventArgs ConvertFrom(SU.CustomEventArgs ceR)
        {
            if (ceR == null)
            {
                return null;
            }
            CustomEventArgs ceJ = new CustomEventArgs();
            ceJ.customParams = ceR.CustomParams;
            return ceJ;
        }

        /// <summary>
        /// The custom parameter string is the only state and goes to the SU.CustomEventArgs
        /// constructor.
        /// </summary>
        public static SU.CustomEventArgs ConvertTo(CustomEventArgs ceJ)
        {
            if (ceJ == null)
            {
                return null;
            }
            SU.CustomEventArgs ce = new SU.CustomEventArgs(ceJ.customParams);
            return ce;
        }
    }

    /// <summary>
    /// ServerEventRegistered 的摘要说明。
    /// </summary>
    public class ServerEventRegistered
    {
        public ServerEventRegistered()
        {
        }

        /// <summary>
        /// One flag per server event kind: five for the events raised while measuring distance or
        /// area, finding a path, querying and finding a facility, five for the matching completed
        /// events, and one for the custom event.
        /// </summary>
        public bool distanceMeasuringRegisted;

        public bool areaMeasuringRegisted;

        public bool pathFindingRegisted;

        public bool queryingRegisted;

        public bool closestFacilityFindingRegisted;

        public bool distanceMeasuredRegisted;

        public bool areaMeasuredRegisted;

        public bool pathFoundRegisted;

        public bool queryCompletedRegisted;

        public bool closestFacilityFoundRegisted;

        public bool customEventRegisted;
    }

    #region JavaScript端的控件属性实体类

    /// <summary>
    /// Holds layer control settings as public fields only, with no conversion methods.
    /// </summary>
    public class LayerControlProperty
    {
        public string layerNameText;
        public string visibleText;
        public string queryableText;
        public string submitButtonText;
        public string resetButtonText;
        public string buttonCssClass;
        public string checkboxCssClass;
        public string separator;
        public bool overFlowEnabled;
        public bool quickSubmitEnabled;
        public bool visibleEnabled;
        public bool queryableEnabled;
        public string layerFilter;
    }

    /// <summary>
    /// Holds legend settings and the layers to show as public fields only.
    /// </summary>
    public class LegendControlProperty
    {
        public bool isNeedTitle;
        public bool isShowInCurrentPage;
        public Layer[] layers;
    }

    /// <summary>
    /// Holds the overview control's view and index rectangles, with no conversion methods.
    /// </summary>
    public class OverviewControlProperty
    {
        public MapRect viewBounds;
        public MapRect indexBounds;
    }

    /// <summary>
    /// Holds scale bar image URLs, position and zoom bar measures as public fields only.
    /// </summary>
    public class ScaleBarControlProperty
    {
        public bool ordinal;
        public int position;
        public string sliderImageUrl;
        public bool useIntersectedZoomBar;
        public double zoomBarImageLength;
        public string zoomBarImageUrl;
        public double zoomBarStartAt;
        public string zoomOutImageUrl;
        public string zoomInImageUrl;
    }

    /// <summary>
    /// Holds magnifier size, placement, zoom ratio range and window options as public fields only.
    /// </summary>
    public class MagnifierControlProperty
    {
        public double width;
        public double height;
        public double headHeight;
        public string headBackColor;
        public int minZoomRadio;
        public int maxZoomRadio;
        public bool closeButton;
        public string closeButtonImg;
        public bool draggable;
        public bool expandCollapseButton;
        public bool expanded;
        public string title;
        public double left;
        public double top;
    }

    public class NavigationControlProperty
    {
        /// <summary>
        /// Defaults to an empty string so an unset background is not null.
        /// </summary>
        public string backgroundImageUrl = String.Empty;
        public int navigationInterval;
        public int navigationRate;
    }

    /// <summary>
    /// Strings default to empty so a freshly built mark has no null text fields.
    /// </summary>
    public class CustomMark
    {
        public string id = "";
        public double x;
        public double y;
        public int w;
        public int h;
        public string innerHtml = "";
        public string className = "";
        public int zIndex;
        public string groupID = "";
        public int alignStyle;

        /// <summary>
        /// Copies each mark field one to one, while renaming Width and Height to w and h and CSSID
        /// to className.
        /// </summary>
        public static CustomMark ConvertFrom(SU.CustomMark cmR)
        {
            if (cmR == null)
            {
                return null;
            }
            CustomMark cmJ = new CustomMark();
            cmJ.id = cmR.ID;
            cmJ.x = cmR.X;
            cmJ.y = cmR.Y;
            cmJ.w = cmR.Width;
            cmJ.h = cmR.Height;
            cmJ.innerHtml = cmR.InnerHtml;
            cmJ.className = cmR.CSSID;
            cmJ.zIndex = cmR.ZIndex;
            cmJ.groupID = cmR.GroupID;
            // The alignment enum travels as its underlying int; ConvertTo casts it back.
            cmJ.alignStyle = (int)cmR.AlignStyle;
            return cmJ;
        }

        public static SU.CustomMark ConvertTo(CustomMark cmJ)
        {
            if (cmJ == null)
            {
                return null;
            }
            SU.CustomMark cm = new SU.CustomMark();
            cm.ID = cmJ.id;
            cm.X = cmJ.x;
            cm.Y = cmJ.y;
            cm.Width = cmJ.w;
            cm.Height = cmJ.h;
            cm.InnerHtml = cmJ.innerHtml;
            cm.CSSID = cmJ.className;
            cm.ZIndex = cmJ.zIndex;
            cm.GroupID = cmJ.groupID;
            // The cast back to CustomMarkAlignStyle is not range-checked by C#, so an int with no
            // matching enum member still passes through unchanged.
            cm.AlignStyle = (global::SuperMap.IS.AjaxControl.Utility.CustomMarkAlignStyle)cmJ.alignStyle;
            return cm;
        }
    }

    /// <summary>
    /// The line's vertices are held as two parallel arrays, xs and ys, where index i of each gives
    /// one point.
    /// </summary>
    public class CustomLine
    {
        public string id = "";
        public double[] xs;
        public double[] ys;
        public string strokeWeight = "";
        public string strokeColor = "";
        public double opacity;
        public int zIndex;
        public string groupID = "";

        /// <summary>
        /// Splits each point into its X and Y parts. For points (1,2) and (3,4), xs becomes [1,3]
        /// and ys becomes [2,4]. A null or empty point array leaves both arrays null.
        /// </summary>
        public static CustomLine ConvertFrom(SU.CustomLine clR)
        {
            if (clR == null)
            {
                return null;
            }
            CustomLine clJ = new CustomLine();
            clJ.id = clR.ID;
            if (clR.Points != null && clR.Points.Length > 0)
            {
                clJ.xs = new double[clR.Points.Length];
                clJ.ys = new double[clR.Points.Length];
                for (int i = 0; i < clR.Points.Length; i++)
                {
                    clJ.xs[i] = clR.Points[i].X;
                    clJ.ys[i] = clR.Points[i].Y;
                }
            }
            clJ.strokeWeight = clR.StrokeWeight;
            clJ.strokeColor = clR.StrokeColor;
            clJ.opacity = clR.Opacity;
            clJ.zIndex = clR.ZIndex;
            clJ.groupID = clR.GroupID;
            return clJ;
        }

        /// <summary>
        /// Zips xs and ys back into MapCoord points; the point count is taken from xs alone.
        /// </summary>
        public static SU.CustomLine ConvertTo(CustomLine clJ)
        {
            if (clJ == null)
            {
                return null;
            }
            SU.CustomLine cl = new SU.CustomLine();
            cl.ID = clJ.id;
            // ys must be non-null and at least as long as xs, or indexing it in the loop throws; a
            // null or empty xs leaves Points unset.
            if (clJ.xs != null && clJ.xs.Length > 0)
            {
                cl.Points = new SuperMap.IS.Utility.MapCoord[clJ.xs.Length];
                for (int i = 0; i < clJ.xs.Length; i++)
                {
                    cl.Points[i] = new SuperMap.IS.Utility.MapCoord(clJ.xs[i], clJ.ys[i]);
                }
            }
            cl.StrokeWeight = clJ.strokeWeight;
            cl.StrokeColor = clJ.strokeColor;
            cl.Opacity = clJ.opacity;
            cl.ZIndex = clJ.zIndex;
            cl.GroupID = clJ.groupID;
            return cl;
        }
    }

    /// <summary>
    /// Uses the same parallel xs and ys layout as CustomLine, plus fill colour and fill opacity.
    /// </summary>
    public class CustomPolygon
    {
        public string id = "";
        public double[] xs;
        public double[] ys;
        public string strokeWeight = "";
        public string strokeColor = "";
        public string fillColor = "";
        public double fillOpacity;
        public int zIndex;
        public string groupID = "";

        /// <summary>
        /// Splits points into xs and ys exactly as CustomLine.ConvertFrom does; a null or empty
        /// point array leaves both null.
        /// </summary>
        public static CustomPolygon ConvertFrom(SU.CustomPolygon cpR)
        {
            if (cpR == null)
            {
                return null;
            }
            CustomPolygon cpJ = new CustomPolygon();
            cpJ.id = cpR.ID;
            if (cpR.Points != null && cpR.Points.Length > 0)
            {
                cpJ.xs = new double[cpR.Points.Length];
                cpJ.ys = new double[cpR.Points.Length];
                for (int i = 0; i < cpR.Points.Length; i++)
                {
                    cpJ.xs[i] = cpR.Points[i].X;
                    cpJ.ys[i] = cpR.Points[i].Y;
                }
            }
            cpJ.strokeWeight = cpR.StrokeWeight;
            cpJ.strokeColor = cpR.StrokeColor;
            cpJ.fillColor = cpR.FillColor;
            cpJ.fillOpacity = cpR.FillOpacity;
            cpJ.zIndex = cpR.ZIndex;
            cpJ.groupID = cpR.GroupID;
            return cpJ;
        }

        /// <summary>
        /// Rebuilds points from xs and ys, so the same length rule as CustomLine applies: ys must
        /// be at least as long as xs.
        /// </summary>
        public static SU.CustomPolygon ConvertTo(CustomPolygon cpJ)
        {
            if (cpJ == null)
            {
                return null;
            }
            SU.CustomPolygon cp = new SU.CustomPolygon();
            cp.ID = cpJ.id;
            if (cpJ.xs != null && cpJ.xs.Length > 0)
            {
                cp.Points = new SuperMap.IS.Utility.MapCoord[cpJ.xs.Length];
                for (int i = 0; i < cpJ.xs.Length; i++)
                {
                    cp.Points[i] = new SuperMap.IS.Utility.MapCoord(cpJ.xs[i], cpJ.ys[i]);
                }
            }
            cp.StrokeWeight = cpJ.strokeWeight;
            cp.StrokeColor = cpJ.strokeColor;
            cp.FillColor = cpJ.fillColor;
            cp.FillOpacity = cpJ.fillOpacity;
            cp.ZIndex = cpJ.zIndex;
            cp.GroupID = cpJ.groupID;
            return cp;
        }
    }

    /// <summary>
    /// Describes an ellipse by its centre and two semi-axes; strings default to empty.
    /// </summary>
    public class CustomEllipse
    {
        public string id = "";
        public MapCoord center;
        public double semiMajorAxis;
        public double semiMinorAxis;
        public string strokeWeight = "";
        public string strokeColor = "";
        public string fillColor = "";
        public double fillOpacity;
        public int zIndex;
        public string groupID = "";

        /// <summary>
        /// The centre is copied field by field into a new MapCoord rather than through a converter,
        /// and stays null when the library centre is null.
        /// </summary>
        public static CustomEllipse ConvertFrom(SU.CustomEllipse ceR)
        {
            if (ceR == null)
            {
                return null;
            }
            CustomEllipse ceJ = new CustomEllipse();
            ceJ.id = ceR.ID;
            if (ceR.Center != null)
            {
                ceJ.center = new MapCoord();
                ceJ.center.x = ceR.Center.X;
                ceJ.center.y = ceR.Center.Y;
            }
            ceJ.semiMajorAxis = ceR.SemiMajorAxis;
            ceJ.semiMinorAxis = ceR.SemiMinorAxis;
            ceJ.strokeWeight = ceR.StrokeWeight;
            ceJ.strokeColor = ceR.StrokeColor;
            ceJ.fillColor = ceR.FillColor;
            ceJ.fillOpacity = ceR.FillOpacity;
            ceJ.zIndex = ceR.ZIndex;
            ceJ.groupID = ceR.GroupID;
            return ceJ;
        }

        /// <summary>
        /// Creates a fresh library MapCoord for the centre only when one is present; all other
        /// fields are copied directly.
        /// </summary>
        public static SU.CustomEllipse ConvertTo(CustomEllipse ceJ)
        {
            if (ceJ == null)
            {
                return null;
            }
            SU.CustomEllipse ce = new SU.CustomEllipse();
            ce.ID = ceJ.id;
            if (ceJ.center != null)
            {
                ce.Center = new SuperMap.IS.Utility.MapCoord();
                ce.Center.X = ceJ.center.x;
                ce.Center.Y = ceJ.center.y;
            }
            ce.SemiMajorAxis = ceJ.semiMajorAxis;
            ce.SemiMinorAxis = ceJ.semiMinorAxis;
            ce.StrokeWeight = ceJ.strokeWeight;
            ce.StrokeColor = ceJ.strokeColor;
            ce.FillColor = ceJ.fillColor;
            ce.FillOpacity = ceJ.fillOpacity;
            ce.ZIndex = ceJ.zIndex;
            ce.GroupID = ceJ.groupID;
            return ce;
        }
    }

    /// <summary>
    /// Adds start and end angles to the ellipse fields, describing an arc drawn with stroke and
    /// opacity but no fill.
    /// </summary>
    public class CustomEllipticArc
    {
        public string id = "";
        public MapCoord center;
        public double semiMajorAxis;
        public double semiMinorAxis;
        public double startAngle;
        public double endAngle;
        public string strokeWeight = "";
        public string strokeColor = "";
        public double opacity;
        public int zIndex;
        public string groupID = "";

        /// <summary>
        /// Copies the centre field by field only when present, then copies the axes, angles and
        /// stroke settings directly.
        /// </summary>
        public static CustomEllipticArc ConvertFrom(SU.CustomEllipticArc caR)
        {
            if (caR == null)
            {
                return null;
            }
            CustomEllipticArc caJ = new CustomEllipticArc();
            caJ.id = caR.ID;
            if (caR.Center != null)
            {
                caJ.center = new MapCoord();
                caJ.center.x = caR.Center.X;
                caJ.center.y = caR.Center.Y;
            }
            caJ.semiMajorAxis = caR.SemiMajorAxis;
            caJ.semiMinorAxis = caR.SemiMinorAxis;
            caJ.startAngle = caR.StartAngle;
            caJ.endAngle = caR.EndAngle;
            caJ.strokeWeight = caR.StrokeWeight;
            caJ.strokeColor = caR.StrokeColor;
            caJ.opacity = caR.Opacity;
            caJ.zIndex = caR.ZIndex;
            caJ.groupID = caR.GroupID;
            return caJ;
        }

        /// <summary>
        /// Mirrors ConvertFrom field for field; a null centre leaves Center unset on the library
        /// arc.
        /// </summary>
        public static SU.CustomEllipticArc ConvertTo(CustomEllipticArc caJ)
        {
            if (caJ == null)
            {
                return null;
            }
            SU.CustomEllipticArc ca = new SU.CustomEllipticArc();
            ca.ID = caJ.id;
            if (caJ.center != null)
            {
                ca.Center = new SuperMap.IS.Utility.MapCoord();
                ca.Center.X = caJ.center.x;
                ca.Center.Y = caJ.center.y;
            }
            ca.SemiMajorAxis = caJ.semiMajorAxis;
            ca.SemiMinorAxis = caJ.semiMinorAxis;
            ca.StartAngle = caJ.startAngle;
            ca.EndAngle = caJ.endAngle;
            ca.StrokeWeight = caJ.strokeWeight;
            ca.StrokeColor = caJ.strokeColor;
            ca.Opacity = caJ.opacity;
            ca.ZIndex = caJ.zIndex;
            ca.GroupID = caJ.groupID;
            return ca;
        }
    }
    #endregion JavaScript端的控件属性实体类


    #region 服务器端服务实体类

    /// <summary>
    /// trackingLayerIndex of -1 and an empty userID remain when the map result does not supply
    /// them.
    /// </summary>
    public class MeasureResult
    {
        public double area;
        public double distance;
        public int trackingLayerIndex = -1;
        public string userID = "";

        /// <summary>
        /// Only a library-to-mirror direction exists. Area and distance are copied directly; the
        /// tracking layer index and user ID are read from the nested map result.
        /// </summary>
        public static MeasureResult ConvertFrom(SuperMap.IS.Utility.MeasureResult mrR)
        {
            if (mrR == null)
            {
                return null;
            }
            MeasureResult mrJ = new MeasureResult();
            mrJ.area = mrR.Area;
            mrJ.distance = mrR.Distance;
            // The tracking layer and user token are checked separately, so one can be filled while
            // the other keeps its default. With no tracking layer but a user token, the index
            // stays -1 and userID is set.
            if (mrR.MapResult != null && mrR.MapResult.ReturnMapParam != null)
            {
                if (mrR.MapResult.ReturnMapParam.TrackingLayer != null)
                {
                    mrJ.trackingLayerIndex = mrR.MapResult.ReturnMapParam.TrackingLayer.HistoryIndex;
                }
                if (mrR.MapResult.ReturnMapParam.UserToken != null)
                {
                    mrJ.userID = mrR.MapResult.ReturnMapParam.UserToken.UserID;
                }
            }
            return mrJ;
        }
    }

    /// <summary>
    /// Describes a buffer around geometries or a layer, with the spatial query mode held as an int.
    /// </summary>
    public class BufferParam
    {
        public Geometry[] geometries;
        public double distance;
        public int smoothness;
        public QueryLayer fromLayer;
        public int queryMode;
        public bool fromCustomGeo;

        public static BufferParam ConvertFrom(SuperMap.IS.Utility.BufferParam bpR)
        {
            if (bpR == null)
            {
                return null;
            }
            BufferParam bpJ = new BufferParam();
            // Only a null array is skipped here; an empty geometry array yields an empty mirror
            // array, unlike the converters that turn empty into null.
            if (bpR.Geometries != null)
            {
                bpJ.geometries = new Geometry[bpR.Geometries.Length];
                for (int i = 0; i < bpR.Geometries.Length; i++)
                {
                    bpJ.geometries[i] = Geometry.ConvertFrom(bpR.Geometries[i]);
                }
            }
            bpJ.distance = bpR.Distance;
            bpJ.smoothness = bpR.Smoothness;
            // The source layer is passed to QueryLayer.ConvertFrom without a null check.
            bpJ.fromLayer = QueryLayer.ConvertFrom(bpR.FromLayer);
            // The spatial query mode enum travels as its int value and is cast back in ConvertTo.
            bpJ.queryMode = (int)bpR.QueryMode;
            bpJ.fromCustomGeo = bpR.FromCustomGeo;
            return bpJ;
        }

        public static SuperMap.IS.Utility.BufferParam ConvertTo(BufferParam bpJ)
        {
            if (bpJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.BufferParam bp = new SuperMap.IS.Utility.BufferParam();
            // As in ConvertFrom, an empty geometry array stays empty; only null is skipped.
            if (bpJ.geometries != null)
            {
                bp.Geometries = new SuperMap.IS.Utility.Geometry[bpJ.geometries.Length];
                for (int i = 0; i < bpJ.geometries.Length; i++)
                {
                    bp.Geometries[i] = Geometry.ConvertTo(bpJ.geometries[i]);
                }
            }
            bp.Distance = bpJ.distance;
            bp.Smoothness = bpJ.smoothness;
            bp.FromLayer = QueryLayer.ConvertTo(bpJ.fromLayer);
            // The int is cast to SpatialQueryMode without validation, so any int value passes
            // through.
            bp.QueryMode = (SuperMap.IS.Utility.SpatialQueryMode)bpJ.queryMode;
            bp.FromCustomGeo = bpJ.fromCustomGeo;
            return bp;
        }
    }

    /// <summary>
    /// Combines buffer settings with a nested query, and optionally highlights the buffer source
    /// and returns the buffer geometry.
    /// </summary>
    public sealed class BufferQueryParam
    {
        public double bufferDistance;
        public int bufferSmoothness;
        public int queryMode;
        public bool returnBufferResult;
        public Highlight bufferSourceHighlight;
        public QueryParam queryParam;

        /// <summary>
        /// Copies distance, smoothness, mode and the return flag directly, converting the highlight
        /// and query only when present.
        /// </summary>
        public static BufferQueryParam ConvertFrom(SuperMap.IS.Utility.BufferQueryParam bpR)
        {
            if (bpR == null)
            {
                return null;
            }
            BufferQueryParam bpJ = new BufferQueryParam();
            bpJ.bufferDistance = bpR.BufferDistance;
            bpJ.bufferSmoothness = bpR.BufferSmoothness;
            bpJ.queryMode = (int)bpR.QueryMode;
            if (bpR.BufferSourceHighlight != null)
            {
                bpJ.bufferSourceHighlight = Highlight.ConvertFrom(bpR.BufferSourceHighlight);
            }
            bpJ.returnBufferResult = bpR.ReturnBufferResult;
            if (bpR.QueryParam != null)
            {
                bpJ.queryParam = QueryParam.ConvertFrom(bpR.QueryParam);
            }
            return bpJ;
        }

        /// <summary>
        /// A null highlight or query leaves the matching library property at the default of a new
        /// BufferQueryParam.
        /// </summary>
        public static SuperMap.IS.Utility.BufferQueryParam ConvertTo(BufferQueryParam bpJ)
        {
            if (bpJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.BufferQueryParam bp = new SuperMap.IS.Utility.BufferQueryParam();
            bp.BufferDistance = bpJ.bufferDistance;
            bp.BufferSmoothness = bpJ.bufferSmoothness;
            bp.QueryMode = (SuperMap.IS.Utility.SpatialQueryMode)bpJ.queryMode;
            if (bpJ.bufferSourceHighlight != null)
            {
                bp.BufferSourceHighlight = Highlight.ConvertTo(bpJ.bufferSourceHighlight);
            }
            if (bpJ.queryParam != null)
            {
                bp.QueryParam = QueryParam.ConvertTo(bpJ.queryParam);
            }
            bp.ReturnBufferResult = bpJ.returnBufferResult;
            return bp;
        }
    }

    /// <summary>
    /// Converts only from the library result, holding both the query records and the buffer
    /// geometry.
    /// </summary>
    public sealed class BufferQueryResult
    {
        public ResultSet resultSet;
        public Geometry bufferResult;

        public static BufferQueryResult ConvertFrom(SuperMap.IS.Utility.BufferQueryResult bgR)
        {
            if (bgR == null)
            {
                return null;
            }
            BufferQueryResult bgJ = new BufferQueryResult();
            // Both parts go to their converters without a null check, so their null handling rests
            // with Geometry.ConvertFrom and ResultSet.ConvertFrom.
            bgJ.bufferResult = Geometry.ConvertFrom(bgR.BufferResult);
            bgJ.resultSet = ResultSet.ConvertFrom(bgR.ResultSet);
            return bgJ;
        }
    }

    /// <summary>
    /// Groups the settings for a closest-facility search: network settings, route output options,
    /// highlight style, facility layer and filter, search radius and facility count.
    /// </summary>
    public class ProximityParam
    {
        public NetworkParams networkParams;
        public Highlight highlight;
        public string facilityLayer;
        public string facilityFilter;
        public bool isFromEvent;
        public double maxRadius;
        public int facilityCount;
        public RouteReturnOption routeReturnOption;

        /// <summary>
        /// The three nested objects are converted only when present; strings and numbers are copied
        /// directly.
        /// </summary>
        public static ProximityParam ConvertFrom(SuperMap.IS.Utility.ProximityParam ppR)
        {
            if (ppR == null)
            {
                return null;
            }
            ProximityParam ppJ = new ProximityParam();
            if (ppR.NetworkParams != null)
            {
                ppJ.networkParams = NetworkParams.ConvertFrom(ppR.NetworkParams);
            }
            if (ppR.RouteReturnOption != null)
            {
                ppJ.routeReturnOption = RouteReturnOption.ConvertFrom(ppR.RouteReturnOption);
            }
            if (ppR.Highlight != null)
            {
                ppJ.highlight = Highlight.ConvertFrom(ppR.Highlight);
            }
            ppJ.facilityLayer = ppR.FacilityLayer;
            ppJ.facilityFilter = ppR.FacilityFilter;
            ppJ.isFromEvent = ppR.IsFromEvent;
            ppJ.maxRadius = ppR.MaxRadius;
            ppJ.facilityCount = ppR.FacilityCount;
            return ppJ;
        }

        /// <summary>
        /// Mirrors ConvertFrom; nested objects left null stay at the defaults of the new library
        /// ProximityParam.
        /// </summary>
        public static SuperMap.IS.Utility.ProximityParam ConvertTo(ProximityParam ppJ)
        {
            if (ppJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.ProximityParam pp = new SuperMap.IS.Utility.ProximityParam();
            if (ppJ.networkParams != null)
            {
                pp.NetworkParams = NetworkParams.ConvertTo(ppJ.networkParams);
            }
            if (ppJ.routeReturnOption != null)
            {
                pp.RouteReturnOption = RouteReturnOption.ConvertTo(ppJ.routeReturnOption);
            }
            if (ppJ.highlight != null)
            {
                pp.Highlight = Highlight.ConvertTo(ppJ.highlight);
            }
            pp.FacilityLayer = ppJ.facilityLayer;
            pp.FacilityFilter = ppJ.facilityFilter;
            pp.IsFromEvent = ppJ.isFromEvent;
            pp.MaxRadius = ppJ.maxRadius;
            pp.FacilityCount = ppJ.facilityCount;
            return pp;
        }
    }

    /// <summary>
    /// All fields are flags or field names, so both converters copy them one to one with no nesting
    /// or null checks beyond the argument itself.
    /// </summary>
    public class RouteReturnOption
    {
        public bool returnCosts;
        public bool returnEdgeIDsAndNodeIDs;
        public bool returnNodePositions;
        public string edgeNameField;
        public string nodeNameField;
        public bool returnPathGuide;
        public bool returnPathTable;

        public static RouteReturnOption ConvertFrom(SuperMap.IS.Utility.RouteReturnOption rrR)
        {
            if (rrR == null)
            {
                return null;
            }
            RouteReturnOption rrJ = new RouteReturnOption();
            rrJ.returnCosts = rrR.ReturnCosts;
            rrJ.returnEdgeIDsAndNodeIDs = rrR.ReturnEdgeIDsAndNodeIDs;
            rrJ.returnNodePositions = rrR.ReturnNodePositions;
            rrJ.edgeNameField = rrR.EdgeNameField;
            rrJ.nodeNameField = rrR.NodeNameField;
            rrJ.returnPathGuide = rrR.ReturnPathGuide;
            rrJ.returnPathTable = rrR.ReturnPathTable;
            return rrJ;
        }

        public static SuperMap.IS.Utility.RouteReturnOption ConvertTo(RouteReturnOption rrJ)
        {
            if (rrJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.RouteReturnOption rr = new SuperMap.IS.Utility.RouteReturnOption();
            rr.ReturnCosts = rrJ.returnCosts;
            rr.ReturnEdgeIDsAndNodeIDs = rrJ.returnEdgeIDsAndNodeIDs;
            rr.ReturnNodePositions = rrJ.returnNodePositions;
            rr.EdgeNameField = rrJ.edgeNameField;
            rr.NodeNameField = rrJ.nodeNameField;
            rr.ReturnPathGuide = rrJ.returnPathGuide;
            rr.ReturnPathTable = rrJ.returnPathTable;
            return rr;
        }
    }

    /// <summary>
    /// Defaults of -1 and empty userID remain when the map result lacks a tracking layer or user
    /// token.
    /// </summary>
    public class ProximityResult
    {
        public Recordset returnRecordset;
        public int trackingLayerIndex = -1;
        public string userID = "";
        public RouteResult[] routeResults;

        /// <summary>
        /// Converts the returned recordset and route results, then reads the tracking layer index
        /// and user ID from the nested map result.
        /// </summary>
        public static ProximityResult ConvertFrom(SuperMap.IS.Utility.ProximityResult prR)
        {
            if (prR == null)
            {
                return null;
            }
            ProximityResult prJ = new ProximityResult();
            if (prR.ReturnRecordset != null)
            {
                prJ.returnRecordset = Recordset.ConvertFrom(prR.ReturnRecordset);
            }
            // Only a null route array is skipped; an empty one becomes an empty mirror array.
            if (prR.RouteResults != null)
            {
                prJ.routeResults = new RouteResult[prR.RouteResults.Length];
                for (int i = 0; i < prR.RouteResults.Length; i++)
                {
                    prJ.routeResults[i] = RouteResult.ConvertFrom(prR.RouteResults[i]);
                }
            }

            // As in MeasureResult.ConvertFrom, each level of the map result is checked before it
            // is read, so a partial result keeps the default index and user ID.
            if (prR.MapResult != null && prR.MapResult.ReturnMapParam != null)
            {
                if (prR.MapResult.ReturnMapParam.TrackingLayer != null)
                {
                    prJ.trackingLayerIndex = prR.MapResult.ReturnMapParam.TrackingLayer.HistoryIndex;
                }
                if (prR.MapResult.ReturnMapParam.UserToken != null)
                {
                    prJ.userID = prR.MapResult.ReturnMapParam.UserToken.UserID;
                }
            }
            return prJ;
        }
    }

    #endregion 服务器端服务实体类
}
