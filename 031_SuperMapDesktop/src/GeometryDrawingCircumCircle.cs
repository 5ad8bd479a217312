/*
 * Drives the interactive drawing of a circle from two input points on top of the GeometryDrawing
 * base. Points are collected in Parameters. VerifyInput rejects invalid or repeated points. After
 * the first point, GetNextParameterInputMethod switches input to width and height around that
 * point. While the second point is pending, GetTrackingGeometry returns a preview GeoCircle and a
 * rectangle outline as a guide. Once two parameters exist, IsCompleted turns true and GetGeometry
 * builds the final GeoCircle and reports success for m_funID.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 绘制外接圆的过程管理类
	/// </summary>
	internal class GeometryDrawingCircumCircle : GeometryDrawing
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public GeometryDrawingCircumCircle()
		{
			try
			{
				// A failure to load the cursor bitmap is only logged, so construction still
				// succeeds with DrawingCursor unset; when DrawingCursor is null the manager's
				// Create substitutes its default cursor.
				DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Circle, 11, 11);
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
		public GeometryDrawingCircumCircle(FunctionID funID)
			: base(funID)
		{
			try
			{
				DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Circle, 11, 11);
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
				// Exactly two points finish the circle, and VerifyInput keeps them from being
				// equal.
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
			// A point is rejected if DrawingToolkit finds it invalid or if it equals the last
			// accepted point, which keeps the two defining points distinct.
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
			ParameterInputMethod method = new ParameterInputMethod(DrawingParameterType.MouseInput);
			try
			{
				// Before any point, input stays MouseInput. After the first point, the next
				// parameter is asked for as width and height, anchored at that first point through
				// BasePoint2D. With two points, the default MouseInput is returned again.
				if (this.Parameters.Count == 1)
				{
					method.ParameterType = DrawingParameterType.WidthAndHeight;
					method.BasePoint2D = this.Parameters[0].Point2D;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return method;
		}

		/// <summary>
		/// 获取绘制的结果
		/// </summary>
		/// <returns></returns>
		public override Geometry GetGeometry()
		{
			GeoCircle geometry = null;
			try
			{
				// Only exactly two parameters produce a circle; any other count returns null
				// without reporting success or failure. If an exception occurs, it is logged with
				// m_funID and whatever geometry was built so far, possibly null, is returned.
				if (this.Parameters.Count == 2)
				{
					geometry = new GeoCircle(this.Parameters[0].Point2D, this.Parameters[1].Point2D);
					if (geometry != null)
					{
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(m_funID);
					}
					else
					{
						Application.ActiveApplication.UserInfoManage.FunctionFailed(m_funID);
					}
				}

				return geometry;
			}
			catch (Exception ex)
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
				GeoCircle circum = null;
				Geometry assistantGeometry = null;
				GeoStyle geoStyle = new GeoStyle();
				geoStyle.LineSymbolID = 2;

				if (this.Parameters.Count == 1)
				{
					Point2D parameterPoint = this.Parameters[0].Point2D;
					Point2D previewPoint = previewParameter.Point2D;
					// The preview needs a non-empty cursor point that differs from the first
					// point, and a positive width and height on the preview parameter. Otherwise
					// both result fields stay null.
					if (previewPoint != Point2D.Empty && parameterPoint != previewPoint && previewParameter.Width > 0 && previewParameter.Height > 0)
					{
						// The guide rectangle is centred on the midpoint of the two points; for
						// example, first point (0,0) and cursor (4,2) give centre (2,1). Its size
						// is the preview parameter's width and height, and it is then converted to
						// a line so only its outline is shown.
						Point2D center = new Point2D((parameterPoint.X + previewPoint.X) / 2, (parameterPoint.Y + previewPoint.Y) / 2);
						assistantGeometry = new GeoRectangle(center, Math.Abs(previewParameter.Width), Math.Abs(previewParameter.Height), 0);
						assistantGeometry = (assistantGeometry as GeoRectangle).ConvertToLine();
						assistantGeometry.Style = geoStyle;
						circum = new GeoCircle(parameterPoint, previewPoint);
					}
				}

				previewGeometry.AssistantGeometry = assistantGeometry;
				previewGeometry.ResultGeoemtry = circum;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return previewGeometry;
		}
	}
}
