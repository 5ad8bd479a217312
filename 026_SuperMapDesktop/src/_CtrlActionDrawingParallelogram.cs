/*
 * Configures the parallelogram tool for the drawing base. Its target list combines the line and
 * network types with the region types, the widest set among these drawing actions. Drawing and run
 * counting both use drawParallelogram.
 */
using System.Drawing;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 绘制平行四边形控件动作类
	/// </summary>
	internal class _CtrlActionDrawingParallelogram : _CtrlActionDrawingBase
	{
        /// <summary>
		/// 构造函数
		/// </summary>
		public _CtrlActionDrawingParallelogram() : base()
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="caller">ICommand 接口对象，调用者</param>
        public _CtrlActionDrawingParallelogram(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
		{
		}
		
		/// <summary>
		/// 获取支持绘制的数据集，返回该数据集数组
		/// </summary>
		/// <returns></returns>
		protected override DatasetType[] GetTargetDatasetType()
		{
            // There are eight types: CAD, the three line forms, both network forms and both region
            // forms.
            DatasetType[] datasetTypeArray = {DatasetType.CAD,DatasetType.Line,
                                                 DatasetType.LineM,DatasetType.LineZ, 
                                                 DatasetType.Network, DatasetType.Network3D,
                                                 DatasetType.Region,DatasetType.RegionZ};

			return datasetTypeArray;
		}

		/// <summary>
		/// 获取GeometryDrawing
		/// </summary>
		/// <returns></returns>
		protected override GeometryDrawing GetGeometryDrawing()
		{
			return new GeometryDrawingParallelogram(FunctionID.drawParallelogram);
		}

		/// <summary>
		/// 统计功能运行次数
		/// </summary>
		protected override void StasticRunCount()
		{
			Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.drawParallelogram);
		}
	}
}
