/*
 * Ribbon dropdown that picks a line symbol for 3D line or fill layers. Opening the dropdown, or
 * running the action, shows a new _RecentlySymbolPickerDropDown under the button. For CAD data, a
 * style chosen there goes through the CAD geometry path, where m_isChangeAll decides whether the
 * whole style or only the line symbol ID is taken. For other layers it becomes the vector style in
 * the layer's AdditionalSetting. The scene and the layer tree are then redrawn.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionSymbol3DLine : _CtrlActionGeoStyle3D
    {
		private _RecentlySymbolPickerDropDown m_recentlySymbolPicker;

        /// <summary>
        /// The DropDown delegate is kept in a field so it stays reachable as long as this action
        /// does, since the button is subscribed only through a WeakEventHandler.
        /// </summary>
        private EventHandler WeakEventDelegate;

        /// <summary>
        /// 是否设置一个图层的全部符号
        /// </summary>
        private bool m_isChangeAll;

        public _CtrlActionSymbol3DLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                IButtonDropDown dropdownButton = Caller as IButtonDropDown;
                WeakEventDelegate = new EventHandler(this.dropdownButton_DropDown);
                WeakEventHandler weakEventHandler = new WeakEventHandler(WeakEventDelegate);
                // Gives the weak handler the code that removes it from the button's DropDown
                // event.
                weakEventHandler.RemoveDelegateCode = weak => dropdownButton.DropDown -= weak;
                dropdownButton.DropDown += weakEventHandler;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SceneSymbol3DLine);
            }
        }

		private void dropdownButton_DropDown(object sender, EventArgs e)
		{
			Form mainForm = Application.ActiveApplication.MainForm as Form;
			// The cursor is reset afterwards even when showing the picker fails, because the catch
			// swallows the error.
			mainForm.Cursor = Cursors.WaitCursor;
			try
			{
				ShowSymbolPickerControl();
			}
			catch
			{
				
			}
			mainForm.Cursor = Cursors.Default;
		}

		internal override void UpdateControl()
		{

		}

		public override void Run()
		{
			Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneSymbol3DLine);
			dropdownButton_DropDown(this, new EventArgs());
		}

		private void ShowSymbolPickerControl()
		{
			try
			{
				// A new picker is built on each opening and replaces the one that Check looks at.
				m_recentlySymbolPicker = new _RecentlySymbolPickerDropDown();
				m_recentlySymbolPicker.Workspace = Application.ActiveApplication.Workspace;

				
				m_recentlySymbolPicker.GeoStyle3DChanged += m_symbolPicker_GeoStyle3DChanged;
				SuperMap.Data.Resources resource = Application.ActiveApplication.Workspace.Resources;
				if (Application.ActiveApplication.Workspace.Resources != null)
				{
					resource = Application.ActiveApplication.Workspace.Resources;
				}
				if (m_layer3D is Layer3DVectorFile)
				{
					// Vector file layers hide the picker's 2D symbols.
					m_recentlySymbolPicker.IsShowSymbol2D = false;
				}
				m_recentlySymbolPicker.Resources = resource;
				m_recentlySymbolPicker.SymbolType = _SymbolType.Line;
				m_recentlySymbolPicker.GeoStyle3D = CurrentGeoStyle3D;

				IBaseItem caller = Caller;
				m_recentlySymbolPicker.Show(caller.DesktopBounds.Left, caller.DesktopBounds.Bottom);
			}
			catch
			{

			}
		}

		void m_symbolPicker_GeoStyle3DChanged(object sender, GeoStyle3DChangedEventArgs e)
		{
            if (m_layer3D != null && m_layer3D is Layer3DDataset)
            {
				if ((m_layer3D as Layer3DDataset).Dataset.Type == DatasetType.CAD)
				{
					// A choice made through a SymbolDialog replaces the whole style of the CAD
					// geometry; otherwise only its line symbol ID changes, as done in
					// ChangeCADGeoStyle.
					if (sender is SymbolDialog)
					{
						m_isChangeAll = true;
					}
					else
					{
						m_isChangeAll = false;
					}
					ChangeCADGeometryGeoStyle3D(e.GeoStyle3D);
				}
				else
				{
					// Non-CAD datasets and vector files take the style as the layer-wide vector
					// setting and then reload their data.
					Layer3DSettingVector setting = (m_layer3D as Layer3DDataset).AdditionalSetting as Layer3DSettingVector;
					setting.Style = e.GeoStyle3D;
					m_layer3D.UpdateData();
				}
            }
            else if (m_layer3D != null && m_layer3D is Layer3DVectorFile )
            {
                Layer3DSettingVector setting = (m_layer3D as Layer3DVectorFile).AdditionalSetting as Layer3DSettingVector;
                setting.Style = e.GeoStyle3D;
                m_layer3D.UpdateData();
            }

			// After any style change, the scene and the layer tree are redrawn.
			FormScene formScene = Application.ActiveForm as FormScene;
			formScene.SceneControl.Scene.Refresh();
			Layer3DsTree layer3DsTree = formScene.Layer3DsTree;
			layer3DsTree.FindNode(m_layer3D);
			layer3DsTree.Invalidate();
		}

		#region protected 方法

		/// <summary>
		/// Asks the ribbon's line color, opacity and width actions to refresh their controls; each
		/// of them must be registered in RibbonManager.
		/// </summary>
		public void UpdateControls()
		{
			IBaseItem color3DItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionLine3DColor)];
            _CtrlActionLine3DColor color3DAction = color3DItem.CtrlAction as _CtrlActionLine3DColor;
			color3DAction.UpdateControl();

			IBaseItem opacity3DItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionLine3DOpacity)];
            _CtrlActionLine3DOpacity opacity3DAction = opacity3DItem.CtrlAction as _CtrlActionLine3DOpacity;
			opacity3DAction.UpdateControl();

			IBaseItem width3DItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionLine3DWidth)];
            _CtrlActionLine3DWidth width3DAction = width3DItem.CtrlAction as _CtrlActionLine3DWidth;
			width3DAction.UpdateControl();
		}

		protected override GeoStyle3D ChangeCADGeoStyle(GeoStyle3D style, object changeData)
		{
			// This is true only for a SymbolDialog choice, which takes the whole chosen style; a
			// picker choice changes just LineSymbolID and keeps the rest of the geometry's style.
			if (m_isChangeAll)
			{
				style = (GeoStyle3D)changeData;
			}
			else
			{
				style.LineSymbolID = ((GeoStyle3D)changeData).LineSymbolID;
			}
			return style;
		}

		#endregion

		public override bool Enable()
		{
			bool enable = false;
			// 是线或面矢量图层
			if (!IsThemeLayer)
			{
				// Theme layers are excluded, line and fill styles both qualify, and base.Enable
				// must also agree.
				if (CurrentLayerStyleType == LayerStyleType.LineStyle || CurrentLayerStyleType == LayerStyleType.FillStyle)
				{
					enable = true;
				}
			}
			return base.Enable() && enable;
		}

		public override CheckState Check()
		{
			CheckState checkState = CheckState.Unchecked;
			// The button shows checked while the most recently opened picker is still visible.
			if (m_recentlySymbolPicker != null)
			{
				if (m_recentlySymbolPicker.Visible)
				{
					checkState = CheckState.Checked;
				}
			}
			return checkState;
		}
	}
}
