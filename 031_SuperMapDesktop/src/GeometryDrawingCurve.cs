/*
 * Draws a curve through clicked points by reusing the polyline drawing's input rules, open-ended
 * completion and GetPoint2Ds, replacing only how the result and the preview are built. Because
 * IsCompleted stays false, points accumulate in Parameters until the drawing is ended from
 * outside. GetGeometry then fits a GeoCurve through them once enough points exist.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 曲线绘制过程管理类
	/// </summary>
	internal class GeometryDrawingCurve : GeometryDrawingPolyLine
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public GeometryDrawingCurve()
		{
			try
			{
				DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Curve, 11, 11);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 构造函数
		/// <param name="funID">功能ID</param>
		/// </summary>
		public GeometryDrawingCurve(FunctionID funID)
			: base(funID)
		{
			try
			{
				DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Curve, 11, 11);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 获取绘制的结果
		/// </summary>
		/// <returns></returns>
		public override Geometry GetGeometry()
		{
			Geometry geometry = null;
			try
			{
				// More than five parameters are required, so at least six points; with fewer, null
				// is returned and neither success nor failure is reported.
				if (this.Parameters.Count > 5)
				{
					geometry = new GeoCurve(GetPoint2Ds());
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
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
			}

			return geometry;
		}

		/// <summary>
		/// 获取绘制过程中的辅助结果
		/// </summary>
		/// <param name="previewParameter">当前预览的参数</param>
		/// <returns></returns>
		public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
		{
			GeometryDrawingTrackingResult previewGeometry = new GeometryDrawingTrackingResult();

			GeoStyle geoStyle = new GeoStyle();
			geoStyle.LineSymbolID = 2;

			// The preview runs only after the first point, and only when the cursor point is
			// non-empty and differs from the last placed point. Unlike the other tracking methods
			// here, exceptions are not caught and reach the caller.
			if (this.Parameters.Count > 0 && previewParameter.Point2D != Point2D.Empty
				&& this.Parameters[this.Parameters.Count - 1].Point2D != previewParameter.Point2D)
			{
				Point2Ds points = GetPoint2Ds();
				points.Add(previewParameter.Point2D);
				previewGeometry.AssistantGeometry = new GeoLine(points);
				previewGeometry.AssistantGeometry.Style = geoStyle;

				// The preview already counts the cursor point, so five placed points plus the
				// cursor give the six points the final curve needs. With four placed points, for
				// example, only the guide polyline is shown.
				if (this.Parameters.Count > 4)
				{
					previewGeometry.ResultGeoemtry = new GeoCurve(points);
				}
			}

			return previewGeometry;
		}
	}
}
