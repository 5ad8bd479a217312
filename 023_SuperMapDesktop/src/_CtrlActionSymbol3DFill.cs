/*
 * Ribbon drop-down action for picking a 3D fill symbol for the current 3D layer. Opening the
 * drop-down, or running the action, shows a symbol picker that starts with the current style. When
 * the picker reports a new style, it is applied to a dataset or vector-file layer. The scene and
 * layer tree are then redrawn, and the fill color and opacity actions are told to update. For CAD
 * datasets the style is applied per geometry, and m_isChangeAll decides in ChangeCADGeoStyle
 * whether the whole style is replaced or only the fill symbol is copied.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSymbol3DFill : _CtrlActionGeoStyle3D
    {
        /// <summary>
        /// A new picker is created on every opening. Check reads this field to show the button as
        /// pressed while the picker is visible.
        /// </summary>
        private _RecentlySymbolPickerDropDown m_recentlySymbolPicker;
        /// <summary>
        /// Holding the handler in a field keeps it reachable for as long as this action exists,
        /// because the button is subscribed only through the WeakEventHandler wrapper.
        /// </summary>
        private EventHandler WeakEventDelegate;
        /// <summary>
        /// Set on every CAD style change, just before the change is applied. It is true only when
        /// the change came from a SymbolDialog.
        /// </summary>
        private bool m_isChangeAll;

        public _CtrlActionSymbol3DFill(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
            IButtonDropDown dropdownButton = this.Caller as IButtonDropDown;
            WeakEventDelegate = new EventHandler(dropdownButton_DropDown);
            WeakEventHandler weakHandler = new WeakEventHandler(WeakEventDelegate);
            // Gives the wrapper the code that detaches it from the button's DropDown event.
            weakHandler.RemoveDelegateCode = handler => dropdownButton.DropDown -= handler;
            dropdownButton.DropDown += (EventHandler)weakHandler;
        }


        void dropdownButton_DropDown(object sender, EventArgs e)
        {
            Form formMain = Application.ActiveApplication.MainForm as Form;
            // The cursor is reset after the picker call even if that call fails, because its
            // errors are swallowed.
            formMain.Cursor = Cursors.WaitCursor;
            try
            {
                ShowSymbolPickerControl();
            }
            catch
            {
            }
            formMain.Cursor = Cursors.Default;
        }

        internal override void UpdateControl()
        {
        }
        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneSymbol3DFill);

            // Records the function use, then opens the picker exactly as the drop-down does.
            dropdownButton_DropDown(this, new EventArgs());
        }

        private void ShowSymbolPickerControl()
        {
            try
            {
                m_recentlySymbolPicker = new _RecentlySymbolPickerDropDown();
                m_recentlySymbolPicker.Workspace = Application.ActiveApplication.Workspace;
                // Each opening subscribes only its own new picker instance to the style-changed
                // handler.
                m_recentlySymbolPicker.GeoStyle3DChanged += m_recentlySymbolPicker_GeoStyle3DChanged;  
                Resources resources = Application.ActiveApplication.Workspace.Resources;
                Form formActive = Application.ActiveForm as Form;
                if (Application.ActiveApplication.Workspace.Resources != null)
                {
                    resources = Application.ActiveApplication.Workspace.Resources;
                }
                if (this.m_layer3D is Layer3DVectorFile)//如果是矢量图层,就不显示2D符号
                {
                    m_recentlySymbolPicker.IsShowSymbol2D = false;
                }
                m_recentlySymbolPicker.Resources = resources;
                m_recentlySymbolPicker.SymbolType = _SymbolType.Fill3D;
                m_recentlySymbolPicker.GeoStyle3D = CurrentGeoStyle3D;
                IBaseItem item = this.Caller;
                // Places the picker at the lower-left corner of the caller's desktop bounds.
                m_recentlySymbolPicker.Show(item.DesktopBounds.Left, item.DesktopBounds.Bottom);
            }
            catch
            {
            }
        }


        void m_recentlySymbolPicker_GeoStyle3DChanged(object sender, GeoStyle3DChangedEventArgs e)
        {
            if (m_layer3D != null && m_layer3D is Layer3DDataset)
            {
                if ((m_layer3D as Layer3DDataset).Dataset.Type == DatasetType.CAD)
                {
                    // A change from a SymbolDialog replaces every attribute of each CAD geometry's
                    // style. Changes from other sources copy only the fill symbol ID.
                    if (sender is SymbolDialog)
                    {
                        this.m_isChangeAll = true;
                    }
                    else
                    {
                        this.m_isChangeAll = false;
                    }
                    ChangeCADGeometryGeoStyle3D(e.GeoStyle3D);
                }
                else
                {
                    // For a non-CAD dataset, the style held in the layer's vector setting is
                    // replaced, and UpdateData reloads the layer.
                    Layer3DSettingVector oldSetting = (m_layer3D as Layer3DDataset).AdditionalSetting as Layer3DSettingVector;
                    oldSetting.Style = e.GeoStyle3D;
                    m_layer3D.UpdateData();
                }
            }
            else if (m_layer3D != null && m_layer3D is Layer3DVectorFile)
            {
                Layer3DSettingVector oldSetting = (m_layer3D as Layer3DVectorFile).AdditionalSetting as Layer3DSettingVector;
                oldSetting.Style = e.GeoStyle3D;
                m_layer3D.UpdateData();
            }
            // The scene refresh, layer-tree redraw and control update run after every branch,
            // including when the layer matched none of them.
            FormScene currentScene = Application.ActiveForm as FormScene;
            currentScene.SceneControl.Scene.Refresh();
            SuperMap.UI.Layer3DsTree layer3DTree = currentScene.Layer3DsTree;
            TreeNode tmpLayerNode = layer3DTree.FindNode(m_layer3D);
          
            layer3DTree.Invalidate();
            UpdateControls();
        }

        public void UpdateControls()
        {
            // The fill color and opacity ribbon actions are updated so they reflect the newly
            // applied style.
            IBaseItem ctrlaction3DColorItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionFill3DColor)];
            _CtrlActionFill3DColor colorAction = ctrlaction3DColorItem.CtrlAction as _CtrlActionFill3DColor;
            colorAction.UpdateControl();

            IBaseItem ctrlaction3DOpacityItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionFill3DOpacity)];
            _CtrlActionFill3DOpacity ctrlaction3DOpacity = ctrlaction3DOpacityItem.CtrlAction as _CtrlActionFill3DOpacity;
            ctrlaction3DOpacity.UpdateControl();
        }
        protected override GeoStyle3D ChangeCADGeoStyle(GeoStyle3D style, object changeData)
        {
            // For example, with m_isChangeAll false a geometry keeps its own fill colours and gets
            // only the new FillSymbolID. With it true, the whole picked style replaces the
            // geometry's style.
            if (this.m_isChangeAll)
            {
                style = (GeoStyle3D)changeData;
            }
            else
            {
                style.FillSymbolID = ((GeoStyle3D)changeData).FillSymbolID;
            }

            return style;
        }
        public override bool Enable()
        {
            // Requires a non-theme layer whose style type is fill. base.Enable must also return
            // true, and a false result from it overrides everything else.
            bool enable = false;
            if (!IsThemeLayer && this.CurrentLayerStyleType == LayerStyleType.FillStyle)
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
            CheckState state = CheckState.Unchecked;
            // Pressed only while the picker created by the most recent opening is visible.
            if (m_recentlySymbolPicker != null && m_recentlySymbolPicker.Visible)
            {
                state = CheckState.Checked;
            }
            return state;
        }
    }
}
