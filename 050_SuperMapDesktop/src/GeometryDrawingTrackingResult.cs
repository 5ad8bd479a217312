/*
 * Holds the two geometries a map drawing operation produces, the finished shape and a helper shape
 * used while drawing, and owns both for disposal. The setters do not dispose a geometry they
 * replace, so whoever swaps one in must release the old one. Dispose releases whichever geometries
 * are present, and any error raised while disposing is written to the application output instead
 * of being thrown.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 表示与SuperMap.Desktop.MapControl.GeometryDrawing方法一起使用的事件数据。
    /// </summary>
    public class GeometryDrawingTrackingResult : IDisposable
    {
        private Geometry m_resultGeometry;

        private Geometry m_assistantGeoemtry;

        /// <summary>
        /// 获取绘制结果的几何对象。
        /// </summary>
        public Geometry ResultGeoemtry
        {
            get
            {
                return m_resultGeometry;
            }
            set
            {
                m_resultGeometry = value;
            }
        }

        /// <summary>
        /// 获取绘制过程中的辅助几何对象。
        /// </summary>
        public Geometry AssistantGeometry
        {
            get
            {
                return m_assistantGeoemtry;
            }
            set
            {
                m_assistantGeoemtry = value;
            }
        }

        #region IDisposable 成员

        /// <summary>
        /// 释放非托管资源
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (m_resultGeometry != null)
                {
                    m_resultGeometry.Dispose();
                    // Nulling each field after disposal means a second Dispose finds nothing to
                    // release and does nothing.
                    m_resultGeometry = null;
                }
                if (m_assistantGeoemtry != null)
                {
                    m_assistantGeoemtry.Dispose();
                    m_assistantGeoemtry = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
    }
}
