/*
 * A drop-down ribbon action that picks the marker symbol of the current 3D style. The constructor
 * subscribes to the caller's DropDown event through a WeakEventHandler. The handler shows a
 * _RecentlySymbolPickerDropDown below the button under a wait cursor. When the picker reports a
 * new style, the style goes either to the CAD geometries through ChangeCADGeometryGeoStyle3D or to
 * the vector setting of a dataset or vector-file layer, and then the scene and layer tree are
 * redrawn. m_isChangeAll, set from the event sender, decides whether ChangeCADGeoStyle replaces
 * the whole style or only the marker symbol ID.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Desktop.UI;
    using System;
    using System.Windows.Forms;

    internal class _CtrlActionSymbol3DMarker : _CtrlActionGeoStyle3D
    {
        /// <summary>
        /// Created anew on each show; Check reports Checked while the latest picker is visible.
        /// </summary>
        private _RecentlySymbolPickerDropDown m_recentlySymbolPicker;
        /// <summary>
        /// The delegate handed to the WeakEventHandler is also stored here, so this action keeps a
        /// reference to it for its own lifetime.
        /// </summary>
        private EventHandler WeakEventDelegate;
        /// <summary>
        /// True when the last style change came from a SymbolDialog; read by ChangeCADGeoStyle.
        /// </summary>
        private bool m_isChangeAll;

        public _CtrlActionSymbol3DMarker(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            IButtonDropDown buttonToolStripDropDown = caller as IButtonDropDown;

            this.WeakEventDelegate = new EventHandler(this.dropdownButton_DropDown);
            WeakEventHandler weakEventHandler = new WeakEventHandler(this.WeakEventDelegate);
            // Gives the weak handler the code that unsubscribes it from the button's DropDown
            // event.
            weakEventHandler.RemoveDelegateCode = eventHandler => buttonToolStripDropDown.DropDown -= eventHandler;
            buttonToolStripDropDown.DropDown += (EventHandler)weakEventHandler;
        }

        private void dropdownButton_DropDown(object sender, EventArgs e)
        {
            Form form = Application.ActiveApplication.MainForm as Form;

            // Exceptions from showing the picker are swallowed so that the cursor is always reset
            // to Default afterwards.
            form.Cursor = Cursors.WaitCursor;
            try
            {
                this.ShowSymbolPickerControl();
            }
            catch
            { }

            form.Cursor = Cursors.Default;
        }

        internal override void UpdateControl()
        {
        }

        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneSelection_Symbol3DMarker);
            // Run takes the same path as opening the drop-down, so a click on the button also
            // shows the picker.
            this.dropdownButton_DropDown(this, new EventArgs());
        }

        private void ShowSymbolPickerControl()
        {
            try
            {
                this.m_recentlySymbolPicker = new _RecentlySymbolPickerDropDown();
                this.m_recentlySymbolPicker.Workspace = Application.ActiveApplication.Workspace;
                this.m_recentlySymbolPicker.GeoStyle3DChanged += new SuperMap.UI.GeoStyle3DChangedEventHandler(this.m_symbolPicker_GeoStyle3DChanged);
                // Opening the symbol library from the picker calls Run, which shows a new picker.
                this.m_recentlySymbolPicker.SymbolLibrayOpening += new EventHandler(this.m_recentlySymbolPicker_SymbolLibrayOpening);
                SuperMap.Data.Resources resources = Application.ActiveApplication.Workspace.Resources;
                if (Application.ActiveApplication.Workspace.Resources != null)
                {
                    resources = Application.ActiveApplication.Workspace.Resources;
                }
                // For vector-file layers the picker hides 2D symbols.
                if (this.m_layer3D is SuperMap.Realspace.Layer3DVectorFile)
                {
                    this.m_recentlySymbolPicker.IsShowSymbol2D = false;
                }

                this.m_recentlySymbolPicker.Resources = resources;
                this.m_recentlySymbolPicker.SymbolType = _SymbolType.MarkerSymbol;
                // The picker is given the current style as its starting value.
                this.m_recentlySymbolPicker.GeoStyle3D = this.CurrentGeoStyle3D;
                IBaseItem caller = base.Caller;
                // The picker is placed at the caller's bottom-left corner in desktop coordinates,
                // just below the button.
                this.m_recentlySymbolPicker.Show(caller.DesktopBounds.Left, caller.DesktopBounds.Bottom);
            }
            catch
            {
            }
        }

        private void m_recentlySymbolPicker_SymbolLibrayOpening(object sender, EventArgs e)
        {
            this.Run();
        }

        private void m_symbolPicker_GeoStyle3DChanged(object sender, SuperMap.UI.GeoStyle3DChangedEventArgs e)
        {
            try
            {
                SuperMap.Realspace.Layer3DSettingVector layersetting;
                SuperMap.Realspace.Layer3DSettingVector vectorFileLayerSettingVector;
                if ((this.m_layer3D != null) && (this.m_layer3D is SuperMap.Realspace.Layer3DDataset))
                {
                    // CAD datasets take the style through ChangeCADGeometryGeoStyle3D; other
                    // dataset types set it on the layer's vector setting and call UpdateData.
                    if (((this.m_layer3D as SuperMap.Realspace.Layer3DDataset).Dataset).Type == SuperMap.Data.DatasetType.CAD)
                    {
                        // A change from a SymbolDialog replaces the whole style, while one from
                        // the drop-down swaps only the marker symbol.
                        if (sender is SuperMap.UI.SymbolDialog)
                        {
                            this.m_isChangeAll = true;
                        }
                        else
                        {
                            this.m_isChangeAll = false;
                        }
                        this.ChangeCADGeometryGeoStyle3D(e.GeoStyle3D);
                    }
                    else
                    {
                        layersetting = (this.m_layer3D as SuperMap.Realspace.Layer3DDataset).AdditionalSetting as SuperMap.Realspace.Layer3DSettingVector;
                        layersetting.Style = e.GeoStyle3D;
                        this.m_layer3D.UpdateData();
                    }
                }
                else if ((this.m_layer3D != null) && (this.m_layer3D is SuperMap.Realspace.Layer3DVectorFile))
                {
                    vectorFileLayerSettingVector = (this.m_layer3D as SuperMap.Realspace.Layer3DVectorFile).AdditionalSetting as SuperMap.Realspace.Layer3DSettingVector;
                    vectorFileLayerSettingVector.Style = e.GeoStyle3D;
                    this.m_layer3D.UpdateData();
                }

                FormScene formScene = Application.ActiveForm as FormScene;
                // The scene and the layer tree are redrawn after every change so that the new
                // symbol shows in both.
                formScene.SceneControl.Scene.Refresh();
                SuperMap.UI.Layer3DsTree layers3DTree = formScene.Layer3DsTree;
                layers3DTree.FindNode(this.m_layer3D);
                layers3DTree.Invalidate();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        protected override SuperMap.Data.GeoStyle3D ChangeCADGeoStyle(SuperMap.Data.GeoStyle3D style, object changeData)
        {
            // Example: with m_isChangeAll false, the style keeps all its other settings and takes
            // only the new MarkerSymbolID.
            if (this.m_isChangeAll)
            {
                style = (SuperMap.Data.GeoStyle3D)changeData;
            }
            else
            {
                style.MarkerSymbolID = ((SuperMap.Data.GeoStyle3D)changeData).MarkerSymbolID;
            }
            return style;
        }


        /// <summary>
        /// Asks the marker colour, opacity and size actions registered in the ribbon to refresh
        /// their controls; each lookup assumes that its item and action exist.
        /// </summary>
        public void UpdateControls()
        {
            IBaseItem item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMarker3DColor)];
            _CtrlActionMarker3DColor ctrlActionMarker3DColor = (item.CtrlAction as _CtrlActionMarker3DColor);
            ctrlActionMarker3DColor.UpdateControl();

            IBaseItem itemOpacity = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMarker3DOpacity)];
            _CtrlActionMarker3DOpacity ctrlActionOpacityColor = (itemOpacity.CtrlAction as _CtrlActionMarker3DOpacity);
            ctrlActionOpacityColor.UpdateControl();

            IBaseItem itemSize = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMarker3DSize)];
            _CtrlActionMarker3DSize ctrlMarkerSizeTextBoxX = (itemSize.CtrlAction as _CtrlActionMarker3DSize);
            ctrlMarkerSizeTextBoxX.UpdateControl();
        }

        public override bool Enable()
        {
            bool enable = false;
            // Enabled only for point styles on non-theme layers, and only when the base checks
            // also pass.
            if (!this.IsThemeLayer && this.CurrentLayerStyleType == LayerStyleType.PointStyle)
            {
                enable = true;
            }
            if (!base.Enable())
            {
                return false;
            }
            return enable;
        }

        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            if ((this.m_recentlySymbolPicker != null) && this.m_recentlySymbolPicker.Visible)
            {
                checkState = CheckState.Checked;
            }
            return checkState;
        }
    }
}
