/*
 * Dialog for a map window's browsing options: wheel delay, edge panning, selection mode and
 * tolerance, navigation bar visibility and refresh behaviour. Construction builds the controls,
 * localises their text and fills the selection-mode list. Assigning FormMap then copies the map
 * control's current settings into the controls and attaches the handlers. The change handlers only
 * record feature usage, so nothing reaches the map until OK, whose handler writes every control
 * back to the map control and form.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Desktop.Properties;
	using SuperMap.Desktop.UI;
	using SuperMap.UI;
	using MapViewResources = SuperMap.Desktop.Properties.MapViewResources;
	using SelectionMode = SuperMap.UI.SelectionMode;

	public partial class _FormMapBrowseSetting : UIForm
	{
		/// <summary>
		/// Snap setting read from the map control when FormMap is assigned, and handed to the snap
		/// details dialog.
		/// </summary>
		private SnapSetting m_snapSetting;
		private IFormMap m_formMap;

		public IFormMap FormMap
		{
			get
			{
				return this.m_formMap;
			}
			set
			{
				this.m_formMap = value;
				// Assigning null only clears the field; the controls keep their previous values
				// and no handlers are attached.
				if (m_formMap != null)
				{
					// The snap setting and control values are loaded before the handlers are
					// attached, so filling the controls does not fire the usage-logging handlers.
					m_snapSetting = this.m_formMap.MapControl.SnapSetting;
					UpdateControl();
					RegisterEvents();
				}
			}
		}

		public _FormMapBrowseSetting()
		{
			// InitializeComponent must run first because InitializeResources writes text into the
			// controls it creates.
			InitializeComponent();
			InitializeResources();
		}

		/// <summary>
		/// 资源化
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				this.Text = MapViewResources.String_MapBrowseSetting;
				this.m_buttonOK.Text = Resources.String_Button_OK;
				this.m_buttonCancel.Text = Resources.String_Button_Cancel;
				this.m_checkBoxRollingWheelWithoutDelay.Text = MapViewResources.String_CheckBox_RollingWheelWithoutDelay;
				this.m_checkBoxMarginPan.Text = MapViewResources.String_CheckBox_MarginPan;
				this.m_labelSelectionMode.Text = MapViewResources.String_Label_SelectionMode;
				this.m_labelSelectionTolerance.Text = MapViewResources.String_Label_SelectionTolerance;
				this.m_buttonSnapSetting.Text = MapViewResources.String_Button_SnapSetting;
				this.m_checkBoxShowNavigationBar.Text = MapViewResources.String_MapProperty_ShowNavigationBar;
				this.m_checkBoxRefreshInvalidArea.Text = MapViewResources.String_MapProperty_RefreshInInvalidArea;
				this.m_checkBoxIsRefreshAtTracked.Text = MapViewResources.String_MapProperty_RefreshAtTracked;

				// Each item pairs a SelectionMode value with its display text;
				// UpdateSelectionModeComboBox and the OK handler both read that value back through
				// ComboBoxItem.Data.
				this.m_comboBoxSelectionMode.Items.Add(new ComboBoxItem(SelectionMode.ContainInnerPoint, MapViewResources.String_SelectionMode_ContainInnerPoint));
				this.m_comboBoxSelectionMode.Items.Add(new ComboBoxItem(SelectionMode.ContainObject, MapViewResources.String_SelectionMode_ContainObject));
				this.m_comboBoxSelectionMode.Items.Add(new ComboBoxItem(SelectionMode.Intersect, MapViewResources.String_SelectionMode_Intersect));
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 第三步 事件注册
		/// </summary>
		private void RegisterEvents()
		{
			try
			{
				this.m_checkBoxRollingWheelWithoutDelay.CheckedChanged += new EventHandler(m_checkBoxRollingWheelWithoutDelay_CheckedChanged);
				this.m_checkBoxMarginPan.CheckedChanged += new EventHandler(m_checkBoxMarginPan_CheckedChanged);
				this.m_comboBoxSelectionMode.SelectedIndexChanged += new EventHandler(m_comboBoxSelectionMode_SelectedIndexChanged);
				this.m_textBoxSelectionTolerance.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxSelectionTolerance_ValueChanged);
				this.m_buttonSnapSetting.Click += new EventHandler(m_buttonSnapSetting_Click);
				this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 更新当前选择模式
		/// </summary>
		/// <param name="selectionMode"></param>
		private void UpdateSelectionModeComboBox(SelectionMode selectionMode)
		{
			// Linear search for the item whose Data equals the given mode. If none matches, the
			// previous selection is kept, which is no selection on a fresh dialog.
			for (int i = 0; i < this.m_comboBoxSelectionMode.Items.Count; i++)
			{
				if ((SelectionMode)((ComboBoxItem)m_comboBoxSelectionMode.Items[i]).Data == selectionMode)
				{
					m_comboBoxSelectionMode.SelectedIndex = i;
					break;
				}
			}

		}

		/// <summary>
		/// 第二步 更新显示
		/// </summary>
		private void UpdateControl()
		{
			try
			{
				// The checkbox is the inverse of RollingWheelWithoutDelay. A map with
				// RollingWheelWithoutDelay true shows the box unchecked, and OK then writes !false
				// = true back, so an untouched box keeps the setting.
				this.m_checkBoxRollingWheelWithoutDelay.Checked = !this.m_formMap.MapControl.RollingWheelWithoutDelay;
				this.m_checkBoxMarginPan.Checked = this.m_formMap.MapControl.MarginPanEnabled;
				UpdateSelectionModeComboBox(this.m_formMap.MapControl.SelectionMode);
				this.m_textBoxSelectionTolerance.Value = this.m_formMap.MapControl.SelectionTolerance;

				// The navigation bar lives on the concrete FormMap, not on IFormMap. If the cast
				// yields null, the exception is logged and the two refresh checkboxes below are
				// not loaded.
				FormMap formMap = m_formMap as FormMap;
				this.m_checkBoxShowNavigationBar.Checked = formMap.NavigationControl.Visible;

				this.m_checkBoxRefreshInvalidArea.Checked = m_formMap.MapControl.RefreshInInvalidArea;
				this.m_checkBoxIsRefreshAtTracked.Checked = m_formMap.MapControl.RefreshAtTracked;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_checkBoxRollingWheelWithoutDelay_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Like the other change handlers, this only records the feature use; the new value
				// is applied in m_buttonOK_Click.
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapSetMapBrowseCheckBoxWheel);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapSetMapBrowseCheckBoxWheel);
			}
		}

		private void m_checkBoxMarginPan_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapSetMapBrowseCheckBoxMargin);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapSetMapBrowseCheckBoxMargin);
			}
		}

		private void m_comboBoxSelectionMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapSetMapBrowseComboBoxSelectionMode);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapSetMapBrowseComboBoxSelectionMode);
			}
		}

		private void m_textBoxSelectionTolerance_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapSetMapBrowseTextBoxSelectionTolerance);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapSetMapBrowseTextBoxSelectionTolerance);
			}
		}

		private void m_buttonSnapSetting_Click(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapSetMapBrowseButtonSnapSetting);
				// m_snapSetting is only assigned together with m_formMap, so this check keeps the
				// dialog from opening before a map form is set.
				if (m_formMap != null)
				{
					_FormMapSnapDetailsSetting formMapSnapSetting = new _FormMapSnapDetailsSetting();
					formMapSnapSetting.MapSnapSetting = m_snapSetting;
					formMapSnapSetting.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapSetMapBrowseButtonSnapSetting);
			}
		}

		/// <summary>
		/// The designer sets the OK button's DialogResult, so a modal dialog closes after this
		/// handler even when it logs an exception.
		/// </summary>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				this.m_formMap.MapControl.RollingWheelWithoutDelay = !this.m_checkBoxRollingWheelWithoutDelay.Checked;
				this.m_formMap.MapControl.MarginPanEnabled = this.m_checkBoxMarginPan.Checked;
				// With no selected item, reading Data throws. The assignments above are already
				// applied, the ones below are skipped, and only the stack trace is logged.
				this.m_formMap.MapControl.SelectionMode = (SelectionMode)((ComboBoxItem)m_comboBoxSelectionMode.SelectedItem).Data;
				this.m_formMap.MapControl.SelectionTolerance = this.m_textBoxSelectionTolerance.Value;
				FormMap formMap = m_formMap as FormMap;
				formMap.NavigationControl.Visible = this.m_checkBoxShowNavigationBar.Checked;

				this.m_formMap.MapControl.RefreshInInvalidArea = this.m_checkBoxRefreshInvalidArea.Checked;
				this.m_formMap.MapControl.RefreshAtTracked = this.m_checkBoxIsRefreshAtTracked.Checked;

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
	}
}
