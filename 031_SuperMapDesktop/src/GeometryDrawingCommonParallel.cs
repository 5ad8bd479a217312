/*
 * Draws a polyline together with a copy of it offset by a fixed distance. The first input is the
 * start point, and the second supplies the offset distance as a length from that start. Every
 * later input is another vertex, and GetLinePoint2Ds rebuilds the vertex list by skipping the
 * second parameter. GetTrackingGeometry previews the distance step as an assistant line pair and
 * later steps as the growing line plus its parallel. GetGeometry returns the same pair as one
 * two-part GeoLine once a vertex follows the distance input.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制平行线的工具类
    /// </summary>
    class GeometryDrawingCommonParallel : GeometryDrawing
    {
        #region 公共方法

        public GeometryDrawingCommonParallel()
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Desktop.Properties.CommonResources.Cur_Drawing_Parallel, 11, 11);
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        public GeometryDrawingCommonParallel(SuperMap.Desktop.FunctionID funID)
            : base(funID)
        {
            try
            {
                this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(Desktop.Properties.CommonResources.Cur_Drawing_Parallel, 11, 11);
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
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
                // Always false, so the number of inputs alone never ends this drawing, and the
                // number of vertices is open.
                return false;
            }
        }

        /// <summary>
        /// 当输入一个新的绘制参数时，会触发这个事件
        /// </summary>
        /// <param name="newParam">新的参数</param>
        /// <returns>输入参数的匹配度，匹配度越高，返回值越大</returns>
        public override bool VerifyInput(GeometryDrawingParameter newParam)
        {
            bool isMatch = false;

            // Rejects an invalid point, and also a point equal to the last stored one, so no
            // zero-length segment can be entered.
            if (DrawingToolkit.VerifyInputPoint2D(newParam.Point2D))
            {
                isMatch = true;
                if (base.Parameters.Count > 0 && newParam.Point2D == base.Parameters.LastItem.Point2D)
                {
                    isMatch = false;
                }
            }

            return isMatch;
        }

        /// <summary>
        /// 获取用户输入的下一个点的相关描述信息
        /// </summary>
        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            // Nothing is asked for before the start point, so the first input is a plain click.
            ParameterInputMethod parameterType = new ParameterInputMethod(DrawingParameterType.None);

            try
            {
                // After the start point, the offset distance is entered as a length measured from
                // it.
                if (base.Parameters.Count == 1)
                {
                    parameterType.ParameterType = DrawingParameterType.Length;
                    parameterType.BasePoint2D = base.Parameters[0].Point2D;
                }
                else if (base.Parameters.Count == 2)
                {
                    // The first vertex after the distance is still measured from the start point,
                    // because the second parameter is not a vertex.
                    parameterType.ParameterType = DrawingParameterType.LengthAngle;
                    parameterType.BasePoint2D = base.Parameters[0].Point2D;
                }
                else if (base.Parameters.Count > 2)
                {
                    // Each further vertex is measured from the last stored input.
                    parameterType.ParameterType = DrawingParameterType.LengthAngle;
                    parameterType.BasePoint2D = base.Parameters[base.Parameters.Count - 1].Point2D;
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
            GeoLine geometry = null;

            try
            {
                // Needs the start point, the distance and at least one more vertex, so that the
                // line has two points; for example, parameters [A, d, B] give the line [A, B].
                if (base.Parameters.Count > 2)
                {
                    GeoLine baseLine = null;
                    // The distance comes from the Length of the second parameter; its Point2D is
                    // never part of the line.
                    double distance = Parameters[1].Length;
                    Point2Ds point2Ds = GetLinePoint2Ds();
                    baseLine = new GeoLine(point2Ds);

                    if (baseLine != null)
                    {
                        // ComputeParallel gives the offset line, and the base points are then
                        // added as a second part, so one GeoLine holds both lines.
                        geometry = Geometrist.ComputeParallel(baseLine, distance);
                        if (geometry != null)
                        {
                            geometry.AddPart(point2Ds);

                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(m_funID);
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(m_funID);
                        }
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
                GeoLine geometry = null;
                GeoLine trackGeomerty = null;
                // During the distance step, the cursor point acts as a temporary second vertex and
                // the preview length acts as the distance; the result goes into AssistantGeometry
                // drawn with line symbol 2.
                if (base.Parameters.Count == 1)//完成了第一步：基线长度输入
                {
                    GeoStyle trackLineStyle = new GeoStyle();
                    trackLineStyle.LineSymbolID = 2;
                    // No preview while the cursor sits on the start point, since that line would
                    // have zero length.
                    if (previewParameter.Point2D != base.Parameters[0].Point2D)
                    {
                        double distance = previewParameter.Length;
                        Point2Ds point2Ds = new Point2Ds(new Point2D[] { base.Parameters[0].Point2D, previewParameter.Point2D });

                        GeoLine baseLine = new GeoLine(point2Ds);
                        trackGeomerty = Geometrist.ComputeParallel(baseLine, distance);
                        trackGeomerty.AddPart(point2Ds);
                        trackGeomerty.Style = trackLineStyle;

                    }
                }
                else if (base.Parameters.Count > 1)//已经完成了基线绘制和间隔输入
                {
                    // Copies the vertex list so that adding the preview point does not change the
                    // stored parameters.
                    Point2Ds point2Ds = new Point2Ds(GetLinePoint2Ds());
                    // Skips the preview when the cursor is on the last vertex, which would add a
                    // zero-length segment.
                    if (previewParameter.Point2D != point2Ds[point2Ds.Count - 1])
                    {
                        // After the distance step, the offset is fixed and comes from the second
                        // parameter.
                        double distance = base.Parameters[1].Length;
                        point2Ds.Add(previewParameter.Point2D);

                        GeoLine baseLine = new GeoLine(point2Ds);
                        if (baseLine != null)
                        {
                            geometry = Geometrist.ComputeParallel(baseLine, distance);
                            geometry.AddPart(point2Ds);
                        }
                    }
                }

                // Only one of the two geometries is built in any call; the other stays null.
                trackingGeometry.AssistantGeometry = trackGeomerty;
                trackingGeometry.ResultGeoemtry = geometry;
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
        /// 根据输入的参数点列得到基线绘制的点列
        /// </summary>
        /// <returns></returns>
        private Point2Ds GetLinePoint2Ds()
        {
            // Builds the vertex list from Parameters[0] followed by Parameters[2] onward; for
            // example, four parameters give [P0, P2, P3].
            Point2Ds lineNodes = new Point2Ds();

            try
            {
                int nodeCount = base.Parameters.Count;//获取结点数
                lineNodes.Add(base.Parameters[0].Point2D);
                for (int i = 2; i < nodeCount; i++)
                {
                    lineNodes.Add(base.Parameters[i].Point2D);
                }
            }
            catch (System.Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
            return lineNodes;
        }

        #endregion 私有方法
    }
}
