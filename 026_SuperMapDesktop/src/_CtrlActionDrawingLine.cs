/*
 * Configures the line-segment tool through the same three drawing-base hooks as the other drawing
 * actions, with one difference. The GeometryDrawing is chosen from the current drawing dimension,
 * so 2D and 3D drawing share one function ID, drawLineSegment, for both the drawing object and the
 * run count.
 */
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 绘制线控件动作类
	/// </summary>
	internal class _CtrlActionDrawingLine : _CtrlActionDrawingBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public _CtrlActionDrawingLine() : base()
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="caller">ICommand 接口对象，调用者</param>
        public _CtrlActionDrawingLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
		{
		}

		/// <summary>
		/// 获取支持绘制的数据集，返回该数据集数组
		/// </summary>
		/// <returns></returns>
		protected override DatasetType[] GetTargetDatasetType()
		{
            DatasetType[] datasetTypeArray = {DatasetType.CAD,DatasetType.Line,
                                                 DatasetType.LineM,DatasetType.LineZ, 
                                                 DatasetType.Network, DatasetType.Network3D};

			return datasetTypeArray;
		}

		/// <summary>
		/// 获取GeometryDrawing
		/// </summary>
		/// <returns></returns>
		protected override GeometryDrawing GetGeometryDrawing()
		{
            // GetDimension comes from the base class. Any value other than D2 falls to the 3D
            // branch, so a further dimension value would also get GeometryDrawingLine3D.
            if (GetDimension()==DrawingParameterDimension.D2)
            {
                return new GeometryDrawingLine(FunctionID.drawLineSegment);
            }
            else 
            {
                return new GeometryDrawingLine3D(FunctionID.drawLineSegment);
            }
		}

		/// <summary>
		/// 统计功能运行次数
		/// </summary>
		protected override void StasticRunCount()
		{
			Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.drawLineSegment);
		}
	}
}
