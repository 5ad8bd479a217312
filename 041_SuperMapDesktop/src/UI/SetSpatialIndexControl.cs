/*
 * Lets the user pick one spatial index type for a batch of items and writes that choice into each
 * item's SpatialIndexInfo. The items are either existing vector datasets or pending import items.
 * Assigning DataInfos rebuilds the type combo box. For datasets it lists the types every non-null
 * dataset supports. For import items it gathers target engine and dataset types through a table
 * keyed by import-setting type, then narrows a fixed list with per-engine rules. When all items
 * already share a type, that type is preselected. Picking an entry stamps the type onto the shared
 * m_spatialIndexInfos array, swaps the lower panel between a description text, a multi-level-grid
 * editor or a tile editor, and raises SpatialIndexChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 设置数据集的空间索引，在导入中分离出来，为了导入和数据集的制作空间索引两个对话框通用，
    /// </summary>
    internal class SetSpatialIndexControl : UIUserControl
    {
        /// <summary>
        /// Signature for SpatialIndexChanged handlers; the args carry the type just applied to
        /// every item.
        /// </summary>
        public delegate void SpatialIndexChangedEventHandler(object sender, SpatialIndexChangedEventArgs e);

        /// <summary>
        /// Holds either a DatasetItemInfo[] or an ImportItemInfo[]; InitializeControlsInfo and the
        /// selection handler branch on which of the two array types it is, and any other array type
        /// leaves the combo empty.
        /// </summary>
        private object[] m_dataInfos;
        /// <summary>
        /// Parallel to m_dataInfos, one entry per item at the same index. The selection handler
        /// writes the chosen type through these entries, and the multi-level-grid editor is handed
        /// this same array.
        /// </summary>
        private SpatialIndexInfo[] m_spatialIndexInfos;
        /// <summary>
        /// Maps the exact runtime type of an import setting to the collector that records its
        /// target engine and dataset types; filled once in the constructor.
        /// </summary>
        private Dictionary<Type, GetSpatialIndexTypesFunc> m_getSpatialIndexTypesFuncs;

        private System.ComponentModel.IContainer components = null;
        private UIPanel m_panelInfo;
        private UITextBox m_textBoxDescrip;
        private UILabel m_labelType;
        private UIComboBox m_comboBoxType;
        private UIPanel m_panelBar;

        /// <summary>
        /// Assigning this property is the only shown way to rebuild the combo and the per-item
        /// index info array.
        /// </summary>
        public object[] DataInfos
        {
            get
            {
                return this.m_dataInfos;
            }
            set
            {
                // Reference comparison: assigning the same array instance again does nothing, so a
                // caller that changed the array's contents must pass a different array to get the
                // combo rebuilt.
                if (this.m_dataInfos != value)
                {
                    this.m_dataInfos = value;
                    this.InitializeControlsInfo();
                }
            }
        }

        /// <summary>
        /// Backing delegate for the SpatialIndexChanged event; null while nobody is subscribed,
        /// which the selection handler checks before raising it.
        /// </summary>
        private SpatialIndexChangedEventHandler SpatialIndexChangedEvent;

        /// <summary>
        /// Raised after the chosen type has been written to every item and the lower panel has been
        /// rebuilt.
        /// </summary>
        public event SpatialIndexChangedEventHandler SpatialIndexChanged
        {
            add
            {
                this.SpatialIndexChangedEvent += value;
            }

            remove
            {
                this.SpatialIndexChangedEvent -= value;
            }
        }

        /// <summary>
        /// Collector signature: reads one import item and adds its engine type and dataset types to
        /// the shared dictionary without adding duplicates.
        /// </summary>
        private delegate void GetSpatialIndexTypesFunc(ImportItemInfo importItemInfo, Dictionary<EngineType, List<DatasetType>> dicEngineTypeDatasetType);

        /// <summary>
        /// Builds the designer layout, sets the label text from resources and wires the Load and
        /// selection handlers. It then registers one collector per supported import-setting type:
        /// DWG, DXF, MIF, SHP, TAB, the two TEMS vector kinds and CSV. Any exception here only
        /// writes its stack trace to the application output, so the control can still be created
        /// half-initialised.
        /// </summary>
        public SetSpatialIndexControl()
        {
            try
            {
                InitializeComponent();

                m_labelType.Text = CoreResources.String_SetSpatialIndexControl_LabelType;

                this.Load += new System.EventHandler(this.SetSpatialIndexControl_Load);

                this.m_comboBoxType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxType_SelectedIndexChanged);

                this.m_panelBar.SizeChanged += new EventHandler(m_panelBar_SizeChanged);

                this.m_getSpatialIndexTypesFuncs = new Dictionary<Type, GetSpatialIndexTypesFunc>();
                this.m_getSpatialIndexTypesFuncs.Add(typeof(ImportSettingDWG), this.GetSpatialIndexTypesDWG);
                this.m_getSpatialIndexTypesFuncs.Add(typeof(ImportSettingDXF), this.GetSpatialIndexTypesDXF);
                this.m_getSpatialIndexTypesFuncs.Add(typeof(ImportSettingMIF), this.GetSpatialIndexTypesMIF);
                this.m_getSpatialIndexTypesFuncs.Add(typeof(ImportSettingSHP), this.GetSpatialIndexTypesSHP);
                this.m_getSpatialIndexTypesFuncs.Add(typeof(ImportSettingTAB), this.GetSpatialIndexTypesTAB);
                this.m_getSpatialIndexTypesFuncs.Add(typeof(ImportSettingTEMSBuildingVector), this.GetSpatialIndexTypesTEMSBuildingVector);
                this.m_getSpatialIndexTypesFuncs.Add(typeof(ImportSettingTEMSVector), this.GetSpatialIndexTypesTEMSVector);
                this.m_getSpatialIndexTypesFuncs.Add(typeof(ImportSettingCSV), this.GetSpatialIndexTypesCSV);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_panelBar_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reapplies the resource text once the control is loaded.
        /// </summary>
        private void SetSpatialIndexControl_Load(object sender, EventArgs e)
        {
            ProcessUIString();
        }

        /// <summary>
        /// Sets the label from resources again; any failure is swallowed so loading never stops
        /// here.
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                m_labelType.Text = CoreResources.String_SetSpatialIndexControl_LabelType;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 初始化控件信息
        /// </summary>
        private void InitializeControlsInfo()
        {
            // Clearing m_panelInfo.Controls also removes the description text box.
            // UpdateWindowControl adds it back when a None, RTree or QTree entry is chosen. A null
            // DataInfos leaves everything empty.
            try
            {
                this.m_textBoxDescrip.Text = string.Empty;
                this.m_panelInfo.Controls.Clear();
                this.m_comboBoxType.Items.Clear();

                if (this.m_dataInfos != null)
                {
                    if (this.m_dataInfos is DatasetItemInfo[])
                    {
                        this.InitSpatialIndexTypeCombobox(this.m_dataInfos as DatasetItemInfo[]);
                    }
                    else if (this.m_dataInfos is ImportItemInfo[])
                    {
                        this.InitSpatialIndexTypeCombobox(this.m_dataInfos as ImportItemInfo[]);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the combo's Text to the same display name the combo items are created with.
        /// </summary>
        private void SetComBoxText(SpatialIndexType type)
        {
            this.m_comboBoxType.Text = SpatialIndexTypeWrap.GetSpatialIndexTypeName(type);
        }

        /// <summary>
        /// 初始化索引类型 ,数据集制作索引时，初始化控件
        /// </summary>
        /// <param name="datasetItemInfos"></param>
        private void InitSpatialIndexTypeCombobox(DatasetItemInfo[] datasetItemInfos)
        {
           
            // Dataset path: every non-null dataset must support a type for it to be offered, and
            // the existing types are used to preselect one.
            try
            {
                this.m_comboBoxType.Items.Clear();

                this.m_textBoxDescrip.Text = string.Empty;

                // Counts, per type, how many datasets do not support it. Only types whose count
                // stays 0 are listed, in this insertion order. Example: dataset A supports all
                // five types and dataset B lacks Tile and MultiLevelGrid; the counts become Tile=1
                // and MultiLevelGrid=1, so the combo shows None, RTree, QTree.
                Dictionary<SpatialIndexType, int> docSpatialIndexTypeCounter = new Dictionary<SpatialIndexType, int>();
                docSpatialIndexTypeCounter.Add(SpatialIndexType.None, 0);
                docSpatialIndexTypeCounter.Add(SpatialIndexType.RTree, 0);
                docSpatialIndexTypeCounter.Add(SpatialIndexType.QTree, 0);
                docSpatialIndexTypeCounter.Add(SpatialIndexType.MultiLevelGrid, 0);
                docSpatialIndexTypeCounter.Add(SpatialIndexType.Tile, 0);

                this.m_spatialIndexInfos = new SpatialIndexInfo[datasetItemInfos.Length];

                for (int i = 0; i < datasetItemInfos.Length; i++)
                {
                    // A null slot keeps a null entry in the parallel array; the selection handler
                    // later creates an info for it. Null slots do not count against any type.
                    if (datasetItemInfos[i] == null)
                    {
                        this.m_spatialIndexInfos[i] = null;

                        continue;
                    }

                    DatasetVector datasetVector = datasetItemInfos[i].Dataset;
                    // The array entry is whatever the item's SpatialIndexInfo property returns, so
                    // type changes made through the array reach the item only if that property
                    // hands back its own object.
                    this.m_spatialIndexInfos[i] = datasetItemInfos[i].SpatialIndexInfo;
                    
                    // Each of the five checks asks the dataset itself whether it supports the
                    // type; one unsupported answer is enough to drop that type from the list.
                    if (!datasetVector.IsSpatialIndexTypeSupported(SpatialIndexType.None))
                    {
                        docSpatialIndexTypeCounter[SpatialIndexType.None]++;
                    }
                    if (!datasetVector.IsSpatialIndexTypeSupported(SpatialIndexType.RTree))
                    {
                        docSpatialIndexTypeCounter[SpatialIndexType.RTree]++;
                    }
                    if (!datasetVector.IsSpatialIndexTypeSupported(SpatialIndexType.QTree))
                    {
                        docSpatialIndexTypeCounter[SpatialIndexType.QTree]++;
                    }
                    if (!datasetVector.IsSpatialIndexTypeSupported(SpatialIndexType.MultiLevelGrid))
                    {
                        docSpatialIndexTypeCounter[SpatialIndexType.MultiLevelGrid]++;
                    }
                    if (!datasetVector.IsSpatialIndexTypeSupported(SpatialIndexType.Tile))
                    {
                        docSpatialIndexTypeCounter[SpatialIndexType.Tile]++;
                    }
                }
                ComboBoxItem item = null;
                // With an empty array no types are listed, and reading element 0 below throws; the
                // catch swallows it, leaving the combo empty and unselected.
                if (datasetItemInfos.Length > 0)
                {
                    foreach (KeyValuePair<SpatialIndexType, int> kvp in docSpatialIndexTypeCounter)
                    {
                        if (kvp.Value == 0)
                        {
                            item = new ComboBoxItem(kvp.Key, SpatialIndexTypeWrap.GetSpatialIndexTypeName(kvp.Key));
                            this.m_comboBoxType.Items.Add(item);
                        }
                    }
                }
                // 选择类型
                SpatialIndexType spatialIndexType = datasetItemInfos[0].SpatialIndexInfo.Type;
                {
                    // Preselect only when every item already has the same type; otherwise the
                    // combo stays unselected and the items keep their differing types until the
                    // user chooses.
                    bool allSame = true;

                    // This loop reads SpatialIndexInfo.Type of every entry.
                    foreach (DatasetItemInfo info in datasetItemInfos) {
                        if (spatialIndexType != info.SpatialIndexInfo.Type) {
                            allSame = false;
                            break;
                        }
                    }
                    {
                        if (allSame) {
                            // FindString returns -1 when the type's name is not among the listed
                            // entries, which leaves nothing selected. Setting a valid index raises
                            // SelectedIndexChanged, so preselection also writes the type into
                            // every item and builds the lower panel.
                            int index = this.m_comboBoxType.FindString(SpatialIndexTypeWrap.GetSpatialIndexTypeName(spatialIndexType));
                            this.m_comboBoxType.SelectedIndex = index;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resolves which database engine an import writes to.
        /// </summary>
        private EngineType GetEngineType(SuperMap.Data.Conversion.ImportSetting importSetting)
        {
            // UDB is the default, kept when no target is set or when reading the target throws.
            EngineType engineType = EngineType.UDB;
            try
            {
                // An opened target datasource takes priority; otherwise the connection info
                // describing the target is used.
                if (importSetting.TargetDatasource != null)
                {
                    engineType = importSetting.TargetDatasource.EngineType;
                }
                else
                {
                    engineType = importSetting.TargetDatasourceConnectionInfo.EngineType;
                }
            }
            catch
            {
            }
            return engineType;
        }

        #region 获取索引类型
        /// <summary>
        /// Collector for DXF import items. A missing SpatialIndex on the setting is replaced by a
        /// None index, and the item is pointed at it. When the item has no ImportDataInfos, the
        /// setting is asked for its target data infos; that result is used locally and not stored
        /// on the item. For each entry whose GetImportState returns false, the entry's dataset type
        /// is added under the target engine type, creating the list on first use and skipping
        /// duplicates. Any exception, for example a setting of another type making the cast null,
        /// is swallowed.
        /// </summary>
        private void GetSpatialIndexTypesDXF(ImportItemInfo importItemInfo,Dictionary<EngineType, List<DatasetType>> dicEngineTypeDatasetType)
        {
            try
            {
                ImportSettingDXF importSetting = importItemInfo.ImportSetting as ImportSettingDXF;
                SpatialIndexInfo spatialIndexInfo = importSetting.SpatialIndex;
                if (spatialIndexInfo == null)
                {
                    importSetting.SpatialIndex = new SpatialIndexInfo(SpatialIndexType.None);
                    importItemInfo.SpatialIndexInfo = importSetting.SpatialIndex;
                }
                ImportDataInfos importDataInfos = importItemInfo.ImportDataInfos;
                if (importDataInfos == null)
                {
                    importDataInfos = importItemInfo.ImportSetting.GetTargetDataInfos(string.Empty);
                }
                for (int i = 0; i < importDataInfos.Count; i++)
                {
                    if (importDataInfos.GetImportState(i) == false)
                    {
                        ImportDataInfoDXF importDataInfoDXF = importDataInfos[i] as ImportDataInfoDXF;
                        EngineType engineType = GetEngineType(importItemInfo.ImportSetting);
                        if (!dicEngineTypeDatasetType.ContainsKey(engineType))
                        {
                            dicEngineTypeDatasetType.Add(engineType, new List<DatasetType>());
                            dicEngineTypeDatasetType[engineType].Add(importDataInfoDXF.DatasetType);
                        }
                        else if (!dicEngineTypeDatasetType[engineType].Contains(importDataInfoDXF.DatasetType))
                        {
                            dicEngineTypeDatasetType[engineType].Add(importDataInfoDXF.DatasetType);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same steps as the DXF collector, for DWG settings and ImportDataInfoDWG entries.
        /// </summary>
        private void GetSpatialIndexTypesDWG(ImportItemInfo importItemInfo,Dictionary<EngineType, List<DatasetType>> dicEngineTypeDatasetType)
        {
            try
            {
                ImportSettingDWG importSetting = importItemInfo.ImportSetting as ImportSettingDWG;
                SpatialIndexInfo spatialIndexInfo = importSetting.SpatialIndex;
                if (spatialIndexInfo == null)
                {
                    importSetting.SpatialIndex = new SpatialIndexInfo(SpatialIndexType.None);
                    importItemInfo.SpatialIndexInfo = importSetting.SpatialIndex;
                }
                ImportDataInfos importDataInfos = importItemInfo.ImportDataInfos;
                if (importDataInfos == null)
                {
                    importDataInfos = importItemInfo.ImportSetting.GetTargetDataInfos(string.Empty);
                }
                for (int i = 0; i < importDataInfos.Count; i++)
                {
                    if (importDataInfos.GetImportState(i) == false)
                    {
                        ImportDataInfoDWG importDataInfoDWG = importDataInfos[i] as ImportDataInfoDWG;
                        EngineType engineType = GetEngineType(importItemInfo.ImportSetting);
                        if (!dicEngineTypeDatasetType.ContainsKey(engineType))
                        {
                            dicEngineTypeDatasetType.Add(engineType, new List<DatasetType>());
                            dicEngineTypeDatasetType[engineType].Add(importDataInfoDWG.DatasetType);
                        }
                        else if (!dicEngineTypeDatasetType[engineType].Contains(importDataInfoDWG.DatasetType))
                        {
                            dicEngineTypeDatasetType[engineType].Add(importDataInfoDWG.DatasetType);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same steps as the DXF collector, for TAB settings and ImportDataInfoTAB entries.
        /// </summary>
        private void GetSpatialIndexTypesTAB(ImportItemInfo importItemInfo,Dictionary<EngineType, List<DatasetType>> dicEngineTypeDatasetType)
        {
            try
            {
                ImportSettingTAB importSetting = importItemInfo.ImportSetting as ImportSettingTAB;
                SpatialIndexInfo spatialIndexInfo = importSetting.SpatialIndex;
                if (spatialIndexInfo == null)
                {
                    importSetting.SpatialIndex = new SpatialIndexInfo(SpatialIndexType.None);
                    importItemInfo.SpatialIndexInfo = importSetting.SpatialIndex;
                }
                ImportDataInfos importDataInfos = importItemInfo.ImportDataInfos;
                if (importDataInfos == null)
                {
                    importDataInfos = importItemInfo.ImportSetting.GetTargetDataInfos(string.Empty);
                }
                for (int i = 0; i < importDataInfos.Count; i++)
                {
                    if (importDataInfos.GetImportState(i) == false)
                    {
                        ImportDataInfoTAB importDataInfoTAB = importDataInfos[i] as ImportDataInfoTAB;
                        EngineType engineType = GetEngineType(importItemInfo.ImportSetting);
                        if (!dicEngineTypeDatasetType.ContainsKey(engineType))
                        {
                            dicEngineTypeDatasetType.Add(engineType, new List<DatasetType>());
                            dicEngineTypeDatasetType[engineType].Add(importDataInfoTAB.DatasetType);
                        }
                        else if (!dicEngineTypeDatasetType[engineType].Contains(importDataInfoTAB.DatasetType))
                        {
                            dicEngineTypeDatasetType[engineType].Add(importDataInfoTAB.DatasetType);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same steps as the DXF collector, for MIF settings and ImportDataInfoMIF entries.
        /// </summary>
        private void GetSpatialIndexTypesMIF(ImportItemInfo importItemInfo,Dictionary<EngineType, List<DatasetType>> dicEngineTypeDatasetType)
        {
            try
            {
                ImportSettingMIF importSetting = importItemInfo.ImportSetting as ImportSettingMIF;
                SpatialIndexInfo spatialIndexInfo = importSetting.SpatialIndex;
                if (spatialIndexInfo == null)
                {
                    importSetting.SpatialIndex = new SpatialIndexInfo(SpatialIndexType.None);
                    importItemInfo.SpatialIndexInfo = importSetting.SpatialIndex;
                }
                ImportDataInfos importDataInfos = importItemInfo.ImportDataInfos;
                if (importDataInfos == null)
                {
                    importDataInfos = importItemInfo.ImportSetting.GetTargetDataInfos(string.Empty);
                }
                for (int i = 0; i < importDataInfos.Count; i++)
                {
                    if (importDataInfos.GetImportState(i) == false)
                    {
                        ImportDataInfoMIF importDataInfoMIF = importDataInfos[i] as ImportDataInfoMIF;
                        EngineType engineType = GetEngineType(importItemInfo.ImportSetting);
                        if (!dicEngineTypeDatasetType.ContainsKey(engineType))
                        {
                            dicEngineTypeDatasetType.Add(engineType, new List<DatasetType>());
                            dicEngineTypeDatasetType[engineType].Add(importDataInfoMIF.DatasetType);
                        }
                        else if (!dicEngineTypeDatasetType[engineType].Contains(importDataInfoMIF.DatasetType))
                        {
                            dicEngineTypeDatasetType[engineType].Add(importDataInfoMIF.DatasetType);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same steps as the DXF collector, for SHP settings and ImportDataInfoSHP entries.
        /// </summary>
        private void GetSpatialIndexTypesSHP(ImportItemInfo importItemInfo, Dictionary<EngineType, List<DatasetType>> dicEngineTypeDatasetType)
        {
            try
            {
                ImportSettingSHP importSetting = importItemInfo.ImportSetting as ImportSettingSHP;
                SpatialIndexInfo spatialIndexInfo = importSetting.SpatialIndex;
                if (spatialIndexInfo == null)
                {
                    importSetting.SpatialIndex = new SpatialIndexInfo(SpatialIndexType.None);
                    importItemInfo.SpatialIndexInfo = importSetting.SpatialIndex;
                }
                ImportDataInfos importDataInfos = importItemInfo.ImportDataInfos;
                if (importDataInfos == null)
                {
                    importDataInfos = importItemInfo.ImportSetting.GetTargetDataInfos(string.Empty);
                }
                for (int i = 0; i < importDataInfos.Count; i++)
                {
                    if (importDataInfos.GetImportState(i) == false)
                    {
                        ImportDataInfoSHP importDataInfoSHP = importDataInfos[i] as ImportDataInfoSHP;
                        EngineType engineType = GetEngineType(importItemInfo.ImportSetting);
                        if (!dicEngineTypeDatasetType.ContainsKey(engineType))
                        {
                            dicEngineTypeDatasetType.Add(engineType, new List<DatasetType>());
                            dicEngineTypeDatasetType[engineType].Add(importDataInfoSHP.DatasetType);
                        }
                        else if (!dicEngineTypeDatasetType[engineType].Contains(importDataInfoSHP.DatasetType))
                        {
                            dicEngineTypeDatasetType[engineType].Add(importDataInfoSHP.DatasetType);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same steps as the DXF collector, for TEMS building vector settings and
        /// ImportDataInfoTEMSBuildingVector entries.
        /// </summary>
        private void GetSpatialIndexTypesTEMSBuildingVector(ImportItemInfo importItemInfo,Dictionary<EngineType, List<DatasetType>> dicEngineTypeDatasetType)
        {
            try
            {
                ImportSettingTEMSBuildingVector importSetting = importItemInfo.ImportSetting as ImportSettingTEMSBuildingVector;
                SpatialIndexInfo spatialIndexInfo = importSetting.SpatialIndex;
                if (spatialIndexInfo == null)
                {
                    importSetting.SpatialIndex = new SpatialIndexInfo(SpatialIndexType.None);
                    importItemInfo.SpatialIndexInfo = importSetting.SpatialIndex;
                }
                ImportDataInfos importDataInfos = importItemInfo.ImportDataInfos;
                if (importDataInfos == null)
                {
                    importDataInfos = importItemInfo.ImportSetting.GetTargetDataInfos(string.Empty);
                }
                for (int i = 0; i < importDataInfos.Count; i++)
                {
                    if (importDataInfos.GetImportState(i) == false)
                    {
                        ImportDataInfoTEMSBuildingVector importDataInfoTEMSVector = importDataInfos[i] as ImportDataInfoTEMSBuildingVector;
                        EngineType engineType = GetEngineType(importItemInfo.ImportSetting);
                        if (!dicEngineTypeDatasetType.ContainsKey(engineType))
                        {
                            dicEngineTypeDatasetType.Add(engineType, new List<DatasetType>());
                            dicEngineTypeDatasetType[engineType].Add(importDataInfoTEMSVector.DatasetType);
                        }
                        else if (!dicEngineTypeDatasetType[engineType].Contains(importDataInfoTEMSVector.DatasetType))
                        {
                            dicEngineTypeDatasetType[engineType].Add(importDataInfoTEMSVector.DatasetType);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same steps as the DXF collector, for TEMS vector settings and ImportDataInfoTEMSVector
        /// entries.
        /// </summary>
        private void GetSpatialIndexTypesTEMSVector(ImportItemInfo importItemInfo, Dictionary<EngineType, List<DatasetType>> dicEngineTypeDatasetType)
        {
            try
            {
                ImportSettingTEMSVector importSetting = importItemInfo.ImportSetting as ImportSettingTEMSVector;
                SpatialIndexInfo spatialIndexInfo = importSetting.SpatialIndex;
                if (spatialIndexInfo == null)
                {
                    importSetting.SpatialIndex = new SpatialIndexInfo(SpatialIndexType.None);
                    importItemInfo.SpatialIndexInfo = importSetting.SpatialIndex;
                }
                ImportDataInfos importDataInfos = importItemInfo.ImportDataInfos;
                if (importDataInfos == null)
                {
                    importDataInfos = importItemInfo.ImportSetting.GetTargetDataInfos(string.Empty);
                }
                for (int i = 0; i < importDataInfos.Count; i++)
                {
                    if (importDataInfos.GetImportState(i) == false)
                    {
                        ImportDataInfoTEMSVector importDataInfoTEMSVector = importDataInfos[i] as ImportDataInfoTEMSVector;
                        EngineType engineType = GetEngineType(importItemInfo.ImportSetting);
                        if (!dicEngineTypeDatasetType.ContainsKey(engineType))
                        {
                            dicEngineTypeDatasetType.Add(engineType, new List<DatasetType>());
                            dicEngineTypeDatasetType[engineType].Add(importDataInfoTEMSVector.DatasetType);
                        }
                        else if (!dicEngineTypeDatasetType[engineType].Contains(importDataInfoTEMSVector.DatasetType))
                        {
                            dicEngineTypeDatasetType[engineType].Add(importDataInfoTEMSVector.DatasetType);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// CSV collector. It follows the DXF steps, except that each qualifying entry contributes
        /// the dataset type of the item's first import reference rather than a type read from the
        /// data info itself. So one CSV item adds at most one dataset type, however many entries
        /// qualify. An item with no references throws and the catch swallows it.
        /// </summary>
        private void GetSpatialIndexTypesCSV(ImportItemInfo importItemInfo,Dictionary<EngineType, List<DatasetType>> dicEngineTypeDatasetType)
        {
            try
            {
                ImportSettingCSV importSetting = importItemInfo.ImportSetting as ImportSettingCSV;
                SpatialIndexInfo spatialIndexInfo = importSetting.SpatialIndex;
                ImportDataInfos importDataInfos = importItemInfo.ImportDataInfos;
                if (importDataInfos == null)
                {
                    importDataInfos = importItemInfo.ImportSetting.GetTargetDataInfos(string.Empty);
                }
                if (spatialIndexInfo == null)
                {
                    importSetting.SpatialIndex = new SpatialIndexInfo(SpatialIndexType.None);
                    importItemInfo.SpatialIndexInfo = importSetting.SpatialIndex;
                }
                for (int i = 0; i < importDataInfos.Count; i++)
                {
                    if (importDataInfos.GetImportState(i) == false)
                    {
                        EngineType engineType = GetEngineType(importItemInfo.ImportSetting);
                        if (!dicEngineTypeDatasetType.ContainsKey(engineType))
                        {
                            dicEngineTypeDatasetType.Add(engineType, new List<DatasetType>());
                            dicEngineTypeDatasetType[engineType].Add(importItemInfo.ImportItemReferrences[0].DatasetType);
                        }
                        else if (!dicEngineTypeDatasetType[engineType].Contains(importItemInfo.ImportItemReferrences[0].DatasetType))
                        {
                            dicEngineTypeDatasetType[engineType].Add(importItemInfo.ImportItemReferrences[0].DatasetType);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// Import path: collects engine and dataset types from every item, filters the type list by
        /// engine rules, then preselects a shared type.
        /// </summary>
        private void InitSpatialIndexTypeCombobox(ImportItemInfo[] importItemInfos)
        {
            try
            {
                this.m_comboBoxType.Items.Clear();
                this.m_textBoxDescrip.Text = string.Empty;
                // Shared across all items, so the filter sees the union of dataset types per
                // target engine over the whole batch.
                Dictionary<EngineType, List<DatasetType>> dicEngineTypeDatasetType = new Dictionary<EngineType, List<DatasetType>>();
                this.m_spatialIndexInfos = new SpatialIndexInfo[importItemInfos.Length];
                for (int i = 0; i < importItemInfos.Length; i++)
                {
                    ImportSetting importSetting = importItemInfos[i].ImportSetting;
                    // Dispatch uses the exact runtime type of the setting. A type with no
                    // registered collector throws KeyNotFoundException, which the outer catch
                    // swallows, so later items are skipped and the combo stays empty.
                    this.m_getSpatialIndexTypesFuncs[importSetting.GetType()](importItemInfos[i], dicEngineTypeDatasetType);
                    if (importItemInfos[i].SpatialIndexInfo!=null)
                    {
                        // The item's info is rebuilt with the SpatialIndexInfo constructor that
                        // takes an existing info, after the collector has ensured one exists for
                        // the registered setting types; the array then records what the item's
                        // property returns.
                        importItemInfos[i].SpatialIndexInfo = new SpatialIndexInfo(importItemInfos[i].SpatialIndexInfo);
                    }
                    this.m_spatialIndexInfos[i] = importItemInfos[i].SpatialIndexInfo;
                }
                // Each filter rule narrows the list further. Example: UDB targets with only Region
                // datasets give [RTree, None]; adding an SQLPlus target that receives Point
                // datasets then removes RTree, leaving [None].
                SpatialIndexType[] spatialIndexTypes = SetSpatialIndexControl.GetSpatialIndexTypes(dicEngineTypeDatasetType);
                ComboBoxItem item = null;
                foreach (SpatialIndexType spatialIndexType in spatialIndexTypes)
                {
                    item = new ComboBoxItem(spatialIndexType, SpatialIndexTypeWrap.GetSpatialIndexTypeName(spatialIndexType));
                    this.m_comboBoxType.Items.Add(item);
                }
                // Element 0 is the reference type for the all-same check; an empty input array
                // throws here and the catch leaves the combo unselected.
                SpatialIndexType newSpatialIndexType = importItemInfos[0].SpatialIndexInfo.Type;
                {
                    bool allSame = true;
                    foreach (var info in importItemInfos)
                    {
                        if (newSpatialIndexType != info.SpatialIndexInfo.Type)
                        {
                            allSame = false;
                            break;
                        }
                    }
                    if (allSame)
                    {
                        int index = this.m_comboBoxType.FindString(SpatialIndexTypeWrap.GetSpatialIndexTypeName(newSpatialIndexType));
                        // When the shared type was filtered out of the list, fall back to None. If
                        // None is also absent, for example after an SQLPlus or OraclePlus rule
                        // emptied the list, the index stays -1 and nothing is selected.
                        if (index == -1)
                        {
                            index=this.m_comboBoxType.FindString(SpatialIndexTypeWrap.GetSpatialIndexTypeName(SpatialIndexType.None));
                        }
                        this.m_comboBoxType.SelectedIndex = index;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 索引类型下拉框改变的时候执行的方法
        /// </summary>
        private void m_comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the selected type to every item, rebuilds the lower panel, then notifies
            // subscribers; any exception, such as no selected item, is swallowed.
            try
            {
                ComboBoxItem item = this.m_comboBoxType.SelectedItem as ComboBoxItem;
                // Data holds the SpatialIndexType boxed when the ComboBoxItem was created, so it
                // unboxes directly.
                SpatialIndexType spatialIndexType = (SpatialIndexType)item.Data;

                for (int i = 0; i < this.m_spatialIndexInfos.Length; i++)
                {
                    // A null slot gets a fresh info, which is also assigned onto the matching item
                    // so that item and array share it from here on.
                    if (this.m_spatialIndexInfos[i] == null)
                    {
                        this.m_spatialIndexInfos[i] = new SpatialIndexInfo();

                        if (this.m_dataInfos is DatasetItemInfo[])
                        {
                            (this.m_dataInfos[i] as DatasetItemInfo).SpatialIndexInfo = this.m_spatialIndexInfos[i];
                        }
                        else if (this.m_dataInfos is ImportItemInfo[])
                        {
                            (this.m_dataInfos[i] as ImportItemInfo).SpatialIndexInfo = this.m_spatialIndexInfos[i];
                        }
                    }

                    // Every entry gets the same type, so afterwards entry 0 represents them all.
                    this.m_spatialIndexInfos[i].Type = spatialIndexType;
                }

                // The panel is rebuilt before subscribers are notified, so handlers already see
                // the editor for the new type.
                this.UpdateWindowControl();

                if (this.SpatialIndexChangedEvent != null)
                {
                    SpatialIndexChangedEventArgs args = new SpatialIndexChangedEventArgs(spatialIndexType);
                    this.SpatialIndexChangedEvent(this, args);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the lower panel for the current type, judged from entry 0 only, which is valid
        /// because the selection handler gives all entries the same type.
        /// </summary>
        private void UpdateWindowControl()
        {
            try
            {
                switch (this.m_spatialIndexInfos[0].Type)
                {
                    case SpatialIndexType.None:
                    case SpatialIndexType.RTree:
                    case SpatialIndexType.QTree:
                        // Re-adds the description box, which InitializeControlsInfo and the other
                        // two branches remove from the panel, and fills the panel with the type's
                        // description.
                        this.m_panelInfo.Controls.Clear();
                        this.m_textBoxDescrip.Dock = DockStyle.Fill;
                        this.m_panelInfo.Controls.Add(this.m_textBoxDescrip);

                        this.m_textBoxDescrip.Visible = true;
                        this.m_textBoxDescrip.Text = this.GetIndexDescription(this.m_spatialIndexInfos[0].Type);
                        break;

                    case SpatialIndexType.MultiLevelGrid:
                        this.m_textBoxDescrip.Visible = false;
                        this.m_panelInfo.Controls.Clear();

                        // A new grid editor is built on each selection; it receives the shared
                        // info array, so its settings apply to the same objects this control
                        // updates.
                        DatasetMultiLevelGridIndexControl ctrGridIndex = new DatasetMultiLevelGridIndexControl();
                        ctrGridIndex.SpatialIndexInfos = this.m_spatialIndexInfos;
                        ctrGridIndex.Dock = DockStyle.Fill;
                        ctrGridIndex.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                        this.m_panelInfo.Controls.Add(ctrGridIndex);

                        break;

                    case SpatialIndexType.Tile:
                        this.m_textBoxDescrip.Visible = false;
                        this.m_panelInfo.Controls.Clear();
                        // The tile editor is given the raw item array rather than the info array,
                        // and a new one is built on each selection.
                        DatasetTileIndexControl ctrTileIndex = new DatasetTileIndexControl();
                        ctrTileIndex.DataInfos = this.m_dataInfos;
                        ctrTileIndex.Dock = DockStyle.Fill;
                        ctrTileIndex.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                        this.m_panelInfo.Controls.Add(ctrTileIndex);

                        break;
                }
            }
            catch
            {
            }
        }

        private string GetIndexDescription(SpatialIndexType spatialIndexType)
        {
            // Starts from the None description so that a failed lookup, or a type not covered by
            // the switch, still returns readable text.
            string description = CoreResources.String_NoneSpatialIndexDescrition;
            try
            {
                switch (spatialIndexType)
                {
                    case SpatialIndexType.None:
                        description = CoreResources.String_NoneSpatialIndexDescrition;
                        break;

                    case SpatialIndexType.RTree:
                        description = CoreResources.String_RtreeDescription;
                        break;

                    case SpatialIndexType.QTree:
                        description = CoreResources.String_QtreeDescription;
                        break;

                    case SpatialIndexType.MultiLevelGrid:
                        description = CoreResources.String_MultiLevelGridIndxDescription;
                        break;

                    case SpatialIndexType.Tile:
                        description = CoreResources.String_TileIndexDescription;
                        break;

                    default:
                        description = CoreResources.String_NoneSpatialIndexDescrition;
                        break;
                }
            }
            catch
            {
            }

            return description;
        }

        /// <summary>
        /// 获取索引类型列表
        /// </summary>
        public static SpatialIndexType[] GetSpatialIndexTypes(Dictionary<EngineType,List<DatasetType>> dicEngineTypeDatasetType)
        {
            // Starts from an empty array, which is also the result when filtering throws.
            SpatialIndexType[] spatialIndexTypes = new SpatialIndexType[0];
            try
            {
                List<SpatialIndexType> spatialIndexTypeList = new List<SpatialIndexType>();
                // Every type starts as a candidate, in this order; the engine rules below only
                // clear, reduce or reorder this list.
                spatialIndexTypeList.AddRange(new SpatialIndexType[] { SpatialIndexType.None, SpatialIndexType.MultiLevelGrid, 
                                    SpatialIndexType.QTree, SpatialIndexType.RTree, SpatialIndexType.Tile });
                // Rules run in order UDB, then SQLPlus, then OraclePlus, each working on the list
                // left by the previous one. Engine types without a rule here leave the list as it
                // is.
                if (dicEngineTypeDatasetType.ContainsKey(EngineType.UDB))
                {
                    GetUDBPlusUDBSpatialIndexTypes(dicEngineTypeDatasetType[EngineType.UDB], spatialIndexTypeList);
                }
                if (dicEngineTypeDatasetType.ContainsKey(EngineType.SQLPlus))
                {
                    GetSQLOraclePlusSpatialIndexTypes(dicEngineTypeDatasetType[EngineType.SQLPlus], spatialIndexTypeList);
                }
                if (dicEngineTypeDatasetType.ContainsKey(EngineType.OraclePlus))
                {
                    GetSQLOraclePlusSpatialIndexTypes(dicEngineTypeDatasetType[EngineType.OraclePlus], spatialIndexTypeList);
                }
                spatialIndexTypes = spatialIndexTypeList.ToArray();

            }
            catch
            {
            }

            return spatialIndexTypes;
        }

        /// <summary>
        /// UDB rule applied in place to the candidate list.
        /// </summary>
        private static void GetUDBPlusUDBSpatialIndexTypes(List<DatasetType> datasetTypes,List<SpatialIndexType> spatialIndexTypeList)
        {
            try
            {
                // A Network, Tabular or LinkTable dataset among the UDB targets limits the choice
                // to None.
                if (datasetTypes.Contains(DatasetType.Network) || 
                    datasetTypes.Contains(DatasetType.Tabular)||
                    datasetTypes.Contains(DatasetType.LinkTable))
                {
                    spatialIndexTypeList.Clear();
                    spatialIndexTypeList.Add(SpatialIndexType.None);
                }
                else if (spatialIndexTypeList.Contains(SpatialIndexType.RTree))
                {
                    spatialIndexTypeList.Clear();
                    spatialIndexTypeList.Add(SpatialIndexType.RTree);
                    spatialIndexTypeList.Add(SpatialIndexType.None);
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Rule shared by SQLPlus and OraclePlus targets, applied in place.
        /// </summary>
        private static void GetSQLOraclePlusSpatialIndexTypes(List<DatasetType> datasetTypes, List<SpatialIndexType> spatialIndexTypeList)
        {
            try
            {
                if (datasetTypes.Contains(DatasetType.Network) ||
                    datasetTypes.Contains(DatasetType.Tabular) ||
                    datasetTypes.Contains(DatasetType.LinkTable))
                {
                    // Network, Tabular or LinkTable targets empty the list entirely, so the combo
                    // shows no entries.
                    spatialIndexTypeList.Clear();
                }
                else
                {
                    // Each dataset type present removes its own set of types: Point drops RTree
                    // and QTree, CAD drops MultiLevelGrid and LineM drops Tile. Example: Point
                    // plus CAD targets turn the full list into None, Tile.
                    if (datasetTypes.Contains(DatasetType.Point))
                    {
                        if (spatialIndexTypeList.Contains(SpatialIndexType.RTree))
                        {
                            spatialIndexTypeList.Remove(SpatialIndexType.RTree);
                        }
                        if (spatialIndexTypeList.Contains(SpatialIndexType.QTree))
                        {
                            spatialIndexTypeList.Remove(SpatialIndexType.QTree);
                        }
                    }
                    if (datasetTypes.Contains(DatasetType.CAD))
                    {
                        if (spatialIndexTypeList.Contains(SpatialIndexType.MultiLevelGrid))
                        {
                            spatialIndexTypeList.Remove(SpatialIndexType.MultiLevelGrid);
                        }
                    }
                    if (datasetTypes.Contains(DatasetType.LineM))
                    {
                        if (spatialIndexTypeList.Contains(SpatialIndexType.Tile))
                        {
                            spatialIndexTypeList.Remove(SpatialIndexType.Tile);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base control
        /// release its child controls.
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
        /// Builds the designer layout: a 25-pixel bar docked at the top holding the label and a
        /// drop-down-list combo, and an info panel filling the rest that holds the read-only
        /// multiline description box, hidden at first. The info panel is added to the control
        /// before the bar, so the bar is docked first and the Fill panel takes only the space below
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_panelBar = new UIPanel();
            this.m_labelType = new UILabel();
            this.m_comboBoxType = new UIComboBox();
            this.m_panelInfo = new UIPanel();
            this.m_textBoxDescrip = new UITextBox();
            this.m_panelBar.SuspendLayout();
            this.m_panelInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelBar
            // 
            this.m_panelBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_panelBar.BackColor = Color.Transparent;
            this.m_panelBar.Controls.Add(this.m_labelType);
            this.m_panelBar.Controls.Add(this.m_comboBoxType);
            this.m_panelBar.Dock = DockStyle.Top;
            this.m_panelBar.Location = new Point(0, 0);
            this.m_panelBar.Name = "m_panelBar";
            this.m_panelBar.Size = new Size(280, 25);
            this.m_panelBar.TabIndex = 0;
            // 
            // m_labelType
            // 
            this.m_labelType.AutoSize = true;
            this.m_labelType.BackColor = Color.Transparent;
            this.m_labelType.Location = new Point(3, 5);
            this.m_labelType.Name = "m_labelType";
            this.m_labelType.Size = new Size(107, 12);
            this.m_labelType.TabIndex = 0;
            this.m_labelType.Text = "SpatialIndexType:";
            // 
            // m_comboBoxType
            // 
            this.m_comboBoxType.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_comboBoxType.BackColor = SystemColors.Control;
            this.m_comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxType.FormattingEnabled = true;
            this.m_comboBoxType.Location = new Point(120, 2);
            this.m_comboBoxType.Name = "m_comboBoxType";
            this.m_comboBoxType.Size = new Size(158, 20);
            this.m_comboBoxType.TabIndex = 0;
            // 
            // m_panelInfo
            // 
            this.m_panelInfo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_panelInfo.BackColor = Color.Transparent;
            this.m_panelInfo.Controls.Add(this.m_textBoxDescrip);
            this.m_panelInfo.Dock = DockStyle.Fill;
            this.m_panelInfo.Location = new Point(0, 25);
            this.m_panelInfo.Name = "m_panelInfo";
            this.m_panelInfo.Size = new Size(280, 332);
            this.m_panelInfo.TabIndex = 11;
            // 
            // m_textBoxDescrip
            // 
            this.m_textBoxDescrip.BackColor = SystemColors.Control;
            this.m_textBoxDescrip.Dock = DockStyle.Fill;
            this.m_textBoxDescrip.Location = new Point(0, 0);
            this.m_textBoxDescrip.Multiline = true;
            this.m_textBoxDescrip.Name = "m_textBoxDescrip";
            this.m_textBoxDescrip.ReadOnly = true;
            this.m_textBoxDescrip.Size = new Size(280, 332);
            this.m_textBoxDescrip.TabIndex = 1;
            this.m_textBoxDescrip.Visible = false;
            // 
            // SetSpatialIndexControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_panelInfo);
            this.Controls.Add(this.m_panelBar);
            this.Name = "SetSpatialIndexControl";
            this.Size = new Size(280, 357);
            this.m_panelBar.ResumeLayout(false);
            this.m_panelBar.PerformLayout();
            this.m_panelInfo.ResumeLayout(false);
            this.m_panelInfo.PerformLayout();
            this.ResumeLayout(false);
        }
    }


}
