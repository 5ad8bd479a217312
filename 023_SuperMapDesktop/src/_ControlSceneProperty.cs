/*
 * Edits the display, stereo, reference-point and projection settings of the scene shown in one
 * scene window, through a two-tab WinForms user control. Assigning FormScene detaches the value
 * handlers, copies the scene's state into the controls with UpdateControl, and only then attaches
 * the handlers again, so filling the controls doesn't write back. While auto refresh is on, each
 * handler writes its one value straight into the scene. With auto refresh off, a handler only
 * marks the panel modified, and SaveProperty later copies every control value into the scene when
 * Apply is pressed or the auto refresh box changes. A dock bar timer re-reads the scene through
 * UpdateControl while auto refresh is on, and projection changes travel through a static event
 * that this control both raises and listens to.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Edits one scene window at a time, held in m_formScene. With no window, the tab control is
	/// hidden and disabled, which is also how the constructor leaves it.
	/// </summary>
	internal class _ControlSceneProperty : UIUserControl
	{
		/// <summary>
		/// The value handlers read this field without null checks. They are attached only while it
		/// is non-null (see the FormScene setter), whereas the auto refresh, Apply and overlap
		/// paths check for null themselves.
		/// </summary>
		private IFormScene m_formScene;
		/// <summary>
		/// When true, each handler writes its value into the scene at once and Apply stays
		/// disabled. When false, edits accumulate in the controls until SaveProperty runs. It
		/// starts true, matching the designer's checked auto refresh box.
		/// </summary>
		private bool m_autoRefresh;
		/// <summary>
		/// Backing field of IsModified. The setter keeps it from staying true while auto refresh is
		/// on.
		/// </summary>
		private bool m_isModified;
		/// <summary>
		/// Created on first use by ShowOverlapOptionsDropDown and reused for every later opening.
		/// </summary>
		private _CustomizeToolStripDropDown m_dropdown;
		/// <summary>
		/// Created once and seeded from the scene's overlapped space size. Its Options then hold
		/// the edited size across openings and are copied into the scene when the dropdown closes
		/// (auto refresh) or by SaveProperty.
		/// </summary>
		private ControlSceneOverlapOptions m_optionsControl;
		/// <summary>
		/// XML of the projection that SaveProperty applies; an empty string makes SaveProperty
		/// clear the scene's projection. UpdatePrjCoordSysInfo sets it from the scene, and
		/// SetProjectionButton_Click sets it while auto refresh is off.
		/// </summary>
		private string m_prjCoordSys;
		/// <summary>
		/// Keeps a strong reference to the handler delegate for as long as this control lives,
		/// because the static event receives only the wrapper built from it in the constructor.
		/// </summary>
		private CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEventHandler WeakPrjCoordSysChangedEventDelegate;
		/// <summary>
		/// Sentinel stored in the first stereo combo item to stand for stereo turned off.
		/// SetStereoMode compares against it to disable stereo instead of setting a mode.
		/// </summary>
		private StereoMode StereoMode_None = (StereoMode)100;

		private System.ComponentModel.IContainer components;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxAutoRefresh;
		private SuperMap.Desktop.UI.UIButton m_buttonApply;
		private SuperMap.Desktop.UI.UITextBox m_textBoxSceneName;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTerrainExaggeration;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxCameraFOV;
		private SuperMap.Desktop.UI.UILabel m_labelTerrainExaggeration;
		private SuperMap.Desktop.UI.UILabel m_labelSceneMode;
		private SuperMap.Desktop.UI.UILabel m_labelCameraFOV;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxStereoSetting;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxParallaxMode;
		private SuperMap.Desktop.UI.UILabel m_labelParallaxMode;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxStereoMode;
		private SuperMap.Desktop.UI.UILabel m_labelStereoMode;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOtherPropertyItems;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsAlwaysUpdate;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsOverlapDisplayed;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsOceanVisible;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsAtmosphereVisible;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsLatLonTextVisible;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsLatLonGridVisible;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsFPSVisible;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsScaleLegendVisible;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsNavigationControlVisible;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsStatusBarVisible;
		private SuperMap.Desktop.UI.UILabel m_labelEyeAngle;
		private SuperMap.Desktop.UI.UILabel m_labelEyeSeparation;
		private SuperMap.Desktop.UI.UILabel m_labelSceneName;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxEyeAngle;
		/// <summary>
		/// Shows the eye separation at 1000 times the scene's StereoEyeSeparation; a scene value of
		/// 0.05 appears here as 50.
		/// </summary>
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxEyeSeparation;
		private System.Windows.Forms.ErrorProvider m_errorProvider;
		private SuperMap.Desktop.UI.UITextBox m_textBoxSceneMode;
		private SuperMap.Desktop.UI.UIButton m_buttonOvarlapOptions;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxReferenceGeodeticPoint;
		private SuperMap.Desktop.UI.UILabel m_labelLatitude;
		private SuperMap.Desktop.UI.UILabel m_labelLongtitude;
		/// <summary>
		/// Holds the listed city points followed by one custom item. The handlers treat the last
		/// index as "the typed longitude and latitude match no city".
		/// </summary>
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxReferenceGeodeticPoints;
		private SuperMap.Desktop.UI.UILabel m_labelReferenceGeodeticPoints;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxLatitude;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxLongtitude;
		private SuperMap.Desktop.UI.UITabControl m_tabControlProperty;
		private System.Windows.Forms.TabPage m_tabPageBaseProperty;
		/// <summary>
		/// The FormScene setter removes this page for globe scenes and adds it back for other scene
		/// types.
		/// </summary>
		private System.Windows.Forms.TabPage m_tabPagePrjCoordSys;
		private SuperMap.Desktop.UI.UIPanel m_panelBaseProperty;
		private SuperMap.Desktop.UI.UITextBox m_textBoxPrjCoordSysName;
		private SuperMap.Desktop.UI.UILabel m_labelPrjCoordSysName;
		private SuperMap.Desktop.UI.ButtonDropDown m_buttonPrjCoordSysSetting;
		private SuperMap.Desktop.UI.UILabel m_labelPrjCoordSysUnit;
		private SuperMap.Desktop.UI.UITextBox m_textBoxPrjCoordSysUnit;
		private SuperMap.Desktop.UI.UITextBox m_textBoxPrjCoordSysInfo;

		/// <summary>
		/// Switching scenes runs in a fixed order: handlers come off the old window, the controls
		/// are filled from the new one, then handlers are attached. This order keeps
		/// UpdateControl's assignments from echoing back into the scene as edits.
		/// </summary>
		public IFormScene FormScene
		{
			get
			{
				return m_formScene;
			}
			set
			{
				// Reassigning the same window does nothing, which keeps RegisterEvents from adding
				// a second copy of every handler.
				if (m_formScene != value)
				{
					if (m_formScene != null)
					{
						// Runs before the field changes, so the removal matches the handlers
						// attached for the old window.
						this.UnRegisterEvents();
					}
					m_formScene = value;
					// Runs while handlers are detached. For a null value it does nothing and
					// leaves the old values in the now hidden controls.
					this.UpdateControl(m_formScene);
					if (m_formScene != null)
					{
						this.m_tabControlProperty.Enabled = true;
						this.m_tabControlProperty.Visible = true;
						// Globe scenes lose the projection tab; any other scene type gets it back
						// if an earlier globe removed it.
						if (m_formScene.SceneControl.Scene.Type == SceneType.Globe)
						{
							if (this.m_tabControlProperty.Contains(this.m_tabPagePrjCoordSys))
							{
								this.m_tabControlProperty.TabPages.Remove(this.m_tabPagePrjCoordSys);
							}
						}
						else if (!this.m_tabControlProperty.Contains(this.m_tabPagePrjCoordSys))
						{
							this.m_tabControlProperty.TabPages.Add(this.m_tabPagePrjCoordSys);
						}
						this.RegisterEvents();
					}
					else
					{
						// No window, so the whole editor is hidden. The auto refresh box and Apply
						// button sit outside the tab control and stay visible.
						this.m_tabControlProperty.Enabled = false;
						this.m_tabControlProperty.Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// The setter reconciles the flag with auto refresh and drives the Apply button. Trace:
		/// with auto refresh off, setting true keeps true and enables Apply; with auto refresh on,
		/// the same assignment is reset to false and Apply stays disabled.
		/// </summary>
		internal bool IsModified
		{
			get
			{
				return m_isModified;
			}
			set
			{
				m_isModified = value;
				if (m_autoRefresh && m_isModified)
				{
					m_isModified = false;
				}
				this.m_buttonApply.Enabled = m_isModified && !m_autoRefresh;
			}
		}

		/// <summary>
		/// Builds the controls and fills captions and lists before any scene handler is attached,
		/// so populating the combos, including the initial city selection, writes nothing to a
		/// scene.
		/// </summary>
		public _ControlSceneProperty()
		{
			InitializeComponent();
			this.InitializeResources();
			this.m_autoRefresh = true;
			this.m_tabControlProperty.Enabled = false;
			this.m_tabControlProperty.Visible = false;

			// Longitude is bounded to -180..180 and latitude to -90..90, both ends included. The
			// lat/lon handlers use the pair only while neither box reports an error.
			this.m_textBoxLongtitude.MinValue = -180;
			this.m_textBoxLongtitude.MaxValue = 180;
			this.m_textBoxLatitude.MinValue = -90;
			this.m_textBoxLatitude.MaxValue = 90;
			this.m_textBoxLongtitude.RangeType = RangeType.Include;
			this.m_textBoxLatitude.RangeType = RangeType.Include;

			// The projection button opens a menu built by InitializeProjectionSettingItems.
			this.m_buttonPrjCoordSysSetting.DropDownMode = ButtonDropDownMode.ShowMenu;

			this.Load += new EventHandler(_ControlSceneProperty_Load);
			// At design time no form is looked up. At run time, an active form that isn't a scene
			// window makes the cast null; the setter then sees no change and the editor stays
			// hidden.
			if (!this.DesignMode)
			{
				FormScene = Application.ActiveForm as IFormScene;
			}
            // The handler is wrapped rather than subscribed directly. The wrapper is added to the
            // static PrjCoordSysWrap event and given a callback that removes it from that event,
            // while the field keeps the real delegate referenced.
            this.WeakPrjCoordSysChangedEventDelegate = new CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEventHandler(this.PrjCoordSysChangedEvent);
            WeakPrjCoordSysChangedEventHandler weakCallResultHandler = new WeakPrjCoordSysChangedEventHandler(this.WeakPrjCoordSysChangedEventDelegate);
            weakCallResultHandler.RemoveDelegateCode = (weakEventHandler) => CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEvent -= weakEventHandler;
            CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEvent += (CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEventHandler)weakCallResultHandler;

		}

		/// <summary>
		/// Registers the parameterless UpdateControl with the main form's dock bar timer, so the
		/// panel re-reads the scene on each tick while auto refresh is on. A main form that isn't a
		/// FormBase throws into the catch and is only logged.
		/// </summary>
		private void _ControlSceneProperty_Load(object sender, EventArgs e)
		{
			try
			{
				FormBase parent = Application.ActiveApplication.MainForm as FormBase;
				DockBarTimer timer = parent.DockBarTimer;
				if (timer != null)
				{
					timer.Register(new MethodInvoker(this.UpdateControl));
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Toggling auto refresh either way first pushes every control value into the scene.
		/// Turning it on after edits: m_autoRefresh becomes true, SaveProperty writes everything,
		/// the pending flag causes a refresh, and the setter resets the flag to false. Turning it
		/// off: values are written, no refresh happens, and IsModified = false keeps Apply disabled
		/// until the next edit.
		/// </summary>
		private void m_checkBoxAutoRefresh_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_autoRefresh = this.m_checkBoxAutoRefresh.Checked;
				this.SaveProperty();
				if (this.IsModified && m_formScene != null && m_formScene.SceneControl != null && m_formScene.SceneControl.Scene != null)
				{
					m_formScene.SceneControl.Scene.Refresh();
				}
				IsModified = this.m_checkBoxAutoRefresh.Checked;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Applies all control values in one pass and refreshes the scene only if edits were
		/// pending. It then clears the flag, which also disables Apply.
		/// </summary>
		private void m_buttonApply_Click(object sender, EventArgs e)
		{
			try
			{
				this.SaveProperty();
				if (this.IsModified && m_formScene != null && m_formScene.SceneControl != null && m_formScene.SceneControl.Scene != null)
				{
					m_formScene.SceneControl.Scene.Refresh();
				}
				this.IsModified = false;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Mirrors the window title into the read-only scene name box.
		/// </summary>
		private void FormScene_TextChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_textBoxSceneName.Text = (this.m_formScene as Form).Text;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// An edit that leaves the box in an error state is ignored entirely: it is neither applied
		/// nor marked modified. The designer bounds this box to 0..180 with one decimal digit.
		/// </summary>
		private void m_textBoxCameraFOV_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_textBoxCameraFOV.CurrentErrorType == TextBoxNumeric.ErrorType.None)
				{
					// Reports this function id before applying the value, and the catch logs with
					// the same id. The other handlers below follow the same pattern with their own
					// ids.
					Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)401667);
					if (this.m_autoRefresh)
					{
						m_formScene.SceneControl.Scene.CameraFOV = this.m_textBoxCameraFOV.Value;
					}
					this.IsModified = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)401667);
			}
		}

		private void m_textBoxTerrainExaggeration_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)401669);
				if (this.m_autoRefresh)
				{
					// Unlike the other handlers, this one forces a scene refresh right after
					// setting the value.
					m_formScene.SceneControl.Scene.TerrainExaggeration = this.m_textBoxTerrainExaggeration.Value;
					m_formScene.SceneControl.Scene.Refresh();
				}
				this.IsModified = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)401669);
			}
		}

		/// <summary>
		/// Horizontal split while scene antialiasing is globally on is the one choice with effects
		/// beyond this scene. The user must confirm turning antialias off, and on confirmation the
		/// scene window is closed and reopened. Any other choice goes through SetStereoMode when
		/// auto refresh is on.
		/// </summary>
		private void m_comboBoxStereoMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)402433);
				ComboBoxItem item = m_comboBoxStereoMode.SelectedItem as ComboBoxItem;
				if (item != null)
				{
					StereoMode mode = (StereoMode)(item.Data);
					DialogResult result;
					if (mode == StereoMode.SPLIT_HORIZONTAL && GlobalParameters.UseSceneAntialias)
					{
						result = MessageBox.Show(SuperMap.Desktop.Properties.RealspaceViewResources.String_StereoMode_Warning, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
						if (result == DialogResult.No)
						{
							// Declined: the combo is put back to the scene's current state, index
							// 0 when stereo is off. That selection change re-enters this handler
							// with the restored item.
							if (!m_formScene.SceneControl.Scene.IsStereoEnabled)
							{
								m_comboBoxStereoMode.SelectedIndex = 0;
							}
							else
							{
								UpdateComboBox(m_comboBoxStereoMode, m_formScene.SceneControl.Scene.StereoMode);
							}
						}
						else
						{
							// Accepted: antialias is turned off globally first, then stereo and
							// the chosen mode are set on the current window before it is
							// recreated.
							GlobalParameters.UseSceneAntialias = false;
							m_formScene.SceneControl.Scene.IsStereoEnabled = true;
							m_formScene.SceneControl.Scene.StereoMode = mode;
							string sceneName = (m_formScene as Form).Text;
							// A name not found among the workspace scenes means the scene isn't
							// stored there. Its state then travels as XML into a new window that
							// takes the old title. A workspace scene is saved and reopened by name
							// instead.
							int index = Application.ActiveApplication.Workspace.Scenes.IndexOf(sceneName);
							if (index == -1)
							{
								string xmlStr = m_formScene.SceneControl.Scene.ToXML();
								m_formScene.NeedSave = false;
                                (Application.ActiveApplication.MainForm.FormManager as _FormManager).Close(m_formScene);
                                // The field is replaced directly, not through the FormScene
                                // setter, so the unregister, update and register steps don't run
                                // for the new window here.
                                m_formScene = Application.ActiveApplication.CreateSceneWindow();
								m_formScene.SceneControl.Scene.FromXML(xmlStr);
								(m_formScene as Form).Text = sceneName;
							}
							else
							{
								m_formScene.Save();
								m_formScene.NeedSave = false;
                                (Application.ActiveApplication.MainForm.FormManager as _FormManager).Close(m_formScene);
                                _PluginRealspaceView.ShowScene(sceneName, 0);
							}
						}
					}
					else if (this.m_autoRefresh)
					{
						SetStereoMode(mode);
					}
					// Re-evaluates which stereo sub-controls are usable for the item now selected.
					EnableStereoGroupBox();
				}
				this.IsModified = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)402433);
			}
		}

		/// <summary>
		/// Applies the parallax only with auto refresh on, but always re-runs EnableStereoGroupBox,
		/// because the eye angle box depends on the parallax choice.
		/// </summary>
		private void m_comboBoxParallaxMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)402434);
				if (this.m_autoRefresh)
				{
					ComboBoxItem item = this.m_comboBoxParallaxMode.SelectedItem as ComboBoxItem;
					if (item != null)
					{
						m_formScene.SceneControl.Scene.ParallaxMode = (ParallaxMode)(item.Data);
					}
				}
				EnableStereoGroupBox();
				this.IsModified = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)402434);
			}
		}

		private void m_textBoxEyeSeparation_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_textBoxEyeSeparation.CurrentErrorType == TextBoxNumeric.ErrorType.None)
				{
					Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)402435);
					if (this.m_autoRefresh)
					{
						// Converts the box back to scene units: 50 in the box becomes 0.05 in
						// StereoEyeSeparation.
						m_formScene.SceneControl.Scene.StereoEyeSeparation = 0.001 * this.m_textBoxEyeSeparation.Value;
					}
					this.IsModified = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)402435);
			}
		}

		/// <summary>
		/// EnableStereoGroupBox enables this box only when a stereo item is chosen and parallax is
		/// off-axis.
		/// </summary>
		private void m_textBoxEyeAngle_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)402436);
				if (this.m_autoRefresh)
				{
					m_formScene.SceneControl.Scene.StereoEyeAngle = this.m_textBoxEyeAngle.Value;
				}
				this.IsModified = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)402436);
			}
		}

		/// <summary>
		/// The visibility boxes all work the same way: the flag goes to the scene only with auto
		/// refresh on, and the panel is marked modified either way so SaveProperty picks it up
		/// later.
		/// </summary>
		private void m_checkBoxIsNavigationControlVisible_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)401671);
				if (this.m_autoRefresh)
				{
					m_formScene.SceneControl.NavigationControl.IsVisible = this.m_checkBoxIsNavigationControlVisible.Checked;
				}
				this.IsModified = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)401671);
			}
		}

		private void m_checkBoxIsStatusBarVisible_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)401670);
				if (this.m_autoRefresh)
				{
					m_formScene.SceneControl.IsStatusBarVisible = this.m_checkBoxIsStatusBarVisible.Checked;
				}
				this.IsModified = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)401670);
			}
		}

		private void m_checkBoxIsFPSVisible_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)398337);
				if (this.m_autoRefresh)
				{
					m_formScene.SceneControl.IsFPSVisible = this.m_checkBoxIsFPSVisible.Checked;
				}
				this.IsModified = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)398337);
			}
		}

		private void m_checkBoxIsScaleLegendVisible_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)401672);
				if (this.m_autoRefresh)
				{
					m_formScene.SceneControl.Scene.IsScaleLegendVisible = this.m_checkBoxIsScaleLegendVisible.Checked;
				}
				this.IsModified = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)401672);
			}
		}

		private void m_checkBoxIsOceanVisible_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)401675);
				if (this.m_autoRefresh)
				{
					m_formScene.SceneControl.Scene.Ocean.IsVisible = this.m_checkBoxIsOceanVisible.Checked;
				}
				this.IsModified = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)401675);
			}
		}

		private void m_checkBoxIsAtmosphereVisible_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)401674);
				if (this.m_autoRefresh)
				{
					m_formScene.SceneControl.Scene.Atmosphere.IsVisible = this.m_checkBoxIsAtmosphereVisible.Checked;
				}
				this.IsModified = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)401674);
			}
		}

		/// <summary>
		/// Besides the grid itself, this also decides whether the grid-text box is usable: it is
		/// enabled only while the grid box is checked.
		/// </summary>
		private void m_checkBoxIsLatLonGridVisible_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)401673);
				if (this.m_autoRefresh)
				{
					m_formScene.SceneControl.Scene.LatLonGrid.IsVisible = this.m_checkBoxIsLatLonGridVisible.Checked;
				}
				this.m_checkBoxIsLatLonTextVisible.Enabled = this.m_checkBoxIsLatLonGridVisible.Checked;
				this.IsModified = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)401673);
			}
		}

		private void m_checkBoxIsLatLonTextVisible_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)401678);
				if (this.m_autoRefresh)
				{
					m_formScene.SceneControl.Scene.LatLonGrid.IsTextVisible = this.m_checkBoxIsLatLonTextVisible.Checked;
				}
				this.IsModified = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)401678);
			}
		}

		private void m_checkBoxIsOverlapDisplayed_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)401676);
				if (this.m_autoRefresh)
				{
					m_formScene.SceneControl.Scene.IsOverlapDisplayed = this.m_checkBoxIsOverlapDisplayed.Checked;
				}
				// The overlap options button is enabled only while the overlap box is unchecked.
				this.m_buttonOvarlapOptions.Enabled = !this.m_checkBoxIsOverlapDisplayed.Checked;
				this.IsModified = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)401676);
			}
		}

		private void m_buttonOvarlapOptions_Click(object sender, EventArgs e)
		{
			try
			{
				this.ShowOverlapOptionsDropDown();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// The always-update flag lives on the scene control, not on the scene, as do the status
		/// bar and FPS flags.
		/// </summary>
		private void m_checkBoxIsAlwaysUpdate_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)398338);
				if (this.m_autoRefresh)
				{
					m_formScene.SceneControl.IsAlwaysUpdate = this.m_checkBoxIsAlwaysUpdate.Checked;
				}
				this.IsModified = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)398338);
			}
		}

		/// <summary>
		/// Reacts only while this box is focused, so values set from code by the city combo or
		/// UpdateControl don't loop back. With both boxes valid, it looks the typed point up among
		/// the city items, skipping the last (custom) item. A match selects that city; otherwise
		/// the custom item is selected.
		/// </summary>
		private void m_textBoxLatitude_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_textBoxLatitude.Focused)
				{
					if (this.m_textBoxLatitude.CurrentErrorType == TextBoxNumeric.ErrorType.None && this.m_textBoxLongtitude.CurrentErrorType == TextBoxNumeric.ErrorType.None)
					{
						Point3D referenceGeodeticPoint = new Point3D(this.m_textBoxLongtitude.Value, this.m_textBoxLatitude.Value, 0);
						bool find = false;
						for (int i = 0; i < this.m_comboBoxReferenceGeodeticPoints.Items.Count - 1; i++)
						{
							// A city matches only when Equals holds between its stored point and
							// the typed point, whose Z is 0 like every stored city point.
							if (((Point3D)(this.m_comboBoxReferenceGeodeticPoints.Items[i] as ComboBoxItem).Data).Equals(referenceGeodeticPoint))
							{
								this.m_comboBoxReferenceGeodeticPoints.SelectedIndex = i;
								find = true;
								break;
							}
						}
						if (!find)
						{
							// Selecting the custom item fires the combo handler, which ignores the
							// last index, so the typed values are kept.
							this.m_comboBoxReferenceGeodeticPoints.SelectedIndex = this.m_comboBoxReferenceGeodeticPoints.Items.Count - 1;
						}
						if (this.m_autoRefresh)
						{
							m_formScene.SceneControl.Scene.ReferenceGeodeticPoint = referenceGeodeticPoint;
						}
						this.IsModified = true;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Mirror of the latitude handler for the longitude box. Both build the point as
		/// (longitude, latitude, 0).
		/// </summary>
		private void m_textBoxLongtitude_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_textBoxLongtitude.Focused)
				{
					if (this.m_textBoxLongtitude.CurrentErrorType == TextBoxNumeric.ErrorType.None && this.m_textBoxLatitude.CurrentErrorType == TextBoxNumeric.ErrorType.None)
					{
						Point3D referenceGeodeticPoint = new Point3D(this.m_textBoxLongtitude.Value, this.m_textBoxLatitude.Value, 0);
						bool find = false;
						for (int i = 0; i < this.m_comboBoxReferenceGeodeticPoints.Items.Count - 1; i++)
						{
							if (((Point3D)(this.m_comboBoxReferenceGeodeticPoints.Items[i] as ComboBoxItem).Data).Equals(referenceGeodeticPoint))
							{
								this.m_comboBoxReferenceGeodeticPoints.SelectedIndex = i;
								find = true;
								break;
							}
						}
						if (!find)
						{
							this.m_comboBoxReferenceGeodeticPoints.SelectedIndex = this.m_comboBoxReferenceGeodeticPoints.Items.Count - 1;
						}
						if (this.m_autoRefresh)
						{
							m_formScene.SceneControl.Scene.ReferenceGeodeticPoint = referenceGeodeticPoint;
						}
						this.IsModified = true;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// A city selection copies its point into the boxes and, with auto refresh on, into the
		/// scene. The custom item at the last index changes nothing, so the boxes keep whatever was
		/// typed. The box handlers skip these assignments unless their own box has focus.
		/// </summary>
		private void m_comboBoxReferenceGeodeticPoints_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_comboBoxReferenceGeodeticPoints.SelectedIndex != this.m_comboBoxReferenceGeodeticPoints.Items.Count - 1)
				{
					ComboBoxItem item = this.m_comboBoxReferenceGeodeticPoints.SelectedItem as ComboBoxItem;
					// X holds longitude and Y latitude, matching the order the lat/lon handlers
					// use to build points.
					Point3D referenceGeodeticPoint = (Point3D)(item.Data);
					this.m_textBoxLongtitude.Value = referenceGeodeticPoint.X;
					this.m_textBoxLatitude.Value = referenceGeodeticPoint.Y;
					if (this.m_autoRefresh)
					{
						m_formScene.SceneControl.Scene.ReferenceGeodeticPoint = referenceGeodeticPoint;
					}
					this.IsModified = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Opens the coordinate system dialog seeded with the scene's projection, with
		/// GeoCoorSysVislble set false. On OK, the projection is set on the scene even when auto
		/// refresh is off, and then broadcast.
		/// </summary>
		private void MoreProjectionButton_Click(object sender, EventArgs e)
		{
			try
			{
				PrjCoordSys prjCoordSys = null;
				if (m_formScene != null)
				{
					prjCoordSys = m_formScene.SceneControl.Scene.PrjCoordSys;
				}
				FormCoordSysSetting frmSet = new FormCoordSysSetting();
				frmSet.GeoCoorSysVislble = false;
				frmSet.CurrentPrjCoordSys = prjCoordSys;
				if(frmSet.ShowDialog() == DialogResult.OK)
				{
					m_formScene.SceneControl.Scene.PrjCoordSys = frmSet.CurrentPrjCoordSys;

                    // This control is itself subscribed to the broadcast, so
                    // PrjCoordSysChangedEvent refreshes the projection tab and the reference point
                    // group.
                    CommonToolkit.PrjCoordSysWrap.SendPrjCoordSysChanged(frmSet.CurrentPrjCoordSys, DataType.PRJ_SCENE);
					this.IsModified = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Each favourite menu item carries its file path in Tag. With auto refresh on, the
		/// projection read from that file is applied and broadcast at once; otherwise it is stored
		/// as XML in m_prjCoordSys for SaveProperty.
		/// </summary>
		private void SetProjectionButton_Click(object sender, EventArgs e)
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)143621);

				ToolStripMenuItem menu = sender as ToolStripMenuItem;
				PrjCoordSys prjCoordSys = _LoadMyFavoritePrjCoordSys.GetPrjCoordSysFromFile(menu.Tag as string);
				if (this.m_autoRefresh)
				{                    
					m_formScene.SceneControl.Scene.PrjCoordSys = prjCoordSys;
                    CommonToolkit.PrjCoordSysWrap.SendPrjCoordSysChanged(prjCoordSys, DataType.PRJ_SCENE);
				}
				else
				{
					m_prjCoordSys = prjCoordSys.ToXML();
				}
				// The reference point is editable only with no projection or a non-earth one; any
				// other projection type disables the group.
				this.m_groupBoxReferenceGeodeticPoint.Enabled = prjCoordSys == null || prjCoordSys.Type == PrjCoordSysType.NonEarth;
				IsModified = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)143621);
			}
		}

		/// <summary>
		/// Receives scene projection broadcasts from any sender but acts only on the scene data
		/// type. It refreshes the projection tab and recomputes whether the reference point group
		/// is editable, and through UpdatePrjCoordSysInfo it also overwrites m_prjCoordSys.
		/// </summary>
		private void PrjCoordSysChangedEvent(object sender, CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEventArgs e)
		{
			try
			{
				if (e.DataType == DataType.PRJ_SCENE)
				{
					this.UpdatePrjCoordSysInfo(e.PrjCoordSys);
					this.m_groupBoxReferenceGeodeticPoint.Enabled = (e.PrjCoordSys == null) || (e.PrjCoordSys.Type == PrjCoordSysType.NonEarth);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Sets every caption from resource strings, then fills the stereo, parallax, city and
		/// projection lists. It runs from the constructor before any scene handler is attached.
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				this.m_tabPageBaseProperty.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_TabPage_BaseSetting;
				this.m_tabPagePrjCoordSys.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_TabPage_ProjectionSetting;

				this.m_labelSceneName.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Label_SceneName;
				this.m_labelCameraFOV.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Label_CameraFOV;
				this.m_labelSceneMode.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Label_SceneMode;
				this.m_labelTerrainExaggeration.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Label_TerrainExaggeration;

				// The terrain exaggeration box gets a non-blinking warning icon with a two-line
				// message. This class sets it once here and never clears it.
				this.m_errorProvider.SetIconAlignment(this.m_textBoxTerrainExaggeration, ErrorIconAlignment.MiddleRight);
				this.m_errorProvider.Icon = SuperMap.Desktop.UI.Properties.ControlsResources.Icon_Warning;
				this.m_errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
				string errorInfo = SuperMap.Desktop.Properties.RealspaceViewResources.String_Message_VisibleAnaystError1 +
					"\n" +
					SuperMap.Desktop.Properties.RealspaceViewResources.String_Message_VisibleAnaystError2;
				this.m_errorProvider.SetError(this.m_textBoxTerrainExaggeration, errorInfo);

				this.m_groupBoxStereoSetting.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_GroupBox_StereoSetting;
				this.m_labelStereoMode.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Label_StereoMode;
				this.m_labelParallaxMode.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Label_ParallaxMode;
				this.m_labelEyeSeparation.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Label_EyeSeparation;
				this.m_labelEyeAngle.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Label_EyeAngle;

				this.m_groupBoxOtherPropertyItems.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_GroupBox_OtherPropertyItems;
				this.m_checkBoxIsNavigationControlVisible.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_CheckBox_IsNavigationControlVisible;
				this.m_checkBoxIsStatusBarVisible.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_CheckBox_IsStatusBarVisible;
				this.m_checkBoxIsFPSVisible.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_CheckBox_IsFPSVisible;
				this.m_checkBoxIsScaleLegendVisible.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_CheckBox_IsScaleLegendVisible;
				this.m_checkBoxIsOceanVisible.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_CheckBox_IsOceanVisible;
				this.m_checkBoxIsAtmosphereVisible.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_CheckBox_IsAtmosphereVisible;
				this.m_checkBoxIsLatLonGridVisible.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_CheckBox_IsLatLonGridVisible;
				this.m_checkBoxIsLatLonTextVisible.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_CheckBox_IsLatLonTextVisible;
				this.m_checkBoxIsOverlapDisplayed.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_CheckBox_IsOverlapDisplayed;
				this.m_buttonOvarlapOptions.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Button_OverlapOpitions;
				this.m_checkBoxIsAlwaysUpdate.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_CheckBox_IsAlwaysUpdate;

				this.m_groupBoxReferenceGeodeticPoint.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_GroupBox_ReferencePoint;
				this.m_labelReferenceGeodeticPoints.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Label_CityGeoPoint;
				this.m_labelLongtitude.Text = SuperMap.Desktop.Properties.Resources.String_Label_Longtitude;
				this.m_labelLatitude.Text = SuperMap.Desktop.Properties.Resources.String_Label_Latitude;
				
				this.m_buttonPrjCoordSysSetting.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Button_ProjectionSetting;
				this.m_labelPrjCoordSysName.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Label_PrjCoordSysName;
				this.m_labelPrjCoordSysUnit.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Label_PrjCoordSysUnit;

				this.m_checkBoxAutoRefresh.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DPropertyContainer_checkBoxRefresh;
				this.m_buttonApply.Text = SuperMap.Desktop.Properties.Resources.String_Button_Apply;

				this.InitializeStereoModeItems();
				this.InitializeParallaxModeItems();
				this.InitializeReferenceGeodeticPoints();
				this.InitializeProjectionSettingItems();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Index 0 holds the StereoMode_None sentinel. UpdateStereoMode, EnableStereoGroupBox and
		/// the declined-warning branch all treat index 0 as stereo off. The rest follow the shared
		/// toolkit table.
		/// </summary>
		private void InitializeStereoModeItems()
		{
			try
			{
				this.m_comboBoxStereoMode.Items.Add(new ComboBoxItem(StereoMode_None, SuperMap.Desktop.Properties.RealspaceViewResources.String_StereoMode_NONE));
				foreach (var pair in _RealspaceToolkit.SceneStereoMode)
				{
					this.m_comboBoxStereoMode.Items.Add(new ComboBoxItem(pair.Key, pair.Value));
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// EnableStereoGroupBox and SaveProperty cast the selected item's Data to ParallaxMode, so
		/// every item added here must carry one.
		/// </summary>
		private void InitializeParallaxModeItems()
		{
			try
			{
				foreach (var pair in _RealspaceToolkit.SceneParallaxMode)
				{
					this.m_comboBoxParallaxMode.Items.Add(new ComboBoxItem(pair.Key, pair.Value));
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Rebuilds the city list as named points stored as (longitude, latitude, 0), followed by a
		/// custom item. The custom item must stay last, because the lat/lon handlers and the combo
		/// handler treat the last index as custom.
		/// </summary>
		private void InitializeReferenceGeodeticPoints()
		{
			try
			{
				this.m_comboBoxReferenceGeodeticPoints.Items.Clear();
				ComboBoxItem item = new ComboBoxItem();
				item.Name = SuperMap.Desktop.Properties.RealspaceViewResources.String_ComboBoxItem_Beijing;
				item.Data = new Point3D(116.06764901127066, 39.8919528221687, 0);
				this.m_comboBoxReferenceGeodeticPoints.Items.Add(item);
				item = new ComboBoxItem();
				item.Name = SuperMap.Desktop.Properties.RealspaceViewResources.String_ComboBoxItem_Shanghai;
				item.Data = new Point3D(121.44900258569541, 31.253341170864253, 0);
				this.m_comboBoxReferenceGeodeticPoints.Items.Add(item);
				item = new ComboBoxItem();
				item.Name = SuperMap.Desktop.Properties.RealspaceViewResources.String_ComboBoxItem_Xian;
				item.Data = new Point3D(108.9667451067761, 34.275957374363806, 0);
				this.m_comboBoxReferenceGeodeticPoints.Items.Add(item);
				item = new ComboBoxItem();
				item.Name = SuperMap.Desktop.Properties.RealspaceViewResources.String_ComboBoxItem_Haerbin;
				item.Data = new Point3D(126.56611953351134, 45.69346840330766, 0);
				this.m_comboBoxReferenceGeodeticPoints.Items.Add(item);
				item = new ComboBoxItem();
				item.Name = SuperMap.Desktop.Properties.RealspaceViewResources.String_ComboBoxItem_Wulumuqi;
				item.Data = new Point3D(87.57610581270646, 43.78178997020134, 0);
				this.m_comboBoxReferenceGeodeticPoints.Items.Add(item);
				item = new ComboBoxItem();
				item.Name = SuperMap.Desktop.Properties.RealspaceViewResources.String_ComboBoxItem_Lasa;
				item.Data = new Point3D(91.16312836367342, 29.710373755137326, 0);
				this.m_comboBoxReferenceGeodeticPoints.Items.Add(item);
				item = new ComboBoxItem();
				item.Name = SuperMap.Desktop.Properties.RealspaceViewResources.String_ComboBoxItem_Chongqing;
				item.Data = new Point3D(106.51881874180651, 29.478894156411354, 0);
				this.m_comboBoxReferenceGeodeticPoints.Items.Add(item);
				item = new ComboBoxItem();
				item.Name = SuperMap.Desktop.Properties.RealspaceViewResources.String_ComboBoxItem_Haikou;
				item.Data = new Point3D(110.34580929104115, 19.970155522634784, 0);
				this.m_comboBoxReferenceGeodeticPoints.Items.Add(item);
				item = new ComboBoxItem();
				item.Name = SuperMap.Desktop.Properties.RealspaceViewResources.String_ComboBoxItem_Hongkong;
				item.Data = new Point3D(114.09264452835933, 22.42803160157952, 0);
				this.m_comboBoxReferenceGeodeticPoints.Items.Add(item);
				item = new ComboBoxItem();
				item.Name = SuperMap.Desktop.Properties.RealspaceViewResources.String_ComboBoxItem_Taipei;
				item.Data = new Point3D(121.50290071844546, 25.008413071258342, 0);
				this.m_comboBoxReferenceGeodeticPoints.Items.Add(item);
				item = new ComboBoxItem();
				item.Name = SuperMap.Desktop.Properties.RealspaceViewResources.String_ComboBoxItem_Sansha;
				item.Data = new Point3D(112.340717, 16.836601, 0);
				this.m_comboBoxReferenceGeodeticPoints.Items.Add(item);
				item = new ComboBoxItem();
				item.Name = SuperMap.Desktop.Properties.RealspaceViewResources.String_ComboBoxItem_Custom;
				item.Data = new Point3D();
				this.m_comboBoxReferenceGeodeticPoints.Items.Add(item);
				// Preselects the third city. No handler is attached yet, so neither the boxes nor
				// any scene change here.
				this.m_comboBoxReferenceGeodeticPoints.SelectedIndex = 2;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Builds the projection menu: the favourites found on disk, a separator, then a More item
		/// that opens the full dialog.
		/// </summary>
		private void InitializeProjectionSettingItems()
		{
			try
			{
				this.AddProjectionItems(_LoadMyFavoritePrjCoordSys.GetMyFavoritePrjCoordSysListFromDisk());

				this.m_buttonPrjCoordSysSetting.AddItem(new ToolStripSeparator(), null);

				this.m_buttonPrjCoordSysSetting.AddItem(new ToolStripMenuItem(SuperMap.Desktop.Properties.RealspaceViewResources.String_ToolStripItem_More), MoreProjectionButton_Click);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Walks the favourites tree depth-first and considers only leaves. A leaf becomes a menu
		/// item when its Tag path has an extension and the file's projection isn't earth
		/// longitude/latitude. The item text is the file name without extension, and the Tag keeps
		/// the full path for SetProjectionButton_Click.
		/// </summary>
		private void AddProjectionItems(TreeNode parentNode)
		{
			// Each recursive call has its own try block, so a leaf whose file fails to load is
			// logged and its siblings are still processed.
			try
			{
				if (parentNode.Nodes.Count > 0)
				{
					foreach (TreeNode childNode in parentNode.Nodes)
					{
						this.AddProjectionItems(childNode);
					}
				}
				else
				{
					string fileName = parentNode.Tag.ToString();
					if (System.IO.Path.GetExtension(fileName).Length > 0)
					{
						// Leaves out earth longitude/latitude systems, so the menu offers only
						// other projection types.
						if (CommonToolkit.PrjCoordSysWrap.GetPrjCoordSysFromFile(fileName).Type != PrjCoordSysType.EarthLongitudeLatitude)
						{
							this.m_buttonPrjCoordSysSetting.AddItem(new ToolStripMenuItem(System.IO.Path.GetFileNameWithoutExtension(fileName)) { Tag = fileName }, SetProjectionButton_Click);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Shows the projection's name, unit and description and keeps m_prjCoordSys in step with
		/// it. The name and unit boxes are assigned only when their text differs.
		/// </summary>
		private void UpdatePrjCoordSysInfo(PrjCoordSys prjCoordSys)
		{
			try
			{
				if (prjCoordSys != null)
				{
					this.m_prjCoordSys = prjCoordSys.ToXML();
					string value = prjCoordSys.Name;
					if (this.m_textBoxPrjCoordSysName.Text != value)
					{
						this.m_textBoxPrjCoordSysName.Text = value;
					}
					value = CommonToolkit.UnitWrap.GetDistanceUnitName(prjCoordSys.CoordUnit);
					if (this.m_textBoxPrjCoordSysUnit.Text != value)
					{
						this.m_textBoxPrjCoordSysUnit.Text = value;
					}
					this.m_textBoxPrjCoordSysInfo.Text = CommonToolkit.PrjCoordSysWrap.GetDescription(prjCoordSys);
				}
				else
				{
					// No projection: m_prjCoordSys becomes empty, which SaveProperty turns into a
					// null projection, and the three boxes show the literal text Null.
					this.m_prjCoordSys = string.Empty;
					this.m_textBoxPrjCoordSysName.Text = "Null";
					this.m_textBoxPrjCoordSysUnit.Text = "Null";
					this.m_textBoxPrjCoordSysInfo.Text = "Null";
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Attaches every scene-editing handler, including Apply's click, and pairs one to one with
		/// UnRegisterEvents; only the FormScene setter calls the two. The designer-wired handlers
		/// for the auto refresh box and the overlap button are outside this pair and stay attached.
		/// </summary>
		private void RegisterEvents()
		{
			try
			{
				this.m_textBoxCameraFOV.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxCameraFOV_ValueChanged);
				this.m_textBoxTerrainExaggeration.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxTerrainExaggeration_ValueChanged);
				this.m_comboBoxStereoMode.SelectedIndexChanged += new EventHandler(this.m_comboBoxStereoMode_SelectedIndexChanged);
				this.m_comboBoxParallaxMode.SelectedIndexChanged += new EventHandler(this.m_comboBoxParallaxMode_SelectedIndexChanged);
				this.m_textBoxEyeSeparation.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxEyeSeparation_ValueChanged);
				this.m_textBoxEyeAngle.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxEyeAngle_ValueChanged);
				this.m_checkBoxIsNavigationControlVisible.CheckedChanged += new EventHandler(this.m_checkBoxIsNavigationControlVisible_CheckedChanged);
				this.m_checkBoxIsStatusBarVisible.CheckedChanged += new EventHandler(this.m_checkBoxIsStatusBarVisible_CheckedChanged);
				this.m_checkBoxIsFPSVisible.CheckedChanged += new EventHandler(this.m_checkBoxIsFPSVisible_CheckedChanged);
				this.m_checkBoxIsScaleLegendVisible.CheckedChanged += new EventHandler(this.m_checkBoxIsScaleLegendVisible_CheckedChanged);
				this.m_checkBoxIsOceanVisible.CheckedChanged += new EventHandler(this.m_checkBoxIsOceanVisible_CheckedChanged);
				this.m_checkBoxIsAtmosphereVisible.CheckedChanged += new EventHandler(this.m_checkBoxIsAtmosphereVisible_CheckedChanged);
				this.m_checkBoxIsLatLonGridVisible.CheckedChanged += new EventHandler(this.m_checkBoxIsLatLonGridVisible_CheckedChanged);
				this.m_checkBoxIsLatLonTextVisible.CheckedChanged += new EventHandler(this.m_checkBoxIsLatLonTextVisible_CheckedChanged);
				this.m_checkBoxIsOverlapDisplayed.CheckedChanged += new EventHandler(this.m_checkBoxIsOverlapDisplayed_CheckedChanged);
				this.m_checkBoxIsAlwaysUpdate.CheckedChanged += new EventHandler(this.m_checkBoxIsAlwaysUpdate_CheckedChanged);

				this.m_comboBoxReferenceGeodeticPoints.SelectedIndexChanged += new EventHandler(this.m_comboBoxReferenceGeodeticPoints_SelectedIndexChanged);
				this.m_textBoxLongtitude.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxLongtitude_ValueChanged);
				this.m_textBoxLatitude.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxLatitude_ValueChanged);

				this.m_buttonApply.Click += new EventHandler(this.m_buttonApply_Click);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Removes the same handlers RegisterEvents added. Removing a .NET event handler that isn't
		/// attached has no effect.
		/// </summary>
		private void UnRegisterEvents()
		{
			try
			{
				this.m_textBoxCameraFOV.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxCameraFOV_ValueChanged);
				this.m_textBoxTerrainExaggeration.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxTerrainExaggeration_ValueChanged);
				this.m_comboBoxStereoMode.SelectedIndexChanged -= new EventHandler(this.m_comboBoxStereoMode_SelectedIndexChanged);
				this.m_comboBoxParallaxMode.SelectedIndexChanged -= new EventHandler(this.m_comboBoxParallaxMode_SelectedIndexChanged);
				this.m_textBoxEyeSeparation.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxEyeSeparation_ValueChanged);
				this.m_textBoxEyeAngle.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxEyeAngle_ValueChanged);
				this.m_checkBoxIsNavigationControlVisible.CheckedChanged -= new EventHandler(this.m_checkBoxIsNavigationControlVisible_CheckedChanged);
				this.m_checkBoxIsStatusBarVisible.CheckedChanged -= new EventHandler(this.m_checkBoxIsStatusBarVisible_CheckedChanged);
				this.m_checkBoxIsFPSVisible.CheckedChanged -= new EventHandler(this.m_checkBoxIsFPSVisible_CheckedChanged);
				this.m_checkBoxIsScaleLegendVisible.CheckedChanged -= new EventHandler(this.m_checkBoxIsScaleLegendVisible_CheckedChanged);
				this.m_checkBoxIsOceanVisible.CheckedChanged -= new EventHandler(this.m_checkBoxIsOceanVisible_CheckedChanged);
				this.m_checkBoxIsAtmosphereVisible.CheckedChanged -= new EventHandler(this.m_checkBoxIsAtmosphereVisible_CheckedChanged);
				this.m_checkBoxIsLatLonGridVisible.CheckedChanged -= new EventHandler(this.m_checkBoxIsLatLonGridVisible_CheckedChanged);
				this.m_checkBoxIsLatLonTextVisible.CheckedChanged -= new EventHandler(this.m_checkBoxIsLatLonTextVisible_CheckedChanged);
				this.m_checkBoxIsOverlapDisplayed.CheckedChanged -= new EventHandler(this.m_checkBoxIsOverlapDisplayed_CheckedChanged);
				this.m_checkBoxIsAlwaysUpdate.CheckedChanged -= new EventHandler(this.m_checkBoxIsAlwaysUpdate_CheckedChanged);

				this.m_comboBoxReferenceGeodeticPoints.SelectedIndexChanged -= new EventHandler(this.m_comboBoxReferenceGeodeticPoints_SelectedIndexChanged);
				this.m_textBoxLongtitude.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxLongtitude_ValueChanged);
				this.m_textBoxLatitude.ValueChanged -= new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxLatitude_ValueChanged);

				this.m_buttonApply.Click -= new EventHandler(this.m_buttonApply_Click);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Shows the overlap options control in a dropdown just below the options button. The size
		/// is read from the scene only when the control is first created, so later openings show
		/// the last edited value rather than the scene's current one.
		/// </summary>
		private void ShowOverlapOptionsDropDown()
		{
			try
			{
				if (m_formScene != null)
				{
					if (m_dropdown == null)
					{
						m_dropdown = new _CustomizeToolStripDropDown();
					}
					if (m_optionsControl == null)
					{
						this.m_optionsControl = new ControlSceneOverlapOptions();
						this.m_optionsControl.Options = new SceneOverlapDisplayedOptions();
						this.m_optionsControl.Options.OverlappedSpaceSize = m_formScene.SceneControl.Scene.OverlapDisplayedOptions.OverlappedSpaceSize;
					}
					// Clearing before adding keeps a single host item in the dropdown across
					// openings.
					this.m_dropdown.Items.Clear();
					this.m_optionsControl.DropDown = this.m_dropdown;
					ToolStripControlHost item = new ToolStripControlHost(this.m_optionsControl);
					item.Font = CommonToolkit.ThemeStyleWrap.GetRibbonFont();
                    item.Dock = DockStyle.Fill;

					this.m_dropdown.Items.Add(item);
					// The button's Bounds are in the group box's coordinates, so PointToScreen on
					// that group box gives the screen point under the button's bottom-left corner.
					Point p = this.m_groupBoxOtherPropertyItems.PointToScreen(new Point(this.m_buttonOvarlapOptions.Bounds.Left, this.m_buttonOvarlapOptions.Bounds.Bottom));
					this.m_dropdown.VisibleChanged += new EventHandler(this.m_dropdown_VisibleChanged);
					this.m_dropdown.Show(p);
					this.m_optionsControl.Focus();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Fires on both show and hide, and only hiding commits. With auto refresh on, the edited
		/// size goes straight into the scene's options object; otherwise the panel is marked
		/// modified and SaveProperty copies the size later.
		/// </summary>
		void m_dropdown_VisibleChanged(object sender, EventArgs e)
		{
			if (!this.m_dropdown.Visible)
			{
				if (this.m_autoRefresh)
				{
					SceneOverlapDisplayedOptions options = this.m_formScene.SceneControl.Scene.OverlapDisplayedOptions;
					options.OverlappedSpaceSize = this.m_optionsControl.Options.OverlappedSpaceSize;
				}
				else
				{
					this.IsModified = true;
				}					
			}
		}		

		/// <summary>
		/// Timer callback that re-reads the scene only while auto refresh is on, so edits pending
		/// with auto refresh off aren't overwritten by the periodic update.
		/// </summary>
		private void UpdateControl()
		{
			try
			{
				if (this.m_autoRefresh)
				{
					this.UpdateControl(m_formScene);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
        }
        /// <summary>
        /// Copies the scene's state into the controls. Most values are compared first and assigned
        /// only when different, because timer calls run with handlers attached and an assignment
        /// would fire them. Eye separation is shown at 1000 times its scene value: 0.065 becomes
        /// 65.
        /// </summary>
        internal void UpdateControl(IFormScene formScene)
        {
            try
            {
                if (formScene != null)
                {
                    string sceneName = (formScene as FormScene).Text;
                    double doubleValue = 0;
                    bool boolValue = false;
                    if (this.m_textBoxSceneName.Text != sceneName)
                    {
                        this.m_textBoxSceneName.Text = sceneName;
                    }
                    doubleValue = formScene.SceneControl.Scene.CameraFOV;
                    if (this.m_textBoxCameraFOV.Value != doubleValue)
                    {
                        this.m_textBoxCameraFOV.Value = doubleValue;
                    }
                    this.m_textBoxSceneMode.Text = _RealspaceToolkit.GetSceneModeName(formScene.SceneControl.Scene.Type);
                    doubleValue = formScene.SceneControl.Scene.TerrainExaggeration;
                    if (this.m_textBoxTerrainExaggeration.Value != doubleValue)
                    {
                        this.m_textBoxTerrainExaggeration.Value = doubleValue;
                    }
                    // Parallax is selected before UpdateStereoMode, because EnableStereoGroupBox
                    // inside it reads the parallax selection to decide the eye angle box.
                    this.UpdateComboBox(this.m_comboBoxParallaxMode, formScene.SceneControl.Scene.ParallaxMode);
                    this.UpdateStereoMode();
                    doubleValue = formScene.SceneControl.Scene.StereoEyeSeparation * 1000;
                    if (this.m_textBoxEyeSeparation.Value != doubleValue)
                    {
                        this.m_textBoxEyeSeparation.Value = doubleValue;
                    }
                    doubleValue = formScene.SceneControl.Scene.StereoEyeAngle;
                    if (this.m_textBoxEyeAngle.Value != doubleValue)
                    {
                        this.m_textBoxEyeAngle.Value = doubleValue;
                    }
                    boolValue = formScene.SceneControl.NavigationControl.IsVisible;
                    if (this.m_checkBoxIsNavigationControlVisible.Checked != boolValue)
                    {
                        this.m_checkBoxIsNavigationControlVisible.Checked = boolValue;
                    }
                    boolValue = formScene.SceneControl.IsStatusBarVisible;
                    if (this.m_checkBoxIsStatusBarVisible.Checked != boolValue)
                    {
                        this.m_checkBoxIsStatusBarVisible.Checked = boolValue;
                    }
                    boolValue = formScene.SceneControl.IsFPSVisible;
                    if (this.m_checkBoxIsFPSVisible.Checked != boolValue)
                    {
                        this.m_checkBoxIsFPSVisible.Checked = boolValue;
                    }
                    boolValue = formScene.SceneControl.Scene.IsScaleLegendVisible;
                    if (this.m_checkBoxIsScaleLegendVisible.Checked != boolValue)
                    {
                        this.m_checkBoxIsScaleLegendVisible.Checked = boolValue;
                    }

                    // The grid, ocean and atmosphere boxes are usable only for globe scenes that
                    // have the object, and the grid-text box follows grid availability. The
                    // checked states below come out false while a box is disabled.
                    boolValue = (formScene.SceneControl.Scene.LatLonGrid != null) && (formScene.SceneControl.Scene.Type == SceneType.Globe);
                    if (this.m_checkBoxIsLatLonGridVisible.Enabled != boolValue)
                    {
                        this.m_checkBoxIsLatLonGridVisible.Enabled = boolValue;
                    }
                    if (this.m_checkBoxIsLatLonTextVisible.Enabled != boolValue)
                    {
                        this.m_checkBoxIsLatLonTextVisible.Enabled = boolValue;
                    }
                    boolValue = (formScene.SceneControl.Scene.Ocean != null) && (formScene.SceneControl.Scene.Type == SceneType.Globe);
                    if (this.m_checkBoxIsOceanVisible.Enabled != boolValue)
                    {
                        this.m_checkBoxIsOceanVisible.Enabled = boolValue;
                    }
                    boolValue = (formScene.SceneControl.Scene.Atmosphere != null) && (formScene.SceneControl.Scene.Type == SceneType.Globe);
                    if (this.m_checkBoxIsAtmosphereVisible.Enabled != boolValue)
                    {
                        this.m_checkBoxIsAtmosphereVisible.Enabled = boolValue;
                    }
                    // The && stops before reading Ocean.IsVisible when the box is disabled, which
                    // covers a scene with no ocean object. The atmosphere and grid reads below
                    // rely on the same guard.
                    boolValue = this.m_checkBoxIsOceanVisible.Enabled && formScene.SceneControl.Scene.Ocean.IsVisible;
                    if (this.m_checkBoxIsOceanVisible.Checked != boolValue)
                    {
                        this.m_checkBoxIsOceanVisible.Checked = boolValue;
                    }
                    boolValue = this.m_checkBoxIsAtmosphereVisible.Enabled && formScene.SceneControl.Scene.Atmosphere.IsVisible;
                    if (this.m_checkBoxIsAtmosphereVisible.Checked = boolValue)
                    {
                        this.m_checkBoxIsAtmosphereVisible.Checked = boolValue;
                    }
                    boolValue = this.m_checkBoxIsLatLonGridVisible.Enabled && formScene.SceneControl.Scene.LatLonGrid.IsVisible;
                    if (this.m_checkBoxIsLatLonGridVisible.Checked != boolValue)
                    {
                        this.m_checkBoxIsLatLonGridVisible.Checked = boolValue;
                    }
                    boolValue = this.m_checkBoxIsLatLonTextVisible.Enabled && formScene.SceneControl.Scene.LatLonGrid.IsTextVisible;
                    if (this.m_checkBoxIsLatLonTextVisible.Checked != boolValue)
                    {
                        this.m_checkBoxIsLatLonTextVisible.Checked = boolValue;
                    }
                    boolValue = formScene.SceneControl.Scene.IsOverlapDisplayed;
                    if (this.m_checkBoxIsOverlapDisplayed.Checked != boolValue)
                    {
                        this.m_checkBoxIsOverlapDisplayed.Checked = boolValue;
                    }
                    boolValue = formScene.SceneControl.IsAlwaysUpdate;
                    if (this.m_checkBoxIsAlwaysUpdate.Checked = boolValue)
                    {
                        this.m_checkBoxIsAlwaysUpdate.Checked = boolValue;
                    }
                    // For non-globe scenes, the reference point is editable only with no
                    // projection or a non-earth one, and the boxes load the scene's reference
                    // point (X longitude, Y latitude). Globe scenes skip this block, since their
                    // projection tab is removed.
                    if (formScene.SceneControl.Scene.Type != SceneType.Globe) 
                    {
                        if ((formScene.SceneControl.Scene.PrjCoordSys == null)
                            || ((formScene.SceneControl.Scene.PrjCoordSys != null) && (formScene.SceneControl.Scene.PrjCoordSys.Type == PrjCoordSysType.NonEarth)))
                        {
                            this.m_groupBoxReferenceGeodeticPoint.Enabled = true;
                        }
                        else
                        {
                            this.m_groupBoxReferenceGeodeticPoint.Enabled = false;
                        }
                        // The lat/lon handlers act on these assignments only when their own box
                        // has focus.
                        this.m_textBoxLongtitude.Value = this.m_formScene.SceneControl.Scene.ReferenceGeodeticPoint.X;
                        this.m_textBoxLatitude.Value = this.m_formScene.SceneControl.Scene.ReferenceGeodeticPoint.Y;
                    }
                    this.UpdatePrjCoordSysInfo(this.m_formScene.SceneControl.Scene.PrjCoordSys);
                    // With no projection, the dropdown button is shown unchecked.
                    if (this.m_formScene.SceneControl.Scene.PrjCoordSys == null)
                    {
                        this.m_buttonPrjCoordSysSetting.CheckState = CheckState.Unchecked;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

		/// <summary>
		/// Selects the first item whose Data equals value, touching SelectedIndex only when it
		/// differs so the combo's handler doesn't fire needlessly. With no match, the selection
		/// stays as it was. The mode enums arrive boxed, and Equals on boxed enums compares type
		/// and value.
		/// </summary>
		private void UpdateComboBox(UIComboBox comboBox, object value)
		{
			try
			{
				for (int i = 0; i < comboBox.Items.Count; i++)
				{
					if (((comboBox.Items[i] as ComboBoxItem).Data).Equals(value))
					{
						if (comboBox.SelectedIndex != i)
						{
							comboBox.SelectedIndex = i;
						}
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// With stereo off, the None item at index 0 is shown whatever mode the scene stores; with
		/// stereo on, the item for the scene's mode is selected. Either way the stereo sub-controls
		/// are re-enabled to match.
		/// </summary>
		private void UpdateStereoMode()
		{
			try
			{
				if (!m_formScene.SceneControl.Scene.IsStereoEnabled)
				{
					if (this.m_comboBoxStereoMode.SelectedIndex != 0)
					{
						this.m_comboBoxStereoMode.SelectedIndex = 0;
					}
				}
				else
				{
					UpdateComboBox(this.m_comboBoxStereoMode, m_formScene.SceneControl.Scene.StereoMode);
				}
				this.EnableStereoGroupBox();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Choosing None only clears IsStereoEnabled and leaves the scene's StereoMode unchanged.
		/// Any other mode sets the enabled flag and then the mode.
		/// </summary>
		private void SetStereoMode(StereoMode mode)
		{
			try
			{
				if (mode == this.StereoMode_None)
				{
					if (m_formScene.SceneControl.Scene.IsStereoEnabled)
					{
						m_formScene.SceneControl.Scene.IsStereoEnabled = false;
					}
				}
				else
				{
					m_formScene.SceneControl.Scene.IsStereoEnabled = true;
					m_formScene.SceneControl.Scene.StereoMode = mode;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Parallax and eye separation are usable for any stereo item after index 0, and eye angle
		/// additionally needs off-axis parallax. Examples: index 0 disables all three; a stereo
		/// item with off-axis parallax enables all three; a stereo item with any other parallax
		/// enables two.
		/// </summary>
		private void EnableStereoGroupBox()
		{
			try
			{
				bool enable;
				enable = this.m_comboBoxStereoMode.SelectedIndex > 0;
				if (this.m_comboBoxParallaxMode.Enabled != enable)
				{
					this.m_comboBoxParallaxMode.Enabled = enable;
				}
				if (this.m_textBoxEyeSeparation.Enabled != enable)
				{
					this.m_textBoxEyeSeparation.Enabled = enable;
				}
				enable = enable && ((ParallaxMode)((this.m_comboBoxParallaxMode.SelectedItem as ComboBoxItem).Data) == ParallaxMode.PARALLAX_MODE_OFF_AXIS);
				if (this.m_textBoxEyeAngle.Enabled != enable)
				{
					this.m_textBoxEyeAngle.Enabled = enable;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Pushes every control value into the scene in one pass, for Apply and the auto refresh
		/// box. Unlike the single handlers, it writes regardless of auto refresh. The projection
		/// comes from m_prjCoordSys, not from the projection tab's text boxes.
		/// </summary>
		private void SaveProperty()
		{
			try
			{
				if (m_formScene != null && m_formScene.SceneControl != null && m_formScene.SceneControl.Scene != null)
				{
					m_formScene.SceneControl.Scene.CameraFOV = this.m_textBoxCameraFOV.Value;
					m_formScene.SceneControl.Scene.TerrainExaggeration = this.m_textBoxTerrainExaggeration.Value;
					ComboBoxItem item;
					item = this.m_comboBoxStereoMode.SelectedItem as ComboBoxItem;
					if (item != null)
					{
						// Goes through SetStereoMode so the None item turns stereo off instead of
						// being written as a mode.
						this.SetStereoMode((StereoMode)(item.Data));
					}
					item = this.m_comboBoxParallaxMode.SelectedItem as ComboBoxItem;
					if (item != null)
					{
						m_formScene.SceneControl.Scene.ParallaxMode = (ParallaxMode)(item.Data);
					}
					// Same 1/1000 conversion as the eye separation handler: 50 in the box becomes
					// 0.05.
					m_formScene.SceneControl.Scene.StereoEyeSeparation = 0.001 * this.m_textBoxEyeSeparation.Value;
					m_formScene.SceneControl.Scene.StereoEyeAngle = this.m_textBoxEyeAngle.Value;
					m_formScene.SceneControl.NavigationControl.IsVisible = this.m_checkBoxIsNavigationControlVisible.Checked;
					m_formScene.SceneControl.IsStatusBarVisible = this.m_checkBoxIsStatusBarVisible.Checked;
					m_formScene.SceneControl.IsFPSVisible = this.m_checkBoxIsFPSVisible.Checked;
					m_formScene.SceneControl.Scene.IsScaleLegendVisible = this.m_checkBoxIsScaleLegendVisible.Checked;
					m_formScene.SceneControl.Scene.Ocean.IsVisible = this.m_checkBoxIsOceanVisible.Checked;
					m_formScene.SceneControl.Scene.Atmosphere.IsVisible = this.m_checkBoxIsAtmosphereVisible.Checked;

					m_formScene.SceneControl.Scene.LatLonGrid.IsVisible = this.m_checkBoxIsLatLonGridVisible.Checked;
					m_formScene.SceneControl.Scene.LatLonGrid.IsTextVisible = this.m_checkBoxIsLatLonTextVisible.Checked;					
					m_formScene.SceneControl.Scene.IsOverlapDisplayed = this.m_checkBoxIsOverlapDisplayed.Checked;
					// The overlap size is copied only after the options dropdown has been opened
					// at least once; before that, the scene keeps its own size.
					if (this.m_optionsControl != null)
					{
						m_formScene.SceneControl.Scene.OverlapDisplayedOptions.OverlappedSpaceSize = this.m_optionsControl.Options.OverlappedSpaceSize;
					}
					m_formScene.SceneControl.IsAlwaysUpdate = this.m_checkBoxIsAlwaysUpdate.Checked;

					// A new PrjCoordSys is built from the stored XML on each save, while an empty
					// string clears the scene's projection.
					if (!string.IsNullOrEmpty(m_prjCoordSys))
					{
						PrjCoordSys prjCoordSys = new PrjCoordSys();
						prjCoordSys.FromXML(m_prjCoordSys);
						m_formScene.SceneControl.Scene.PrjCoordSys = prjCoordSys;
					}
					else
					{
						m_formScene.SceneControl.Scene.PrjCoordSys = null;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Disposes the designer container, which holds the error provider, before disposing the
		/// base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Designer layout. The auto refresh box starts checked and is wired through
        /// CheckStateChanged, and Apply starts disabled. Camera FOV is bounded to 0..180 with one
        /// decimal, terrain exaggeration has a minimum of 0, and eye separation is bounded to
        /// -1000..1000 and starts at 50. The overlap button's Click is hooked here rather than in
        /// RegisterEvents.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_textBoxSceneMode = new SuperMap.Desktop.UI.UITextBox();
            this.m_groupBoxOtherPropertyItems = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonOvarlapOptions = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxIsAlwaysUpdate = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIsOverlapDisplayed = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIsOceanVisible = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIsAtmosphereVisible = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIsLatLonTextVisible = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIsLatLonGridVisible = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIsFPSVisible = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIsScaleLegendVisible = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIsNavigationControlVisible = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIsStatusBarVisible = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxStereoSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelEyeAngle = new SuperMap.Desktop.UI.UILabel();
            this.m_labelEyeSeparation = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxParallaxMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelParallaxMode = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxStereoMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelStereoMode = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxEyeAngle = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxEyeSeparation = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxTerrainExaggeration = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxCameraFOV = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxSceneName = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelTerrainExaggeration = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSceneMode = new SuperMap.Desktop.UI.UILabel();
            this.m_labelCameraFOV = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSceneName = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxAutoRefresh = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_groupBoxReferenceGeodeticPoint = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxLatitude = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxLongtitude = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelLatitude = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLongtitude = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxReferenceGeodeticPoints = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelReferenceGeodeticPoints = new SuperMap.Desktop.UI.UILabel();
            this.m_tabControlProperty = new SuperMap.Desktop.UI.UITabControl();
            this.m_tabPageBaseProperty = new System.Windows.Forms.TabPage();
            this.m_panelBaseProperty = new SuperMap.Desktop.UI.UIPanel();
            this.m_tabPagePrjCoordSys = new System.Windows.Forms.TabPage();
            this.m_textBoxPrjCoordSysInfo = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxPrjCoordSysUnit = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelPrjCoordSysUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxPrjCoordSysName = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelPrjCoordSysName = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonPrjCoordSysSetting = new SuperMap.Desktop.UI.ButtonDropDown();
            this.m_groupBoxOtherPropertyItems.SuspendLayout();
            this.m_groupBoxStereoSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.m_groupBoxReferenceGeodeticPoint.SuspendLayout();
            this.m_tabControlProperty.SuspendLayout();
            this.m_tabPageBaseProperty.SuspendLayout();
            this.m_panelBaseProperty.SuspendLayout();
            this.m_tabPagePrjCoordSys.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_textBoxSceneMode
            // 
            this.m_textBoxSceneMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSceneMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxSceneMode.Location = new System.Drawing.Point(119, 34);
            this.m_textBoxSceneMode.Name = "m_textBoxSceneMode";
            this.m_textBoxSceneMode.ReadOnly = true;
            this.m_textBoxSceneMode.Size = new System.Drawing.Size(161, 21);
            this.m_textBoxSceneMode.TabIndex = 3;
            // 
            // m_groupBoxOtherPropertyItems
            // 
            this.m_groupBoxOtherPropertyItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxOtherPropertyItems.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOtherPropertyItems.Controls.Add(this.m_buttonOvarlapOptions);
            this.m_groupBoxOtherPropertyItems.Controls.Add(this.m_checkBoxIsAlwaysUpdate);
            this.m_groupBoxOtherPropertyItems.Controls.Add(this.m_checkBoxIsOverlapDisplayed);
            this.m_groupBoxOtherPropertyItems.Controls.Add(this.m_checkBoxIsOceanVisible);
            this.m_groupBoxOtherPropertyItems.Controls.Add(this.m_checkBoxIsAtmosphereVisible);
            this.m_groupBoxOtherPropertyItems.Controls.Add(this.m_checkBoxIsLatLonTextVisible);
            this.m_groupBoxOtherPropertyItems.Controls.Add(this.m_checkBoxIsLatLonGridVisible);
            this.m_groupBoxOtherPropertyItems.Controls.Add(this.m_checkBoxIsFPSVisible);
            this.m_groupBoxOtherPropertyItems.Controls.Add(this.m_checkBoxIsScaleLegendVisible);
            this.m_groupBoxOtherPropertyItems.Controls.Add(this.m_checkBoxIsNavigationControlVisible);
            this.m_groupBoxOtherPropertyItems.Controls.Add(this.m_checkBoxIsStatusBarVisible);
            this.m_groupBoxOtherPropertyItems.Location = new System.Drawing.Point(6, 251);
            this.m_groupBoxOtherPropertyItems.Name = "m_groupBoxOtherPropertyItems";
            this.m_groupBoxOtherPropertyItems.Size = new System.Drawing.Size(278, 152);
            this.m_groupBoxOtherPropertyItems.TabIndex = 9;
            this.m_groupBoxOtherPropertyItems.TabStop = false;
            this.m_groupBoxOtherPropertyItems.Text = "OtherPropertyItems";
            // 
            // m_buttonOvarlapOptions
            // 
            this.m_buttonOvarlapOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOvarlapOptions.Location = new System.Drawing.Point(150, 16);
            this.m_buttonOvarlapOptions.Name = "m_buttonOvarlapOptions";
            this.m_buttonOvarlapOptions.Size = new System.Drawing.Size(121, 23);
            this.m_buttonOvarlapOptions.TabIndex = 1;
            this.m_buttonOvarlapOptions.Text = "OvarlapOptions";
            this.m_buttonOvarlapOptions.UseVisualStyleBackColor = true;
            this.m_buttonOvarlapOptions.Click += new System.EventHandler(this.m_buttonOvarlapOptions_Click);
            // 
            // m_checkBoxIsAlwaysUpdate
            // 
            this.m_checkBoxIsAlwaysUpdate.AutoSize = true;
            this.m_checkBoxIsAlwaysUpdate.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsAlwaysUpdate.Location = new System.Drawing.Point(6, 130);
            this.m_checkBoxIsAlwaysUpdate.Name = "m_checkBoxIsAlwaysUpdate";
            this.m_checkBoxIsAlwaysUpdate.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxIsAlwaysUpdate.TabIndex = 10;
            this.m_checkBoxIsAlwaysUpdate.Text = "AlwaysUpdate";
            this.m_checkBoxIsAlwaysUpdate.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsOverlapDisplayed
            // 
            this.m_checkBoxIsOverlapDisplayed.AutoSize = true;
            this.m_checkBoxIsOverlapDisplayed.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsOverlapDisplayed.Location = new System.Drawing.Point(6, 20);
            this.m_checkBoxIsOverlapDisplayed.Name = "m_checkBoxIsOverlapDisplayed";
            this.m_checkBoxIsOverlapDisplayed.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxIsOverlapDisplayed.TabIndex = 0;
            this.m_checkBoxIsOverlapDisplayed.Text = "OverlapDisplayed";
            this.m_checkBoxIsOverlapDisplayed.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsOceanVisible
            // 
            this.m_checkBoxIsOceanVisible.AutoSize = true;
            this.m_checkBoxIsOceanVisible.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsOceanVisible.Location = new System.Drawing.Point(6, 86);
            this.m_checkBoxIsOceanVisible.Name = "m_checkBoxIsOceanVisible";
            this.m_checkBoxIsOceanVisible.Size = new System.Drawing.Size(54, 16);
            this.m_checkBoxIsOceanVisible.TabIndex = 6;
            this.m_checkBoxIsOceanVisible.Text = "Ocean";
            this.m_checkBoxIsOceanVisible.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsAtmosphereVisible
            // 
            this.m_checkBoxIsAtmosphereVisible.AutoSize = true;
            this.m_checkBoxIsAtmosphereVisible.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsAtmosphereVisible.Location = new System.Drawing.Point(150, 86);
            this.m_checkBoxIsAtmosphereVisible.Name = "m_checkBoxIsAtmosphereVisible";
            this.m_checkBoxIsAtmosphereVisible.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxIsAtmosphereVisible.TabIndex = 7;
            this.m_checkBoxIsAtmosphereVisible.Text = "Atmosphere";
            this.m_checkBoxIsAtmosphereVisible.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsLatLonTextVisible
            // 
            this.m_checkBoxIsLatLonTextVisible.AutoSize = true;
            this.m_checkBoxIsLatLonTextVisible.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsLatLonTextVisible.Location = new System.Drawing.Point(150, 108);
            this.m_checkBoxIsLatLonTextVisible.Name = "m_checkBoxIsLatLonTextVisible";
            this.m_checkBoxIsLatLonTextVisible.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxIsLatLonTextVisible.TabIndex = 9;
            this.m_checkBoxIsLatLonTextVisible.Text = "LatLonText";
            this.m_checkBoxIsLatLonTextVisible.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsLatLonGridVisible
            // 
            this.m_checkBoxIsLatLonGridVisible.AutoSize = true;
            this.m_checkBoxIsLatLonGridVisible.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsLatLonGridVisible.Location = new System.Drawing.Point(6, 108);
            this.m_checkBoxIsLatLonGridVisible.Name = "m_checkBoxIsLatLonGridVisible";
            this.m_checkBoxIsLatLonGridVisible.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxIsLatLonGridVisible.TabIndex = 8;
            this.m_checkBoxIsLatLonGridVisible.Text = "LatLonGrid";
            this.m_checkBoxIsLatLonGridVisible.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsFPSVisible
            // 
            this.m_checkBoxIsFPSVisible.AutoSize = true;
            this.m_checkBoxIsFPSVisible.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsFPSVisible.Location = new System.Drawing.Point(6, 64);
            this.m_checkBoxIsFPSVisible.Name = "m_checkBoxIsFPSVisible";
            this.m_checkBoxIsFPSVisible.Size = new System.Drawing.Size(42, 16);
            this.m_checkBoxIsFPSVisible.TabIndex = 4;
            this.m_checkBoxIsFPSVisible.Text = "FPS";
            this.m_checkBoxIsFPSVisible.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsScaleLegendVisible
            // 
            this.m_checkBoxIsScaleLegendVisible.AutoSize = true;
            this.m_checkBoxIsScaleLegendVisible.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsScaleLegendVisible.Location = new System.Drawing.Point(150, 64);
            this.m_checkBoxIsScaleLegendVisible.Name = "m_checkBoxIsScaleLegendVisible";
            this.m_checkBoxIsScaleLegendVisible.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxIsScaleLegendVisible.TabIndex = 5;
            this.m_checkBoxIsScaleLegendVisible.Text = "ScaleLegend";
            this.m_checkBoxIsScaleLegendVisible.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsNavigationControlVisible
            // 
            this.m_checkBoxIsNavigationControlVisible.AutoSize = true;
            this.m_checkBoxIsNavigationControlVisible.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsNavigationControlVisible.Location = new System.Drawing.Point(6, 42);
            this.m_checkBoxIsNavigationControlVisible.Name = "m_checkBoxIsNavigationControlVisible";
            this.m_checkBoxIsNavigationControlVisible.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxIsNavigationControlVisible.TabIndex = 2;
            this.m_checkBoxIsNavigationControlVisible.Text = "NavigationControl";
            this.m_checkBoxIsNavigationControlVisible.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsStatusBarVisible
            // 
            this.m_checkBoxIsStatusBarVisible.AutoSize = true;
            this.m_checkBoxIsStatusBarVisible.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsStatusBarVisible.Location = new System.Drawing.Point(150, 42);
            this.m_checkBoxIsStatusBarVisible.Name = "m_checkBoxIsStatusBarVisible";
            this.m_checkBoxIsStatusBarVisible.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxIsStatusBarVisible.TabIndex = 3;
            this.m_checkBoxIsStatusBarVisible.Text = "StatusBar";
            this.m_checkBoxIsStatusBarVisible.UseVisualStyleBackColor = false;
            // 
            // m_groupBoxStereoSetting
            // 
            this.m_groupBoxStereoSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxStereoSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxStereoSetting.Controls.Add(this.m_labelEyeAngle);
            this.m_groupBoxStereoSetting.Controls.Add(this.m_labelEyeSeparation);
            this.m_groupBoxStereoSetting.Controls.Add(this.m_comboBoxParallaxMode);
            this.m_groupBoxStereoSetting.Controls.Add(this.m_labelParallaxMode);
            this.m_groupBoxStereoSetting.Controls.Add(this.m_comboBoxStereoMode);
            this.m_groupBoxStereoSetting.Controls.Add(this.m_labelStereoMode);
            this.m_groupBoxStereoSetting.Controls.Add(this.m_textBoxEyeAngle);
            this.m_groupBoxStereoSetting.Controls.Add(this.m_textBoxEyeSeparation);
            this.m_groupBoxStereoSetting.Location = new System.Drawing.Point(6, 115);
            this.m_groupBoxStereoSetting.Name = "m_groupBoxStereoSetting";
            this.m_groupBoxStereoSetting.Size = new System.Drawing.Size(278, 130);
            this.m_groupBoxStereoSetting.TabIndex = 8;
            this.m_groupBoxStereoSetting.TabStop = false;
            this.m_groupBoxStereoSetting.Text = "StereoSetting";
            // 
            // m_labelEyeAngle
            // 
            this.m_labelEyeAngle.AutoEllipsis = true;
            this.m_labelEyeAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEyeAngle.Location = new System.Drawing.Point(6, 103);
            this.m_labelEyeAngle.Name = "m_labelEyeAngle";
            this.m_labelEyeAngle.Size = new System.Drawing.Size(83, 12);
            this.m_labelEyeAngle.TabIndex = 6;
            this.m_labelEyeAngle.Text = "Angle:";
            // 
            // m_labelEyeSeparation
            // 
            this.m_labelEyeSeparation.AutoEllipsis = true;
            this.m_labelEyeSeparation.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEyeSeparation.Location = new System.Drawing.Point(6, 76);
            this.m_labelEyeSeparation.Name = "m_labelEyeSeparation";
            this.m_labelEyeSeparation.Size = new System.Drawing.Size(83, 12);
            this.m_labelEyeSeparation.TabIndex = 4;
            this.m_labelEyeSeparation.Text = "Separation:";
            // 
            // m_comboBoxParallaxMode
            // 
            this.m_comboBoxParallaxMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxParallaxMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxParallaxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxParallaxMode.FormattingEnabled = true;
            this.m_comboBoxParallaxMode.Location = new System.Drawing.Point(111, 46);
            this.m_comboBoxParallaxMode.Name = "m_comboBoxParallaxMode";
            this.m_comboBoxParallaxMode.Size = new System.Drawing.Size(161, 20);
            this.m_comboBoxParallaxMode.TabIndex = 3;
            // 
            // m_labelParallaxMode
            // 
            this.m_labelParallaxMode.AutoEllipsis = true;
            this.m_labelParallaxMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelParallaxMode.Location = new System.Drawing.Point(6, 50);
            this.m_labelParallaxMode.Name = "m_labelParallaxMode";
            this.m_labelParallaxMode.Size = new System.Drawing.Size(88, 12);
            this.m_labelParallaxMode.TabIndex = 2;
            this.m_labelParallaxMode.Text = "ParallaxMode:";
            // 
            // m_comboBoxStereoMode
            // 
            this.m_comboBoxStereoMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxStereoMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxStereoMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStereoMode.FormattingEnabled = true;
            this.m_comboBoxStereoMode.Location = new System.Drawing.Point(111, 20);
            this.m_comboBoxStereoMode.Name = "m_comboBoxStereoMode";
            this.m_comboBoxStereoMode.Size = new System.Drawing.Size(161, 20);
            this.m_comboBoxStereoMode.TabIndex = 1;
            // 
            // m_labelStereoMode
            // 
            this.m_labelStereoMode.AutoEllipsis = true;
            this.m_labelStereoMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStereoMode.Location = new System.Drawing.Point(6, 24);
            this.m_labelStereoMode.Name = "m_labelStereoMode";
            this.m_labelStereoMode.Size = new System.Drawing.Size(83, 12);
            this.m_labelStereoMode.TabIndex = 0;
            this.m_labelStereoMode.Text = "StereoMode:";
            // 
            // m_textBoxEyeAngle
            // 
            this.m_textBoxEyeAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxEyeAngle.DecimalDigits = 22;
            this.m_textBoxEyeAngle.Location = new System.Drawing.Point(111, 94);
            this.m_textBoxEyeAngle.Name = "m_textBoxEyeAngle";
            this.m_textBoxEyeAngle.RangeType = SuperMap.Desktop.RangeType.MinInclude;
            this.m_textBoxEyeAngle.Size = new System.Drawing.Size(161, 21);
            this.m_textBoxEyeAngle.TabIndex = 7;
            this.m_textBoxEyeAngle.Text = "-0.012";
            this.m_textBoxEyeAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxEyeAngle.Value = -0.012;
            // 
            // m_textBoxEyeSeparation
            // 
            this.m_textBoxEyeSeparation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxEyeSeparation.DecimalDigits = 22;
            this.m_textBoxEyeSeparation.Location = new System.Drawing.Point(111, 72);
            this.m_textBoxEyeSeparation.MaxValue = 1000;
            this.m_textBoxEyeSeparation.MinValue = -1000;
            this.m_textBoxEyeSeparation.Name = "m_textBoxEyeSeparation";
            this.m_textBoxEyeSeparation.Size = new System.Drawing.Size(161, 21);
            this.m_textBoxEyeSeparation.TabIndex = 5;
            this.m_textBoxEyeSeparation.Text = "50";
            this.m_textBoxEyeSeparation.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxEyeSeparation.Value = 50D;
            this.m_textBoxEyeSeparation.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.PositiveDecimal;
            // 
            // m_textBoxTerrainExaggeration
            // 
            this.m_textBoxTerrainExaggeration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTerrainExaggeration.DecimalDigits = 22;
            this.m_textBoxTerrainExaggeration.Location = new System.Drawing.Point(119, 88);
            this.m_textBoxTerrainExaggeration.MinValue = 0;
            this.m_textBoxTerrainExaggeration.Name = "m_textBoxTerrainExaggeration";
            this.m_textBoxTerrainExaggeration.RangeType = SuperMap.Desktop.RangeType.MinInclude;
            this.m_textBoxTerrainExaggeration.Size = new System.Drawing.Size(145, 21);
            this.m_textBoxTerrainExaggeration.TabIndex = 7;
            this.m_textBoxTerrainExaggeration.Text = "1";
            this.m_textBoxTerrainExaggeration.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTerrainExaggeration.Value = 1D;
            // 
            // m_textBoxCameraFOV
            // 
            this.m_textBoxCameraFOV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxCameraFOV.DecimalDigits = 1;
            this.m_textBoxCameraFOV.Location = new System.Drawing.Point(119, 61);
            this.m_textBoxCameraFOV.MaxValue = 180;
            this.m_textBoxCameraFOV.MinValue = 0;
            this.m_textBoxCameraFOV.Name = "m_textBoxCameraFOV";
            this.m_textBoxCameraFOV.Size = new System.Drawing.Size(161, 21);
            this.m_textBoxCameraFOV.TabIndex = 5;
            this.m_textBoxCameraFOV.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxCameraFOV.Value = 0D;
            // 
            // m_textBoxSceneName
            // 
            this.m_textBoxSceneName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSceneName.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxSceneName.Location = new System.Drawing.Point(119, 7);
            this.m_textBoxSceneName.Name = "m_textBoxSceneName";
            this.m_textBoxSceneName.ReadOnly = true;
            this.m_textBoxSceneName.Size = new System.Drawing.Size(161, 21);
            this.m_textBoxSceneName.TabIndex = 1;
            // 
            // m_labelTerrainExaggeration
            // 
            this.m_labelTerrainExaggeration.AutoEllipsis = true;
            this.m_labelTerrainExaggeration.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTerrainExaggeration.Location = new System.Drawing.Point(6, 92);
            this.m_labelTerrainExaggeration.Name = "m_labelTerrainExaggeration";
            this.m_labelTerrainExaggeration.Size = new System.Drawing.Size(107, 12);
            this.m_labelTerrainExaggeration.TabIndex = 6;
            this.m_labelTerrainExaggeration.Text = "TerrainExaggerate:";
            // 
            // m_labelSceneMode
            // 
            this.m_labelSceneMode.AutoEllipsis = true;
            this.m_labelSceneMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSceneMode.Location = new System.Drawing.Point(6, 38);
            this.m_labelSceneMode.Name = "m_labelSceneMode";
            this.m_labelSceneMode.Size = new System.Drawing.Size(91, 12);
            this.m_labelSceneMode.TabIndex = 2;
            this.m_labelSceneMode.Text = "SceneMode:";
            // 
            // m_labelCameraFOV
            // 
            this.m_labelCameraFOV.AutoEllipsis = true;
            this.m_labelCameraFOV.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCameraFOV.Location = new System.Drawing.Point(6, 65);
            this.m_labelCameraFOV.Name = "m_labelCameraFOV";
            this.m_labelCameraFOV.Size = new System.Drawing.Size(91, 12);
            this.m_labelCameraFOV.TabIndex = 4;
            this.m_labelCameraFOV.Text = "CameraFOV:";
            // 
            // m_labelSceneName
            // 
            this.m_labelSceneName.AutoEllipsis = true;
            this.m_labelSceneName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSceneName.Location = new System.Drawing.Point(7, 10);
            this.m_labelSceneName.Name = "m_labelSceneName";
            this.m_labelSceneName.Size = new System.Drawing.Size(90, 12);
            this.m_labelSceneName.TabIndex = 0;
            this.m_labelSceneName.Text = "SceneName:";
            // 
            // m_checkBoxAutoRefresh
            // 
            this.m_checkBoxAutoRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxAutoRefresh.AutoSize = true;
            this.m_checkBoxAutoRefresh.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoRefresh.Checked = true;
            this.m_checkBoxAutoRefresh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxAutoRefresh.Location = new System.Drawing.Point(6, 576);
            this.m_checkBoxAutoRefresh.Name = "m_checkBoxAutoRefresh";
            this.m_checkBoxAutoRefresh.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxAutoRefresh.TabIndex = 1;
            this.m_checkBoxAutoRefresh.Text = "AutoRefresh";
            this.m_checkBoxAutoRefresh.UseVisualStyleBackColor = false;
            this.m_checkBoxAutoRefresh.CheckStateChanged += new System.EventHandler(this.m_checkBoxAutoRefresh_CheckedChanged);
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Enabled = false;
            this.m_buttonApply.Location = new System.Drawing.Point(219, 571);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 2;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            // 
            // m_errorProvider
            // 
            this.m_errorProvider.ContainerControl = this;
            // 
            // m_groupBoxReferenceGeodeticPoint
            // 
            this.m_groupBoxReferenceGeodeticPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxReferenceGeodeticPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxReferenceGeodeticPoint.Controls.Add(this.m_textBoxLatitude);
            this.m_groupBoxReferenceGeodeticPoint.Controls.Add(this.m_textBoxLongtitude);
            this.m_groupBoxReferenceGeodeticPoint.Controls.Add(this.m_labelLatitude);
            this.m_groupBoxReferenceGeodeticPoint.Controls.Add(this.m_labelLongtitude);
            this.m_groupBoxReferenceGeodeticPoint.Controls.Add(this.m_comboBoxReferenceGeodeticPoints);
            this.m_groupBoxReferenceGeodeticPoint.Controls.Add(this.m_labelReferenceGeodeticPoints);
            this.m_groupBoxReferenceGeodeticPoint.Location = new System.Drawing.Point(6, 299);
            this.m_groupBoxReferenceGeodeticPoint.Name = "m_groupBoxReferenceGeodeticPoint";
            this.m_groupBoxReferenceGeodeticPoint.Size = new System.Drawing.Size(273, 100);
            this.m_groupBoxReferenceGeodeticPoint.TabIndex = 6;
            this.m_groupBoxReferenceGeodeticPoint.TabStop = false;
            this.m_groupBoxReferenceGeodeticPoint.Text = "ReferenceGeodeticPoint";
            // 
            // m_textBoxLatitude
            // 
            this.m_textBoxLatitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLatitude.DecimalDigits = 22;
            this.m_textBoxLatitude.Location = new System.Drawing.Point(110, 72);
            this.m_textBoxLatitude.Name = "m_textBoxLatitude";
            this.m_textBoxLatitude.Size = new System.Drawing.Size(161, 21);
            this.m_textBoxLatitude.TabIndex = 6;
            this.m_textBoxLatitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLatitude.Value = 0D;
            // 
            // m_textBoxLongtitude
            // 
            this.m_textBoxLongtitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLongtitude.DecimalDigits = 22;
            this.m_textBoxLongtitude.Location = new System.Drawing.Point(110, 46);
            this.m_textBoxLongtitude.Name = "m_textBoxLongtitude";
            this.m_textBoxLongtitude.Size = new System.Drawing.Size(161, 21);
            this.m_textBoxLongtitude.TabIndex = 5;
            this.m_textBoxLongtitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLongtitude.Value = 0D;
            // 
            // m_labelLatitude
            // 
            this.m_labelLatitude.AutoSize = true;
            this.m_labelLatitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLatitude.Location = new System.Drawing.Point(6, 75);
            this.m_labelLatitude.Name = "m_labelLatitude";
            this.m_labelLatitude.Size = new System.Drawing.Size(59, 12);
            this.m_labelLatitude.TabIndex = 4;
            this.m_labelLatitude.Text = "Latitude:";
            // 
            // m_labelLongtitude
            // 
            this.m_labelLongtitude.AutoSize = true;
            this.m_labelLongtitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLongtitude.Location = new System.Drawing.Point(6, 49);
            this.m_labelLongtitude.Name = "m_labelLongtitude";
            this.m_labelLongtitude.Size = new System.Drawing.Size(71, 12);
            this.m_labelLongtitude.TabIndex = 2;
            this.m_labelLongtitude.Text = "Longtitude:";
            // 
            // m_comboBoxReferenceGeodeticPoints
            // 
            this.m_comboBoxReferenceGeodeticPoints.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxReferenceGeodeticPoints.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxReferenceGeodeticPoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxReferenceGeodeticPoints.FormattingEnabled = true;
            this.m_comboBoxReferenceGeodeticPoints.Location = new System.Drawing.Point(110, 20);
            this.m_comboBoxReferenceGeodeticPoints.Name = "m_comboBoxReferenceGeodeticPoints";
            this.m_comboBoxReferenceGeodeticPoints.Size = new System.Drawing.Size(161, 20);
            this.m_comboBoxReferenceGeodeticPoints.TabIndex = 1;
            // 
            // m_labelReferenceGeodeticPoints
            // 
            this.m_labelReferenceGeodeticPoints.AutoSize = true;
            this.m_labelReferenceGeodeticPoints.BackColor = System.Drawing.Color.Transparent;
            this.m_labelReferenceGeodeticPoints.Location = new System.Drawing.Point(6, 23);
            this.m_labelReferenceGeodeticPoints.Name = "m_labelReferenceGeodeticPoints";
            this.m_labelReferenceGeodeticPoints.Size = new System.Drawing.Size(35, 12);
            this.m_labelReferenceGeodeticPoints.TabIndex = 0;
            this.m_labelReferenceGeodeticPoints.Text = "City:";
            // 
            // m_tabControlProperty
            // 
            this.m_tabControlProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabControlProperty.Controls.Add(this.m_tabPageBaseProperty);
            this.m_tabControlProperty.Controls.Add(this.m_tabPagePrjCoordSys);
            this.m_tabControlProperty.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.m_tabControlProperty.HotTrack = true;
            this.m_tabControlProperty.Location = new System.Drawing.Point(3, 3);
            this.m_tabControlProperty.Name = "m_tabControlProperty";
            this.m_tabControlProperty.SelectedIndex = 0;
            this.m_tabControlProperty.Size = new System.Drawing.Size(294, 562);
            this.m_tabControlProperty.TabIndex = 0;
            // 
            // m_tabPageBaseProperty
            // 
            this.m_tabPageBaseProperty.AutoScroll = true;
            this.m_tabPageBaseProperty.BackColor = System.Drawing.SystemColors.Control;
            this.m_tabPageBaseProperty.Controls.Add(this.m_panelBaseProperty);
            this.m_tabPageBaseProperty.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageBaseProperty.Name = "m_tabPageBaseProperty";
            this.m_tabPageBaseProperty.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageBaseProperty.Size = new System.Drawing.Size(286, 531);
            this.m_tabPageBaseProperty.TabIndex = 0;
            this.m_tabPageBaseProperty.Text = "BaseProperty";
            // 
            // m_panelBaseProperty
            // 
            this.m_panelBaseProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelBaseProperty.BackColor = System.Drawing.Color.Transparent;
            this.m_panelBaseProperty.Controls.Add(this.m_textBoxCameraFOV);
            this.m_panelBaseProperty.Controls.Add(this.m_groupBoxOtherPropertyItems);
            this.m_panelBaseProperty.Controls.Add(this.m_textBoxSceneMode);
            this.m_panelBaseProperty.Controls.Add(this.m_groupBoxStereoSetting);
            this.m_panelBaseProperty.Controls.Add(this.m_labelSceneName);
            this.m_panelBaseProperty.Controls.Add(this.m_labelCameraFOV);
            this.m_panelBaseProperty.Controls.Add(this.m_labelSceneMode);
            this.m_panelBaseProperty.Controls.Add(this.m_textBoxTerrainExaggeration);
            this.m_panelBaseProperty.Controls.Add(this.m_labelTerrainExaggeration);
            this.m_panelBaseProperty.Controls.Add(this.m_textBoxSceneName);
            this.m_panelBaseProperty.Location = new System.Drawing.Point(0, 0);
            this.m_panelBaseProperty.Name = "m_panelBaseProperty";
            this.m_panelBaseProperty.Size = new System.Drawing.Size(286, 536);
            this.m_panelBaseProperty.TabIndex = 0;
            // 
            // m_tabPagePrjCoordSys
            // 
            this.m_tabPagePrjCoordSys.AutoScroll = true;
            this.m_tabPagePrjCoordSys.BackColor = System.Drawing.SystemColors.Control;
            this.m_tabPagePrjCoordSys.Controls.Add(this.m_groupBoxReferenceGeodeticPoint);
            this.m_tabPagePrjCoordSys.Controls.Add(this.m_textBoxPrjCoordSysInfo);
            this.m_tabPagePrjCoordSys.Controls.Add(this.m_textBoxPrjCoordSysUnit);
            this.m_tabPagePrjCoordSys.Controls.Add(this.m_labelPrjCoordSysUnit);
            this.m_tabPagePrjCoordSys.Controls.Add(this.m_textBoxPrjCoordSysName);
            this.m_tabPagePrjCoordSys.Controls.Add(this.m_labelPrjCoordSysName);
            this.m_tabPagePrjCoordSys.Controls.Add(this.m_buttonPrjCoordSysSetting);
            this.m_tabPagePrjCoordSys.Location = new System.Drawing.Point(4, 27);
            this.m_tabPagePrjCoordSys.Name = "m_tabPagePrjCoordSys";
            this.m_tabPagePrjCoordSys.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPagePrjCoordSys.Size = new System.Drawing.Size(286, 531);
            this.m_tabPagePrjCoordSys.TabIndex = 1;
            this.m_tabPagePrjCoordSys.Text = "PrjCoordSys";
            // 
            // m_textBoxPrjCoordSysInfo
            // 
            this.m_textBoxPrjCoordSysInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPrjCoordSysInfo.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxPrjCoordSysInfo.Location = new System.Drawing.Point(6, 119);
            this.m_textBoxPrjCoordSysInfo.Multiline = true;
            this.m_textBoxPrjCoordSysInfo.Name = "m_textBoxPrjCoordSysInfo";
            this.m_textBoxPrjCoordSysInfo.ReadOnly = true;
            this.m_textBoxPrjCoordSysInfo.Size = new System.Drawing.Size(273, 174);
            this.m_textBoxPrjCoordSysInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_textBoxPrjCoordSysInfo.TabIndex = 5;
            // 
            // m_textBoxPrjCoordSysUnit
            // 
            this.m_textBoxPrjCoordSysUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPrjCoordSysUnit.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxPrjCoordSysUnit.Location = new System.Drawing.Point(7, 92);
            this.m_textBoxPrjCoordSysUnit.Name = "m_textBoxPrjCoordSysUnit";
            this.m_textBoxPrjCoordSysUnit.ReadOnly = true;
            this.m_textBoxPrjCoordSysUnit.Size = new System.Drawing.Size(273, 21);
            this.m_textBoxPrjCoordSysUnit.TabIndex = 4;
            // 
            // m_labelPrjCoordSysUnit
            // 
            this.m_labelPrjCoordSysUnit.AutoSize = true;
            this.m_labelPrjCoordSysUnit.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPrjCoordSysUnit.Location = new System.Drawing.Point(6, 77);
            this.m_labelPrjCoordSysUnit.Name = "m_labelPrjCoordSysUnit";
            this.m_labelPrjCoordSysUnit.Size = new System.Drawing.Size(101, 12);
            this.m_labelPrjCoordSysUnit.TabIndex = 3;
            this.m_labelPrjCoordSysUnit.Text = "PrjCoordSysUnit:";
            // 
            // m_textBoxPrjCoordSysName
            // 
            this.m_textBoxPrjCoordSysName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPrjCoordSysName.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxPrjCoordSysName.Location = new System.Drawing.Point(7, 53);
            this.m_textBoxPrjCoordSysName.Name = "m_textBoxPrjCoordSysName";
            this.m_textBoxPrjCoordSysName.ReadOnly = true;
            this.m_textBoxPrjCoordSysName.Size = new System.Drawing.Size(273, 21);
            this.m_textBoxPrjCoordSysName.TabIndex = 2;
            // 
            // m_labelPrjCoordSysName
            // 
            this.m_labelPrjCoordSysName.AutoSize = true;
            this.m_labelPrjCoordSysName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPrjCoordSysName.Location = new System.Drawing.Point(6, 37);
            this.m_labelPrjCoordSysName.Name = "m_labelPrjCoordSysName";
            this.m_labelPrjCoordSysName.Size = new System.Drawing.Size(101, 12);
            this.m_labelPrjCoordSysName.TabIndex = 1;
            this.m_labelPrjCoordSysName.Text = "PrjCoordSysName:";
            // 
            // m_buttonPrjCoordSysSetting
            // 
            this.m_buttonPrjCoordSysSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonPrjCoordSysSetting.Location = new System.Drawing.Point(7, 7);
            this.m_buttonPrjCoordSysSetting.Name = "m_buttonPrjCoordSysSetting";
            this.m_buttonPrjCoordSysSetting.AutoChecked = true;
            this.m_buttonPrjCoordSysSetting.CurrenyItem = null;
            this.m_buttonPrjCoordSysSetting.Size = new System.Drawing.Size(273, 23);
            this.m_buttonPrjCoordSysSetting.TabIndex = 0;
            this.m_buttonPrjCoordSysSetting.Text = "PrjCoordSysSetting...";
            this.m_buttonPrjCoordSysSetting.UseVisualStyleBackColor = true;
            // 
            // _ControlSceneProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tabControlProperty);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_checkBoxAutoRefresh);
            this.Name = "_ControlSceneProperty";
            this.Size = new System.Drawing.Size(300, 600);
            this.m_groupBoxOtherPropertyItems.ResumeLayout(false);
            this.m_groupBoxOtherPropertyItems.PerformLayout();
            this.m_groupBoxStereoSetting.ResumeLayout(false);
            this.m_groupBoxStereoSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.m_groupBoxReferenceGeodeticPoint.ResumeLayout(false);
            this.m_groupBoxReferenceGeodeticPoint.PerformLayout();
            this.m_tabControlProperty.ResumeLayout(false);
            this.m_tabPageBaseProperty.ResumeLayout(false);
            this.m_panelBaseProperty.ResumeLayout(false);
            this.m_panelBaseProperty.PerformLayout();
            this.m_tabPagePrjCoordSys.ResumeLayout(false);
            this.m_tabPagePrjCoordSys.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
