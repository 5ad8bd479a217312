/*
 * Holds two drawing classes for line input. GeometryDrawingFreePolyLine answers every query with a
 * constant: it is never complete, accepts any input, and returns null for the input method, the
 * result and the preview. GeometryDrawingPolyLine collects any number of points in Parameters as
 * long as no two consecutive points are equal. It never reports completion, so ending the line is
 * left to the caller. It previews the line including the cursor point and builds a GeoLine from at
 * least two points. Its protected GetPoint2Ds copies the parameter points and is shared with the
 * curve drawing that derives from it.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 自由线绘制过程管理类
	/// </summary>
	internal class GeometryDrawingFreePolyLine : GeometryDrawing
	{
		#region 属性
		/// <summary>
		/// 判断是否完成绘制，连续的线永远是未完成的，需要双击结束
		/// </summary>
		public override bool IsCompleted
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 判断输入的新的参数是否有效
		/// </summary>
		/// <param name="newParam"></param>
		/// <returns>是否为有效参数</returns>
		public override bool VerifyInput(GeometryDrawingParameter newParam)
		{
			return true;
		}
		#endregion

		#region 方法

		/// <summary>
		/// 获取下一步输入参数的方式
		/// </summary>
		/// <returns></returns>
		public override ParameterInputMethod GetNextParameterInputMethod()
		{
			return null;
		}

		/// <summary>
		/// 获取绘制的结果
		/// </summary>
		/// <returns></returns>
		public override SuperMap.Data.Geometry GetGeometry()
		{
			return null;
		}

		/// <summary>
		/// 获取绘制过程中的跟踪结果
		/// </summary>
		/// <param name="previewParameter">当前鼠标移动时增加的预览点</param>
		/// <returns></returns>
		public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
		{
			return null;
		}
		#endregion
	}
	/// <summary>
	/// 连续线的过程管理类
	/// </summary>
	internal class GeometryDrawingPolyLine : GeometryDrawing
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public GeometryDrawingPolyLine()
		{
			try
			{
				DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Polyline, 11, 11);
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
		public GeometryDrawingPolyLine(FunctionID funID)
			: base(funID)
		{
			try
			{
				DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Polyline, 11, 11);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 判断是否完成绘制，连续的线永远是未完成的，需要双击结束
		/// </summary>
		public override bool IsCompleted
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// 判断输入的新的参数是否有效
		/// </summary>
		/// <param name="newParam"></param>
		/// <returns>是否为有效参数</returns>
		public override bool VerifyInput(GeometryDrawingParameter newParam)
		{
			bool bResult = false;
			// A point must pass DrawingToolkit's check and must differ from the last accepted
			// point. A repeat of an earlier, non-adjacent point is still accepted, so the line may
			// revisit or cross itself.
			if (DrawingToolkit.VerifyInputPoint2D(newParam.Point2D))
			{
				bResult = true;
				if (this.Parameters.Count > 0 && newParam.Point2D == this.Parameters.LastItem.Point2D)
				{
					bResult = false;
				}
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
				// Two or more points make a line; with zero or one, null is returned and no
				// success or failure is reported.
				if (this.Parameters.Count > 1)
				{
					geometry = new GeoLine(GetPoint2Ds());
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

			try
			{
				if (this.Parameters.Count > 0 && previewParameter.Point2D != Point2D.Empty)
				{
					Point2Ds points = GetPoint2Ds();
					// With two or more points, the cursor point is appended only when it differs
					// from the last point, so hovering on the last vertex previews just the placed
					// line. With a single placed point, it is always appended so the preview has
					// two vertices.
					if (this.Parameters.Count > 1)
					{
						if (this.Parameters[this.Parameters.Count - 1].Point2D != previewParameter.Point2D)
						{
							points.Add(previewParameter.Point2D);
						}
					}
					else
					{
						points.Add(previewParameter.Point2D);
					}

					previewGeometry.ResultGeoemtry = new GeoLine(points);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return previewGeometry;
		}

		/// <summary>
		/// Builds a new Point2Ds holding each parameter's point in input order. Callers add the
		/// preview point to this new collection, so Parameters itself is untouched. If enumeration
		/// throws, the error is logged and the points collected so far are returned.
		/// </summary>
		protected Point2Ds GetPoint2Ds()
		{
			Point2Ds point2Ds = new Point2Ds();
			try
			{
				foreach (GeometryDrawingParameter point in this.Parameters)
				{
					point2Ds.Add(point.Point2D);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return point2Ds;
		}
	}
}
