/*
 * Builds a circle from two clicked points. VerifyInput accepts each point, and after the first
 * point GetNextParameterInputMethod requests length tracking from it. While the cursor moves,
 * GetTrackingGeometry previews a circle and a guide line. GetGeometry creates the GeoCircle once
 * two points are stored. The subclass keeps every step but asks for no tracking.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 圆心、半径方式绘制。
	/// </summary>
	internal class GeometryDrawingCircleByDiameter : GeometryDrawing
	{
		/// <summary>
		/// 初始化 GeometryDrawingCircleByDiameter 类的新实例。
		/// </summary>
		public GeometryDrawingCircleByDiameter()
			: base()
		{
			// A cursor that fails to load is only logged, so the object is still constructed
			// without the custom cursor.
			try
			{
				// 设置自定义光标
				this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Circle, 11, 11);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
			}
		}

		/// <summary>
		/// 初始化 GeometryDrawingCircleByDiameter 类的新实例。
		/// </summary>
		/// <param name="funID">操作功能 ID</param>
		public GeometryDrawingCircleByDiameter(FunctionID funID)
			: base(funID)
		{
			try
			{
				// 设置自定义光标
				this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Circle, 11, 11);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
			}
		}

		/// <summary>
		/// 获取是否已经完成绘制。
		/// </summary>
		public override bool IsCompleted
		{
			get
			{
				// Two points define the circle, so drawing reports completion as soon as the
				// second point is stored.
				return this.Parameters.Count == 2;
			}
		}

		/// <summary>
		/// 验证新的操作参数有效性。
		/// </summary>
		/// <param name="newParam">新的控制参数。</param>
		/// <returns>新的参数是否有效。</returns>
		public override bool VerifyInput(GeometryDrawingParameter newParam)
		{
			bool isValid = false;
			// Only the point itself is checked here; a second point equal to the first is not
			// filtered, unlike in the tracking preview.
			if (DrawingToolkit.VerifyInputPoint2D(newParam.Point2D))
			{
				isValid = true;
			}

			return isValid;
		}

		/// <summary>
		/// 获取下一个交互参数的类型。
		/// </summary>
		/// <returns>输入参数的类型</returns>
		public override ParameterInputMethod GetNextParameterInputMethod()
		{
			ParameterInputMethod method = new ParameterInputMethod(DrawingParameterType.ParameterInputNone);

			try
			{
				// Once the first point is stored, the next one is tracked by its length from that
				// point. Before the first point and after the second, no tracking is requested.
				if (this.Parameters.Count == 1)
				{
					method.ParameterType = DrawingParameterType.ParameterInputBaseLengthTracking;
					method.BasePoint2D = this.Parameters[0].Point2D;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
			}

			return method;
		}

		/// <summary>
		/// 通过用户交互参数生成几何对象。
		/// </summary>
		/// <returns>返回操作的几何对象，失败返回null</returns>
		public override Geometry GetGeometry()
		{
			Geometry resultGeometry = null;
			try
			{
				if (this.Parameters.Count == 2)
				{
					// The two stored points go to the GeoCircle two-point constructor in click
					// order.
					resultGeometry = new GeoCircle(this.Parameters[0].Point2D, this.Parameters[1].Point2D);

					if (resultGeometry != null)
					{
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
					}
					else
					{
						Application.ActiveApplication.UserInfoManage.FunctionFailed(this.m_funID);
					}
				}
			}
			catch (Exception ex)
			{
				// An exception whose message contains the two-point error text is reported with
				// just that text, not as a fatal error. Any other failure is logged as fatal
				// against this function ID. In both cases null is returned.
				if ((ex.Message.Contains(CommonResources.String_TwoPoint_errorMessage)))
				{
					Application.ActiveApplication.Output.Output(CommonResources.String_TwoPoint_errorMessage);
				}
				else
				{
					Application.ActiveApplication.Output.Output(ex, InfoType.Fatal, this.m_funID);
				}
			}

			return resultGeometry;
		}

		/// <summary>
		/// 根据完成预览当前交互参数和已经存储的交互参数生成的跟踪图形。
		/// </summary>
		/// <param name="previewParameter">未加入交互列表的交互参数</param>
		/// <returns>绘制过程中的跟踪图形</returns>
		public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
		{
			GeometryDrawingTrackingResult trackingResult = new GeometryDrawingTrackingResult();
			try
			{
				// The preview is skipped while the cursor sits on the first point, so no circle is
				// built from two identical points. The assistant line joins the two points that
				// define the circle.
				if (this.Parameters.Count == 1 && this.Parameters[0].Point2D != previewParameter.Point2D)
				{
					trackingResult.ResultGeoemtry = new GeoCircle(this.Parameters[0].Point2D, previewParameter.Point2D);

					trackingResult.AssistantGeometry = new GeoLine(new Point2Ds(new Point2D[2] { this.Parameters[0].Point2D, previewParameter.Point2D }));
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
			}

			return trackingResult;
		}
	}

	/// <summary>
	/// 两点方式绘制。
	/// </summary>
	internal class GeometryDrawingCircleByTwoPoints : GeometryDrawingCircleByDiameter
	{
		/// <summary>
		/// 获取下一个交互参数的类型。
		/// </summary>
		/// <returns>输入参数的类型</returns>
		public override ParameterInputMethod GetNextParameterInputMethod()
		{
			// Always returns no input method, so unlike the base class the second point gets no
			// length tracking from the first.
			return new ParameterInputMethod(DrawingParameterType.ParameterInputNone);
		}

		/// <summary>
		/// 初始化 GeometryDrawingCircleByTwoPoints 类的新实例。
		/// </summary>
		/// <param name="funID">操作功能 ID</param>
		public GeometryDrawingCircleByTwoPoints(FunctionID funID)
			: base(funID)
		{
		}
	}
}
