/*
 * Collects two distinct map points from the user and turns them into a two-point line used to
 * position an edit copy. VerifyInput is checked before each point is accepted, and
 * GetNextParameterInputMethod always asks for another 2D point. While one point is held,
 * GetTrackingGeometry previews a line to the mouse position. Once IsCompleted sees two points,
 * GetGeometry builds the final line. Both lines get the same style with line symbol ID 5, and
 * exceptions are written to the application output instead of being thrown.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 编辑复制线定位的交互类
    /// </summary>
    internal class GeometryDrawingEditCopy : GeometryDrawing
    {
        #region 构造函数

        // 构造函数
        public GeometryDrawingEditCopy()
        {
            // A cursor that fails to load only logs the stack trace, so construction still
            // succeeds.
            try
            {
                // 设置光标
                this.DrawingCursor =
                    _CursorFactory.GetCursorFromBitmap(global::SuperMap.Desktop.Properties.CommonResources.Cur_Drawing_Line, 11, 11);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 实现基类的抽象属性和抽象方法

        /// <summary>
        /// 判断输入定位是否完成
        /// </summary>
        public override bool IsCompleted
        {
            get
            {
                // Input ends as soon as the second point is stored; the framework is expected to
                // stop collecting at that moment.
                return base.Parameters.Count == 2;
            }
        }

        /// <summary>
        /// 判断下一次输入的定位点是否有效
        /// </summary>
        /// <param name="newParam">下一次的输入定位点</param>
        /// <returns>有效返回真否则返回假</returns>
        public override bool VerifyInput(GeometryDrawingParameter newParam)
        {
            bool result = false;

            // An empty point is never accepted, whether it is the first or the second input.
            if (newParam.Point2D != Data.Point2D.Empty)
            {
                result = true;
                // When one point is already held, a second point equal to it is refused, because
                // it would give a zero-length line.
                if (base.Parameters.Count == 1)
                {
                    if (base.Parameters[0].Point2D == newParam.Point2D)
                    {
                        result = false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 得到下一次输入定位点的类型，为后续输入准备
        /// </summary>
        /// <returns>下一次的定位类型</returns>
        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            return new ParameterInputMethod(DrawingParameterType.Point2D);
        }

        /// <summary>
        /// 构造最后生成的几何对象。
        /// </summary>
        /// <returns>几何对象</returns>
        public override Data.Geometry GetGeometry()
        {
            Data.Geometry result = null;

            try
            {
                // With fewer than two points the method returns null rather than a partial line.
                if (base.Parameters.Count == 2)
                {
                    result = new Data.GeoLine(new Data.Point2Ds(new Data.Point2D[] { base.Parameters[0].Point2D, base.Parameters[1].Point2D }));
                    // The final line gets the same style as the tracking line, so the finished
                    // copy looks like its preview.
                    SuperMap.Data.GeoStyle tempGeoStyle = new Data.GeoStyle();
                    tempGeoStyle.LineSymbolID = 5;
                    result.Style = tempGeoStyle;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 根据参数构造跟踪图像。
        /// </summary>
        /// <param name="previewParameter">鼠标移动定位点</param>
        /// <returns>返回几何对象结果</returns>
        public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
        {
            GeometryDrawingTrackingResult result = new GeometryDrawingTrackingResult();
            try
            {
                // The preview needs exactly one stored point that differs from the cursor; with
                // zero points, or with the cursor on the first point, the result carries no
                // geometry.
                if (base.Parameters.Count == 1 && base.Parameters[0].Point2D != previewParameter.Point2D)
                {
                    // An empty cursor position, such as one outside the map, yields no preview
                    // line.
                    if (previewParameter.Point2D != Data.Point2D.Empty)
                    {
                        result.ResultGeoemtry = new Data.GeoLine(new Data.Point2Ds(new Data.Point2D[] { base.Parameters[0].Point2D, previewParameter.Point2D }));
                        SuperMap.Data.GeoStyle tempGeoStyle = new Data.GeoStyle();
                        tempGeoStyle.LineSymbolID = 5;
                        result.ResultGeoemtry.Style = tempGeoStyle;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        #endregion
    }
}
