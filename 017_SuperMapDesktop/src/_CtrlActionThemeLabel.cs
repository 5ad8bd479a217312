/*
 * Menu command with an empty Run that only enables itself when the active form's label layers
 * yield a vector dataset; a non-map active form or any exception disables it.
 */
namespace SuperMap.Desktop
{
	using System.Windows.Forms;

	internal class _CtrlActionThemeLabel : CtrlAction
	{
		public _CtrlActionThemeLabel()
		{ }

		public _CtrlActionThemeLabel(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				enable = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLabelLayers(Application.ActiveForm as SuperMap.Desktop.IFormMap) != null;
			}
			catch
			{ }
			return enable;
		}
	}
}
