/*
 * Varies the two-point rectangle drawing only in how the second input is requested, inheriting
 * validation, completion, result and preview from GeometryDrawingRectangle.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 绘制矩形的过程管理类
	/// </summary>
	internal class GeometryDrawingRectangleByWidthHeight : GeometryDrawingRectangle
	{
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public GeometryDrawingRectangleByWidthHeight()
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
		public GeometryDrawingRectangleByWidthHeight(FunctionID funID)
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
		/// 获取下一步输入参数的方式
		/// </summary>
		/// <returns></returns>
		public override ParameterInputMethod GetNextParameterInputMethod()
		{
			ParameterInputMethod method = new ParameterInputMethod(DrawingParameterType.MouseInput);
			try
			{
				// After the first corner, the next input is asked for as width and height,
				// anchored at that corner through BasePoint2D. Before the first corner and after
				// the second, plain mouse input is requested. If an exception occurs, it is logged
				// and the method built so far is returned.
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
	}
}
