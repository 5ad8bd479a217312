/*
 * Toolbar action that switches the current map window's control to region selection. It shows as
 * checked while that action is active, and is enabled whenever a current map window exists.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Data;
	using SuperMap.Mapping;
	using SuperMap.UI;

	class _CtrlActionSelectRegion:CtrlAction
	{
		public _CtrlActionSelectRegion()
			: base()
		{
		}

		public _CtrlActionSelectRegion(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.GlobalGeometrySelect);
				FormMap fmap = _PluginMapView.CurrentFormMap;
				// With no current map window, the null dereference is caught and logged with the
				// function ID.
				fmap.MapControl.Action = SuperMap.UI.Action.SelectRegion;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, SuperMap.Desktop.InfoType.Exception, SuperMap.Desktop.FunctionID.GlobalGeometrySelect);
			}
		}

		/// <summary>
		/// No try block here: the check only compares CurrentFormMap with null.
		/// </summary>
		public override bool Enable()
		{
			bool result = false;
			if (_PluginMapView.CurrentFormMap != null)
			{
				result = true;
			}
			return result;
		}

		public override System.Windows.Forms.CheckState Check()
		{
			CheckState result = CheckState.Unchecked;
			try
			{
				FormMap fmap = _PluginMapView.CurrentFormMap;
				// With no current map window, the exception is swallowed and the state stays
				// Unchecked.
				if (fmap.MapControl.Action == SuperMap.UI.Action.SelectRegion)
				{
					result = System.Windows.Forms.CheckState.Checked;
				}
			}
			catch
			{
			}

			return result;
		}
	}
}
