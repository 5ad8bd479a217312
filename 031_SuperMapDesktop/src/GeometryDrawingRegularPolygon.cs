/*
 * Draws a regular polygon with m_edgeCount sides from two inputs: a centre, then a first vertex
 * that may be entered as a length from the centre. GetRegularPolygon keeps the first vertex and
 * places the rest at the same distance from the centre, in equal angular steps.
 * GetTrackingGeometry previews the polygon to the cursor, and GetGeometry builds it once both
 * inputs exist. m_edgeCount is read at each call, so a change through EdgeCount takes effect on
 * the next preview or result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制正多边形的工具类
    /// </summary>
    class GeometryDrawingRegularPolygon : GeometryDrawing
    {
        /// <summary>
        /// The number of sides; any value below 3 makes GetRegularPolygon return null.
        /// </summary>
        int m_edgeCount;

        #region 公共方法

        /// <summary>
        /// Takes the side count but no function ID, so m_funID is whatever the base class holds by
        /// default.
        /// </summary>
        public GeometryDrawingRegularPolygon(int edgeCount)
        {
            m_edgeCount = edgeCount;
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Desktop.Properties.CommonResources.Cur_Drawing_RegularlPolygon, 11, 11);
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Read by every preview and by GetGeometry, so setting it during drawing changes the next
        /// shape built.
        /// </summary>
        public int EdgeCount
        {
            get { return m_edgeCount; }
            set { m_edgeCount = value; }
        }

        #endregion 公共方法

        #region 父类方法的重写

        /// <summary>
        /// 绘制是否已经完成
        /// </summary>
        public override bool IsCompleted
        {
            get
            {
                // The two inputs are the centre and the first vertex.
                return base.Parameters.Count == 2 ? true : false;
            }
        }

        /// <summary>
        /// 当输入一个新的绘制参数时，会触发这个事件
        /// </summary>
        /// <param name="newParam">新的参数</param>
        /// <returns>输入参数的匹配度，匹配度越高，返回值越大</returns>
        public override bool VerifyInput(GeometryDrawingParameter newParam)
        {
            bool isMatch = true;

            // Rejects an invalid point or a repeat of the last stored point; a first vertex equal
            // to the centre would give a polygon of zero size.
            if (!DrawingToolkit.VerifyInputPoint2D(newParam.Point2D)
                || base.Parameters.Count > 0 && newParam.Point2D == base.Parameters.LastItem.Point2D)
            {
                isMatch = false;
            }

            return isMatch;
        }

        /// <summary>
        /// 获取用户输入的下一个点的相关描述信息
        /// </summary>
        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            ParameterInputMethod parameterType = new ParameterInputMethod(DrawingParameterType.None);

            try
            {
                // After the centre, the first vertex is entered as a length measured from the
                // centre.
                if (base.Parameters.Count == 1)
                {
                    parameterType.ParameterType = DrawingParameterType.Length;
                    parameterType.BasePoint2D = base.Parameters[0].Point2D;
                }
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }

            return parameterType;
        }

        /// <summary>
        /// 获取完成的绘制结果
        /// </summary>
        public override SuperMap.Data.Geometry GetGeometry()
        {
            SuperMap.Data.Geometry geometry = null;

            try
            {
                if (base.Parameters.Count == 2)
                {
                    // With fewer than 3 sides, this returns null and failure is recorded.
                    geometry = GetRegularPolygon(Parameters[0].Point2D, Parameters[1].Point2D, m_edgeCount);

                    if (geometry != null)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(m_funID);
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(m_funID);
                    }
                }
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, m_funID);
            }

            return geometry;
        }

        /// <summary>
        /// 根据输入的参数，设置追踪图形对象
        /// </summary>
        /// <param name="previewParameter"></param>
        /// <returns></returns>
        public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
        {
            GeometryDrawingTrackingResult trackingGeometry = new GeometryDrawingTrackingResult();

            try
            {
                // A preview is shown only while the cursor is a real point that differs from the
                // centre.
                if (base.Parameters.Count == 1 && previewParameter.Point2D != Point2D.Empty && previewParameter.Point2D != base.Parameters[0].Point2D)
                {
                    trackingGeometry.ResultGeoemtry = GetRegularPolygon(base.Parameters[0].Point2D, previewParameter.Point2D, m_edgeCount);
                }
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }

            return trackingGeometry;
        }

        #endregion 父类方法的重写

        #region 私有方法

        /// <summary>
        /// 计算并返回正多边形
        /// </summary>
        /// <param name="centerPoint"></param>
        /// <param name="point2"></param>
        /// <param name="edgeCount"></param>
        /// <returns></returns>
        private GeoRegion GetRegularPolygon(Point2D centerPoint, Point2D point2, int edgeCount)
        {
            GeoRegion region = null;
            // A polygon needs at least three sides; otherwise the method returns null.
            if (edgeCount > 2)
            {
                List<Point2D> point2Ds = new List<Point2D>();
                // The first vertex is kept exactly as entered, so the polygon passes through the
                // clicked point.
                point2Ds.Add(point2);
                // The angle and radius from the centre to the first vertex set the size and
                // rotation of every other vertex.
                double srcAngle = DrawingToolkit.GetAngle(centerPoint, point2);
                double length = DrawingToolkit.GetLength(centerPoint, point2);
                for (int i = 1; i < edgeCount; ++i)
                {
                    // Vertex i is at srcAngle + i·360/edgeCount, taken modulo 360; for example,
                    // with 4 sides and srcAngle 30, the other vertices are at 120, 210 and 300.
                    point2Ds.Add(DrawingToolkit.GetPoint2D(centerPoint, length, (srcAngle + ((i * 360.0) / edgeCount)) % 360));
                }
                region = new GeoRegion(new Point2Ds(point2Ds.ToArray()));
            }

            return region;
        }

        #endregion 私有方法
    }
}
