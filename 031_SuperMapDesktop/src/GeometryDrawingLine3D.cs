/*
 * Draws a straight 3D segment between two 3D points. GetNextParameterInputMethod asks for input in
 * 3D space with no parameter type. VerifyInput accepts a non-empty point that differs from the
 * first one. GetTrackingGeometry previews the segment from the stored point to the cursor, and
 * GetGeometry builds the final GeoLine3D; both apply the style from GetDefaultStyle.
 */
using System;
using SuperMap.Data;
using SuperMap.Realspace;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制三维线对象的工具类
    /// </summary>
    class GeometryDrawingLine3D : GeometryDrawing
    {
        #region 公共方法

        /// <summary>
        /// The only constructor, and it sets no drawing cursor.
        /// </summary>
        public GeometryDrawingLine3D(SuperMap.Desktop.FunctionID funID)
            : base(funID)
        {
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
                // The two inputs are the two ends of the segment.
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
            bool isMatch = false;

            // Checks the Point3D of the input; its Point2D plays no part in this tool.
            if (newParam.Point3D != Point3D.Empty)
            {
                isMatch = true;
                // A second point equal to the first is rejected, since it would give a zero-length
                // segment.
                if (base.Parameters.Count == 1 && base.Parameters[0].Point3D == newParam.Point3D)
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
            ParameterInputMethod parameterType = new ParameterInputMethod(DrawingParameterType.None);
            // Sets the 3D dimension so that inputs are collected as 3D points; with type None, the
            // points are plain clicks.
            parameterType.ParameterDimension = DrawingParameterDimension.Geo3D;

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
                // Builds the segment from the two stored 3D points in input order.
                if (base.Parameters.Count == 2)
                {
                    geometry = new GeoLine3D(new Point3Ds(new Point3D[] { base.Parameters[0].Point3D, Parameters[1].Point3D }));

                    if (geometry != null)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(m_funID);
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(m_funID);
                    }
                    //自定义默认样式
                    (geometry as GeoLine3D).Style3D = GetDefaultStyle();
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
                // A preview is shown only after the first point is stored and while the cursor is
                // a real point that differs from it.
                if (base.Parameters.Count == 1 && base.Parameters[0].Point3D != previewParameter.Point3D && previewParameter.Point3D != Point3D.Empty)
                {
                    // The preview gets the same default style as the final line, so the two look
                    // alike.
                    trackingGeometry.ResultGeoemtry = new GeoLine3D(new Point3Ds(new Point3D[] { base.Parameters[0].Point3D, previewParameter.Point3D }));
                    (trackingGeometry.ResultGeoemtry as GeoLine3D).Style3D = GetDefaultStyle();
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
        /// 获取默认样式
        /// </summary>
        /// <returns></returns>
        private GeoStyle3D GetDefaultStyle()
        {
            GeoStyle3D style3D = new GeoStyle3D();
            // Heights are taken in absolute altitude mode, and the line colour is MediumSeaGreen
            // for both the preview and the result.
            style3D.AltitudeMode = AltitudeMode.Absolute;
            style3D.LineColor = Color.MediumSeaGreen;
            return style3D;
        }

        #endregion 私有方法
    }
}
