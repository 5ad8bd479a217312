/*
 * Edits the tile spatial index settings shared by a batch of items, which are either existing
 * vector datasets or pending import items. Assigning DataInfos fills the field list with the
 * fields common to every item. It then shows one item's stored settings, or range mode when there
 * are several items. After that, each UI change (range or field choice, selected field, tile width
 * and height) is written into the SpatialIndexInfo of every item, so the items carry the result.
 * An empty TileField means range indexing throughout, and most methods swallow their exceptions
 * silently, leaving controls partly updated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using SuperMap.Data.Conversion;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using static SuperMap.Desktop.Plugin;
using FieldInfo = SuperMap.Data.FieldInfo;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 数据集瓦片索引控件
    /// </summary>
    internal partial class DatasetTileIndexControl : UIUserControl
    {
        /// <summary>
        /// Holds either a DatasetItemInfo[] or an ImportItemInfo[]. Every method that branches on
        /// the type skips both branches for any other value, including null.
        /// </summary>
        private object[] m_dataInfos;
        /// <summary>
        /// 获取/设置导入类型，导入类型为DatasetItemInfo的对象或导入类型为ImportInfo的对象
        /// </summary>
        public object[] DataInfos
        {
            set
            {
                try
                {
                    // This is a reference comparison. Assigning the same array again, even after
                    // its items changed, does not refresh the controls; a new array must be
                    // assigned to force a refresh.
                    if (m_dataInfos != value)
                    {
                        m_dataInfos = value;
                        InitialTitleIndexInfo();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DatasetTileIndexControl()
        {
            try
            {
                InitializeComponent();
                this.Load += new EventHandler(DatasetTileIndexControl_Load);
                // Both handlers write into the current items, so they have no effect until
                // DataInfos is set.
                m_textBoxHeigth.TextChanged += new EventHandler(m_textBoxHeigth_TextChanged);
                m_textBoxWidth.TextChanged += new EventHandler(m_textBoxWidth_TextChanged);
                // Registers one field reader per import setting type. All five share the
                // GetFieldInfosFunc signature, so a new format needs a reader method plus one
                // entry here.
                this.m_getFieldInfosFuncs = new Dictionary<Type, GetFieldInfosFunc>();
                m_getFieldInfosFuncs.Add(typeof(ImportSettingDWG), new GetFieldInfosFunc(GetFieldInfosDWG));
                m_getFieldInfosFuncs.Add(typeof(ImportSettingDXF), new GetFieldInfosFunc(GetFieldInfosDXF)); 
                m_getFieldInfosFuncs.Add(typeof(ImportSettingMIF), new GetFieldInfosFunc(GetFieldInfosMIF)); 
                m_getFieldInfosFuncs.Add(typeof(ImportSettingSHP), new GetFieldInfosFunc(GetFieldInfosSHP));
                m_getFieldInfosFuncs.Add(typeof(ImportSettingTAB), new GetFieldInfosFunc(GetFieldInfosTAB)); 
            }
            catch
            { }
        }

         #region 事件
        private void DatasetTileIndexControl_Load(object sender, System.EventArgs e)
        {
            // Swaps the designer's English captions for resource strings, then checks the range
            // option on every load, after any state that an earlier DataInfos assignment chose.
            this.ProcessUIString();
            m_radioButtonRgn.Checked = true;
        }
        #endregion
        # region 控件函数
        private void ProcessUIString()
        {
            try
            {
                // The assignments run in order, so a failing resource lookup leaves the captions
                // after it with their designer text.
                m_groupBox.Text = CoreResources.String_GroupBoxParameter;
                m_labelDescription.Text = CoreResources.String_Label_Description;
                m_labelHeight.Text = CoreResources.String_DatasetTileIndexControl_Height;
                m_labelWidth.Text = CoreResources.String_Label_Width;
                m_radioButtonField.Text = CoreResources.String_DatasetTileIndexControl_Field;
                m_radioButtonRgn.Text = CoreResources.String_DatasetTileIndexControl_Range;

            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds every control from m_dataInfos and is called by the DataInfos setter whenever a
        /// new array arrives.
        /// </summary>
        private void InitialTitleIndexInfo()
        {
            try
            {
                // The field list is filled first, so that FillSingleSpatialIndex can select a
                // stored TileField among the listed fields.
                FillFieldCombobox();
                if (m_dataInfos is DatasetItemInfo[])
                {
                    DatasetItemInfo[] datasetItemInfos = m_dataInfos as DatasetItemInfo[];
                    // Only a single item shows its own stored settings. Several items may differ,
                    // so they start from range mode instead.
                    if (datasetItemInfos.Length == 1)
                    {
                        FillSingleSpatialIndex(datasetItemInfos[0].SpatialIndexInfo);
                        // A zero tile size defaults to a thirtieth of the dataset bounds. For
                        // example, bounds 600 wide and 450 high give tiles 20 by 15. Each side is
                        // checked on its own, and only existing datasets get this default; import
                        // items keep their stored values.
                        if (Toolkit.IsZero(datasetItemInfos[0].SpatialIndexInfo.TileWidth))
                        {
                            m_textBoxWidth.Value = datasetItemInfos[0].Dataset.Bounds.Width / 30;
                        }                        
                        if (Toolkit.IsZero(datasetItemInfos[0].SpatialIndexInfo.TileHeight))
                        {
                            m_textBoxHeigth.Value = datasetItemInfos[0].Dataset.Bounds.Height / 30;
                        }
                    }
                    else
                    {
                        FillMultiSpatialIndexs();
                    }
                }
                else if (m_dataInfos is ImportItemInfo[])
                {
                    ImportItemInfo[] importItemInfos = m_dataInfos as ImportItemInfo[];
                    if (importItemInfos.Length == 1)
                    {
                        FillSingleSpatialIndex(importItemInfos[0].SpatialIndexInfo);
                    }
                    else
                    {
                        FillMultiSpatialIndexs();
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Shows one item's settings. The tile size is always shown, then the mode follows
        /// TileField. A null or empty TileField means range indexing with editable width and
        /// height; any other value means field indexing with that field selected.
        /// </summary>
        private void FillSingleSpatialIndex(SpatialIndexInfo spatialIndexInfo)
        {
            try
            {
                m_textBoxWidth.Value = spatialIndexInfo.TileWidth;
                m_textBoxHeigth.Value = spatialIndexInfo.TileHeight;
                if (spatialIndexInfo.TileField == null || spatialIndexInfo.TileField.Equals(string.Empty))
                {
                    m_radioButtonRgn.Checked = true;
                    m_textBoxHeigth.Enabled = true;
                    m_textBoxWidth.Enabled = true;
                    m_comboBoxField.Enabled = false;
                    m_textBoxMTIndex.Text = CoreResources.String_TileIndexDescription + "\r\n\r\n" + CoreResources.String_TileIndex_ByBound;
                }
                else
                {
                    m_comboBoxField.Text = spatialIndexInfo.TileField;
                    m_radioButtonField.Checked = true;
                    m_textBoxHeigth.Enabled = false;
                    m_textBoxWidth.Enabled = false;
                    m_comboBoxField.Enabled = true;
                    m_textBoxMTIndex.Text = CoreResources.String_TileIndexDescription + "\r\n\r\n" + CoreResources.String_TileIndex_ByField;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Does not read any item's settings and always shows range mode. The size boxes keep their
        /// current values, so no bounds-based default is applied for several items.
        /// </summary>
        private void FillMultiSpatialIndexs()
        {
            try
            {
                m_radioButtonField.Checked = false;
                m_radioButtonRgn.Checked = true;
                m_textBoxHeigth.Enabled = true;
                m_textBoxWidth.Enabled = true;
                m_comboBoxField.Enabled = false;
                m_textBoxMTIndex.Text = CoreResources.String_TileIndexDescription + "\r\n\r\n" + CoreResources.String_TileIndex_ByBound;
            }
            catch
            { }
        }

        /// <summary>
        /// 填充字段Combobox
        /// </summary>
        private void FillFieldCombobox()
        {
            try
            {
                // Cleared first, so fields from a previous item set do not remain.
                m_comboBoxField.Items.Clear();
                List<string[]> fieldInfosList = GetFieldInfosList();
                // Builds the intersection of field names. The keys come from the first list, and
                // each value counts how many lists contain that name.
                Dictionary<string, int> unionFields = new Dictionary<string, int>();
                if (fieldInfosList.Count > 0 && fieldInfosList[0] != null)
                {
                    foreach (string fieldInfo in fieldInfosList[0])
                    {
                        // Add throws on a repeated name, and the catch then leaves the combo
                        // empty, because Items was already cleared.
                        unionFields.Add(fieldInfo, 0);
                    }
                }
                // The first list is counted again here, so a name present once in each list ends
                // at fieldInfosList.Count. For example, lists {A, B} and {B, C} give A 1 and B 2,
                // so only B is offered.
                foreach (string[] fields in fieldInfosList)
                {
                    if (fields != null)
                    {
                        foreach (string field in fields)
                        {
                            if (unionFields.ContainsKey(field))
                            {
                                unionFields[field] = unionFields[field] + 1;
                            }
                        }
                    }
                }
                foreach (KeyValuePair<string, int> kvp in unionFields)
                {
                    if (kvp.Value == fieldInfosList.Count)
                    {
                        this.m_comboBoxField.Items.Add(kvp.Key);
                    }
                }
                // The first common field is selected by default. With no common fields, the combo
                // stays empty and unselected.
                if (this.m_comboBoxField.Items.Count > 0)
                {
                    m_comboBoxField.SelectedIndex = 0;
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// 获取源字段List
        /// </summary>
        /// <returns>源字段信息</returns>
        private List<string[]> GetFieldInfosList()
        {
            // Returns one name array per source, in item order. An exception stops the walk, but
            // the names gathered so far are still returned.
            List<string[]> fieldInfosList = new List<string[]>();
            try
            {
                if (m_dataInfos is DatasetItemInfo[])
                {
                    DatasetItemInfo[] datasetItemInfos = m_dataInfos as DatasetItemInfo[];
                    foreach (DatasetItemInfo datasetItemInfo in datasetItemInfos)
                    {
                        // True when the dataset is not yet open. In that case it is closed again
                        // after its fields are read.
                        bool bWasOpen = !datasetItemInfo.Dataset.IsOpen;
                        FieldInfos sourceFieldInfos = datasetItemInfo.Dataset.FieldInfos;
                        List<string> fieldNames = new List<string>();
                        for (int i = 0; i < sourceFieldInfos.Count; i++)
                        {
                            // System fields are left out, so they never appear as tile field
                            // choices.
                            if (!(sourceFieldInfos[i].IsSystemField))
                            {
                                fieldNames.Add(sourceFieldInfos[i].Name);
                            }
                        }
                        fieldInfosList.Add(fieldNames.ToArray());
                        if (bWasOpen)
                        {
                            datasetItemInfo.Dataset.Close();
                        }
                    }
                }
                else if (m_dataInfos is ImportItemInfo[])
                {
                    ImportItemInfo[] importItemInfos = m_dataInfos as ImportItemInfo[];
                    foreach (ImportItemInfo importItemInfo in importItemInfos)
                    {

                        // An import item adds one array for each imported referrence, so a single
                        // item can add several lists, and a field must appear in all of them to be
                        // offered.
                        ImportItemReferrence[] importItemReferrences = importItemInfo.ImportItemReferrences;
                        if (importItemReferrences != null)
                        {
                            List<string[]> fieldInfosList2 = GetImportFieldsFromRefs(importItemReferrences);
                            foreach (string[] fieldInfos in fieldInfosList2)
                            {
                                fieldInfosList.Add(fieldInfos);
                            }
                        }   
                    }
                }
            }
            catch
            {
            }
            return fieldInfosList;
        }

        /// <summary>
        /// 获得导入指标中的字段信息
        /// </summary>
        /// <param name="importItemReferrences">导入指标</param>
        /// <returns>字段信息</returns>
        private List<string[]> GetImportFieldsFromRefs(ImportItemReferrence[] importItemReferrences)
        {
            List<string[]> fieldInfosList = new List<string[]>();
            try
            {
                if (importItemReferrences != null)
                {
                    foreach (ImportItemReferrence importItemReferrence in importItemReferrences)
                    {
                        // Skips null referrences and datasets not marked for import, so they do
                        // not narrow the common field list.
                        if (importItemReferrence != null && importItemReferrence.DatasetImportState)
                        {
                             string[] fields = GetImportFieldsFromRef(importItemReferrence);
                             fieldInfosList.Add(fields);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike most methods here, failures are reported as warnings on the application
                // output, and the arrays collected before the failure are still returned.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
            return fieldInfosList;
        }

        /// <summary>
        /// 获得导入指标中的字段信息
        /// </summary>
        /// <param name="importItemReferrence">导入指标</param>
        /// <returns>字段信息</returns>
        private string[] GetImportFieldsFromRef(ImportItemReferrence importItemReferrence)
        {
            // Stays empty if the loop fails, so a bad referrence yields no fields instead of null.
            string[] fieldInfos = new string[0];
            try
            {
                List<string> fields = new List<string>();
                // FieldImportState and TargetFieldNames are read by the same index. For example,
                // states true, false, true with targets X, Y, Z give X and Z. A null state array,
                // or a name array shorter than the state array, throws; the failure is logged and
                // the empty array is returned.
                for (int i = 0; i < importItemReferrence.FieldImportState.Length; i++)
                {
                    if (importItemReferrence.FieldImportState[i])
                    {
                        fields.Add(importItemReferrence.TargetFieldNames[i]);
                    }
                }
                fieldInfos = fields.ToArray();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
            return fieldInfos;
        }

        #region 获取导入字段信息的方法

        /// <summary>
        /// 获取dwg格式的导入字段信息
        /// </summary>
        /// <param name="fieldInfosList">字段信息</param>
        private void GetFieldInfosDWG(ImportDataInfos importDataInfos, List<FieldInfo[]> fieldInfosList)
        {
            try
            {
                // Collects the target FieldInfo array of each entry whose import state is false,
                // in entry order, appending to the caller's list.
                for (int i = 0; i < importDataInfos.Count; i++)
                {
                    if (!importDataInfos.GetImportState(i))
                    {
                        // Each entry must be a DWG data info. Otherwise the cast gives null, the
                        // next call throws, and the catch ends the loop with the earlier arrays
                        // already in the list.
                        ImportDataInfoDWG dwgInfo = importDataInfos[i] as ImportDataInfoDWG;
                        FieldInfo[] fieldInfos = dwgInfo.GetTargetFieldInfos();
                        fieldInfosList.Add(fieldInfos);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取dxf格式的导入字段信息
        /// </summary>
        /// <param name="fieldInfosList">字段信息</param>
        private void GetFieldInfosDXF(ImportDataInfos importDataInfos, List<FieldInfo[]> fieldInfosList)
        {
            try
            {
                // Works like the DWG reader, for DXF entries: arrays are added for entries whose
                // import state is false, and a non-DXF entry ends the loop.
                for (int i = 0; i < importDataInfos.Count; i++)
                {
                    if (!importDataInfos.GetImportState(i))
                    {
                        ImportDataInfoDXF dxfInfo = importDataInfos[i] as ImportDataInfoDXF;
                        FieldInfo[] fieldInfos = dxfInfo.GetTargetFieldInfos();
                        fieldInfosList.Add(fieldInfos);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取shp格式的导入字段信息
        /// </summary>
        /// <param name="fieldInfosList">字段信息</param>
        private void GetFieldInfosSHP(ImportDataInfos importDataInfos, List<FieldInfo[]> fieldInfosList)
        {
            try
            {
                // Works like the DWG reader, for SHP entries, including ending the loop at an
                // entry of another type.
                for (int i = 0; i < importDataInfos.Count; i++)
                {
                    if (!importDataInfos.GetImportState(i))
                    {
                        ImportDataInfoSHP shpInfo = importDataInfos[i] as ImportDataInfoSHP;
                        FieldInfo[] fieldInfos = shpInfo.GetTargetFieldInfos();
                        fieldInfosList.Add(fieldInfos);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取tab格式的导入字段信息
        /// </summary>
        /// <param name="fieldInfosList">字段信息</param>
        private void GetFieldInfosTAB(ImportDataInfos importDataInfos, List<FieldInfo[]> fieldInfosList)
        {
            try
            {
                // Works like the DWG reader, for TAB entries, including ending the loop at an
                // entry of another type.
                for (int i = 0; i < importDataInfos.Count; i++)
                {
                    if (!importDataInfos.GetImportState(i))
                    {
                        ImportDataInfoTAB tabInfo = importDataInfos[i] as ImportDataInfoTAB;
                        FieldInfo[] fieldInfos = tabInfo.GetTargetFieldInfos();
                        fieldInfosList.Add(fieldInfos);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取mif格式的导入字段信息
        /// </summary>
        /// <param name="fieldInfosList">字段信息</param>
        private void GetFieldInfosMIF(ImportDataInfos importDataInfos, List<FieldInfo[]> fieldInfosList)
        {
            try
            {
                // Works like the DWG reader, for MIF entries, including ending the loop at an
                // entry of another type.
                for (int i = 0; i < importDataInfos.Count; i++)
                {
                    if (!importDataInfos.GetImportState(i))
                    {
                        ImportDataInfoMIF mifInfo = importDataInfos[i] as ImportDataInfoMIF;
                        FieldInfo[] fieldInfos = mifInfo.GetTargetFieldInfos();
                        fieldInfosList.Add(fieldInfos);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared signature of the per-format readers. They append to the caller's list instead of
        /// returning one, so several ImportDataInfos can feed a single list.
        /// </summary>
        private delegate void GetFieldInfosFunc(ImportDataInfos importDataInfos, List<FieldInfo[]> fieldInfosList);
        /// <summary>
        /// Maps an ImportSetting subtype to the reader for its format. It is filled in the
        /// constructor and holds only the five types registered there.
        /// </summary>
        Dictionary<Type, GetFieldInfosFunc> m_getFieldInfosFuncs;

        #endregion
        # endregion
        #region 控件
        /// <summary>
        /// Switches between field and range indexing and writes the choice into every item, so one
        /// choice applies to the whole batch.
        /// </summary>
        private void m_radioButtonField_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_radioButtonField.Checked)
                {
                    m_textBoxHeigth.Enabled = false;
                    m_textBoxWidth.Enabled = false;
                    m_comboBoxField.Enabled = true;
                    if (m_dataInfos is DatasetItemInfo[])
                    {
                        DatasetItemInfo[] datasetItemInfos = m_dataInfos as DatasetItemInfo[];
                        foreach (DatasetItemInfo datasetItemInfo in datasetItemInfos)
                        {
                            // Copies the current combo text, which is empty when no common field
                            // exists. TileField then stays empty, and FillSingleSpatialIndex later
                            // reads that as range mode.
                            datasetItemInfo.SpatialIndexInfo.TileField = m_comboBoxField.Text;
                        }
                    }
                    else if (m_dataInfos is ImportItemInfo[])
                    {
                        ImportItemInfo[] importItemInfos = m_dataInfos as ImportItemInfo[];
                        foreach (ImportItemInfo importItemInfo in importItemInfos)
                        {
                            importItemInfo.SpatialIndexInfo.TileField = m_comboBoxField.Text;
                        }
                    }
                    m_textBoxMTIndex.Text = CoreResources.String_TileIndexDescription + "\r\n\r\n" + CoreResources.String_TileIndex_ByField;
                   
                }
                else
                {
                    // Clears the field selection. TileField is then emptied on every item, which
                    // is the value FillSingleSpatialIndex reads as range indexing.
                    m_comboBoxField.SelectedIndex = -1;
                    m_textBoxHeigth.Enabled = true;
                    m_textBoxWidth.Enabled = true;
                    m_comboBoxField.Enabled = false;
                    if (m_dataInfos is DatasetItemInfo[])
                    {
                        DatasetItemInfo[] datasetItemInfos = m_dataInfos as DatasetItemInfo[];
                        foreach (DatasetItemInfo datasetItemInfo in datasetItemInfos)
                        {
                            datasetItemInfo.SpatialIndexInfo.TileField = string.Empty;
                        }
                    }
                    else if (m_dataInfos is ImportItemInfo[])
                    {
                        ImportItemInfo[] importItemInfos = m_dataInfos as ImportItemInfo[];
                        foreach (ImportItemInfo importItemInfo in importItemInfos)
                        {
                            importItemInfo.SpatialIndexInfo.TileField = string.Empty;
                        }
                    }
                    m_textBoxMTIndex.Text = CoreResources.String_TileIndexDescription + "\r\n\r\n" + CoreResources.String_TileIndex_ByBound;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes the selected field name to every item, whether or not field mode is checked. With
        /// no selection, the text, and so TileField, is empty.
        /// </summary>
        private void m_comboBoxField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_dataInfos is DatasetItemInfo[])
                {
                    DatasetItemInfo[] datasetItemInfos = m_dataInfos as DatasetItemInfo[];
                    foreach (DatasetItemInfo datasetItemInfo in datasetItemInfos)
                    {
                        datasetItemInfo.SpatialIndexInfo.TileField = m_comboBoxField.Text;
                    }
                }
                else if (m_dataInfos is ImportItemInfo[])
                {
                    ImportItemInfo[] importItemInfos = m_dataInfos as ImportItemInfo[];
                    foreach (ImportItemInfo importItemInfo in importItemInfos)
                    {
                        importItemInfo.SpatialIndexInfo.TileField = m_comboBoxField.Text;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Copies the numeric Value, not the raw text, to every item's TileWidth, so all items in a
        /// batch share one tile width.
        /// </summary>
        void m_textBoxWidth_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_dataInfos is DatasetItemInfo[])
                {
                    DatasetItemInfo[] datasetItemInfos = m_dataInfos as DatasetItemInfo[];
                    foreach (DatasetItemInfo datasetItemInfo in datasetItemInfos)
                    {
                        datasetItemInfo.SpatialIndexInfo.TileWidth = m_textBoxWidth.Value;
                    }
                }
                else if (m_dataInfos is ImportItemInfo[])
                {
                    // Import items need a SpatialIndexInfo assigned beforehand. A null one throws,
                    // and the catch leaves that item and every later one unchanged.
                    ImportItemInfo[] importItemInfos = m_dataInfos as ImportItemInfo[];
                    foreach (ImportItemInfo importItemInfo in importItemInfos)
                    {
                        importItemInfo.SpatialIndexInfo.TileWidth = m_textBoxWidth.Value;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes the numeric height to every item's TileHeight, mirroring the width handler,
        /// including the need for an assigned SpatialIndexInfo on import items.
        /// </summary>
        void m_textBoxHeigth_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_dataInfos is DatasetItemInfo[])
                {
                    DatasetItemInfo[] datasetItemInfos = m_dataInfos as DatasetItemInfo[];
                    foreach (DatasetItemInfo datasetItemInfo in datasetItemInfos)
                    {
                        datasetItemInfo.SpatialIndexInfo.TileHeight = m_textBoxHeigth.Value;
                    }
                }
                else if (m_dataInfos is ImportItemInfo[])
                {
                    ImportItemInfo[] importItemInfos = m_dataInfos as ImportItemInfo[];
                    foreach (ImportItemInfo importItemInfo in importItemInfos)
                    {
                        importItemInfo.SpatialIndexInfo.TileHeight = m_textBoxHeigth.Value;
                    }
                }
            }
            catch
            { }
        }
        #endregion
    }
}
