/*
 * Runs a grid cut-and-fill analysis from a dialog: the user picks a first grid and a second grid,
 * which may come from different datasources, plus a result datasource and a result name, and
 * CalculationTerrain.CutFill runs inside a progress form. The constructor fills default
 * selections, and the selection and text handlers rebuild the dataset lists and re-evaluate
 * whether OK may be pressed. On OK, DoCutFillDatasetGrid copies the current selections into
 * fields. Those fields are then shared by the output summary, the optional map and scene display,
 * and the pyramid-building helpers. Windows used for display are collected so they can be bound
 * for linked browsing at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Modal dialog that owns the whole cut-fill workflow, from choosing the inputs to showing the
    /// result; the analysis result is exposed through CutFillResult after OK succeeds.
    /// </summary>
    public class _FormCutFillDatasetGrid : UIForm
    {
        /// <summary>
        /// Holds the validation message for the result-name box; every OK-enable check treats an
        /// empty error string for that box as meaning the name is valid.
        /// </summary>
        private ErrorProvider m_errorProvider = new ErrorProvider();
        /// <summary>
        /// Created anew on each OK click and kept open until the result has been displayed, because
        /// the scene display reuses it to run pyramid builds; both Stepped handlers push progress
        /// into it and read its cancel flag.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;
        /// <summary>
        /// Stays null until CutFill returns a result; DoCutFillDatasetGrid reports success by
        /// checking whether it is non-null.
        /// </summary>
        private CutFillResult m_CutFillResult;
        /// <summary>
        /// Map and scene windows the result was shown in; RelatingBrowse binds them only when there
        /// are at least two.
        /// </summary>
        private List<IForm> m_formList = new List<IForm>();

        /// <summary>
        /// Copies of the combo selections taken when the analysis starts, so the summary, display
        /// and pyramid steps work on the datasets that were actually analysed.
        /// </summary>
        private DatasetGrid m_sourceDataset;
        private DatasetGrid m_sourceDataset2;
        /// <summary>
        /// Target datasource of the last run; after success it is passed to the workspace-tree
        /// refresh so the new dataset appears there.
        /// </summary>
        private Datasource m_resultDatasource;

        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultData;
        private SuperMap.Desktop.UI.UITextBox m_textBoxResultDatasetName;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasetName;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData2;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset2;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource2;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset2;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource2;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDisplayInMap;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDisplayInScene;

        /// <summary>
        /// The order matters: controls must exist before InitializeResources sets their texts, and
        /// InitializeValues sets selections on combos whose change handlers are already wired in
        /// InitializeComponent.
        /// </summary>
        public _FormCutFillDatasetGrid()
        {
            InitializeComponent();
            InitializeResources();
            InitializeValues();
        }

        #region 公共属性
        /// <summary>
        /// 获取分析结果
        /// </summary>
        public CutFillResult CutFillResult
        {
            get
            {
                return this.m_CutFillResult;
            }
        }
        #endregion 公共属性

        /// <summary>
        /// Escape sets the dialog result to Cancel, and the key is still passed to the base
        /// handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Replaces the placeholder texts set in InitializeComponent with localized resource
        /// strings; both source datasource labels and the result datasource label share one string.
        /// </summary>
        private void InitializeResources()
        {
            this.Text = SpatialAnalystResources.String_CutFill_DatasetGrid;
            this.m_buttonOK.Text = global::SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = global::SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
            this.m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelSourceDataset.Text = global::SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
            this.m_groupBoxSourceData2.Text = SpatialAnalystResources.String_CutFill_DatasetGrid_CutFillData;
            this.m_labelSourceDatasource2.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelSourceDataset2.Text = global::SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
            this.m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;
            this.m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelResultDatasetName.Text = global::SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
            this.m_checkBoxDisplayInMap.Text = SpatialAnalystResources.String_DisplayInMap;
            this.m_checkBoxDisplayInScene.Text = SpatialAnalystResources.String_DisplayInScene;
        }

        /// <summary>
        /// Chooses the defaults for every combo and the result name, then sets the initial OK
        /// state; any exception is written to the output window and the dialog still opens.
        /// </summary>
        private void InitializeValues()
        {
            try
            {
                // Forces list-only combos so that users can select only existing datasources and
                // datasets and cannot type free text.
                this.m_comboBoxSourceDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_comboBoxSourceDataset.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_comboBoxSourceDatasource2.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_comboBoxSourceDataset2.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_comboBoxResultDatasource.DropDownStyle = ComboBoxStyle.DropDownList;

                // Each datasource combo takes the first active datasource when there is one,
                // otherwise its first item; an empty combo is left unselected.
                if (this.m_comboBoxSourceDatasource2.Items.Count > 0)
                {
                    if (Application.ActiveDatasources.Length > 0)
                    {
                        this.m_comboBoxSourceDatasource2.SelectedDatasource = Application.ActiveDatasources[0];
                    }
                    else
                    {
                        this.m_comboBoxSourceDatasource2.SelectedIndex = 0;
                    }
                }
                // Refills the second dataset list from whichever datasource ended up selected,
                // even if the selection stayed empty.
                CutFillTool.ResetComboBoxDataset(this.m_comboBoxSourceDatasource2.SelectedDatasource, this.m_comboBoxSourceDataset2);

                if (this.m_comboBoxSourceDatasource.Items.Count > 0)
                {
                    if (Application.ActiveDatasources.Length > 0)
                    {
                        this.m_comboBoxSourceDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                    }
                    else
                    {
                        this.m_comboBoxSourceDatasource.SelectedIndex = 0;
                    }
                }
                CutFillTool.ResetComboBoxDataset(this.m_comboBoxSourceDatasource.SelectedDatasource, this.m_comboBoxSourceDataset);

                if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    if (Application.ActiveDatasources.Length > 0)
                    {
                        this.m_comboBoxResultDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                    }
                    else
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }

                // With two or more active grids, the second one is preselected as the second input
                // when both datasource combos show the same text and the first dataset combo shows
                // the first active grid. Example: active datasets A (grid), B (vector), C (grid)
                // give the list [A, C], so if the first combo shows A, the second combo gets C.
                if (Application.ActiveDatasets.Length > 1)
                {
                    List<DatasetGrid> dataset = new List<DatasetGrid>();
                    for (int i = 0; i < Application.ActiveDatasets.Length; i++)
                    {
                        if (Application.ActiveDatasets[i].Type == DatasetType.Grid)
                        {
                            dataset.Add(Application.ActiveDatasets[i] as DatasetGrid);
                        }
                    }
                    if (dataset.Count > 1 && this.m_comboBoxSourceDatasource.Text == this.m_comboBoxSourceDatasource2.Text && this.m_comboBoxSourceDataset.Text == dataset[0].Name)
                    {
                        this.m_comboBoxSourceDataset2.SelectedDataset = dataset[1];
                    }
                }

                // Suggests a default result name that GetAvailableDatasetName reports as free in
                // the chosen result datasource; no name is suggested when no result datasource is
                // selected.
                if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    this.m_textBoxResultDatasetName.Text = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName("CutFillResult");
                }

                // OK requires a dataset in both input combos and no error on the result name;
                // every change handler below re-applies this same rule.
                this.m_buttonOK.Enabled = ((this.m_comboBoxSourceDataset.SelectedDataset != null) 
                    && (this.m_comboBoxSourceDataset2.SelectedDataset != null) && (m_errorProvider.GetError(this.m_textBoxResultDatasetName) == ""));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Shows the result in a map. It uses the active map window if there is one, otherwise the
        /// first map window in FormManager, otherwise a new window named after the result. It
        /// reuses an existing layer of the source grid or adds one, then adds the result as a
        /// coloured grid layer. Errors go to the output window and do not affect the analysis
        /// outcome.
        /// </summary>
        private void ShowResultInMap(DatasetGrid soruceDataset, DatasetGrid resultDataset)
        {
            try
            {
                IFormMap map = Application.ActiveForm as IFormMap;
                if (map == null)
                {
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        if (Application.ActiveApplication.MainForm.FormManager[i] is IFormMap)
                        {
                            map = Application.ActiveApplication.MainForm.FormManager[i] as IFormMap;
                            break;
                        }
                    }
                }

                if (map == null)
                {
                    // A newly created map window is titled "name@alias" of the result, passed
                    // through GetAvailableMapName to get a usable window name.
                    map = Application.ActiveApplication.CreateMapWindow();
                    (map as Form).Text = CommonToolkit.MapWrap.GetAvailableMapName(string.Format("{0}@{1}", resultDataset.Name, resultDataset.Datasource.Alias), true);
                }

                if (map != null)
                {
                    // Recorded before the layers are added, so the window takes part in linked
                    // browsing even if a later step throws.
                    m_formList.Add(map);
                    Layer layer = null;
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(map.MapControl.Map);
                    // Searches existing layers for one already drawing the source grid, so that
                    // grid is not added to the map a second time.
                    for (int i = 0; i < layers.Count; i++)
                    {
                        Layer layerTemp = layers[i];
                        if (layerTemp.Dataset != null && layerTemp.Dataset.Equals(soruceDataset))
                        {
                            layer = layerTemp;
                            break;
                        }
                    }
                    if (layer == null)
                    {
                        layer = CommonToolkit.MapWrap.AddDatasetToMap(map.MapControl.Map, soruceDataset, true);
                    }
                    List<double> gridValues;
                    // Returns the colours together with a parallel list of grid values through the
                    // out parameter; entry i of each list pairs one value with one colour in the
                    // layer's colour dictionary.
                    Colors colorTable = CutFillTool.GetColorTable(resultDataset, out gridValues);
                    LayerSettingGrid layerSettinGrid = new LayerSettingGrid();
                    for (int i = 0; i < colorTable.Count; i++)
                    {
                        layerSettinGrid.ColorDictionary[gridValues[i]] = colorTable[i];
                    }
                    // Cells equal to the result grid's NoValue are drawn as transparent special
                    // values, so areas with no cut-fill data show the layers beneath.
                    layerSettinGrid.SpecialValue = resultDataset.NoValue;
                    layerSettinGrid.SpecialValueColor = Color.White;
                    layerSettinGrid.IsSpecialValueTransparent = true;

                    layer = map.MapControl.Map.Layers.Add(resultDataset, layerSettinGrid, true);
                    map.MapControl.Map.EnsureVisible(layer);
                    map.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Shows the result in a 3D scene, choosing the window the same way as ShowResultInMap. The
        /// source grid becomes a terrain layer unless one already uses it. The result is added as a
        /// 3D grid layer coloured by the same value and colour tables. Grids without a pyramid get
        /// one built first.
        /// </summary>
        private void ShowResultInScene(DatasetGrid soruceDataset, DatasetGrid resultDataset)
        {
            try
            {
                IFormScene scene = Application.ActiveForm as IFormScene;
                if (scene == null)
                {
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        if (Application.ActiveApplication.MainForm.FormManager[i] is IFormScene)
                        {
                            scene = Application.ActiveApplication.MainForm.FormManager[i] as IFormScene;
                            break;
                        }
                    }
                }
                if (scene == null)
                {
                    scene = Application.ActiveApplication.CreateSceneWindow();
                    (scene as Form).Text = CommonToolkit.SceneWrap.GetAvailableSceneName(string.Format("{0}@{1}", resultDataset.Name, resultDataset.Datasource.Alias), true);
                }
                if (scene != null)
                {
                    m_formList.Add(scene);
                    TerrainLayer terrainLayer = null;
                    // Looks for a terrain layer already backed by the source grid so the terrain
                    // is not added twice.
                    for (int i = 0; i < scene.SceneControl.Scene.TerrainLayers.Count; i++)
                    {
                        TerrainLayer terrainLayerTemp = scene.SceneControl.Scene.TerrainLayers[i];
                        if (soruceDataset.Equals(terrainLayerTemp.Dataset))
                        {
                            terrainLayer = terrainLayerTemp;
                            break;
                        }
                    }
                    if (terrainLayer == null)
                    {
                        // Builds the source pyramid through m_progressForm.DoWork, which is why
                        // m_buttonOK_Click closes the progress form only after this method
                        // returns. If the build fails or is cancelled, no terrain layer is added.
                        if (!soruceDataset.HasPyramid)
                        {
                            if (this.m_progressForm.DoWork(this.DoBuildPyramidSourceGrid))
                            {
                                terrainLayer = scene.SceneControl.Scene.TerrainLayers.Add(soruceDataset, true);
                            }
                        }
                        else
                        {
                            terrainLayer = scene.SceneControl.Scene.TerrainLayers.Add(soruceDataset, true);
                        }
                    }
                    List<double> gridValues;
                    Colors colorTable = CutFillTool.GetColorTable(resultDataset, out gridValues);
                    Layer3DSettingGrid layerSettingGrid = new Layer3DSettingGrid();
                    // Unlike the map layer, the scene layer takes the colour table and the value
                    // table as two separate parallel lists.
                    layerSettingGrid.ColorTable = colorTable;
                    layerSettingGrid.GridValueTable = gridValues;
                    Layer3DDataset layer3dDataset = null;
                    // The result grid follows the same rule: it is added to the scene only after
                    // it has a pyramid, either an existing one or one that was just built
                    // successfully.
                    if (!resultDataset.HasPyramid)
                    {
                        if (this.m_progressForm.DoWork(this.DoBuildPyramidResultGrid))
                        {
                            layer3dDataset = scene.SceneControl.Scene.Layers.Add(resultDataset, layerSettingGrid, true);
                        }
                    }
                    else
                    {
                        layer3dDataset = scene.SceneControl.Scene.Layers.Add(resultDataset, layerSettingGrid, true);
                    }
                    scene.SceneControl.Scene.EnsureVisible(layer3dDataset);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Binds every collected window for linked browsing; with a single window, for example when
        /// only the map was shown, nothing is bound. Errors go to the output window.
        /// </summary>
        private void RelatingBrowse()
        {
            try
            {
                if (this.m_formList.Count >= 2)
                {
                    _Toolkit.BindForms(this.m_formList.ToArray(), true, true, true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 控件事件

        /// <summary>
        /// A new first datasource refills its dataset list, and then the OK state is re-evaluated
        /// for the new selection.
        /// </summary>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            Datasource datasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
            CutFillTool.ResetComboBoxDataset(datasource, this.m_comboBoxSourceDataset);

            this.m_buttonOK.Enabled = ((this.m_comboBoxSourceDataset.SelectedDataset != null) && (this.m_comboBoxSourceDataset2.SelectedDataset != null)
                && (m_errorProvider.GetError(this.m_textBoxResultDatasetName) == ""));
        }

        /// <summary>
        /// Refills the second dataset list; when both inputs come from the same datasource, the
        /// grid chosen in the first combo is removed from the second list so one grid cannot be
        /// compared with itself, and the first remaining item is selected.
        /// </summary>
        private void m_comboBoxSourceDatasource2_SelectedIndexChanged(object sender, EventArgs e)
        {
            Datasource datasource2 = this.m_comboBoxSourceDatasource2.SelectedDatasource;
            CutFillTool.ResetComboBoxDataset(datasource2, this.m_comboBoxSourceDataset2);

            // Sameness is judged by comparing this datasource's alias with the text shown in the
            // first datasource combo.
            if (datasource2.Alias == this.m_comboBoxSourceDatasource.Text)
            {
                this.m_comboBoxSourceDataset2.Remove(this.m_comboBoxSourceDataset.SelectedDataset);
                if (this.m_comboBoxSourceDataset2.Items.Count > 0)
                {
                    this.m_comboBoxSourceDataset2.SelectedIndex = 0;
                }
            }

            this.m_buttonOK.Enabled = ((this.m_comboBoxSourceDataset.SelectedDataset != null) && (this.m_comboBoxSourceDataset2.SelectedDataset != null)
                && (m_errorProvider.GetError(this.m_textBoxResultDatasetName) == ""));
        }

        /// <summary>
        /// Rebuilds the second list whenever the first dataset changes, so a grid that was removed
        /// earlier becomes available again, and restores the previous choice by name. Example: the
        /// second combo shows DEM2 and the user picks DEM2 first; the list is rebuilt, DEM2 is
        /// removed, and index 0 is selected instead.
        /// </summary>
        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            Datasource datasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
            Datasource datasource2 = this.m_comboBoxSourceDatasource2.SelectedDatasource;

            // The name is read before the rebuild, because ResetComboBoxDataset replaces the items
            // and the old selection.
            string name = this.m_comboBoxSourceDataset2.Text;
            CutFillTool.ResetComboBoxDataset(datasource2, this.m_comboBoxSourceDataset2);
            this.m_comboBoxSourceDataset2.SelectedDataset = datasource2.Datasets[name];

            if (datasource.Alias == datasource2.Alias)
            {
                this.m_comboBoxSourceDataset2.Remove(this.m_comboBoxSourceDataset.SelectedDataset);
                // Falls back to the first item only when the restored name collides with the new
                // first selection; otherwise the earlier choice is kept.
                if (this.m_comboBoxSourceDataset.Text == name && this.m_comboBoxSourceDataset2.Items.Count > 0)
                {
                    this.m_comboBoxSourceDataset2.SelectedIndex = 0;
                }
            }

            this.m_buttonOK.Enabled = ((this.m_comboBoxSourceDataset.SelectedDataset != null) && (this.m_comboBoxSourceDataset2.SelectedDataset != null)
                && (m_errorProvider.GetError(this.m_textBoxResultDatasetName) == ""));
        }

        /// <summary>
        /// Checks the typed name against the result datasource. An unavailable name shows an error
        /// icon at the left of the box and disables OK.
        /// </summary>
        private void m_textBoxResultDatasetName_TextChanged(object sender, EventArgs e)
        {
            if (!this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxResultDatasetName.Text))
            {
                m_errorProvider.SetError(this.m_textBoxResultDatasetName, SuperMap.Desktop.UI.Properties.ControlsResources.String_DatasetName_Illegal);
                m_errorProvider.SetIconAlignment(this.m_textBoxResultDatasetName, ErrorIconAlignment.MiddleLeft);
                this.m_buttonOK.Enabled = false;
                return;
            }

            // Clearing the whole provider is enough here because the name box is the only control
            // that ever gets an error from it.
            this.m_errorProvider.Clear();

            this.m_buttonOK.Enabled = ((this.m_comboBoxSourceDataset.SelectedDataset != null) && (this.m_comboBoxSourceDataset2.SelectedDataset != null)
                && (m_errorProvider.GetError(this.m_textBoxResultDatasetName) == ""));
        }

        /// <summary>
        /// Regenerates the name for the newly chosen datasource. Names starting with
        /// "CutFillResult" are rebuilt from that base, and custom names get an available variant of
        /// themselves. Example: "CutFillResult_1" is regenerated from "CutFillResult", not from
        /// "CutFillResult_1".
        /// </summary>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = this.m_textBoxResultDatasetName.Text;
            if (name.StartsWith("CutFillResult"))
            {
                this.m_textBoxResultDatasetName.Text = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName("CutFillResult");
            }
            else
            {
                this.m_textBoxResultDatasetName.Text = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(name);
            }
        }

        /// <summary>
        /// Runs the analysis and then the follow-up steps: refresh the workspace tree, warn about
        /// geographic inputs, write the summary, display the result, close the progress form and
        /// bind the windows.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);

            // DoWork runs DoCutFillDatasetGrid inside the progress form and passes its boolean
            // result back here.
            if (this.m_progressForm.DoWork(this.DoCutFillDatasetGrid))
            {
                SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_resultDatasource);

                // Each input whose projection is geographic longitude/latitude gets its own
                // warning line naming that dataset.
                if (this.m_sourceDataset.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    string warning = string.Format(global::SuperMap.Desktop.Properties.SpatialAnalystResources.String_Warning_ZFactor, this.m_sourceDataset.Name);
                    Application.ActiveApplication.Output.Output(warning);
                }
                if (this.m_sourceDataset2.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                {
                    string warning = string.Format(global::SuperMap.Desktop.Properties.SpatialAnalystResources.String_Warning_ZFactor, this.m_sourceDataset2.Name);
                    Application.ActiveApplication.Output.Output(warning);
                }

                // A multi-line summary in which each value is followed by its unit string: result
                // name, fill and cut volume, fill and cut area, and remainder area.
                string result = global::SuperMap.Desktop.Properties.SpatialAnalystResources.String_CutFill_Success
                   + this.m_CutFillResult.CutFillGridResult.Name
                   + "\r\n" + global::SuperMap.Desktop.Properties.SpatialAnalystResources.String_CutFill_Result_FillVolume
                   + this.m_CutFillResult.FillVolume + global::SuperMap.Desktop.Properties.SpatialAnalystResources.String_CutFill_UnitVolume
                   + "\r\n" + global::SuperMap.Desktop.Properties.SpatialAnalystResources.String_CutFill_Result_CutVolume
                   + this.m_CutFillResult.CutVolume + global::SuperMap.Desktop.Properties.SpatialAnalystResources.String_CutFill_UnitVolume
                   + "\r\n" + global::SuperMap.Desktop.Properties.SpatialAnalystResources.String_CutFill_Result_FillArea
                   + this.m_CutFillResult.FillArea + global::SuperMap.Desktop.Properties.SpatialAnalystResources.String_CutFill_UnitArea
                   + "\r\n" + global::SuperMap.Desktop.Properties.SpatialAnalystResources.String_CutFill_Result_CutArea
                   + this.m_CutFillResult.CutArea + global::SuperMap.Desktop.Properties.SpatialAnalystResources.String_CutFill_UnitArea
                   + "\r\n" + global::SuperMap.Desktop.Properties.SpatialAnalystResources.String_CutFill_Result_RemainderArea
                   + this.m_CutFillResult.RemainderArea + global::SuperMap.Desktop.Properties.SpatialAnalystResources.String_CutFill_UnitArea;
                Application.ActiveApplication.Output.Output(result, InfoType.Information);

                // Display runs while m_progressForm is still open, because the scene display may
                // need it for pyramid builds.
                if (this.m_checkBoxDisplayInMap.Checked)
                {
                    this.ShowResultInMap(this.m_sourceDataset, this.m_CutFillResult.CutFillGridResult);
                }

                if (this.m_checkBoxDisplayInScene.Checked)
                {
                    this.ShowResultInScene(this.m_sourceDataset, this.m_CutFillResult.CutFillGridResult);
                }

                if (m_progressForm != null)
                {
                    // The progress form is closed after a 100 ms pause and the field is cleared,
                    // so a later click starts with a new form.
                    System.Threading.Thread.Sleep(100);
                    m_progressForm.Close();
                    m_progressForm = null;
                }

                // Runs after both display steps so that every window used has already been
                // collected.
                this.RelatingBrowse();

                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CutFillDatasetGrid);
            }
            else
            {
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CutFill_Fail, InfoType.Information);
                // The OK button carries DialogResult.OK, which would close the dialog; resetting
                // it to None keeps the dialog open after a failure so the user can change the
                // inputs.
                this.DialogResult = DialogResult.None;

                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.CutFillDatasetGrid);
            }
        }

        /// <summary>
        /// Runs inside the progress form. It copies the selections into fields, turns on progress
        /// reporting in the terrain analyst, and subscribes to Stepped only for the duration of
        /// CutFill. Any exception is written to the output window and the method then reports the
        /// result-null check.
        /// </summary>
        private bool DoCutFillDatasetGrid()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CutFillDatasetGrid);

                this.m_sourceDataset = m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
                this.m_sourceDataset2 = m_comboBoxSourceDataset2.SelectedDataset as DatasetGrid;
                this.m_resultDatasource = m_comboBoxResultDatasource.SelectedDatasource;
                string resultDatasetName = this.m_textBoxResultDatasetName.Text;

                // IsShowProgress is turned on so that CutFill raises Stepped events, which
                // CalculationTerrain_Stepped forwards to the progress form.
                CalculationTerrain.AnalystSetting = new TerrainAnalystSetting() { IsShowProgress = true };
                CalculationTerrain.Stepped += new SteppedEventHandler(CalculationTerrain_Stepped);
                this.m_CutFillResult = CalculationTerrain.CutFill(this.m_sourceDataset, this.m_sourceDataset2,
                    this.m_resultDatasource, resultDatasetName);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CutFillDatasetGrid);
            }
            finally
            {
                // Removing the handler in finally also covers the exception path, so repeated runs
                // do not stack up handlers on the static event.
                CalculationTerrain.Stepped -= new SteppedEventHandler(CalculationTerrain_Stepped);
            }

            return (this.m_CutFillResult != null);
        }

        /// <summary>
        /// Builds a pyramid for the source grid with Dataset_Stepped attached only during the
        /// build. It returns false when the grid already has a pyramid or the build fails.
        /// </summary>
        private bool DoBuildPyramidSourceGrid()
        {
            bool result = false;

            if (!this.m_sourceDataset.HasPyramid)
            {
                this.m_sourceDataset.Stepped += new SteppedEventHandler(Dataset_Stepped);
                result = this.m_sourceDataset.BuildPyramid();
                this.m_sourceDataset.Stepped -= new SteppedEventHandler(Dataset_Stepped);
            }

            return result;
        }

        /// <summary>
        /// Same pattern as DoBuildPyramidSourceGrid, applied to the result grid of the last
        /// analysis; it requires m_CutFillResult to be set.
        /// </summary>
        private bool DoBuildPyramidResultGrid()
        {
            bool result = false;

            if (!this.m_CutFillResult.CutFillGridResult.HasPyramid)
            {
                this.m_CutFillResult.CutFillGridResult.Stepped += new SteppedEventHandler(Dataset_Stepped);
                result = this.m_CutFillResult.CutFillGridResult.BuildPyramid();
                this.m_CutFillResult.CutFillGridResult.Stepped -= new SteppedEventHandler(Dataset_Stepped);
            }

            return result;
        }

        /// <summary>
        /// Forwards pyramid-build progress to the progress form under the pyramid title, and
        /// requests cancellation when the user has cancelled. Exceptions are swallowed so that they
        /// do not leave the handler.
        /// </summary>
        private void Dataset_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                this.m_progressForm.UpdateProgress(global::SuperMap.Desktop.Properties.SpatialAnalystResources.String_Form_BuildPyramid, e.Message, e.Percent, e.RemainTime);
                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Forwards CutFill progress under the dialog title; setting e.Cancel when IsCancel is true
        /// asks the analysis to stop, after which DoCutFillDatasetGrid reports failure if no result
        /// came back.
        /// </summary>
        private void CalculationTerrain_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch
            { }
        }

        private void m_progressForm_ProgressActionChanged(object sender, _FormProgressBar.ProgressEventArgs e)
        {
            try
            {
                if (e.ProgressFormAction == ProgressFormAction.ProgressClosed)
                {
                    this.Close();
                }
                else if (e.ProgressFormAction == ProgressFormAction.ProgressCancel)
                {
                    this.Cursor = Cursors.WaitCursor;
                }
                else if (e.ProgressFormAction == ProgressFormAction.ProgressRunning)
                {
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion 控件事件

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the change handlers for the three datasource
        /// combos, the first dataset combo and the name box; the second dataset combo has no
        /// handler. Display in map starts checked and display in scene unchecked. OK and Cancel are
        /// also the form's Accept and Cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultDatasetName = new SuperMap.Desktop.UI.UITextBox();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasetName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxSourceData2 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxSourceDataset2 = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxSourceDatasource2 = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDataset2 = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSourceDatasource2 = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxDisplayInMap = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxDisplayInScene = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxResultData.SuspendLayout();
            this.m_groupBoxSourceData2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(282, 75);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset.AutoDropDownHeight = false;
            this.m_comboBoxSourceDataset.AutoDropDownWidth = false;
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(110, 45);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(166, 22);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            this.m_comboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDataset_SelectedIndexChanged);
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDatasource.AutoDropDownHeight = false;
            this.m_comboBoxSourceDatasource.AutoDropDownWidth = false;
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(110, 19);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(166, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(6, 48);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset.TabIndex = 2;
            this.m_labelSourceDataset.Text = "Dataset:";
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(6, 22);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "Datasource:";
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultDatasetName);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasetName);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(12, 174);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(282, 75);
            this.m_groupBoxResultData.TabIndex = 2;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxResultDatasetName
            // 
            this.m_textBoxResultDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDatasetName.Location = new System.Drawing.Point(110, 46);
            this.m_textBoxResultDatasetName.Name = "m_textBoxResultDatasetName";
            this.m_textBoxResultDatasetName.Size = new System.Drawing.Size(166, 21);
            this.m_textBoxResultDatasetName.TabIndex = 3;
            this.m_textBoxResultDatasetName.TextChanged += new System.EventHandler(this.m_textBoxResultDatasetName_TextChanged);
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.AutoDropDownHeight = false;
            this.m_comboBoxResultDatasource.AutoDropDownWidth = false;
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(110, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(166, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_labelResultDatasetName
            // 
            this.m_labelResultDatasetName.AutoSize = true;
            this.m_labelResultDatasetName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasetName.Location = new System.Drawing.Point(6, 49);
            this.m_labelResultDatasetName.Name = "m_labelResultDatasetName";
            this.m_labelResultDatasetName.Size = new System.Drawing.Size(77, 12);
            this.m_labelResultDatasetName.TabIndex = 2;
            this.m_labelResultDatasetName.Text = "DatasetName:";
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(132, 283);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(213, 283);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxSourceData2
            // 
            this.m_groupBoxSourceData2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSourceData2.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData2.Controls.Add(this.m_comboBoxSourceDataset2);
            this.m_groupBoxSourceData2.Controls.Add(this.m_comboBoxSourceDatasource2);
            this.m_groupBoxSourceData2.Controls.Add(this.m_labelSourceDataset2);
            this.m_groupBoxSourceData2.Controls.Add(this.m_labelSourceDatasource2);
            this.m_groupBoxSourceData2.Location = new System.Drawing.Point(12, 93);
            this.m_groupBoxSourceData2.Name = "m_groupBoxSourceData2";
            this.m_groupBoxSourceData2.Size = new System.Drawing.Size(282, 75);
            this.m_groupBoxSourceData2.TabIndex = 1;
            this.m_groupBoxSourceData2.TabStop = false;
            this.m_groupBoxSourceData2.Text = "CutFillData";
            // 
            // m_comboBoxSourceDataset2
            // 
            this.m_comboBoxSourceDataset2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset2.AutoDropDownHeight = false;
            this.m_comboBoxSourceDataset2.AutoDropDownWidth = false;
            this.m_comboBoxSourceDataset2.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset2.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDataset2.FormattingEnabled = true;
            this.m_comboBoxSourceDataset2.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset2.Location = new System.Drawing.Point(110, 45);
            this.m_comboBoxSourceDataset2.Name = "m_comboBoxSourceDataset2";
            this.m_comboBoxSourceDataset2.Size = new System.Drawing.Size(166, 22);
            this.m_comboBoxSourceDataset2.TabIndex = 3;
            // 
            // m_comboBoxSourceDatasource2
            // 
            this.m_comboBoxSourceDatasource2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDatasource2.AutoDropDownHeight = false;
            this.m_comboBoxSourceDatasource2.AutoDropDownWidth = false;
            this.m_comboBoxSourceDatasource2.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource2.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDatasource2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource2.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource2.Location = new System.Drawing.Point(110, 19);
            this.m_comboBoxSourceDatasource2.Name = "m_comboBoxSourceDatasource2";
            this.m_comboBoxSourceDatasource2.Size = new System.Drawing.Size(166, 22);
            this.m_comboBoxSourceDatasource2.TabIndex = 1;
            this.m_comboBoxSourceDatasource2.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource2_SelectedIndexChanged);
            // 
            // m_labelSourceDataset2
            // 
            this.m_labelSourceDataset2.AutoSize = true;
            this.m_labelSourceDataset2.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset2.Location = new System.Drawing.Point(6, 48);
            this.m_labelSourceDataset2.Name = "m_labelSourceDataset2";
            this.m_labelSourceDataset2.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset2.TabIndex = 2;
            this.m_labelSourceDataset2.Text = "Dataset:";
            // 
            // m_labelSourceDatasource2
            // 
            this.m_labelSourceDatasource2.AutoSize = true;
            this.m_labelSourceDatasource2.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource2.Location = new System.Drawing.Point(6, 22);
            this.m_labelSourceDatasource2.Name = "m_labelSourceDatasource2";
            this.m_labelSourceDatasource2.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource2.TabIndex = 0;
            this.m_labelSourceDatasource2.Text = "Datasource:";
            // 
            // m_checkBoxDisplayInMap
            // 
            this.m_checkBoxDisplayInMap.AutoSize = true;
            this.m_checkBoxDisplayInMap.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDisplayInMap.Checked = true;
            this.m_checkBoxDisplayInMap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxDisplayInMap.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxDisplayInMap.InformationText = "";
            this.m_checkBoxDisplayInMap.Location = new System.Drawing.Point(20, 255);
            this.m_checkBoxDisplayInMap.Name = "m_checkBoxDisplayInMap";
            this.m_checkBoxDisplayInMap.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxDisplayInMap.TabIndex = 3;
            this.m_checkBoxDisplayInMap.Text = "IsDisplayInMap";
            this.m_checkBoxDisplayInMap.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxDisplayInScene
            // 
            this.m_checkBoxDisplayInScene.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxDisplayInScene.AutoSize = true;
            this.m_checkBoxDisplayInScene.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDisplayInScene.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxDisplayInScene.InformationText = "";
            this.m_checkBoxDisplayInScene.Location = new System.Drawing.Point(168, 255);
            this.m_checkBoxDisplayInScene.Name = "m_checkBoxDisplayInScene";
            this.m_checkBoxDisplayInScene.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxDisplayInScene.TabIndex = 4;
            this.m_checkBoxDisplayInScene.Text = "IsDisplayInScene";
            this.m_checkBoxDisplayInScene.UseVisualStyleBackColor = true;
            // 
            // _FormCutFillDatasetGrid
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(306, 318);
            this.Controls.Add(this.m_checkBoxDisplayInScene);
            this.Controls.Add(this.m_checkBoxDisplayInMap);
            this.Controls.Add(this.m_groupBoxSourceData2);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormCutFillDatasetGrid";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CutFill";
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.m_groupBoxSourceData2.ResumeLayout(false);
            this.m_groupBoxSourceData2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
