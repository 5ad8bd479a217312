/*
 * Draws a 3D polyline from successive 3D points. VerifyInput accepts a point only if it is not
 * empty, has no NaN coordinate and differs from the previous point. GetTrackingGeometry previews
 * the line with the moving point appended. GetGeometry builds a GeoLine3D once there are two
 * points. Both give the line an absolute-altitude style with a MediumSeaGreen line colour, and the
 * subclass adds length tracking from the last point.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 折线绘制。
	/// </summary>
	internal class GeometryDrawingPolyLine3D : GeometryDrawing
	{
		/// <summary>
		/// 初始化 GeometryDrawingPolyLine3D 类的新实例。
		/// </summary>
		/// <param name="funID">操作功能 ID</param>
		public GeometryDrawingPolyLine3D(FunctionID funID)
			: base(funID)
		{
		}

		/// <summary>
		/// 初始化 GeometryDrawingPolyLine3D 类的新实例。
		/// </summary>
		public GeometryDrawingPolyLine3D()
		{
		}

		/// <summary>
		/// 获取是否已经完成绘制。
		/// </summary>
		public override bool IsCompleted
		{
			get
			{
				// Drawing never completes on its own point count.
				return false;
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
			if (newParam.Point3D != Point3D.Empty)
			{
				if (VerifyPoint(newParam.Point3D))
				{
					isValid = true;

					// Repeats of the previous point are refused so the line gets no zero-length
					// segment.
					if (this.Parameters.Count > 0 && newParam.Point3D == this.Parameters.LastItem.Point3D)
					{
						isValid = false;
					}
				}
			}

			return isValid;
		}

		/// <summary>
		/// 判断新点是否有效
		/// </summary>
		/// <param name="point3D">加入的点</param>
		internal bool VerifyPoint(Point3D point3D)
		{
			bool isValid = false;
			try
			{
				// Only NaN is rejected; infinite coordinates pass this check.
				if (!Double.IsNaN(point3D.X) && !Double.IsNaN(point3D.Y) && !Double.IsNaN(point3D.Z))
				{
					isValid = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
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
			// No tracking is requested, but the input dimension is marked as multiple 3D points.
			method.ParameterDimension = DrawingParameterDimension.MultiplePoints3D;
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
				// One point is not a line, so null is returned with neither success nor failure
				// reported.
				if (this.Parameters.Count > 1)
				{
					resultGeometry = new GeoLine3D(GetPoint3Ds());

					if (resultGeometry != null)
					{
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(this.m_funID);
					}
					else
					{
						Application.ActiveApplication.UserInfoManage.FunctionFailed(this.m_funID);
					}
					((resultGeometry as GeoLine3D) as Geometry3D).Style3D = GetDefaultStyle();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Fatal, this.m_funID);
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
				// The empty and repeat checks compare 2D positions, while the preview line appends
				// the 3D point.
				if (this.Parameters.Count > 0 && previewParameter.Point2D != Point2D.Empty && this.Parameters[this.Parameters.Count - 1].Point2D != previewParameter.Point2D)
				{
					Point3Ds point3Ds = GetPoint3Ds();
					point3Ds.Add(previewParameter.Point3D);
					trackingResult.ResultGeoemtry = new GeoLine3D(point3Ds);
					((trackingResult.ResultGeoemtry as GeoLine3D) as Geometry3D).Style3D = GetDefaultStyle();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
			}

			return trackingResult;
		}

		/// <summary>
		/// 得到点列
		/// </summary>
		protected Point3Ds GetPoint3Ds()
		{
			// Points are collected in parameter order; if an exception is logged part-way, the
			// points gathered so far are returned.
			Point3Ds point3Ds = new Point3Ds();
			try
			{
				foreach (GeometryDrawingParameter param in this.Parameters)
				{
					point3Ds.Add(param.Point3D);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
			}

			return point3Ds;
		}

		private GeoStyle3D GetDefaultStyle()
		{
			// A new style object is created on every call, so the final line and each preview get
			// their own.
			GeoStyle3D style3D = new GeoStyle3D();
			style3D.AltitudeMode = AltitudeMode.Absolute;
			style3D.LineColor = System.Drawing.Color.MediumSeaGreen;

			return style3D;
		}
	}

	/// <summary>
	/// 距离、角度方式绘制。
	/// </summary>
	internal class GeometryDrawingPolyLine3DByLengthAngle : GeometryDrawingPolyLine3D
	{
		/// <summary>
		/// 初始化 GeometryDrawingPolyLine3DByLengthAngle 类的新实例。
		/// </summary>
		public GeometryDrawingPolyLine3DByLengthAngle()
		{
			// A cursor that fails to load is only logged, so the object is still constructed
			// without it.
			try
			{
				// 设置自定义光标
				this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Polyline, 11, 11);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
			}
		}

		/// <summary>
		/// 初始化 GeometryDrawingPolyLine3DByLengthAngle 类的新实例。
		/// </summary>
		/// <param name="funID">操作功能 ID</param>
		public GeometryDrawingPolyLine3DByLengthAngle(FunctionID funID)
			: base(funID)
		{
			try
			{
				// 设置自定义光标
				this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Polyline, 11, 11);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
			}
		}

		/// <summary>
		/// 获取下一个交互参数的类型。
		/// </summary>
		/// <returns>输入参数的类型</returns>
		public override ParameterInputMethod GetNextParameterInputMethod()
		{
			ParameterInputMethod method = new ParameterInputMethod(DrawingParameterType.ParameterInputNone);
			method.ParameterDimension = DrawingParameterDimension.MultiplePoints3D;
			try
			{
				// Once a point exists, the next is tracked by its length from the last point's 2D
				// position. The first point gets no tracking.
				if (this.Parameters.Count > 0)
				{
					method.ParameterType = DrawingParameterType.ParameterInputBaseLengthTracking;
					method.BasePoint2D = this.Parameters.LastItem.Point2D;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
			}

			return method;
		}
	}
}
