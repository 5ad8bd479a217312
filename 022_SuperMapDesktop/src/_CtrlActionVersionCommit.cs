/*
 * Commits edits to a versioned dataset. Run takes the current editable dataset, requires its
 * datasource to have a version manager, and commits only after the reconcile step returns true.
 * Enable allows the command when the active form is a map whose active editable layer holds a
 * vector or grid dataset. Any exception leaves it disabled.
 */
using System;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionVersionCommit : CtrlAction
	{
		public _CtrlActionVersionCommit()
		{
		}

		public _CtrlActionVersionCommit(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}
		public override void Run()
		{
			try
			{
				Dataset currentDataset = _VersionManagerToolkit.GetCurrentEditableDataset();
				if (currentDataset != null && currentDataset.Datasource != null && currentDataset.Datasource.VersionManager != null)
				{
					//首先进行冲突检查处理
					if (_VersionManagerToolkit.VersionReconcileHandle(currentDataset))
					{
						_VersionManagerToolkit.VersionCommit(currentDataset);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}


		public override bool Enable()
		{
			bool result = false;
			try
			{
				IFormMap formMap = Application.ActiveForm as IFormMap;
				if (formMap != null && formMap.MapControl.ActiveEditableLayer != null)
				{
					Layer activeEditableLayer = formMap.MapControl.ActiveEditableLayer;
					if (activeEditableLayer.Dataset is DatasetVector || activeEditableLayer.Dataset is DatasetGrid)
					{
						result = true;
					}
				}
			}
			catch
			{
			}
			return result;
		}
	}
}
