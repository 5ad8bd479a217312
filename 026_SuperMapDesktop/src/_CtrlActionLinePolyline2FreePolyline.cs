using System;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 线状 Polyline 转为线状 FreePolyline 的控件按钮动作类
	/// </summary>
	internal class _CtrlActionLinePolyline2FreePolyline : _CtrlActionBaseDraw
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public _CtrlActionLinePolyline2FreePolyline() : base()
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="caller">ICommand 接口对象，调用者</param>
        public _CtrlActionLinePolyline2FreePolyline(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
		{
		}

		/// <summary>
		/// 重写基类的方法，返回该会话当前使用的 MapControl 的 Action
		/// </summary>
		internal override SuperMap.UI.Action MapControlAction
		{
			get
			{
				return SuperMap.UI.Action.FreePolyline;
			}
		}

		/// <summary>
		/// 重写基类方法，判断图形的类型
		/// </summary>
		/// <param name="datasetType"></param>
		/// <returns></returns>
        internal override bool DatasetType(DatasetType datasetType)
		{
			// Only line-type and CAD datasets accept freehand polylines; region datasets are not
			// included.
			bool result = SuperMap.Data.DatasetType.Line == datasetType
                || SuperMap.Data.DatasetType.LineZ == datasetType
                || SuperMap.Data.DatasetType.LineM == datasetType
                || SuperMap.Data.DatasetType.CAD == datasetType;

			return result;
		}
	}
}
