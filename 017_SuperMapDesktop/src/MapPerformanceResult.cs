/*
 * Holds the parsed outcome of one map-drawing profiling run. It records the map's name, scale,
 * center and view bounds, the summed query, drawing and total times, and one
 * MapPerformanceResultLayer per layer with that layer's timings. The performance action's XML
 * parser fills instances through their setters and then passes them to the results window.
 * Equality compares the map settings and the layer entries in order; the map-level times take no
 * part in it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class MapPerformanceResult
    {
        private string m_mapName;//名称
        private double m_mapScale;//比例值
        private Point2D m_mapCenter;//地图中心点坐标
        private Rectangle2D m_mapViewBounds;//可视区范围
        private double m_queryTime;//查询时间
        private double m_drawingTime;
        private double m_totalTime;
        /// <summary>
        /// Backing list for ResultLayers. It is created once in the constructor and afterwards only
        /// cleared and refilled, never replaced, so it is never null.
        /// </summary>
        private List<MapPerformanceResultLayer> m_resultLayers;

        /// <summary>
        /// Center and bounds start as default-constructed objects, so Equals can call Equals on
        /// them even when the parser never set them.
        /// </summary>
        public MapPerformanceResult()
        {
            m_resultLayers = new List<MapPerformanceResultLayer>();
            m_mapCenter = new Point2D();
            m_mapViewBounds = new Rectangle2D();
        }

        public string MapName
        {
            get
            {
                return m_mapName;
            }
            set
            {
                m_mapName = value;
            }
        }

        public double MapScale
        {
            get
            {
                return m_mapScale;
            }
            set
            {
                m_mapScale = value;
            }
        }

        /// <summary>
        /// Turns the stored scale, a fraction such as 0.0001, into a ratio label. 1 / 0.0001 =
        /// 10000, and N0 formats that as group-separated digits with no decimals, giving "1:10,000"
        /// under an English culture. A zero scale divides to infinity and prints the culture's
        /// infinity symbol.
        /// </summary>
        public string MapScaleFormat
        {
            get
            {

                return "1:" + string.Format("{0:N0}", (1 / m_mapScale));
            }
        }


        public Point2D MapCenter
        {
            get
            {
                return m_mapCenter;
            }
            set
            {
                m_mapCenter = value;
            }
        }

        public Rectangle2D MapViewBounds
        {
            get
            {
                return m_mapViewBounds;
            }
            set
            {
                m_mapViewBounds = value;
            }
        }

        public double QueryTime
        {
            get
            {
                return m_queryTime;
            }
            set
            {
                m_queryTime = value;
            }
        }

        public double DrawingTime
        {
            get
            {
                return m_drawingTime;
            }
            set
            {
                m_drawingTime = value;
            }
        }

        public double TotalTime
        {
            get
            {
                return m_totalTime;
            }
            set
            {
                m_totalTime = value;
            }
        }

        /// <summary>
        /// The getter returns a fresh array on each call, so resizing or reordering the returned
        /// array does not touch the stored list. The setter replaces the whole content, and a null
        /// array makes AddRange throw.
        /// </summary>
        public MapPerformanceResultLayer[] ResultLayers
        {
            get
            {
                return m_resultLayers.ToArray();
            }
            set
            {
                m_resultLayers.Clear();
                m_resultLayers.AddRange(value);
            }
        }

        /// <summary>
        /// Two results are equal when name, scale, center, bounds and layer count match and each
        /// layer pair at the same index is equal. The loop stops at the first unequal pair.
        /// QueryTime, DrawingTime and TotalTime are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool isEqual = true;
            MapPerformanceResult performanceResult = obj as MapPerformanceResult;
            if (!(MapName.Equals(performanceResult.MapName) && MapScale.Equals(performanceResult.MapScale) && MapCenter.Equals(performanceResult.MapCenter) && MapViewBounds.Equals(performanceResult.MapViewBounds) && ResultLayers.Length.Equals(performanceResult.ResultLayers.Length)))
            {
                isEqual = false;
            }
            else
            {
                for (int i = 0; i < ResultLayers.Length; i++)
                {
                    if (!ResultLayers[i].Equals(performanceResult.ResultLayers[i]))
                    {
                        isEqual = false;
                        break;
                    }
                }
            }
            return isEqual;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }

    /// <summary>
    /// One layer's entry in a profiling result: its name, its caption looked up from the map, a
    /// numeric type code, and its timings as read from the profiling XML.
    /// </summary>
    internal class MapPerformanceResultLayer
    {

        private string m_layerName;
        private string m_layerCaption;
        private int m_layerType;
        private double m_layerQueryTime;
        private double m_drawingGeometryTime;
        private double m_drawingRasterTime;
        private double m_drawingThemeTime;
        /// <summary>
        /// Not read from the XML directly; the parser derives it as total time minus query time.
        /// </summary>
        private double m_layerDrawingTime;
        private double m_layerTotalTime;

        public MapPerformanceResultLayer()
        {

        }

        public string LayerName
        {
            get
            {
                return m_layerName;
            }
            set
            {
                m_layerName = value;
            }
        }

        public string LayerCaption
        {
            get
            {
                return m_layerCaption;
            }
            set
            {
                m_layerCaption = value;
            }
        }

        public int LayerType
        {
            get
            {
                return m_layerType;
            }
            set
            {
                m_layerType = value;
            }
        }



        public double LayerQueryTime
        {
            get
            {
                return m_layerQueryTime;
            }
            set
            {
                m_layerQueryTime = value;
            }
        }

        public double DrawingGeometryTime
        {
            get
            {
                return m_drawingGeometryTime;
            }
            set
            {
                m_drawingGeometryTime = value;
            }
        }

        public double DrawingRasterTime
        {
            get
            {
                return m_drawingRasterTime;
            }
            set
            {
                m_drawingRasterTime = value;
            }
        }

        public double DrawingThemeTime
        {
            get
            {
                return m_drawingThemeTime;
            }
            set
            {
                m_drawingThemeTime = value;
            }
        }

        public double LayerDrawingTime
        {
            get
            {
                return m_layerDrawingTime;
            }
            set
            {
                m_layerDrawingTime = value;
            }
        }

        public double LayerTotalTime
        {
            get
            {
                return m_layerTotalTime;
            }
            set
            {
                m_layerTotalTime = value;
            }
        }
        /// <summary>
        /// Compares name, caption, type, query time, the three drawing times and total time with
        /// double.Equals, so timings must match exactly. LayerDrawingTime is left out; when the
        /// parser fills it, it is total minus query, and both of those are compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool isEqual = true;
            MapPerformanceResultLayer layer = obj as MapPerformanceResultLayer;

            if (LayerName.Equals(layer.LayerName) && LayerCaption.Equals(layer.m_layerCaption) &&
                     LayerType.Equals(layer.LayerType) && LayerQueryTime.Equals(layer.LayerQueryTime) && DrawingGeometryTime.Equals(layer.DrawingGeometryTime) &&
                     DrawingRasterTime.Equals(layer.DrawingRasterTime) && DrawingThemeTime.Equals(layer.DrawingThemeTime) && LayerTotalTime.Equals(layer.LayerTotalTime))
            {

            }
            else
            {
                isEqual = false;
            }
            return isEqual;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
