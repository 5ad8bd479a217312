/*
 * Serializable data classes that describe overlays drawn on the client: HTML marks at a point,
 * polylines, polygons, ellipses and elliptic arcs. Each overlay has an ID, a ZIndex and a GroupID.
 * The shape classes default to a 1px blue stroke, the filled ones to a yellow fill, and opacity
 * starts at 1.0.
 */
using System;
using System.Xml.Serialization;

namespace SuperMap.IS.AjaxControl.Utility
{
    [Serializable()]
    public class CustomMark
    {
        public string ID;
        public double X;
        public double Y;
        public int Width;
        public int Height;
        /// <summary>
        /// InnerHtml is the mark's content, and Width and Height give its size alongside the X, Y
        /// map position.
        /// </summary>
        public string InnerHtml;
        public string CSSID;
        public CustomMarkAlignStyle AlignStyle;
        public int ZIndex;
        public string GroupID;
    }

    [Serializable()]
    public class CustomLine
    {
        public string ID;
        public string StrokeWeight = "1px";
        public string StrokeColor = "blue";
        /// <summary>
        /// Points holds the vertices in drawing order, and it is null until it is assigned.
        /// </summary>
        public SuperMap.IS.Utility.MapCoord[] Points;
        public double Opacity = 1.0;
        public int ZIndex;
        public string GroupID;
    }

    [Serializable()]
    public class CustomPolygon
    {
        public string ID;
        public string StrokeWeight = "1px";
        public string StrokeColor = "blue";
        public string FillColor = "yellow";
        /// <summary>
        /// The outline comes from Points, and FillOpacity applies to the fill.
        /// </summary>
        public SuperMap.IS.Utility.MapCoord[] Points;
        public double FillOpacity = 1.0;
        public int ZIndex;
        public string GroupID;
    }

    [Serializable()]
    public class CustomEllipse
    {
        public string ID;
        public string StrokeWeight = "1px";
        public string StrokeColor = "blue";
        public string FillColor = "yellow";
        /// <summary>
        /// The ellipse is defined by one center coordinate and its two semi-axis lengths.
        /// </summary>
        public SuperMap.IS.Utility.MapCoord Center;
        public double SemiMajorAxis;
        public double SemiMinorAxis;
        public double FillOpacity = 1.0;
        public int ZIndex;
        public string GroupID;
    }
    [Serializable()]
    public class CustomEllipticArc
    {
        public string ID;
        public string StrokeWeight = "1px";
        public string StrokeColor = "blue";
        public SuperMap.IS.Utility.MapCoord Center;
        public double SemiMajorAxis;
        public double SemiMinorAxis;
        /// <summary>
        /// The arc uses the same center and axes as an ellipse, limited by StartAngle and EndAngle.
        /// </summary>
        public double StartAngle;
        public double EndAngle;
        public double Opacity = 1.0;
        public int ZIndex;
        public string GroupID;
    }
}
