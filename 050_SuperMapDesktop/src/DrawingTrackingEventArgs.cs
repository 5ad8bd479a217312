/*
 * Event-argument types carry drawing state to handlers. One holds the in-progress geometry and its
 * drawing parameters while the user draws, one holds the finished geometry, and one holds the
 * previous and new GeometryDrawing when the drawing type switches. Each stores only what its
 * constructor receives and exposes it read-only, so a handler sees exactly the references the
 * raiser passed in.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 描述绘制中或绘制进行变化时，触发DrawTracking事件的附属参数。
    /// </summary>
    public class DrawingTrackingEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the reference passed to the constructor; the getter hands back that same object,
        /// not a snapshot.
        /// </summary>
        private Geometry m_geometry;
        private GeometryDrawingParameter m_drawingParameter;

        /// <summary>
        /// 初始化一个新的<see cref="DrawingTrackingEventArgs"/>的实例。
        /// </summary>
        /// <param name="geometry">当前绘制的对象的对象，即最新一次绘制的结果。（该对象是绘制中的对象）</param>
        /// <param name="drawingParam">绘制过程的参变说明</param>
        public DrawingTrackingEventArgs(Geometry geometry, GeometryDrawingParameter drawingParam)
        {
            // Nothing is checked here, so a null geometry or parameter is stored and later
            // returned by the getters as null.
            m_geometry = geometry;
            m_drawingParameter = drawingParam;
        }

        /// <summary>
        /// 获取要绘制的几何对象。
        /// </summary>
        /// <remarks>
        /// <para>该对象是绘制中的对象。</para>
        /// </remarks>
        public Geometry Geometry
        {
            get
            {
                return m_geometry;
            }
        }

        /// <summary>
        /// 绘制对象时的相关参数
        /// </summary>
        public GeometryDrawingParameter DrawingParameter
        {
            get
            {
                return m_drawingParameter;
            }
        }
    }

    /// <summary>
    /// 描述绘制几何对象完成时触发的Drawed事件的附属参数。
    /// </summary>
    public class DrawingTrackedEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so the property always reports the
        /// geometry the raiser supplied.
        /// </summary>
        private Geometry m_geometry;

        /// <summary>
        /// 初始化一个新的<see cref="DrawingTrackedEventArgs"/>的实例。
        /// </summary>
        /// <param name="geometry">一个<see cref="Geometry"/>对象。</param>
        public DrawingTrackedEventArgs(Geometry geometry)
        {
            m_geometry = geometry;
        }

        /// <summary>
        /// 获取要绘制的几何对象。
        /// </summary>
        public Geometry Geometry
        {
            get
            {
                return m_geometry;
            }
        }
    }

    /// <summary>
    /// 描述绘制过程中，绘制类型发生改变触发的DrawingChanged事件的附属参数。
    /// </summary>
    public class DrawingChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Keeping both references lets a handler compare PreDrawing with Drawing to see which
        /// drawing mode was left and which was entered.
        /// </summary>
        private GeometryDrawing m_preDrawing;
        private GeometryDrawing m_drawing;

        /// <summary>
        /// 初始化一个新的<see cref="DrawingChangedEventArgs"/>的实例。
        /// </summary>
        /// <param name="preDrawing">发生变化之前的绘制对象</param>
        /// <param name="drawing">发生变化之后的绘制对象</param>
        public DrawingChangedEventArgs(GeometryDrawing preDrawing, GeometryDrawing drawing)
        {
            // Either argument may be null; both are stored without checks.
            m_preDrawing = preDrawing;
            m_drawing = drawing;
        }

        /// <summary>
        /// 获取变更前的绘制对象。
        /// </summary>
        public GeometryDrawing PreDrawing
        {
            get
            {
                return m_preDrawing;
            }
        }

        /// <summary>
        /// 获取变更后的绘制对象。
        /// </summary>
        public GeometryDrawing Drawing
        {
            get
            {
                return m_drawing;
            }
        }
    }
}
