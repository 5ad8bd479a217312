/*
 * Draws a polygon whose closing corner makes the closing side meet the last side at a right angle.
 * As the cursor moves, GetTrackingGeometry computes that corner into m_trackingCrossPoint.
 * GetNextParameterInputMethod copies it into m_crossPoint when the next point is requested.
 * GetGeometry then rings all clicked points, that corner and the first point again. Reset clears
 * both corners so that a new drawing starts without them.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 垂直多边形绘制。
	/// </summary>
	internal class GeometryDrawingOrthogonalPolygon : GeometryDrawing
	{
		/// <summary>
		/// 初始化 GeometryDrawingOrthogonalPolygon 类的新实例。
		/// </summary>
		public GeometryDrawingOrthogonalPolygon()
			: base()
		{
			try
			{
				// 设置自定义光标
				this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_OrthogonalPolygon, 11, 11);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
			}
		}

		/// <summary>
		/// 初始化 GeometryDrawingOrthogonalPolygon 类的新实例。
		/// </summary>
		/// <param name="funID">操作功能 ID</param>
		public GeometryDrawingOrthogonalPolygon(FunctionID funID)
			: base(funID)
		{
			try
			{
				// 设置自定义光标
				this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_OrthogonalPolygon, 11, 11);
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
			bool isValid = true;

			// Invalid points and repeats of the previous point are refused, since a repeat would
			// give a zero-length side.
			if (!DrawingToolkit.VerifyInputPoint2D(newParam.Point2D) || this.Parameters.Count > 0 && newParam.Point2D == this.Parameters.LastItem.Point2D)
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// 重置交互参数
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			// Both corners must be cleared because GetGeometry tests m_trackingCrossPoint against
			// Empty.
			this.m_trackingCrossPoint = Point2D.Empty;
			this.m_crossPoint = Point2D.Empty;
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
				if (this.Parameters.Count == 1)
				{
					method.ParameterType = DrawingParameterType.ParameterInputBaseLengthTracking;
					method.BasePoint2D = this.Parameters[0].Point2D;
				}
				else if (this.Parameters.Count > 1)
				{
					// From the second point on, the next point is tracked from the last point at
					// the last side's angle plus 90 degrees, wrapped once it goes above 360.
					method.ParameterType = DrawingParameterType.ParameterIputBaseAngleTracking;
					method.BasePoint2D = this.Parameters.LastItem.Point2D;
					method.BaseAngle = DrawingToolkit.GetAngle(this.Parameters[this.Parameters.Count - 2].Point2D, this.Parameters.LastItem.Point2D) + 90;
					if (method.BaseAngle > 360)
					{
						method.BaseAngle = method.BaseAngle - 360;
					}

					method.ParameterType = DrawingParameterType.ParameterIputBaseAngleTracking;
					// Freezes the corner that was tracked for the point just added; GetGeometry
					// uses this copy, not the live value.
					this.m_crossPoint = this.m_trackingCrossPoint;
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
				// A region needs at least three points and a tracked corner.
				if (this.Parameters.Count > 2 && this.m_trackingCrossPoint != Point2D.Empty)
				{
					// GetPrePoint2Ds returns every point except the last, and the next line adds
					// the last one. The ring is therefore all points, then the corner, then the
					// first point again to close it.
					Point2Ds points = this.GetPrePoint2Ds();
					points.Add(this.Parameters.LastItem.Point2D);
					points.Add(m_crossPoint);
					points.Add(points[0]);

					resultGeometry = new GeoRegion(new Point2Ds(points.ToArray()));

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
			if (previewParameter.Point2D != Point2D.Empty)
			{
				try
				{
					GeoLine resultGeometry = null;
					GeoLine assistantGeometry = null;

					// Because the preview point is appended here, preLastPoint below is the
					// preview itself and prePrelastPoint is the last stored point.
					Point2Ds points = this.GetPoint2Ds();
					points.Add(previewParameter.Point2D);
					if (points.Count > 1)
					{
						resultGeometry = new GeoLine(points);
					}

					if (points.Count > 2)
					{
						Point2D basePoint = points[0];
						Point2D secondPoint = points[1];
						Point2D preLastPoint = points[points.Count - 1];
						Point2D prePrelastPoint = points[points.Count - 2];
						this.m_trackingCrossPoint = preLastPoint;

						// The corner is the foot of the perpendicular from the first point onto
						// the line through the last two points. When those two points are equal,
						// the corner stays at the preview point.
						if (prePrelastPoint != preLastPoint)
						{
							this.m_trackingCrossPoint = Geometrist.ComputePerpendicularPosition(basePoint, preLastPoint, prePrelastPoint);

							assistantGeometry = new GeoLine(new Point2Ds(new Point2D[3] { preLastPoint, this.m_trackingCrossPoint, basePoint }));
							// The corner is recomputed if the guide path through the corner
							// overlaps the drawn polyline, or if the corner lands on the first
							// side. The new corner is the foot from the first point onto the line
							// through the preview point at right angles to the last side. The
							// guide is rebuilt in reverse order.
							if (Geometrist.HasOverlap(resultGeometry, assistantGeometry) || Geometrist.IsPointOnLine(this.m_trackingCrossPoint, basePoint, secondPoint, false))
							{
								assistantGeometry.Dispose();

								double rotation = DrawingToolkit.GetAngle(preLastPoint, prePrelastPoint) + 90;
								double length = DrawingToolkit.GetLength(preLastPoint, prePrelastPoint);
								if (rotation > 360)
								{
									rotation = rotation - 360;
								}

								Point2D endPoint = DrawingToolkit.GetPoint2D(preLastPoint, length, rotation);
								this.m_trackingCrossPoint = Geometrist.ComputePerpendicularPosition(basePoint, preLastPoint, endPoint);

								assistantGeometry = new GeoLine(new Point2Ds(new Point2D[3] { basePoint, this.m_trackingCrossPoint, preLastPoint }));
							}
						}
					}

					trackingResult.ResultGeoemtry = resultGeometry;
					trackingResult.AssistantGeometry = assistantGeometry;
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
				}
			}

			return trackingResult;
		}

		private Point2Ds GetPrePoint2Ds()
		{
			Point2Ds resultPoints = new Point2Ds();

			try
			{
				for (int i = 0; i < this.Parameters.Count - 1; i++)
				{
					resultPoints.Add(this.Parameters[i].Point2D);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
			}

			return resultPoints;
		}

		private Point2Ds GetPoint2Ds()
		{
			Point2Ds resultPoints = new Point2Ds();
			try
			{
				foreach (GeometryDrawingParameter param in this.Parameters)
				{
					resultPoints.Add(param.Point2D);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
			}

			return resultPoints;
		}

		/// <summary>
		/// Returns true only for a point on a horizontal segment strictly between its two X values.
		/// Any difference in Y, including any sloped segment, gives false.
		/// </summary>
		private bool IsPointOnLineEx(Point2D point, Point2D startPoint, Point2D endPoint)
		{
			bool result = false;
			if (point.Y == startPoint.Y && point.Y == endPoint.Y)
			{
				if (startPoint.X > endPoint.X && point.X > endPoint.X && point.X < startPoint.X
					|| startPoint.X < endPoint.X && point.X < endPoint.X && point.X > startPoint.X)
				{
					result = true;
				}
			}

			return result;
		}

		/// <summary>
		/// Applies the corner rule from the first step of GetTrackingGeometry to a point list. A
		/// list with fewer than two points is caught, logged, and returns Empty.
		/// </summary>
		private Point2D GetCrossPoint2D(List<Point2D> points)
		{
			Point2D resultPoint = Point2D.Empty;
			try
			{
				Point2D firstPoint = points[0];
				Point2D secondPoint = points[1];
				Point2D preLastPoint = points[points.Count - 1];
				Point2D prePrelastPoint = points[points.Count - 2];
				resultPoint = preLastPoint;

				if (prePrelastPoint != preLastPoint)
				{
					Point2D crossPoint = Geometrist.ComputePerpendicularPosition(firstPoint, preLastPoint, prePrelastPoint);
					resultPoint = crossPoint;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
			}

			return resultPoint;
		}

		/// <summary>
		/// Corner computed from the latest preview position.
		/// </summary>
		private Point2D m_trackingCrossPoint;
		/// <summary>
		/// Corner frozen when the next input was requested; this is the value GetGeometry places in
		/// the ring.
		/// </summary>
		private Point2D m_crossPoint;
	}
}
