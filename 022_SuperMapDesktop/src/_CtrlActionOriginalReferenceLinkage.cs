/*
 * Toggles linkage between the target and reference maps of the active transformation form. The
 * command is enabled only when such a form is active and both maps use equal projected coordinate
 * systems. Its check state mirrors IsLinkage.
 */
namespace SuperMap.Desktop
{
	using System;
    using System.Windows.Forms;

	internal class _CtrlActionOriginalReferenceLinkage : CtrlAction
	{
		public _CtrlActionOriginalReferenceLinkage()
		{
		}

		public _CtrlActionOriginalReferenceLinkage(IBaseItem caller, IForm formClass)
			:base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				_FormTransformation _formTransformation = Application.ActiveForm as _FormTransformation;
				_formTransformation.IsLinkage = !_formTransformation.IsLinkage;
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
			// Starts false, so a missing form or any exception while comparing projections leaves
			// the command disabled.
			bool result = false;
			try
			{
				_FormTransformation _formTransformation = Application.ActiveForm as _FormTransformation;
				//检查参考地图和目标地图投影是否相等
				if ((_formTransformation != null)
					&& _formTransformation.TargetMapControl.Map.PrjCoordSys.Equals(_formTransformation.ReferenceMapControl.Map.PrjCoordSys))
				{
					result = true;
				}
			}
			catch
			{
			}

			return result;
		}

		public override CheckState Check()
		{
			// Starts Checked, and only a readable IsLinkage of false changes it, so an exception
			// here leaves it Checked.
			CheckState result = CheckState.Checked;
			try
			{
				_FormTransformation _formTransformation = Application.ActiveForm as _FormTransformation;
				if(!_formTransformation.IsLinkage)
				{
					result = CheckState.Unchecked;
				}
			}
			catch
			{
			}

			return result;
		}

	}
}
