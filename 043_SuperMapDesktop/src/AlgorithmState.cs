using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.Desktop.Properties;

using CommonToolkit = SuperMap.Desktop.Properties.CommonToolkit;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 叠加分析方法
    /// </summary>
    public enum OverlayAnalystMethod
    {
        /// <summary>
        /// Callers may store or compare these by position, so append new methods at the end rather
        /// than reordering.
        /// </summary>
        Clip,
        Union,
        Erase,
        Intersect,
        Identity,
        XOR,
        Update
    }   

    /// <summary>
    /// Plain carrier for a finished drawing. It disposes nothing, so whoever raises or handles the
    /// event decides who frees the geometry and bitmap.
    /// </summary>
    public class GeometryDrawnEventArgs : EventArgs
    {
        /// <summary>
        /// 绘制的几何对象
        /// </summary>
        private Geometry m_geometry;
        /// <summary>
        /// 位图
        /// </summary>
        private Bitmap m_bitmap;
        /// <summary>
        /// 名字
        /// </summary>
        private string m_name;

        public Geometry Geometry
        {
            get { return m_geometry; }
            set { m_geometry = value; }
        }

        public Bitmap Bitmap
        {
            get
            {
                return m_bitmap;
            }
            set
            {
                m_bitmap = value;
            }
        }

        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }
    }

    /// <summary>
    /// Handlers receive the drawn geometry together with its preview bitmap and display name.
    /// </summary>
    public delegate void GeometryDrawnEventHandler(object sender, GeometryDrawnEventArgs e);

    #region 视域分析

    /// <summary>
    /// 视野分析 选择观察点、被观察点选择构件类型
    /// </summary>
    internal enum VisibilityRole
    {
        Observer,
        Observered,
    }

    #endregion 视域分析

    #region 构建空间分析Layer3d的Type标识

    /// <summary>
    /// None is the zero value and means the 3D layer carries no analysis tag.
    /// </summary>
    internal enum RealspaceSpatialAnalystType
    {
        None,
        Slope,
        ContourMap,
        Flood,
        SightLine,
        ViewShed,
        ViewShedDynamic,
        Shadow,
        Profile,
        SkyLine
    }

    #endregion 构建空间分析Layer3d的Type标识
}
