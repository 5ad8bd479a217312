/*
 * Builds a 3D region from points collected through the GeometryDrawingPolyLine3D base, reusing its
 * input handling and GetPoint3Ds. GetGeometry needs more than two parameters. The preview shows a
 * segment after one point, and after two or more a region through the stored points plus the
 * cursor. Regions get a style whose only setting is Absolute altitude mode.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class GeometryDrawingPolygon3D : GeometryDrawingPolyLine3D
    {
        public GeometryDrawingPolygon3D(FunctionID funID)
            : base(funID)
        {

        }
        /// <summary>
        /// 完成绘制，生成区对象。
        /// </summary>
        /// <returns>返回所绘制的区对象，如果绘制出错或用户没有调用足够的输入器，则返回空。</returns>
        public override Geometry GetGeometry()
        {
            Geometry geometry = null;
            try
            {
                // A region needs at least three points; with two or fewer, null is returned.
                if (this.Parameters.Count > 2)
                {
                    geometry = new GeoRegion3D(this.GetPoint3Ds());
                    if (geometry != null)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(m_funID);
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(m_funID);
                    }
                    ((geometry as GeoRegion3D) as Geometry3D).Style3D = this.GetDefaultStyle();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Fatal, m_funID);
            }
            return geometry;
        }

        /// <summary>
        /// 根据预览点来获取预览图形。
        /// </summary>
        /// <param name="previewParameter">供预览用的绘制参数。</param>
        /// <returns>一个类型为 GeometryDrawingTrackingResult 数据对象。GeometryDrawingTrackingResult
        /// 包含绘制过程中间将要创建的预览图形。</returns>
        public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
        {
            GeometryDrawingTrackingResult result = new GeometryDrawingTrackingResult();
            try
            {
                // The preview needs a stored point, a non-empty cursor point, and a cursor that
                // differs from the last stored point. These checks compare 2D coordinates, while
                // the geometry is built from Point3D.
                if (this.Parameters.Count > 0 && previewParameter.Point2D != Point2D.Empty && this.Parameters[this.Parameters.Count - 1].Point2D != previewParameter.Point2D)
                {
                    if (this.Parameters.Count > 1)
                    {
                        Point3Ds point3Ds = this.GetPoint3Ds();
                        point3Ds.Add(previewParameter.Point3D);
                        // With two stored points this already shows a three-vertex region, with
                        // the cursor point appended after the stored ones.
                        result.ResultGeoemtry = new GeoRegion3D(point3Ds);
                        ((result.ResultGeoemtry as GeoRegion3D) as Geometry3D).Style3D = this.GetDefaultStyle();
                    }
                    else if (this.Parameters.Count == 1)
                    {
                        // A single stored point gives a plain GeoLine3D segment without the
                        // default style.
                        result.ResultGeoemtry = new GeoLine3D(new Point3Ds(new Point3D[] { this.Parameters[0].Point3D, previewParameter.Point3D }));
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            return result;
        }

        /// <summary>
        /// 设置并返回默认地物对象的风格
        /// </summary>
        private GeoStyle3D GetDefaultStyle()
        {
            // Only the altitude mode is set; every other value keeps its GeoStyle3D default.
            GeoStyle3D result = new GeoStyle3D();
            result.AltitudeMode = AltitudeMode.Absolute;
            return result;
        }
    }
}
