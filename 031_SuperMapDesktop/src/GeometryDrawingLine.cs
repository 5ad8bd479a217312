/*
 * Drives drawing of a straight two-point segment. VerifyInput keeps the second point off the
 * first, IsCompleted becomes true at exactly two parameters, and GetGeometry then builds a GeoLine
 * from them in input order. Between the two clicks, GetTrackingGeometry returns a rubber-band
 * segment from the first point to the cursor.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 绘制线的过程管理类
	/// </summary>
	internal class GeometryDrawingLine : GeometryDrawing
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public GeometryDrawingLine()
		{
			try
			{
				DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Line, 11, 11);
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
		public GeometryDrawingLine(FunctionID funID)
			: base(funID)
		{
			try
			{
				DrawingCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Line, 11, 11);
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
			bool bResult = false;
			if (DrawingToolkit.VerifyInputPoint2D(newParam.Point2D))
			{
				bResult = true;

				// Only the second point is compared, and only against the first; the first point
				// just has to pass DrawingToolkit's check.
				if (this.Parameters.Count == 1 && this.Parameters[0].Point2D == newParam.Point2D)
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
				// Any count other than two returns null with no success or failure reported. If an
				// exception occurs, it is logged with m_funID and the geometry as built so far is
				// returned.
				if (this.Parameters.Count == 2)
				{
					Point2D[] point2ds = new Point2D[2];
					point2ds[0] = this.Parameters[0].Point2D;
					point2ds[1] = this.Parameters[1].Point2D;
					geometry = new GeoLine(new Point2Ds(point2ds));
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
		/// 获取绘制过程中的跟踪结果
		/// </summary>
		/// <param name="previewParameter">当前预览的参数</param>
		/// <returns></returns>
		public override GeometryDrawingTrackingResult GetTrackingGeometry(GeometryDrawingParameter previewParameter)
		{
			GeometryDrawingTrackingResult previewGeometry = new GeometryDrawingTrackingResult();

			try
			{
				// A preview exists only while one point is placed and the cursor point is
				// non-empty and differs from it; otherwise ResultGeoemtry stays unset.
				if ((this.Parameters.Count == 1) && (this.Parameters[0].Point2D != previewParameter.Point2D)
					&& previewParameter.Point2D != Point2D.Empty)
				{
					previewGeometry.ResultGeoemtry = new GeoLine(new Point2Ds(new[] { this.Parameters[0].Point2D, previewParameter.Point2D }));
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
