using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 查看栅格数据集的属性表。
	/// </summary>
	internal class _CtrlActionBrowseGridTabular : CtrlAction
	{
		/// <summary>
		/// 构造函数，初始化查看栅格数据集的属性表实例。
		/// </summary>
		public _CtrlActionBrowseGridTabular()
		{
		}

		/// <summary>
		/// 构造函数，初始化查看栅格数据集的属性表实例。
		/// </summary>
		public _CtrlActionBrowseGridTabular(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		/// <summary>
		/// 查看栅格数据集的属性表的入口方法。
		/// </summary>
		public override void Run()
		{

		}

		/// <summary>
		/// 返回一个值，该值查看栅格数据集的属性表的可用性。
		/// </summary>
		/// <returns></returns>
		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// Only the first active dataset decides. The command is enabled when it is a
				// DatasetGrid, whatever the others are.
				if (Application.ActiveDatasets.Length > 0 && Application.ActiveDatasets[0] is DatasetGrid)
				{
					enable = true;
				}
			}
			catch
			{
                // do nothing.
			}
			return enable; 
		}
	}
}
