/*
 * Drives a combo box that sets the bottom altitude of the selected 3D vector layers, either by
 * binding it to a numeric field or by giving one fixed number. IsSamePropertyResults tells whether
 * all selected layers share one bottom altitude, and UpdateControl uses that answer to fill the
 * list and text. Run reads the combo text back. With several layers selected, every field binding
 * is cleared and the number is written into each layer's style. With one layer selected, the text
 * either binds a field or sets a number through the current layer setting. Enable decides whether
 * the control can be used.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop
{
    /// <summary>
    /// Works through the current-layer members inherited from its base, such as CurrentLayerType
    /// and CurrentLayer3DSettingVector, together with the scene's first active layer.
    /// </summary>
    class _CtrlActionBottomAltitudeField : _CtrlActionCurrentLayer3DSetting
    {
        public _CtrlActionBottomAltitudeField(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Returns true when the tree is missing or at most one node is selected. With several
        /// nodes, it compares each layer's BottomAltitude with that of the first. For example,
        /// altitudes 5, 5, 7 stop the loop at the third layer with false. A null style on any layer
        /// also gives false. If an exception occurs, it is logged and whatever result was reached
        /// so far is returned.
        /// </summary>
        protected override bool IsSamePropertyResults()
        {
            bool result = true;
            try
            {
                Layer3DsTree layerstree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layerstree != null)
                {
                    if (layerstree.SelectedNodes.Length > 1)
                    {
                        TreeNode[] nodes = layerstree.SelectedNodes;
                        Layer3D templayer3D = (nodes[0] as Layer3DsTreeNodeBase).GetData() as Layer3D;
                        GeoStyle3D style = _RealspaceToolkit.GetGeoStyle3DFromLayer3D(templayer3D);
                        if (style != null)
                        {
                            for (int i = 1; i < nodes.Length; i++)
                            {
                                templayer3D = (nodes[i] as Layer3DsTreeNodeBase).GetData() as Layer3D;
                                GeoStyle3D geoStyle = _RealspaceToolkit.GetGeoStyle3DFromLayer3D(templayer3D);
                                if (geoStyle != null)
                                {
                                    // Doubles are compared exactly, so 5.0 and 5.0000001 count as
                                    // different.
                                    if (style.BottomAltitude != geoStyle.BottomAltitude)
                                    {
                                        result = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    result = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// The item list is emptied on every call. It is refilled only for a single selected
        /// dataset or vector-file layer. When several layers share one value, the list stays empty
        /// and the text is left as it was.
        /// </summary>
        internal override void UpdateControl(bool isSame)
        {
            try
            {
                IComboBox comboBox = this.Caller as IComboBox;
                comboBox.Items.Clear();

                if (isSame)
                {
                    Layer3DsTree layerstree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                    if (layerstree != null)
                    {
                        if (layerstree.SelectedNodes.Length == 1)
                        {
                            if (this.CurrentLayerType == Layer3DType.Dataset && this.CurrentLayer3DDataset != null)
                            {
                                IFormScene scene = Application.ActiveForm as IFormScene;
                                // Field information comes from the scene's first active layer, not
                                // from the tree node.
                                Layer3DDataset layer = scene.ActiveLayer3Ds[0] as Layer3DDataset;
                                DatasetVector dv = layer.Dataset as DatasetVector;
                                // Only a vector dataset supplies fields. For any other dataset the
                                // list stays empty, but the current value is still shown.
                                if (dv != null)
                                {
                                    FieldInfos fieldInfos = dv.FieldInfos;
                                    this.FillByFieldInfos(fieldInfos);
                                }

                                if (CurrentLayer3DSettingVector != null)
                                {
                                    // A non-empty field name means the altitude is bound to that
                                    // field, so the name is shown. Otherwise the fixed altitude is
                                    // shown as text, for example 12.5 shows as "12.5".
                                    if (CurrentLayer3DSettingVector.BottomAltitudeField != string.Empty)
                                    {
                                        comboBox.SelectedText = CurrentLayer3DSettingVector.BottomAltitudeField;
                                    }
                                    else
                                    {
                                        comboBox.SelectedText = CurrentLayer3DSettingVector.Style.BottomAltitude.ToString();
                                    }
                                }
                            }
                            else if (this.CurrentLayerType == Layer3DType.VectorFile && this.CurrentLayer3DVectorFile != null)
                            {
                                IFormScene scene = Application.ActiveForm as IFormScene;
                                Layer3DVectorFile layer = scene.ActiveLayer3Ds[0] as Layer3DVectorFile;
                                FieldInfos fieldInfos = layer.GetFieldInfos();
                                this.FillByFieldInfos(fieldInfos);
                                if (CurrentLayer3DSettingVector.BottomAltitudeField != string.Empty)
                                {
                                    comboBox.SelectedText = CurrentLayer3DSettingVector.BottomAltitudeField;
                                }
                                else
                                {
                                    comboBox.SelectedText = CurrentLayer3DSettingVector.Style.BottomAltitude.ToString();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The selected layers differ, so no single value is shown.
                    comboBox.SelectedText = "";
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A blank entry goes first, followed by the numeric fields that are not system fields, in
        /// FieldInfos order. Because Run treats any text found in the list as a field name, picking
        /// the blank entry on one layer clears the field binding and resets the altitude to 0.
        /// </summary>
        void FillByFieldInfos(FieldInfos fieldInfos)
        {
            try
            {
                IComboBox comboBox = this.Caller as IComboBox;
                comboBox.Items.Add("");
                foreach (FieldInfo field in fieldInfos)
                {
                    if (!field.IsSystemField && _Toolkit.IsNumericField(field))
                    {
                        comboBox.Items.Add(field.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                // Records that the function was run before any change is made.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_Scene_Layer3DSetting_GeometryBottomAltitudeField);

                IFormScene scene = Application.ActiveForm as IFormScene;
                bool changed = false;
                IComboBox comboBox = this.Caller as IComboBox;
                Layer3DsTree layerstree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layerstree != null)
                {
                    TreeNode[] nodes = layerstree.SelectedNodes;
                    // Multi-selection branch. Each layer first loses its field binding. Then a new
                    // GeoStyle3D built from the layer's style gets the parsed number and is
                    // written back with SetGeoStyle3DForLayer3D.
                    if (nodes.Length > 1)
                    {
                        foreach (TreeNode node in nodes)
                        {
                            Layer3DsTreeNodeBase tempNode = node as Layer3DsTreeNodeBase;

                            Layer3D layer = tempNode.GetData() as Layer3D;
                            if (layer != null)
                            {
                                if (layer.Type == Layer3DType.Dataset)
                                {
                                    Layer3DDataset tempLayer = layer as Layer3DDataset;
                                    if (tempLayer != null)
                                    {
                                        Layer3DSettingVector layersetting = tempLayer.AdditionalSetting as Layer3DSettingVector;
                                        if (layersetting != null)
                                        {
                                            layersetting.BottomAltitudeField = string.Empty;
                                        }
                                    }
                                }
                                else if (layer.Type == Layer3DType.VectorFile)
                                {
                                    Layer3DVectorFile tempLayer = layer as Layer3DVectorFile;
                                    if (tempLayer != null)
                                    {
                                        Layer3DSettingVector layersetting = tempLayer.AdditionalSetting as Layer3DSettingVector;
                                        if (layersetting != null)
                                        {
                                            layersetting.BottomAltitudeField = string.Empty;
                                        }
                                    }
                                }
                            }

                            GeoStyle3D style = new GeoStyle3D(_RealspaceToolkit.GetGeoStyle3DFromLayer3D(layer));
                            if (style != null)
                            {
                                try
                                {
                                    // Text that does not parse as a double, such as "abc",
                                    // restores that layer's current altitude in the combo box. The
                                    // loop then ends, so later layers keep their settings, and
                                    // this layer has already had its field cleared.
                                    style.BottomAltitude = double.Parse(comboBox.SelectedText);
                                    _RealspaceToolkit.SetGeoStyle3DForLayer3D(layer, style);
                                }
                                catch
                                {
                                    comboBox.SelectedText = style.BottomAltitude.ToString();
                                    break;
                                }
                            }
                            layer.UpdateData();

                        }
                        // The scene is refreshed once, after all layers have been updated.
                        scene.SceneControl.Scene.Refresh();
                    }
                    else if (nodes.Length == 1)
                    {
                        // Single-selection branch. It edits a new GeoStyle3D built from the
                        // current layer setting's style, then assigns it back to that setting.
                        GeoStyle3D style = null;
                        Layer3D layer = scene.ActiveLayer3Ds[0];
                        style = new GeoStyle3D(this.CurrentLayer3DSettingVector.Style);
                        // Text that matches a list entry is a field name. Binding a field resets
                        // the fixed altitude to 0, and the field is written only if it differs
                        // from the current one.
                        if (comboBox.Items.Contains(comboBox.SelectedText))
                        {
                            if (style.BottomAltitude != 0)
                            {
                                style.BottomAltitude = 0;
                                this.CurrentLayer3DSettingVector.Style = style;
                                changed = true;
                            }
                            if (this.CurrentLayer3DSettingVector != null && this.CurrentLayer3DSettingVector.BottomAltitudeField != comboBox.SelectedText)
                            {
                                this.CurrentLayer3DSettingVector.BottomAltitudeField = comboBox.SelectedText;
                                changed = true;
                            }
                        }
                        else
                        {
                            // The number starts as the current altitude. If the current altitude
                            // is 3 and the text is "abc", the combo box shows "3" again and 3 is
                            // applied.
                            double number = 0;
                            if (style != null)
                            {
                                number = style.BottomAltitude;
                            }
                            try
                            {
                                number = double.Parse(comboBox.SelectedText);
                            }
                            catch
                            {
                                comboBox.SelectedText = number.ToString();
                            }

                            // A number replaces a bound field: the field is cleared and the
                            // number applied in the same run.
                            if (this.CurrentLayer3DSettingVector != null && this.CurrentLayer3DSettingVector.BottomAltitudeField != string.Empty)
                            {
                                this.CurrentLayer3DSettingVector.BottomAltitudeField = string.Empty;
                                changed = true;
                            }
                            if (style != null)
                            {
                                if (style.BottomAltitude != number)
                                {
                                    style.BottomAltitude = number;
                                }
                                // The style is assigned and changed is set whenever this branch
                                // runs, even if the number is unchanged, so base.Run follows.
                                this.CurrentLayer3DSettingVector.Style = style;
                                changed = true;
                            }
                        }
                        if (changed)
                        {
                            // The base action applies the setting only when a field or style was
                            // actually changed.
                            base.Run();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_Scene_Layer3DSetting_GeometryBottomAltitudeField);
            }
        }

        /// <summary>
        /// Starts as enabled and checks each selected node in turn. A wall theme disables the
        /// control at once. A region vector file is enabled only outside Absolute altitude mode. A
        /// vector-setting dataset needs non-Absolute mode, and a CAD dataset must also be editable.
        /// Any node that is neither a dataset layer nor a vector file disables the control. The
        /// result is also ANDed with base.Enable.
        /// </summary>
        public override bool Enable()
        {
            bool enable = true;
            try
            {
                Layer3DsTree layerstree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layerstree != null)
                {
                    TreeNode[] nodes = layerstree.SelectedNodes;
                    foreach (TreeNode node in nodes)
                    {
                        Layer3DsTreeNodeBase tempNode = node as Layer3DsTreeNodeBase;
                        Layer3DDataset layerDataset = tempNode.GetData() as Layer3DDataset;
                        if (layerDataset != null && layerDataset.Theme != null)
                        {
                            if (layerDataset.Theme.Type == Theme3DType.WALL)
                            {
                                enable = false;
                                break;
                            }
                        }
                        Layer3DVectorFile vectorFile = tempNode.GetData() as Layer3DVectorFile;
                        if (vectorFile != null)
                        {
                            if (vectorFile.DataType == Layer3DVectorFileDataType.REGION)
                            {
                                Layer3DSettingVector settingVector = vectorFile.AdditionalSetting as Layer3DSettingVector;
                                // Only REGION vector files are checked. This result does not end
                                // the loop, so a later node's check can overwrite it.
                                enable = settingVector.Style.AltitudeMode != AltitudeMode.Absolute;
                            }
                        }
                        Layer3DDataset dataset = layerDataset;
                        if (dataset != null)
                        {
                            if (dataset.AdditionalSetting != null && dataset.AdditionalSetting.Type == Layer3DSettingType.VECTOR)
                            {
                                Layer3DSettingVector settingVector = dataset.AdditionalSetting as Layer3DSettingVector;
                                if ((dataset.Dataset as DatasetVector).Type == DatasetType.CAD)
                                {
                                    enable = dataset.IsEditable && (settingVector.Style.AltitudeMode != AltitudeMode.Absolute);
                                }
                                else
                                {
                                    enable = settingVector.Style.AltitudeMode != AltitudeMode.Absolute;
                                }

                                if (!enable)
                                {
                                    // For dataset layers, the first node that fails ends the loop
                                    // with false.
                                    break;
                                }
                            }
                        }
                        if (vectorFile == null && dataset == null)
                        {
                            enable = false;
                            break;
                        }
                    }
                }
            }
            catch
            {
                // Any exception while checking leaves the control disabled.
                enable = false;
            }
            return enable && base.Enable();
        }
    }
}
