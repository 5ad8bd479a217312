/*
 * Drives drawing of a rectangle from two points, delegating the shape itself to
 * DrawingToolkit.GetGeoRectangle. Each point must differ from the last accepted one, input stays
 * mouse-driven, and the drawing is complete at exactly two parameters. Between the clicks, the
 * preview is the rectangle built from the first point and the cursor, with no assistant geometry.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 绘制矩形的过程管理类
	/// </summary>
	internal class GeometryDrawingRectangle : GeometryDrawing
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public GeometryDrawingRectangle()
		{
			try
			{
				DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Rectangle, 11, 11);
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
		public GeometryDrawingRectangle(FunctionID funID)
			: base(funID)
		{
			try
			{
				DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Rectangle, 11, 11);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 判断是否完成绘制，输入两个点后完成
		/// </summary>
		public override bool IsCompleted
		{
			get
			{
				return this.Parameters.Count == 2;
			}
		}

		/// <summary>
		/// 判断输入的新的参数是否有效
		/// </summary>
		/// <param name="newParam"></param>
		/// <returns>是否为有效参数</returns>
		public override bool VerifyInput(GeometryDrawingParameter newParam)
		{
			bool bResult = true;
			// Rejects a point that fails DrawingToolkit's check or repeats the last accepted
			// point.
			if (!DrawingToolkit.VerifyInputPoint2D(newParam.Point2D) || (this.Parameters.Count > 0 && newParam.Point2D == this.Parameters.LastItem.Point2D))
			{
				bResult = false;
			}

			return bResult;
		}

		/// <summary>
		/// 获取下一步输入参数的方式
		/// </summary>
		/// <returns></returns>
		public override ParameterInputMethod GetNextParameterInputMethod()
		{
			// 目前都是鼠标输入
			return new ParameterInputMethod(DrawingParameterType.MouseInput);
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
				// Only exactly two parameters are used. Success is reported when GetGeoRectangle
				// returns a geometry and failure when it returns null; other counts return null
				// with nothing reported.
				if (this.Parameters.Count == 2)
				{
					geometry = DrawingToolkit.GetGeoRectangle(this.Parameters[0].Point2D, this.Parameters[1].Point2D);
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
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
			}

			return geometry;
		}

		/// <summary>
		/// 获取绘制过程中的跟踪结果
		/// </summary>
		/// <param name="previewParameter">当前预览的参数</param>
		/// <returns></returns>
		public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
		{
			GeometryDrawingTrackingResult previewGeometry = new GeometryDrawingTrackingResult();

			try
			{
				previewGeometry = new GeometryDrawingTrackingResult();

				// A preview is produced only while one point is placed and the cursor point is
				// non-empty and different from it; otherwise the returned result holds no
				// geometry.
				if (this.Parameters.Count == 1 && previewParameter.Point2D != Point2D.Empty
					&& this.Parameters[0].Point2D != previewParameter.Point2D)
				{
					previewGeometry.AssistantGeometry = null;
					previewGeometry.ResultGeoemtry = DrawingToolkit.GetGeoRectangle(this.Parameters[0].Point2D, previewParameter.Point2D);
				}

			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return previewGeometry;
		}
	}
}
