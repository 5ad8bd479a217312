/*
 * Toolbar action that copies the selected geometries of the active map window through its map
 * control. It is enabled only when a map window is active and its control reports that copying is
 * possible.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;

	internal class _CtrlActionCopyGeometry : CtrlAction
	{
		public _CtrlActionCopyGeometry()
			: base()
		{
		}

		/// <summary>
		/// If the active form is not a map window, fMap is null and the resulting exception is
		/// logged instead of thrown.
		/// </summary>
		public override void Run()
		{
			try
			{
				IFormMap fMap = Application.ActiveForm as IFormMap;
				fMap.MapControl.Copy();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Any failure while reading CanCopy leaves the action disabled.
		/// </summary>
		public override bool Enable()
		{
			bool result = false;
			try
			{
				IFormMap fMap = Application.ActiveForm as IFormMap;
				if (fMap != null)
				{
					result = fMap.MapControl.CanCopy;
				}
			}
			catch
			{
			}

			return result;
		}

		public override System.Windows.Forms.CheckState Check()
		{
			return System.Windows.Forms.CheckState.Unchecked;
		}
	}
}
