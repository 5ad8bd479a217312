/*
 * Binds a combo box to the extrusion height of the selected 3D vector layers. The box lists an
 * empty entry plus the layer's non-system numeric fields, and the user can apply either a listed
 * field name or a typed number. Selection changes reach UpdateControl through the base handler,
 * which first asks IsSamePropertyResults whether every selected layer has the same ExtendedHeight.
 * For one selected layer, Run writes a field binding or a fixed height to the cached vector
 * setting, switches the fill mode between Spike and Solid, then calls the base Run and resyncs the
 * fill-mode control. With several layers selected, it applies a numeric height to each one.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Data;
	using SuperMap.Realspace;
	using SuperMap.UI;

	internal class _CtrlActionExtendAltitudeField : _CtrlActionCurrentLayer3DSetting
	{
        public _CtrlActionExtendAltitudeField(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
		{
		}

        protected override bool IsSamePropertyResults()
        {
            // With zero or one selected node the result stays true.
            bool reslut = true;
            try
            {
                Layer3DsTree layer3DsTree = Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3DsTree != null && layer3DsTree.SelectedNodes.Length > 1)
                {
                    System.Windows.Forms.TreeNode[] nodes = layer3DsTree.SelectedNodes;
                    Realspace.Layer3D width = ((SuperMap.UI.TreeNodeBase)nodes[0] as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as Realspace.Layer3D;

                    // The reference style comes from node 0, and the loop starts at index 0, so
                    // the first layer is also compared with itself. Example: heights 10, 10, 20
                    // give false at index 2.
                    Data.GeoStyle3D geoStyle3D = _RealspaceToolkit.GetGeoStyle3DFromLayer3D(width);
                    if (geoStyle3D != null)
                    {
                        for (int i = 0; i < nodes.Length; i++)
                        {
                            Realspace.Layer3D height = ((SuperMap.UI.TreeNodeBase)nodes[i] as SuperMap.UI.Layer3DsTreeNodeBase).GetData() as Realspace.Layer3D;
                            Data.GeoStyle3D currenGeoStyle3D = _RealspaceToolkit.GetGeoStyle3DFromLayer3D(height);
                            // A selected layer that yields no style makes the whole selection
                            // count as different.
                            if (currenGeoStyle3D != null)
                            {
                                if (geoStyle3D.ExtendedHeight != currenGeoStyle3D.ExtendedHeight)
                                {
                                    reslut = false;
                                    break;
                                }
                            }
                            else
                            {
                                reslut = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        reslut = false;
                    }
                }

            }
            catch(System.Exception ex)
            {
                // On an exception the result keeps the value it had when the exception was thrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

            return reslut;
        }

        /// <summary>
        /// 更新控件状态
        /// </summary>
        internal override void UpdateControl(bool isSame)
        {
            try
            {
                SuperMap.Desktop.IComboBox extendAltitudeFieldComboBox = this.Caller as SuperMap.Desktop.IComboBox;
                // The items are cleared on every update. Because filling needs exactly one
                // selected node, a multi-selection leaves the list empty even when isSame is true.
                extendAltitudeFieldComboBox.Items.Clear();
                if (isSame)
                {
                    Layer3DsTree layer3DsTree = Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                    if (layer3DsTree != null && layer3DsTree != null && layer3DsTree.SelectedNodes.Length == 1)
                    {
                        // Requires both the cached type and a non-disposed cached dataset layer.
                        // The field list itself is read from the scene's first active layer.
                        if (this.CurrentLayerType == SuperMap.Realspace.Layer3DType.Dataset && this.CurrentLayer3DDataset != null)
                        {
                            SuperMap.Desktop.IFormScene scene = Application.ActiveForm as Desktop.IFormScene;
                            SuperMap.Realspace.Layer3DDataset layer3dDataset = scene.ActiveLayer3Ds[0] as SuperMap.Realspace.Layer3DDataset;
                            SuperMap.Data.DatasetVector vector = layer3dDataset.Dataset as SuperMap.Data.DatasetVector;
                            // Only vector datasets have fields to list. For any other dataset the
                            // box keeps no items.
                            if (vector != null)
                            {
                                SuperMap.Data.FieldInfos fieldInfos = (layer3dDataset.Dataset as SuperMap.Data.DatasetVector).FieldInfos;
                                FillByFieldInfos(fieldInfos);
                            }


                            if (this.CurrentLayer3DSettingVector != null)
                            {
                                // A bound field name is shown in preference to the number. Without
                                // one, the numeric ExtendedHeight is shown as text, so a height of
                                // 25 appears as 25.
                                if (this.CurrentLayer3DSettingVector.ExtendedHeightField != string.Empty)
                                {
                                    extendAltitudeFieldComboBox.SelectedText = this.CurrentLayer3DSettingVector.ExtendedHeightField;
                                }
                                else
                                {
                                    extendAltitudeFieldComboBox.SelectedText = this.CurrentLayer3DSettingVector.Style.ExtendedHeight.ToString();
                                }
                            }
                        }
                        else if (this.CurrentLayerType == SuperMap.Realspace.Layer3DType.VectorFile && this.CurrentLayer3DVectorFile != null)
                        {
                            SuperMap.Desktop.IFormScene scene = Desktop.Application.ActiveForm as Desktop.IFormScene;
                            SuperMap.Realspace.Layer3DVectorFile layer3d = (SuperMap.Realspace.Layer3DVectorFile)scene.ActiveLayer3Ds[0];
                            // Vector file layers provide their fields through GetFieldInfos rather
                            // than through a dataset.
                            SuperMap.Data.FieldInfos fieldInfos = layer3d.GetFieldInfos();
                            FillByFieldInfos(fieldInfos);
                            // Unlike the dataset branch, this reads the cached vector setting
                            // without first checking it for null.
                            if (this.CurrentLayer3DSettingVector.ExtendedHeightField != string.Empty)
                            {
                                extendAltitudeFieldComboBox.SelectedText = this.CurrentLayer3DSettingVector.ExtendedHeightField;
                            }
                            else
                            {
                                extendAltitudeFieldComboBox.SelectedText = this.CurrentLayer3DSettingVector.Style.ExtendedHeight.ToString();
                            }
                        }
                    }
                }
                else 
                {
                    // When the selected layers differ, the text is blanked.
                    extendAltitudeFieldComboBox.SelectedText = "";
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void FillByFieldInfos(SuperMap.Data.FieldInfos fieldInfos)
        {
            try
            {
                SuperMap.Desktop.IComboBox extendAltitudeFieldComboBox = this.Caller as SuperMap.Desktop.IComboBox;
                // The empty entry goes first, so it is always listed, and in Run choosing it
                // counts as picking a listed item. Example: a system field, a numeric field H and
                // a text field N give the items empty and H.
                extendAltitudeFieldComboBox.Items.Add("");
                foreach (SuperMap.Data.FieldInfo fieldInfo in fieldInfos)
                {
                    // Only non-system fields that the toolkit reports as numeric are offered.
                    if (fieldInfo.IsSystemField == false && _Toolkit.IsNumericField(fieldInfo))
                    {
                        extendAltitudeFieldComboBox.Items.Add(fieldInfo.Name);
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        
        }

        /// <summary>
        /// 执行控件操作
        /// </summary>
        public override void Run()
		{
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.AltitudeEnpand3D);
                SuperMap.Desktop.IFormScene scene = Application.ActiveForm as Desktop.IFormScene;
                SuperMap.Desktop.IComboBox combobox = this.Caller as SuperMap.Desktop.IComboBox;
                SuperMap.Desktop.IDockBar layerControlManagerBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(SuperMap.Desktop.UI.LayersControlManager)];
                // The tree comes from the layers control manager dock bar. Nothing happens when
                // that bar or its tree is missing.
                if (layerControlManagerBar != null && (layerControlManagerBar.Control as SuperMap.Desktop.UI.LayersControlManager).Layer3DsTree != null)
                {
                    SuperMap.UI.Layer3DsTree layer3DsTree = (layerControlManagerBar.Control as SuperMap.Desktop.UI.LayersControlManager).Layer3DsTree;
                    System.Windows.Forms.TreeNode[] nodes = layer3DsTree.SelectedNodes;
                    if (nodes.Length == 1)
                    {
                        bool refresh = false;
                        Data.GeoStyle3D geoStyle3D = null;
                        Realspace.Layer3D objectLayer3d = scene.ActiveLayer3Ds[0];
                        // Edits go into a copy of the vector setting's style, and the copy is
                        // assigned back to Style on the paths below.
                        geoStyle3D = new SuperMap.Data.GeoStyle3D(this.CurrentLayer3DSettingVector.Style);
                        // Text that matches a list item, a field name or the empty entry, is
                        // treated as a field choice. Any other text is read as a number.
                        if (combobox.Items.Contains(combobox.SelectedText) == true && geoStyle3D != null)
                        {
                            // Binding a field also zeroes the fixed height. A refresh is flagged
                            // only if the height was non-zero or the field name actually changes.
                            if (this.CurrentLayer3DSettingVector.Style.ExtendedHeight != 0)
                            {
                                geoStyle3D.ExtendedHeight = 0;
                                refresh = true;
                            }

                            if (this.CurrentLayer3DSettingVector.ExtendedHeightField != combobox.SelectedText)
                            {
                                this.CurrentLayer3DSettingVector.ExtendedHeightField = combobox.SelectedText;
                                refresh = true;
                            }

                            //只有柱状显示的时候才执行
                            if (geoStyle3D.FillMode == FillMode3D.Spike)
                            {
                                // The copy is written back on this path even when no refresh was
                                // flagged.
                                geoStyle3D.FillMode = FillMode3D.Solid;
                            }
                            this.CurrentLayer3DSettingVector.Style = geoStyle3D;
                        }
                        else
                        {
                            // The fallback is the current height. Unparsable text is replaced by
                            // that value, and applying it then changes nothing. Example: height 30
                            // and text abc give the text 30, equal to the current height, so the
                            // else branch below runs.
                            double extendHeight = 0;
                            if (geoStyle3D != null)
                            {
                                extendHeight = geoStyle3D.ExtendedHeight;
                            }

                            try
                            {
                                extendHeight = double.Parse(combobox.SelectedText);
                            }
                            catch
                            {
                                combobox.SelectedText = extendHeight.ToString();
                            }
                            // Typing a number removes any field binding from the layer.
                            if (this.CurrentLayer3DSettingVector != null && this.CurrentLayer3DSettingVector.ExtendedHeightField != string.Empty)
                            {
                                this.CurrentLayer3DSettingVector.ExtendedHeightField = string.Empty;
                                refresh = true;
                            }

                            if (geoStyle3D.ExtendedHeight != extendHeight)
                            {
                                // A height going from 0 to a positive value switches Spike to
                                // Solid, and going back to 0 switches Solid to Spike. Example:
                                // height 0 with Spike and typed 40 gives Solid, height 40 and a
                                // refresh.
                                if (geoStyle3D.ExtendedHeight == 0 && extendHeight > 0)
                                {
                                    //只有柱状显示的时候才执行
                                    if (geoStyle3D.FillMode == FillMode3D.Spike)
                                    {
                                        geoStyle3D.FillMode = FillMode3D.Solid;
                                    }
                                }
                                else if (geoStyle3D.ExtendedHeight > 0 && extendHeight == 0)
                                {
                                    //恢复之前的样式
                                    if (geoStyle3D.FillMode == FillMode3D.Solid)
                                    {
                                        geoStyle3D.FillMode = FillMode3D.Spike;
                                    }
                                }
                                geoStyle3D.ExtendedHeight = extendHeight;

                                // Both branches write the edited copy back to the vector setting.
                                if (this.CurrentLayer3DDataset != null && this.CurrentLayer3DDataset.Dataset.Type == SuperMap.Data.DatasetType.CAD)
                                {
                                    this.CurrentLayer3DSettingVector.Style = geoStyle3D;
                                }
                                else
                                {
                                    this.CurrentLayer3DSettingVector.Style = geoStyle3D;
                                }
                                refresh = true;
                            }
                            else
                            {
                                // If the height is unchanged at 0 but the fill is Solid, the fill
                                // still returns to Spike and a refresh is flagged.
                                if (extendHeight == 0 && geoStyle3D.FillMode == FillMode3D.Solid)
                                {
                                    geoStyle3D.FillMode = FillMode3D.Spike;
                                    this.CurrentLayer3DSettingVector.Style = geoStyle3D;
                                    refresh = true;
                                }
                            }

                        }

                        if (refresh)
                        {
                            // The base Run calls UpdateData, refreshes the scene and resyncs the
                            // altitude-mode control. The fill-mode control is resynced afterwards
                            // because this method may have changed FillMode.
                            base.Run();
                            UpdateFillMode3D();
                        }
                    }

                    else if (nodes.Length > 1)
                    {
                        // Each selected layer loses its field binding and gets the typed number as
                        // ExtendedHeight through the toolkit. Fill mode is not touched, the base
                        // Run is not called, and the scene is refreshed once at the end.
                        foreach (System.Windows.Forms.TreeNode node in layer3DsTree.SelectedNodes)
                        {
                            SuperMap.UI.Layer3DsTreeNodeBase tnb = (SuperMap.UI.Layer3DsTreeNodeBase)node;
                            Realspace.Layer3D layer3d = ((SuperMap.UI.TreeNodeBase)tnb).GetData() as Realspace.Layer3D;
                            if (layer3d != null)
                            {
                                if (layer3d.Type == Realspace.Layer3DType.Dataset)
                                {
                                    SuperMap.Realspace.Layer3DDataset dataSet = layer3d as SuperMap.Realspace.Layer3DDataset;
                                    if (dataSet != null)
                                    {
                                        Realspace.Layer3DSettingVector vector = (dataSet.AdditionalSetting as Realspace.Layer3DSettingVector);
                                        if (vector != null)
                                        {
                                            vector.ExtendedHeightField = string.Empty;
                                        }
                                    }
                                }
                                else if (layer3d.Type == Realspace.Layer3DType.VectorFile)
                                {
                                    SuperMap.Realspace.Layer3DVectorFile file = layer3d as SuperMap.Realspace.Layer3DVectorFile;
                                    if (file != null)
                                    {
                                        Realspace.Layer3DSettingVector vector = (file.AdditionalSetting as Realspace.Layer3DSettingVector);
                                        if (vector != null)
                                        {
                                            vector.ExtendedHeightField = string.Empty;
                                        }
                                    }
                                }
                            }

                            // Works on a copy of each layer's own style, not on the cached style
                            // of the first layer.
                            Data.GeoStyle3D geoStyle3D = new SuperMap.Data.GeoStyle3D(_RealspaceToolkit.GetGeoStyle3DFromLayer3D(layer3d));
                            if (geoStyle3D != null)
                            {
                                try
                                {
                                    // If parsing fails, the text is restored to this layer's
                                    // height and the loop stops. This layer's UpdateData is
                                    // skipped and later layers keep their settings, while earlier
                                    // layers already have the new height.
                                    geoStyle3D.ExtendedHeight = double.Parse(combobox.SelectedText);
                                    _RealspaceToolkit.SetGeoStyle3DForLayer3D(layer3d, geoStyle3D);
                                }
                                catch
                                {
                                    combobox.SelectedText = geoStyle3D.ExtendedHeight.ToString();
                                    break;
                                }
                            }
                            layer3d.UpdateData();

                        }
                        scene.SceneControl.Scene.Refresh();
                    }
                }
			}
            catch (System.Exception ex)
			{
                // Errors are logged against the same function ID that was recorded at the start of
                // Run.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.AltitudeEnpand3D);
			}
        }

        private void UpdateFillMode3D()
        {
            SuperMap.Desktop.IFormMain mainForm = Application.ActiveApplication.MainForm;
            SuperMap.Desktop.IBaseItem itemFill3DMode = mainForm.RibbonManager[typeof(_CtrlActionFill3DMode)];
            // The fill-mode ribbon control is refreshed only when its own Enable check passes.
            if (itemFill3DMode.CtrlAction.Enable())
            {
                (itemFill3DMode.CtrlAction as _CtrlActionFill3DMode).UpdateControl();
            }

        }

         /// <summary>
        /// 判断是否启用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            // An empty selection leaves this true, but the base Enable returns false when no nodes
            // are selected.
            bool enable = true;

            try
            {
                SuperMap.UI.Layer3DsTree layer3DsTree = Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3DsTree != null)
                {
                    System.Windows.Forms.TreeNode[] nodes = layer3DsTree.SelectedNodes;
                    foreach (System.Windows.Forms.TreeNode objectNode in nodes)
                    {
                        SuperMap.UI.Layer3DsTreeNodeBase node = (SuperMap.UI.Layer3DsTreeNodeBase)objectNode;
                        // Each node's data is tested both as a dataset layer and as a vector file
                        // layer.
                        Realspace.Layer3DDataset dataset = ((SuperMap.UI.TreeNodeBase)node).GetData() as Realspace.Layer3DDataset;
                        if (dataset != null)
                        {
                            if (dataset.Theme != null && dataset.Theme.Type == Realspace.Theme3DType.LABEL)
                            {
                                enable = false;
                                break;
                            }
                        }
                        Realspace.Layer3DVectorFile file = ((SuperMap.UI.TreeNodeBase)node).GetData() as Realspace.Layer3DVectorFile;
                        if (file != null)
                        {
                            // Image vector files disable the command. A pnts file enables it
                            // unless its mode is ShapeFile, without stopping the scan, so a later
                            // node can overwrite that result.
                            if (file.DataType == Realspace.Layer3DVectorFileDataType.Image)
                            {
                                enable = false;
                                break;
                            }
                            else if (file.DataType == Realspace.Layer3DVectorFileDataType.pnts)
                            {
                                SuperMap.Realspace.Layer3DSettingVector vector = (file.AdditionalSetting as SuperMap.Realspace.Layer3DSettingVector);
                                enable = vector.Style.AltitudeMode != AltitudeMode.ShapeFile;
                            }
                        }
                        SuperMap.Realspace.Layer3DDataset layer3dDataset = dataset;
                        if (layer3dDataset!=null && layer3dDataset.AdditionalSetting != null && layer3dDataset.AdditionalSetting.Type == Realspace.Layer3DSettingType.VECTOR)
                        {
                            Realspace.Layer3DSettingVector vector = (layer3dDataset.AdditionalSetting as SuperMap.Realspace.Layer3DSettingVector);
                            // CAD datasets also require the layer to be editable. Any dataset
                            // whose mode is ShapeFile disables the command.
                            if (layer3dDataset.Dataset.Type == Data.DatasetType.CAD)
                            {
                                enable = layer3dDataset.IsEditable && vector.Style.AltitudeMode != AltitudeMode.ShapeFile;
                            }
                            else
                            {
                                enable = vector.Style.AltitudeMode != AltitudeMode.ShapeFile;
                            }
                            if (enable == false)
                            {
                                break;
                            }
                        }
                        // Nodes that are neither kind of layer disable the command.
                        if (file == null && layer3dDataset == null)
                        {
                            enable = false;
                            break;
                        }
                    }
                }
            }
            catch
            {
                // Any exception disables the command.
                enable = false;
            }
            // The base rule must pass too. For example, a non-CAD dataset layer in ClampToGround
            // mode with no qualifying theme passes here but fails the base check.
            return enable && base.Enable();
        }


    }
}
