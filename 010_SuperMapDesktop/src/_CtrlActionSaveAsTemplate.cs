/*
 * Saves the current map layout as a template file. Run records a usage event and then asks for a
 * target path with a save dialog whose default name ends in ".ult". Only after OK does it save the
 * plugin's current layout, recording start and success events around SaveAsTemplate. Enable
 * requires a current layout, and Check always reports unchecked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Layout;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.UI.Controls;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	internal class _CtrlActionSaveAsTemplate : CtrlAction
	{
		public _CtrlActionSaveAsTemplate()
			: base()
		{
		}

		public _CtrlActionSaveAsTemplate(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)464130);

				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Title = Properties.CoreResources.String_SaveFileDialogTitle_OutputTemplet;
				saveFileDialog.Filter = SuperMap.Desktop.Properties.LayoutViewResources.String_TemplateUltDlgFilter;
				saveFileDialog.FileName = LayoutViewResources.String_LayoutTemplateName + ".ult";
				// Cancelling stops here, so only the run event is recorded. If SaveAsTemplate
				// throws, no success event is written and the exception is logged under the same
				// function ID.
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart((FunctionID)464130);

					// The layout comes from the plugin's current layout, not from
					// Application.ActiveForm.
					FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
					formLayout.MapLayoutControl.MapLayout.SaveAsTemplate(saveFileDialog.FileName);

					Application.ActiveApplication.UserInfoManage.FunctionSuccess((FunctionID)464130);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)464130);
			}
		}

		public override bool Enable()
		{
			bool enable = false;

			try
			{
				FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
				if (formLayout != null)
				{
					enable = true;
				}
			}
			catch { }

			return enable;
		}

		public override CheckState Check()
		{
			// Always unchecked: the command never shows as a toggle.
			CheckState checkState = CheckState.Unchecked;

			return checkState;
		}
	}
}
