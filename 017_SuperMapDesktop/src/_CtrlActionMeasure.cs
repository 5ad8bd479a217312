/*
 * Base class for measuring commands. MapMeasure looks up the measuring tool of whichever form is
 * active each time it is read, rather than caching it. Enable returns true only while the active
 * form is an IFormMap, and any error makes it return false.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionMeasure : CtrlAction
	{
		/// <summary>
		/// 量算对象，当前MapView的量算工具
		/// </summary>
		public Measure MapMeasure
		{
			get
			{
				return Measure.GetMeasure(Application.ActiveForm);
			}
		}

		public _CtrlActionMeasure()
		{
		}

		public _CtrlActionMeasure(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{

		}

		public override void Run()
		{
		}

		public override bool Enable()
		{
			bool bResult = false;
			try
			{
				if(Application.ActiveForm is IFormMap)
				{
					bResult = true;
				}
			}
			catch
			{
			}
			return bResult;
		}
	}
}
