/*
 * Shows the grid query parameter dialog modally, creating it on the first Run and reusing that
 * instance afterwards; ShowDialog does not dispose the form when it closes.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Analyst.SpatialAnalyst;

namespace SuperMap.Desktop
{
	internal class _CtrlActionQueryGridParameter : CtrlAction
	{
		/// <summary>
		/// 栅格查询参数设置窗口
		/// </summary>
		private _FormQueryGridSetParameter formQueryGridSetParameter;

		public _CtrlActionQueryGridParameter(IBaseItem caller, IForm formClass) : base(caller, formClass)
		{ 
		
		}

		public override void Run()
		{
			if (formQueryGridSetParameter == null)
			{
				formQueryGridSetParameter = new _FormQueryGridSetParameter();
			}
			formQueryGridSetParameter.ShowDialog();
		}
	}
}
