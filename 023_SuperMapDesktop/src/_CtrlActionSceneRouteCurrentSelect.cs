/*
 * Keeps a combo box of fly route names in step with the active scene's FlyManager and makes the
 * chosen entry the current route. The list is rebuilt on tab change, on form activation and on
 * route events. Two flags tell Run whether a selection change came from the user or from that
 * rebuilding. This lets repopulating the list skip the usage log and avoid writing the index back
 * to the FlyManager. The combo is enabled only while flying is stopped.
 */
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 漫游路线编辑相关功能按钮动作类
	/// </summary>
	internal class _CtrlActionSceneRouteCurrentSelect : _CtrlActionSceneRouteCurrent
	{
		/// <summary>
		/// 标记事件是否来自 PropertiesChanged
		/// </summary>
		private bool m_runFromPropertiesChanged = false;

		/// <summary>
		/// While this is false, Run skips base.Run and does not write the combo's index back as the
		/// current route; it is cleared only while FlyRouteChanged refills the list.
		/// </summary>
		private bool m_isRunExcute = true;

		public _CtrlActionSceneRouteCurrentSelect(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
		{
			UpdateControl();
		}
		/// <summary>
		/// Application 激活事件处理
		/// </summary>
		public override void Activated(object sender, System.EventArgs e)
		{
			UpdateControl();
		}
		private void UpdateControl()
		{
			IComboBox comboBox = Caller as IComboBox;
			FormScene formScene = Application.ActiveForm as FormScene;
			if (formScene != null)
			{

				comboBox.Items.Clear();
				foreach (Route item in formScene.SceneControl.Scene.FlyManager.Routes)
				{
					comboBox.Items.Add(item.Name);
				}

				if (formScene.SceneControl.Scene.FlyManager.Routes.Count > 0)
				{
					comboBox.SelectedIndex = formScene.SceneControl.Scene.FlyManager.Routes.CurrentRouteIndex;
				}
				else
				{
					comboBox.SelectedIndex = -1;
				}
			}
		}

		/// <summary>
		/// FlyManager 属性变化处理事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void FlyManager_PropertiesChanged(object sender, SuperMap.Realspace.PropertiesChangedEventArgs e)
		{
			try
			{
				// 漫游路线发生了变化
				switch (e.EventType)
				{
					case FlyEventType.FlyRoutesChanged:
						// The list is emptied here only when the last route has been removed.
						if (CurrentFlyManager.Routes.Count == 0)
						{
							IComboBox comboBox = Caller as IComboBox;
							comboBox.Items.Clear();
							comboBox.SelectedText = "";
						}
						break;
					case FlyEventType.FlyRouteChanged:
						// Cleared before refilling, so any Run raised while the list is cleared,
						// refilled and reselected does not push an index back into the FlyManager.
						m_isRunExcute = false;
						// 路线的个数发生了变化
						FormScene formScene = Application.ActiveForm as FormScene;
						IComboBox comboBox1 = Caller as IComboBox;
						comboBox1.Items.Clear();
						for (int i = 0; i < formScene.SceneControl.Scene.FlyManager.Routes.Count; i++)
						{
							comboBox1.Items.Add(formScene.SceneControl.Scene.FlyManager.Routes[i].Name);
						}
						// 添加路线时，如果路线名是数值，会触发ComboBoxItem的Run（意图切换流程线路线），
						// 但此时路线还没完全添加成功，所以不会真正切换路线，而添加路线完成后要显示添加的路线，所以这里再进行设置
						m_runFromPropertiesChanged = true;
						comboBox1.SelectedIndex = formScene.SceneControl.Scene.FlyManager.Routes.CurrentRouteIndex;
						if (comboBox1.Items.Count == 0)
						{
							comboBox1.SelectedText = string.Empty;
						}
						// Re-enabled before the selected text is set, while
						// m_runFromPropertiesChanged still keeps any triggered Run from logging
						// usage.
						m_isRunExcute= true;
						if (CurrentSceneRoute != null)
						{
							comboBox1.SelectedText = CurrentSceneRoute.Name;
						}
						else
						{
							comboBox1.SelectedText = "";
						}
						m_runFromPropertiesChanged = false;
						break;
					case FlyEventType.None:
						break;
					case FlyEventType.FlyStatusChanged:
						break;
					case FlyEventType.FlyTimeLengthChanged:
						break;
					case FlyEventType.FlyNameChanged:
						break;
					default:
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Both flags are reset so that a failure partway through does not leave later user
				// selections ignored or unlogged.
				m_isRunExcute = true;
				m_runFromPropertiesChanged = false;
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override void Run()
		{
			try
			{
				if (!m_runFromPropertiesChanged)
				{
					Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneRouteCurrentSelect);
				}
				if (m_isRunExcute)
				{
					base.Run();
					IComboBox comboBox = Caller as IComboBox;
					CurrentFlyManager.Routes.CurrentRouteIndex = comboBox.SelectedIndex;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneRouteCurrentSelect);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				FormScene formScene = Application.ActiveForm as FormScene;
				// When a route exists but the active form is not a FormScene, this access throws
				// and the empty catch leaves the combo disabled.
				if (CurrentSceneRoute != null && formScene.SceneControl.Scene.FlyManager != null)
				{
					// 只有在漫游为停止状态时才可修改下拉框
					enable = formScene.SceneControl.Scene.FlyManager.Status == FlyStatus.Stop;
				}
				// Enable also clears the selection whenever no route is current, so the box shows
				// no stale route name.
				if (CurrentSceneRoute == null)
				{
					IComboBox comboBox = Caller as IComboBox;
					comboBox.SelectedIndex = -1;
				}
			}
			catch
			{
			}
			return enable;
		}
	}
}
