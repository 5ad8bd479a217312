/*
 * Draws an orthogonal polygon. Two points fix one side of a rectangle, and a third point, tracked
 * at right angles, fixes the other side. Each later pair of points splices a rectangular step into
 * the nearest edge of the current polygon. The polygon is rebuilt inside VerifyInput rather than
 * in GetGeometry, so every point must pass validation before it is stored.
 * GetNextParameterInputMethod must run after the second point, because it sets the rotation that
 * the rectangle uses. Regions from before each step are pushed on a stack so that Undo can restore
 * them.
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
	internal class GeometryDrawingNewOrthogonalPolygon : GeometryDrawing
	{
		/// <summary>
		/// Angle of the first side, from point 0 to point 1. GetNextParameterInputMethod sets it,
		/// and the starting rectangle uses it as its rotation.
		/// </summary>
		private double m_rotation;
		/// <summary>
		/// The current polygon. It is created at the third point and replaced each time a step pair
		/// completes. GetGeometry hands out this instance itself.
		/// </summary>
		private GeoRegion m_resultRegion;
		/// <summary>
		/// Region from before the latest step; Undo falls back to it only when the stack is empty.
		/// </summary>
		private GeoRegion m_preRegion;
		/// <summary>
		/// The polygons before each notch, most recent on top, so that repeated Undo steps back
		/// through every notch.
		/// </summary>
		private Stack<GeoRegion> m_preRegions = new Stack<GeoRegion>();

		/// <summary>
		/// 初始化 GeometryDrawingNewOrthogonalPolygon 类的新实例。
		/// </summary>
		public GeometryDrawingNewOrthogonalPolygon()
			: base()
		{
			try
			{
				// 设置自定义光标
				this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_OrthogonalPolygon, 11, 11);
				this.m_rotation = 0;
				this.m_resultRegion = null;
				this.m_preRegion = null;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
			}
		}

		/// <summary>
		/// 初始化 GeometryDrawingNewOrthogonalPolygon 类的新实例。
		/// </summary>
		/// <param name="funID">操作功能 ID</param>
		public GeometryDrawingNewOrthogonalPolygon(FunctionID funID)
			: base(funID)
		{
			try
			{
				// 设置自定义光标
				this.DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_OrthogonalPolygon, 11, 11);
				this.m_rotation = 0;
				this.m_resultRegion = null;
				this.m_preRegion = null;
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
				return false;
			}
		}

		/// <summary>
		/// 撤消上一个控制点。
		/// </summary>
		public override void Undo()
		{
			// At counts 5, 7, 9 and so on, the last point completed a step, so removing it must
			// also restore the region from before that step. At counts 3 and 4 the region is left
			// as is, and only the point is removed.
			if (this.Parameters.Count > 3 && (this.Parameters.Count - 3) % 2 == 0)
			{
				this.m_resultRegion = this.m_preRegions.Count > 0 ? this.m_preRegions.Pop() : this.m_preRegion;
			}

			base.Undo();
		}

		/// <summary>
		/// 验证新的操作参数有效性。
		/// </summary>
		/// <param name="newParam">新的控制参数。</param>
		/// <returns>新的参数是否有效。</returns>
		public override bool VerifyInput(GeometryDrawingParameter newParam)
		{
			bool isValid = true;

			// Invalid points are refused, as are repeats of the previous point, which would give a
			// zero-length side or an empty step.
			if (!DrawingToolkit.VerifyInputPoint2D(newParam.Point2D) || this.Parameters.Count > 0 && newParam.Point2D == this.Parameters.LastItem.Point2D)
			{
				isValid = false;
			}
			else if (this.Parameters.Count > 1)
			{
				// Third point: the rectangle is centred on the midpoint of point 0 and the new
				// point, for example (0,0) and (4,2) give a centre of (2,1). Its width comes from
				// parameter 1's Length and its height from the new point's absolute Length, and it
				// is turned by m_rotation. A new rectangle clears the step history.
				if (this.Parameters.Count == 2)
				{
					Point2D center = new Point2D((this.Parameters[0].Point2D.X + newParam.Point2D.X) / 2, (this.Parameters[0].Point2D.Y + newParam.Point2D.Y) / 2);
					Size2D size = new Size2D(this.Parameters[1].Length, Math.Abs(newParam.Length));
					Rectangle2D bounds = new Rectangle2D(center, size);

					this.m_resultRegion = new GeoRectangle(bounds, this.m_rotation).ConvertToRegion();
					this.m_preRegions.Clear();
				}
				else
				{
					// Second point of a pair (counts 4, 6 and so on). The current region is saved,
					// then the step built from the pair's first point and this point is spliced
					// in. A null result (no usable edge, or a logged error) drops the saved entry
					// again and refuses the point.
					if ((this.Parameters.Count - 3) % 2 == 1)
					{
						this.m_preRegion = this.m_resultRegion;
						this.m_preRegions.Push(this.m_resultRegion);
						this.m_resultRegion = this.ComputResultRegion(this.m_resultRegion, this.Parameters[this.Parameters.Count - 1].Point2D, newParam.Point2D);
						if (this.m_resultRegion == null)
						{
							this.m_preRegions.Pop();
							isValid = false;
						}
					}
					else if ((this.Parameters.Count - 3) % 2 == 0)
					{
						// 计算出线对象
						GeoLine line = this.m_resultRegion.ConvertToLine();
						// First point of a pair (counts 3, 5 and so on). It is accepted only if
						// its perpendicular foot falls inside some edge of the current polygon,
						// which is the test ComputResultRegion repeats with this point later.
						AssociateParameter paraAssociate = this.ComputeAssociateParameter(line, newParam.Point2D);
						if (paraAssociate == null)
						{
							isValid = false;
						}
					}
				}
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
				if (this.Parameters.Count == 1)
				{
					method.ParameterType = DrawingParameterType.ParameterInputBaseLengthTracking;
					method.BasePoint2D = this.Parameters[0].Point2D;
				}
				else if (this.Parameters.Count == 2)
				{
					// After the second point, the third is tracked from point 1 at the first
					// side's angle plus 90 degrees. For example, a side at 300 degrees gives 390,
					// which wraps to 30; exactly 360 is not wrapped.
					method.ParameterType = DrawingParameterType.ParameterIputBaseAngleTracking;
					method.BasePoint2D = this.Parameters.LastItem.Point2D;
					this.m_rotation = DrawingToolkit.GetAngle(this.Parameters[this.Parameters.Count - 2].Point2D, this.Parameters.LastItem.Point2D);
					method.BaseAngle = this.m_rotation + 90;
					if (method.BaseAngle > 360)
					{
						method.BaseAngle = method.BaseAngle - 360;
					}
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
			GeoRegion resultGeometry = null;
			try
			{
				// From the third point on, the stored region is returned. With fewer points, null
				// is returned and neither success nor failure is reported.
				if (this.Parameters.Count > 2)
				{
					resultGeometry = this.m_resultRegion;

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

			// The previews follow the same stages as VerifyInput: a line while the second point
			// moves, then the rotated rectangle while the third moves, then either the pending
			// step or the current region.
			if (this.Parameters.Count == 1)
			{
				trackingResult.ResultGeoemtry = new GeoLine(new Point2Ds(new Point2D[2] { this.Parameters[0].Point2D, previewParameter.Point2D }));
			}
			else if (this.Parameters.Count == 2)
			{
				Point2D center = new Point2D((this.Parameters[0].Point2D.X + previewParameter.Point2D.X) / 2, (this.Parameters[0].Point2D.Y + previewParameter.Point2D.Y) / 2);
				Size2D size = new Size2D(this.Parameters[1].Length, Math.Abs(previewParameter.Length));
				Rectangle2D bounds = new Rectangle2D(center, size);

				trackingResult.ResultGeoemtry = new GeoRectangle(bounds, this.m_rotation);
			}
			else if (this.Parameters.Count > 2)
			{
				if ((this.Parameters.Count - 3) % 2 == 1)
				{
					trackingResult.ResultGeoemtry = this.ComputResultRegion(this.m_resultRegion, this.Parameters.LastItem.Point2D, previewParameter.Point2D);
				}
				else if ((this.Parameters.Count - 3) % 2 == 0)
				{
					// The clone keeps the preview separate from the region that GetGeometry hands
					// out.
					trackingResult.ResultGeoemtry = this.m_resultRegion.Clone();
				}
			}

			return trackingResult;
		}

		/// <summary>
		/// Finds the edge nearest firstPoint on part 0 of the region's line form, builds the four
		/// step corners and inserts them after that edge's start vertex. Returns null when no edge
		/// qualifies or when an exception is logged.
		/// </summary>
		private GeoRegion ComputResultRegion(GeoRegion resultRegion, Point2D firstPoint, Point2D secondPoint)
		{
			GeoLine line = resultRegion.ConvertToLine();
			GeoRegion paraRegion = null;

			try
			{
				AssociateParameter paraAssociate = this.ComputeAssociateParameter(line, firstPoint);
				if (paraAssociate != null)
				{
					Point2D[] newPoints = this.ComputeNewPoints(paraAssociate, firstPoint, secondPoint);
					Point2Ds points = this.InsertPoints(resultRegion, newPoints, paraAssociate.StartPointID);
					if (points != null)
					{
						paraRegion = new GeoRegion(points);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
			}

			return paraRegion;
		}

		private Point2Ds InsertPoints(GeoRegion resultRegion, Point2D[] newPoints, int startPointID)
		{
			// Only part 0 is used. The new vertices go directly after StartPointID, between that
			// edge's two ends; for example, StartPointID 1 puts them at indices 2 to 5 of the
			// cloned points.
			Point2Ds points = resultRegion[0].Clone() as Point2Ds;

			points.InsertRange(startPointID + 1, newPoints);

			return points;
		}

		/// <summary>
		/// Builds a rectangle standing on the edge. The feet of both points on the edge line are
		/// two corners and secondPoint is the third. crossPoint, the fourth, is the reflection of
		/// the second foot through the midpoint of the first foot and secondPoint. Example on edge
		/// (0,0)-(10,0) with basePoint (2,1) and secondPoint (6,3): the feet are (2,0) and (6,0),
		/// the midpoint is (4,1.5) and crossPoint is (2,3).
		/// </summary>
		private Point2D[] ComputeNewPoints(AssociateParameter parameter, Point2D basePoint, Point2D secondPoint)
		{
			Point2D[] newPoints = new Point2D[4];

			// 计算线上垂足
			Point2D perfirstPoint = Geometrist.ComputePerpendicularPosition(basePoint, parameter.StartPoint, parameter.EndPoint);
			Point2D persecondPoint = Geometrist.ComputePerpendicularPosition(secondPoint, parameter.StartPoint, parameter.EndPoint);

			// 计算中点
			Point2D middlePoint = new Point2D((perfirstPoint.X + secondPoint.X) / 2, (perfirstPoint.Y + secondPoint.Y) / 2);

			// 计算另一交叉点
			Point2D crossPoint = new Point2D(2.0 * middlePoint.X - persecondPoint.X, 2.0 * middlePoint.Y - persecondPoint.Y);

			// 第二个垂足在线段内
			if (Geometrist.IsPointOnLine(persecondPoint, parameter.StartPoint, parameter.EndPoint, false))
			{
				// The corners are ordered to run in the edge's direction from StartPoint, with the
				// foot nearer StartPoint first. In the example, (2,0) is nearer, which gives
				// (2,0), (2,3), (6,3), (6,0).
				if (DrawingToolkit.GetLength(perfirstPoint, parameter.StartPoint) > DrawingToolkit.GetLength(persecondPoint, parameter.StartPoint))
				{
					newPoints[0] = persecondPoint;
					newPoints[1] = secondPoint;
					newPoints[2] = crossPoint;
					newPoints[3] = perfirstPoint;
				}
				else
				{
					newPoints[0] = perfirstPoint;
					newPoints[1] = crossPoint;
					newPoints[2] = secondPoint;
					newPoints[3] = persecondPoint;
				}
			}
			else
			{
				// When the second foot lies outside the edge, the end it is nearer decides the
				// order: nearer StartPoint puts that foot first, otherwise the first foot leads.
				if (DrawingToolkit.GetLength(persecondPoint, parameter.StartPoint) - DrawingToolkit.GetLength(persecondPoint, parameter.EndPoint) < 0)
				{
					newPoints[0] = persecondPoint;
					newPoints[1] = secondPoint;
					newPoints[2] = crossPoint;
					newPoints[3] = perfirstPoint;
				}
				else
				{
					newPoints[0] = perfirstPoint;
					newPoints[1] = crossPoint;
					newPoints[2] = secondPoint;
					newPoints[3] = persecondPoint;
				}
			}

			return newPoints;
		}

		/// <summary>
		/// Picks the closest edge of part 0 among those whose perpendicular foot from point lies on
		/// the edge; zero-length edges are skipped. Returns null if no edge qualifies, otherwise
		/// the edge's start index and both end points.
		/// </summary>
		private AssociateParameter ComputeAssociateParameter(GeoLine line, Point2D point)
		{
			Dictionary<int, Double> distanceTable = new Dictionary<int, double>();
			AssociateParameter paraResult = null;
			double length = 0;
			for (int i = 0; i < line[0].Count - 1; i++)
			{
				if (line[0][i].Equals(line[0][i + 1]))
				{
					continue;
				}

				Point2D perpendicularPoint = Geometrist.ComputePerpendicularPosition(point, line[0][i], line[0][i + 1]);
				if (Geometrist.IsPointOnLine(perpendicularPoint, line[0][i], line[0][i + 1], false))
				{
					distanceTable[i] = Geometrist.ComputePerpendicular(point, line[0][i], line[0][i + 1]).Length;
				}
			}

			if (distanceTable.Count > 0)
			{
				foreach (int key in distanceTable.Keys)
				{
					// The first entry seeds the result. Each later entry replaces it unless it is
					// farther away, so on equal distances the later entry wins.
					if (paraResult == null)
					{
						paraResult = new AssociateParameter();
					}
					else
					{
						if (distanceTable[key] > length)
						{
							continue;
						}
					}

					paraResult.StartPointID = key;
					paraResult.StartPoint = line[0][key];
					paraResult.EndPoint = line[0][key + 1];
					length = distanceTable[key];
				}
			}

			return paraResult;
		}
	}

	/// <summary>
	/// 关联参数
	/// </summary>
	internal class AssociateParameter
	{
		/// <summary>
		/// 初始化 AssociateParameter 类的新实例
		/// </summary>
		public AssociateParameter()
		{
			this.m_startPointID = 0;
			this.m_startPoint = Point2D.Empty;
			this.m_endPoint = Point2D.Empty;
		}

		/// <summary>
		/// 起始点的ID
		/// </summary>
		public int StartPointID
		{
			get
			{
				return this.m_startPointID;
			}
			set
			{
				this.m_startPointID = value;
			}
		}

		/// <summary>
		/// Index of the edge's end vertex, always one past StartPointID.
		/// </summary>
		public int EndPointID
		{
			get
			{
				return this.m_startPointID + 1;
			}
		}

		/// <summary>
		/// 关联起始点
		/// </summary>
		public Point2D StartPoint
		{
			get
			{
				return this.m_startPoint;
			}
			set
			{
				this.m_startPoint = value;
			}
		}

		/// <summary>
		/// 关联结束点
		/// </summary>
		public Point2D EndPoint
		{
			get
			{
				return this.m_endPoint;
			}
			set
			{
				this.m_endPoint = value;
			}
		}

		private int m_startPointID;
		private Point2D m_startPoint;
		private Point2D m_endPoint;
	}
}
