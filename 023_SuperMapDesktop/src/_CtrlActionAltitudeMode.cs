/*
 * Shows and sets the altitude mode of the 3D layers selected in the active scene's layer tree,
 * using a ribbon combo box. The constructor fills the box with five mode names. UpdateControl
 * first rebuilds that list through UpdateComboboxItem, then shows the mode of the first active
 * layer. Run maps the chosen name back to an AltitudeMode and adjusts each selected layer's fill
 * mode and style. It then asks sibling ribbon actions (fill mode, bottom and extended altitude
 * fields, underground mode) and the texture manager to reload. Enable decides which selections the
 * control accepts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Every method casts the caller item to IComboBox, so this action expects to be attached to a
    /// combo box. Names are produced by CommonToolkit.AltitudeModeWrap and mapped back with
    /// GetAltitudeMode in Run.
    /// </summary>
    class _CtrlActionAltitudeMode : _CtrlActionGeoStyle3D
    {
        public _CtrlActionAltitudeMode(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                // The five names are added in a fixed order: ClampToGround, Absolute,
                // RelativeToGround, ModifyTerrain, ClampToObject. UpdateComboboxItem rebuilds the
                // list in the same order.
                IComboBox comboBox = this.Caller as IComboBox;
                comboBox.Items.Add(CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.ClampToGround));
                comboBox.Items.Add(CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.Absolute));
                comboBox.Items.Add(CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.RelativeToGround));
                comboBox.Items.Add(CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.ModifyTerrain));
                comboBox.Items.Add(CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.ClampToObject));
            }
            catch (Exception ex)
            {
                // A failure is written to the output window as a stack trace and not rethrown, so
                // the action object is still constructed.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal override void UpdateControl()
        {
            try
            {
                IComboBox comboBox = this.Caller as IComboBox;
                IFormScene formScene = Application.ActiveForm as IFormScene;
                // The item list is rebuilt for the current selection before the current mode is
                // shown.
                UpdateComboboxItem(formScene.ActiveLayer3Ds);
                // Only the first active layer decides the text shown. For example, with an
                // Absolute layer first and a ClampToGround layer second, the box shows Absolute.
                Layer3D layer3D = formScene.ActiveLayer3Ds[0];
                Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;

                Layer3DVectorFile layer3DVectorFile = layer3D as Layer3DVectorFile;
                // CAD dataset layers and vector-file layers pass the check below even when Enable
                // returns false.
                bool layer3DIsCad = layer3DDataset != null && layer3DDataset.Dataset.Type == DatasetType.CAD;

                if (Enable() || layer3DIsCad || layer3DVectorFile != null)
                {
                    GeoStyle3D geoStyle3D = null;
                    geoStyle3D = _RealspaceToolkit.GetGeoStyle3DFromLayer3D(layer3D);
                    // A null style leaves the combo box text as it was.
                    if (geoStyle3D != null)
                    {
                        comboBox.SelectedText = CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(geoStyle3D.AltitudeMode);
                    }
                    Layer3DDataset dataset = layer3D as Layer3DDataset;
                    // For a CAD dataset whose additional setting is a vector setting, the
                    // setting's style is replaced by the style read from the layer when their
                    // modes differ, so both report the same altitude mode.
                    if (geoStyle3D != null && dataset != null && dataset.AdditionalSetting != null &&
                      dataset.AdditionalSetting.Type == Layer3DSettingType.Vector
                       && dataset.Dataset.Type == DatasetType.CAD)
                    {
                        if ((dataset.AdditionalSetting as Layer3DSettingVector).Style.AltitudeMode != geoStyle3D.AltitudeMode)
                        {
                            (dataset.AdditionalSetting as Layer3DSettingVector).Style = geoStyle3D;
                        }
                    }
                    // The bottom and extended altitude field controls are reloaded only for modes
                    // other than ClampToGround.
                    if (geoStyle3D != null && geoStyle3D.AltitudeMode != AltitudeMode.ClampToGround)
                    {
                        UpdateBottonAndExtendAltitudeField();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Starts from all five modes and scans the layers in order. The first dataset layer whose
        /// dataset is neither Region nor RegionZ, or the first vector-file layer whose DataType is
        /// not Region, cuts the list to ClampToGround, Absolute and RelativeToGround. For example,
        /// a region dataset plus a line dataset gives three items, while only region layers keep
        /// five. Dataset layers with a null dataset, and layers of other kinds, leave the list
        /// unchanged.
        /// </summary>
        private void UpdateComboboxItem(Layer3D[] layer3Ds)
        {
            IComboBox comboBox = this.Caller as IComboBox;
            comboBox.Items.Clear();
            comboBox.Items.Add(CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.ClampToGround));
            comboBox.Items.Add(CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.Absolute));
            comboBox.Items.Add(CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.RelativeToGround));
            comboBox.Items.Add(CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.ModifyTerrain));
            comboBox.Items.Add(CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.ClampToObject));
            for (int i = 0; i < layer3Ds.Length; i++)
            {
                Layer3D layer3D = layer3Ds[i];
                Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;

                Layer3DVectorFile layer3DVectorFile = layer3D as Layer3DVectorFile;
                if (layer3DDataset != null)
                {
                    if (layer3DDataset.Dataset != null && layer3DDataset.Dataset.Type != DatasetType.Region &&
                        layer3DDataset.Dataset.Type != DatasetType.RegionZ)
                    {
                        comboBox.Items.Clear();
                        comboBox.Items.Add(CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.ClampToGround));
                        comboBox.Items.Add(CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.Absolute));
                        comboBox.Items.Add(CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.RelativeToGround));
                        // Once the list is cut to three it cannot shrink further, so the scan
                        // stops.
                        break;
                    }
                }
                else if (layer3DVectorFile != null)
                {
                    if (layer3DVectorFile.DataType != Layer3DVectorFileDataType.Region)
                    {
                        comboBox.Items.Clear();
                        comboBox.Items.Add(CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.ClampToGround));
                        comboBox.Items.Add(CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.Absolute));
                        comboBox.Items.Add(CommonToolkit.AltitudeModeWrap.GetAltitudeModeName(AltitudeMode.RelativeToGround));
                        break;
                    }
                }
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(
                        FunctionID.nrt_ctrl_layer3dstage_altitudeMode_id);
                IComboBox comboBox = this.Caller as IComboBox;
                Layer3DsTree layer3dsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3dsTree != null)
                {
                    TreeNode[] selectedNodes = layer3dsTree.SelectedNodes;

                    List<Layer3D> layer3Ds = new List<Layer3D>();
                    // The selected text is mapped back to a mode once, and that mode is applied to
                    // every selected node.
                    AltitudeMode GetAltitudeMode = CommonToolkit.AltitudeModeWrap.GetAltitudeMode(comboBox.SelectedText);


                    foreach (TreeNode selectNode in selectedNodes)
                    {
                        Layer3DsTreeNodeBase layer3DsTreeNode = selectNode as Layer3DsTreeNodeBase;
                        Layer3D layer3D = layer3DsTreeNode.GetData() as Layer3D;
                        if (layer3D != null)
                        {
                            // Only non-null layers are collected. This list is what the texture
                            // manager receives further down.
                            layer3Ds.Add(layer3D);
                        }

                        GeoStyle3D geoStyle3D = _RealspaceToolkit.GetGeoStyle3DFromLayer3D(layer3D);
                        if (geoStyle3D != null)
                        {
                            // Switching from any other mode to ClampToGround turns a pure Fill
                            // into LineAndFill. Other fill modes are kept.
                            if (geoStyle3D.AltitudeMode != AltitudeMode.ClampToGround && GetAltitudeMode == AltitudeMode.ClampToGround)
                            {
                                if (geoStyle3D.FillMode == FillMode3D.Fill)
                                {
                                    geoStyle3D.FillMode = FillMode3D.LineAndFill;
                                }
                            }
                            //选中的图层由“贴地”转到其他模式的时候
                            else if (geoStyle3D.AltitudeMode == AltitudeMode.ClampToGround && GetAltitudeMode != AltitudeMode.ClampToGround)
                            {
                                //首先判断图层是否设置了拉伸高度，且仅当填充模式为“线和填充”时
                                //如果是的话，填充模式应设置为“填充”
                                bool isNeedChange = false;
                                if (layer3D.Type == Layer3DType.Dataset)
                                {
                                    Layer3DSettingVector layer3dSetting = (layer3D as Layer3DDataset).AdditionalSetting as Layer3DSettingVector;
                                    // Either a non-empty extended height field name or a fixed
                                    // ExtendedHeight above zero counts as an extrusion. With an
                                    // empty field and ExtendedHeight 0, isNeedChange stays false
                                    // and the fill mode is untouched.
                                    if (layer3dSetting != null && layer3dSetting.ExtendedHeightField != string.Empty)
                                    {
                                        isNeedChange = true;
                                    }
                                    else if (layer3dSetting != null && layer3dSetting.Style.ExtendedHeight > 0)
                                    {
                                        isNeedChange = true;
                                    }
                                }
                                else if (layer3D.Type == Layer3DType.VectorFile)
                                {
                                    // Vector-file layers only have the fixed ExtendedHeight
                                    // checked, and only when their style is non-null.
                                    if ((layer3D as Layer3DVectorFile).Style != null && (layer3D as Layer3DVectorFile).Style.ExtendedHeight > 0)
                                    {
                                        isNeedChange = true;
                                    }
                                }

                                if (isNeedChange && geoStyle3D.FillMode == FillMode3D.LineAndFill)
                                {
                                    geoStyle3D.FillMode = FillMode3D.Fill;
                                }
                            }

                            // The mode is assigned only after the fill-mode checks, because those
                            // checks compare the layer's old mode with the new one.
                            geoStyle3D.AltitudeMode = GetAltitudeMode;
                            _RealspaceToolkit.SetGeoStyle3DForLayer3D(layer3D, geoStyle3D);
                            if (layer3D.Type == Layer3DType.Dataset || layer3D.Type == Layer3DType.VectorFile)
                            {
                                // Dataset and vector-file layers also get the mode on their
                                // selection style, so selected features follow the same altitude
                                // mode.
                                layer3D.Selection.Style.AltitudeMode = GetAltitudeMode;
                            }
                            // UpdateData is called after the style is written back, so the scene
                            // picks up the change.
                            layer3D.UpdateData();
                        }
                    }
                    // Runs after the loop so the fill-mode control shows any fill modes changed
                    // above.
                    UpdateFillMode3D();
                    if (GetAltitudeMode != AltitudeMode.ClampToGround)
                    {
                        UpdateBottonAndExtendAltitudeField();
                    }

                    // If the texture manager panel exists and has a current manager, it is handed
                    // the layers collected in this run.
                    IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlTextureManagerContainer)];

                    if (dockBar != null && dockBar.Control != null)
                    {
                        _ControlTextureManagerContainer controlTextureManagerContainer = dockBar.Control as _ControlTextureManagerContainer;
                        if (controlTextureManagerContainer.CurrentManager != null)
                        {
                            controlTextureManagerContainer.CurrentManager.Layer3Ds = layer3Ds.ToArray();
                        }
                    }

                    // The underground data mode control is reloaded because its state depends on
                    // the layers just changed.
                    IBaseItem caller = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionUnderGroundDataMode)];
                    (caller.CtrlAction as _CtrlActionUnderGroundDataMode).UpdateControl();

                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    formScene.SceneControl.Scene.Refresh();

                    UpdateControlUI();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged together with this function's id, so the user-info record ties
                // them to the altitude mode command.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.nrt_ctrl_layer3dstage_altitudeMode_id);
            }
        }

        /// <summary>
        /// The fill-mode control is reloaded only when its own Enable returns true.
        /// </summary>
        private void UpdateFillMode3D()
        {
            IFormMain formMain = Application.ActiveApplication.MainForm;
            IBaseItem baseItem = formMain.RibbonManager[typeof(_CtrlActionFill3DMode)];
            if (baseItem.CtrlAction.Enable())
            {
                (baseItem.CtrlAction as _CtrlActionFill3DMode).UpdateControl();
            }
        }

        /// <summary>
        /// Calls FormScene_ActiveLayer3DsChanged with null sender and arguments on both the bottom
        /// and the extended altitude field actions, so each reloads from the current layers. A
        /// ribbon item that is not found is skipped.
        /// </summary>
        private void UpdateBottonAndExtendAltitudeField()
        {
            IFormMain formMain = Application.ActiveApplication.MainForm;
            IBaseItem baseItemBottom = formMain.RibbonManager[typeof(_CtrlActionBottomAltitudeField)];
            if (baseItemBottom != null)
            {
                (baseItemBottom.CtrlAction as _CtrlActionCurrentLayer3DSetting).FormScene_ActiveLayer3DsChanged(null, null);
            }

            IBaseItem baseItemExtend = formMain.RibbonManager[typeof(_CtrlActionExtendAltitudeField)];

            if (baseItemExtend != null)
            {
                (baseItemExtend.CtrlAction as _CtrlActionCurrentLayer3DSetting).FormScene_ActiveLayer3DsChanged(null, null);
            }
        }

        /// <summary>
        /// Only AltitudeMode is copied from changeData, which must be a GeoStyle3D. Every other
        /// property of the passed style is kept and returned.
        /// </summary>
        protected override GeoStyle3D ChangeCADGeoStyle(GeoStyle3D style, object changeData)
        {
            style.AltitudeMode = (changeData as GeoStyle3D).AltitudeMode;

            return style;
        }

        /// <summary>
        /// Starts as true, and the first selected node that breaks a rule sets it false and ends
        /// the scan. A node must hold a dataset or vector-file layer. A CAD dataset layer must be
        /// editable, and any other dataset layer must hold a DatasetVector. A themed layer with a
        /// vector setting must use a Label, Unique, Range or GraduatedSymbol theme. Text vector
        /// files are refused. For example, an editable CAD layer followed by a text vector file
        /// gives false.
        /// </summary>
        public override bool Enable()
        {
            bool enable = true;
            try
            {
                Layer3DsTree layer3dsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3dsTree != null)
                {
                    TreeNode[] selectedNodes = layer3dsTree.SelectedNodes;
                    foreach (TreeNode selectNode in selectedNodes)
                    {
                        Layer3DsTreeNodeBase layer3DsTreeNode = selectNode as Layer3DsTreeNodeBase;
                        Layer3D layer3D = layer3DsTreeNode.GetData() as Layer3D;
                        Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
                        Layer3DVectorFile layer3DVectorFile = layer3D as Layer3DVectorFile;
                        if (layer3DVectorFile == null && layer3DDataset == null)
                        {
                            enable = false;
                            break;
                        }
                        if (layer3DDataset != null)
                        {
                            if (layer3DDataset.Dataset.Type == DatasetType.CAD)
                            {                                                               
                                if (!layer3D.IsEditable)
                                {
                                    enable = false;
                                    break;
                                }
                            }
                            else if (!(layer3DDataset.Dataset is DatasetVector))
                            {
                                enable = false;
                                break;
                            }                            
                            Layer3DSettingVector setting = layer3DDataset.AdditionalSetting as Layer3DSettingVector;

                            if (layer3DDataset.Theme != null && setting != null &&
                               (layer3DDataset.Theme.Type != Theme3DType.Label && layer3DDataset.Theme.Type != Theme3DType.Unique
                               && layer3DDataset.Theme.Type != Theme3DType.Range && layer3DDataset.Theme.Type != Theme3DType.GraduatedSymbol))
                            {
                                enable = false;
                                break;
                            }
                        }
                        else if (layer3DVectorFile != null && layer3DVectorFile.DataType == Layer3DVectorFileDataType.Text)
                        {
                            enable = false;
                            break;
                        }
                    }
                    // An empty selection gives false even though the loop never ran. When the
                    // layer tree is null, the result stays true.
                    if (selectedNodes.Length == 0)
                    {
                        enable = false;
                    }
                }
            }
            catch
            {
                // Any exception while inspecting the selection disables the control.
                enable = false;
            }

            return enable;
        }

        /// <summary>
        /// A dataset layer with a vector setting has its extended height reset to 0 and the mode
        /// copied, then UpdateData is called. A vector-file layer only has the mode copied onto its
        /// style.
        /// </summary>
        private void SetGeoStyle3DAltitude(Layer3D layer3D, GeoStyle3D geoStyle3D)
        {
            try
            {
                if (layer3D != null)
                {
                    Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
                    if (layer3DDataset != null && layer3DDataset.AdditionalSetting != null
                        && layer3DDataset.AdditionalSetting.Type == Layer3DSettingType.Vector)
                    {
                        (layer3DDataset.AdditionalSetting as Layer3DSettingVector).Style.ExtendedHeight = 0;
                        (layer3DDataset.AdditionalSetting as Layer3DSettingVector).Style.AltitudeMode = geoStyle3D.AltitudeMode;
                        layer3D.UpdateData();
                    }
                    else if (layer3D.Type == Layer3DType.VectorFile)
                    {
                        Layer3DVectorFile layer3DVectorFile = layer3D as Layer3DVectorFile;
                        layer3DVectorFile.Style.AltitudeMode = geoStyle3D.AltitudeMode;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
