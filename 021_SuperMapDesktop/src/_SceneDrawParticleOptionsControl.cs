/*
 * Options panel for particle drawing with one checkbox that switches keyboard parameter input.
 * RefreshOptionsControlState enables the box only when the active scene has an editable layer, and
 * shows the global ParameterEdit flag. Ticking the box writes that flag and pushes the matching
 * input mode to the drawing manager of every open map and scene window.
 */
using System;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{	
	internal partial class _SceneDrawParticleOptionsControl : SuperMap.Desktop.UI.UIUserControl
	{
		public _SceneDrawParticleOptionsControl()
		{
			InitializeComponent();
			InitialResources();
		}

		public void RefreshOptionsControlState()
		{
			this.m_checkBoxKeyBoardParameterInput.Enabled = IsParamterInputEnabled();
			// Setting Checked here raises CheckedChanged only when the value differs. That handler
			// then rewrites the global flag with this same value and reapplies the mode to all
			// windows.
			this.m_checkBoxKeyBoardParameterInput.Checked = GlobalParameters.ParameterEdit;
		}

		/// <summary>
		///  初始化控件资源
		/// </summary>
		private void InitialResources()
		{
			this.m_groupBoxEditSetting.Text = RealspaceEffectResources.String_Group_EditOption;			
			this.m_checkBoxKeyBoardParameterInput.Text = RealspaceEffectResources.String_DrawOptions_ParameterInput;			
		}

		#region 状态更新的相关方法

		/// <summary>
		/// 设置Option中参数编辑选项状态
		/// </summary>
		private bool IsParamterInputEnabled()
		{
			bool result = false;
			try
			{
				// 跟绘制对象的状态做统一的约束和限定
				IFormScene formScene = Application.ActiveForm as IFormScene;
				if (formScene != null)
				{
					SuperMap.Realspace.Layer3D editableLayer = formScene.SceneControl.ActiveEditableLayer;
					// A non-scene form, no active layer, or a layer that is not editable leaves
					// the box disabled.
					if (editableLayer != null && editableLayer.IsEditable)
					{
						result = true;
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return result;
		}

		private void UpdateEditInputMode()
		{
			// 录入模式切换，不仅需要修改 Application.ActiveForm.GeometryDrawingManager.ParameterInputMode
			// 而且，还需要动态修改 Application 下所有窗口的 GeometryDrawingManager.ParameterInputMode
			try
			{
				// General is the default; ParameterEdit is used only when the global flag is on.
				ParameterInputMode mode = ParameterInputMode.General;
				if (GlobalParameters.ParameterEdit)
				{
					mode = ParameterInputMode.ParameterEdit;
				}
				IFormManager formManager = Application.ActiveApplication.MainForm.FormManager;
				for (int i = 0; i < formManager.Count; i++)
				{
					// Windows that are neither maps nor scenes are skipped, and any failure in
					// this loop is silently ignored.
					if (formManager[i] is IFormMap)
					{
						(formManager[i] as IFormMap).GeometryDrawingManager.ParameterInputMode = mode;
					}
					else if (formManager[i] is IFormScene)
					{
						(formManager[i] as IFormScene).GeometryDrawingManager.ParameterInputMode = mode;
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		#region 控件事件

		private void m_checkBoxKeyBoardParameterInput_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// The flag is written before the loop so that UpdateEditInputMode reads the new
				// value.
				GlobalParameters.ParameterEdit = this.m_checkBoxKeyBoardParameterInput.Checked;
				this.UpdateEditInputMode();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		#endregion
	}
}
