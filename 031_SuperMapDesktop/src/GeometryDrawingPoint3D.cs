/*
 * Creates a single 3D point. One input, requested as a 3D point, completes the drawing, and
 * GetGeometry wraps it in a GeoPoint3D with a fixed style. No preview geometry is offered.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using System.Drawing;

namespace SuperMap.Desktop
{
    internal class GeometryDrawingPoint3D : GeometryDrawing
    {
        public GeometryDrawingPoint3D(FunctionID funID)
            : base(funID)
        {
        }

        public override bool IsCompleted
        {
            get
            {
                return (this.Parameters.Count == 1);
            }
        }

        public override bool VerifyInput(GeometryDrawingParameter newParam)
        {
            bool isValid = false;
            // Only Point3D.Empty is refused; any other 3D value is accepted.
            if (newParam.Point3D != Point3D.Empty)
            {
                isValid = true;
            }
            return isValid;
        }

        public override ParameterInputMethod GetNextParameterInputMethod()
        {
            ParameterInputMethod method = new ParameterInputMethod(DrawingParameterType.Point);
            // This switches the point request to three dimensions, so the parameter carries the
            // Point3D that VerifyInput and GetGeometry read.
            method.ParameterDimension = DrawingParameterDimension.Dimension3D;
            return method;
        }
        public override Geometry GetGeometry()
        {
            Geometry geometry = null;
            try
            {
                if (this.Parameters.Count == 1)
                {
                    // LastItem is the only stored parameter at this count. The style from
                    // GetDefaultStyle is applied after success is reported.
                    geometry = new GeoPoint3D(this.Parameters.LastItem.Point3D);

                    if (geometry != null)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(m_funID);
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(m_funID);
                    }
                    ((geometry as GeoPoint3D) as Geometry3D).Style3D = this.GetDefaultStyle();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Fatal, m_funID);
            }

            return geometry;
        }
        public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
        {
            // Returns null rather than an empty GeometryDrawingTrackingResult, so this tool draws
            // no preview.
            return null;
        }

        /// <summary>
        /// 设置并返回默认地物对象的风格
        /// </summary>
        private GeoStyle3D GetDefaultStyle()
        {
            // Absolute altitude mode, MediumSeaGreen markers of size 6.
            GeoStyle3D result = new GeoStyle3D();
            result.AltitudeMode = AltitudeMode.Absolute;
            result.MarkerColor = Color.MediumSeaGreen;
            result.MarkerSize = 6.0;
            return result;
        }
    }
}
