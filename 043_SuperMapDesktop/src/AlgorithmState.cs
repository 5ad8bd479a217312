/*
 * Shared enumerations and a delegate for the spatial analysis commands: overlay methods, the
 * observer or observed role in visibility analysis, a tag naming which 3D analysis a layer belongs
 * to, and the handler signature for a drawn-geometry event.
 */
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

using CommonToolkit = SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 叠加分析方法
    /// </summary>
    public enum OverlayAnalystMethod
    {
        Clip,
        Union,
        Erase,
        Intersect,
        Identity,
        XOR,
        Update
    }   

    // GeometryDrawnEventArgs stood here a second time; the copy that _DrawGeometryOnScene.cs constructs is built.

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
    /// None is the first member, so it is the default value (0) of any field of this type that is
    /// never assigned.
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
