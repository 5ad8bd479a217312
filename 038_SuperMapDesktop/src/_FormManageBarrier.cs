/*
 * Shows the barrier nodes and edges of a net layer in a grid, both those in the active analysis
 * instance's parameter (the current ones) and those in the net environment, and lets the user
 * filter, select, remove and import them before writing the result back on OK. Four ID lists in
 * m_importIDs, keyed by BarrierSettingType, are the working copy: loading fills them from the
 * layer, import and removal edit them, the filter rebuilds rows from them, and the OK handler
 * makes the layer's collections match them. Grid rows mirror those lists, and removal turns a
 * row's displayed setting and type text back into a list key. NetLayer, and BarrierSetting if
 * wanted, must be set before the form loads, because Load reads them to build the first rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class _FormManageBarrier : UIForm
    {
        /// <summary>
        /// Column positions taken from the designer columns in the constructor, so row cells are
        /// addressed by index and keep working if the columns are reordered in the designer.
        /// </summary>
        private int m_columnIndexIndex;
        private int m_columnGeoIDIndex;
        private int m_columnBarrierTypeIndex;
        private int m_columnBarrierSettingIndex;

        private List<int> m_importEdgeIDs;
        private List<int> m_importNodeIDs;
        /// <summary>
        /// Working copy of the barrier IDs, one list per BarrierSettingType key; every list exists
        /// from construction on, so indexing by any key never throws KeyNotFoundException.
        /// </summary>
        private Dictionary<BarrierSettingType, List<int>> m_importIDs;
        /// <summary>
        /// Set by an import that adds at least one new ID or a removal with rows selected; the OK
        /// handler writes back to the layer only when this is true.
        /// </summary>
        private bool m_isChanged;
        private NetLayer m_netLayer;

        /// <summary>
        /// Which barriers the grid shows; All makes Load fill both the current and the environment
        /// barriers.
        /// </summary>
        private BarrierSetting m_barrierSetting = BarrierSetting.All;

        internal NetLayer NetLayer
        {
            get
            {
                return m_netLayer;
            }
            // Assigning a different layer clears the change flag, so edits made against the old
            // layer are not written to the new one; reassigning the same layer keeps it.
            set
            {
                if (m_netLayer != value)
                {
                    m_isChanged = false;
                }

                m_netLayer = value;
            }
        }

        internal BarrierSetting BarrierSetting
        {
            get
            {
                return m_barrierSetting;
            }
            // The combo box SelectedIndexChanged handler is attached only in Load, so a value set
            // before the form loads only stores the setting and sets the combo text; Load then
            // fills the grid with that setting.
            set
            {
                m_barrierSetting = value;
                m_toolStripComboBoxType.Text = GetBarrierFilterName(value);
            }
        }

        public _FormManageBarrier()
        {
            InitializeComponent();
            // Localized texts are applied after InitializeComponent so they replace the designer's
            // placeholder captions.
            InitializeResources();

            m_importNodeIDs = new List<int>();
            m_importEdgeIDs = new List<int>();
            // Creates the four empty lists before anything can index m_importIDs; the fill methods
            // add to them by key during Load.
            InitializeImportIDs();

            m_columnIndexIndex = m_columnIndex.Index;
            m_columnGeoIDIndex = m_columnGeoID.Index;
            m_columnBarrierTypeIndex = m_columnGeoType.Index;
            m_columnBarrierSettingIndex = m_columnSettingType.Index;

            // Items are added in the order CurrentAnalyst, Environment, All, which the index
            // mapping in the filter handler depends on.
            InitializeComboBoxFilterType();
            Load += new System.EventHandler(_FormManageBarrier_Load);
        }

        private void InitializeResources()
        {
            try
            {
                // Any exception while reading the resource strings is caught and its stack trace
                // written to the application output, leaving the remaining designer captions in
                // place.
                Text = NetworkAnalystResources.String_FormManageBarrier_Title;

                m_toolStripButtonRemove.Text = Resources.String_ToolBar_Remove;
                m_toolStripButtonSelectAll.Text = Resources.String_ToolBar_SelectAll;
                m_toolStripButtonSelectReverse.Text = NetworkAnalystResources.String_SelectReverse;
                m_toolStripButtonImport.Text = Resources.String_ToolBar_Import;
                m_toolStripButtonExport.Text = Resources.String_ToolBar_Export;

                m_columnIndex.HeaderText = Resources.String_ColumnHeader_Index;
                // The ID column header is a fixed text and is not taken from the resources.
                m_columnGeoID.HeaderText = "ID";
                m_columnGeoType.HeaderText = NetworkAnalystResources.String_Column_Type;
                m_columnSettingType.HeaderText = NetworkAnalystResources.String_Column_SettingType;

                m_buttonOK.Text = Resources.String_Button_OK;
                m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void _FormManageBarrier_Load(object sender, EventArgs e)
        {
            try
            {
                // The grid is filled before the handlers are attached, so building the first rows
                // cannot trigger the filter or toolbar handlers.
                FillDataGridView(m_barrierSetting);
                m_toolStripComboBoxType.SelectedIndexChanged += new EventHandler(m_toolStripComboBoxType_SelectedIndexChanged);
                m_toolStripButtonSelectAll.Click += m_toolStripButtonSelectAll_Click;
                m_toolStripButtonSelectReverse.Click += m_toolStripButtonSelectReverse_Click;
                m_toolStripButtonRemove.Click += m_toolStripButtonRemove_Click;
                m_toolStripButtonImport.Click += m_toolStripButtonImport_Click;
                m_toolStripButtonExport.Click += m_toolStripButtonExport_Click;
                m_buttonOK.Click += m_buttonOK_Click;

                // Buttons are enabled to match the rows just loaded: with an empty grid, select,
                // reverse and export stay disabled.
                SetToolStripEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes the working ID lists back to the layer only if something was imported or removed;
        /// otherwise the layer is left untouched.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            if (m_isChanged)
            {
                // For each of the four collections the same two steps run in order: elements whose
                // ID is no longer in the working list are removed, then ImportElements adds
                // elements for listed IDs the collection lacks.
                List<int> currentIds = m_importIDs[BarrierSettingType.EnvironmentBarrierNode];

                foreach (NetElement barrier in m_netLayer.NetEnvironment.BarrierNodes)
                {
                    if (!currentIds.Contains(barrier.ID))
                    {
                        m_netLayer.NetEnvironment.BarrierNodes.Remove(barrier);
                    }
                }
                // Environment barriers are created with no parent and no net instance.
                ImportElements(m_netLayer.NetEnvironment.BarrierNodes, currentIds, ElementType.BarrierStop, "系统障碍结点", null, null);

                currentIds = m_importIDs[BarrierSettingType.EnvironmentBarrierEdge];
                foreach (NetElement barrier in m_netLayer.NetEnvironment.BarrierEdges)
                {
                    if (!currentIds.Contains(barrier.ID))
                    {
                        m_netLayer.NetEnvironment.BarrierEdges.Remove(barrier);
                    }
                }

                ImportElements(m_netLayer.NetEnvironment.BarrierEdges, currentIds, ElementType.BarrierEdge, "系统障碍弧段", null, null);
                currentIds = m_importIDs[BarrierSettingType.CurrentBarrierNode];
                // The current-analysis lists are written back only when the layer has an active
                // net instance; without one those edits are not applied.
                if (m_netLayer.ActiveNetInstance != null)
                {
                    // The current barrier nodes get as parent the instance element whose name is
                    // the String_SetBarrierNode resource.
                    NetElement parent = m_netLayer.ActiveNetInstance.NetElements[NetworkAnalystResources.String_SetBarrierNode];

                    foreach (NetElement barrier in m_netLayer.ActiveNetInstance.Parameter.BarrierNodes)
                    {
                        if (!currentIds.Contains(barrier.ID))
                        {
                            m_netLayer.ActiveNetInstance.Parameter.BarrierNodes.Remove(barrier);
                        }
                    }
                    ImportElements(m_netLayer.ActiveNetInstance.Parameter.BarrierNodes, currentIds, ElementType.BarrierStop, NetworkAnalystResources.String_SetBarrierNode, parent, m_netLayer.ActiveNetInstance);

                    currentIds = m_importIDs[BarrierSettingType.CurrentBarrierEdge];
                    foreach (NetElement barrier in m_netLayer.ActiveNetInstance.Parameter.BarrierEdges)
                    {
                        if (!currentIds.Contains(barrier.ID))
                        {
                            m_netLayer.ActiveNetInstance.Parameter.BarrierEdges.Remove(barrier);
                        }
                    }
                    // Current barrier edges get the active instance but no parent element.
                    ImportElements(m_netLayer.ActiveNetInstance.Parameter.BarrierEdges, currentIds, ElementType.BarrierEdge, "障碍弧", null, m_netLayer.ActiveNetInstance);
                }
            }
        }

        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < m_dataGridView.Rows.Count; i++)
                {
                    m_dataGridView.Rows[i].Selected = true;
                }

                // Remove follows the selection, so it is enabled only when there is at least one
                // row to select.
                m_toolStripButtonRemove.Enabled = m_dataGridView.SelectedRows.Count > 0;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonSelectReverse_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < m_dataGridView.Rows.Count; i++)
                {
                    // Toggles every row, so selected rows become unselected and the others
                    // selected; with all rows selected this leaves none and disables Remove.
                    m_dataGridView.Rows[i].Selected = !m_dataGridView.Rows[i].Selected;
                }

                m_toolStripButtonRemove.Enabled = m_dataGridView.SelectedRows.Count > 0;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // RemoveElements edits the working lists and the grid; the toolbar is then
                // refreshed because the row count and selection have changed.
                RemoveElements();
                SetToolStripEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonImport_Click(object sender, EventArgs e)
        {
            _FormImportBarrier importBarrier = new _FormImportBarrier();
            // The import dialog queries the layer's own dataset for edges and its child dataset
            // for nodes.
            DatasetVector network = m_netLayer.Layer.Dataset as DatasetVector;
            importBarrier.NetworkDataset = network;

            // New rows are numbered on from the current row count; for example with 3 rows, two
            // new IDs get indexes 3 and 4.
            int count = m_dataGridView.RowCount;
            if (importBarrier.ShowDialog() == DialogResult.OK)
            {
                Recordset recordset = null;
                // Imported barriers always go into the current-analysis lists, never into the
                // environment lists.
                List<int> nodeIds = m_importIDs[BarrierSettingType.CurrentBarrierNode];
                List<int> edgeIds = m_importIDs[BarrierSettingType.CurrentBarrierEdge];

                // The node branch runs only when the network dataset has a child dataset.
                if (importBarrier.BarrierType == NeededGeometryType.Node && network.ChildDataset != null)
                {
                    recordset = network.ChildDataset.Query(importBarrier.QueryParameter);
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        int id = recordset.GetID();
                        // IDs already in the list are skipped, so importing the same selection
                        // twice adds no duplicate rows; for example importing 10 and 12 when 12 is
                        // present adds only 10.
                        if (!nodeIds.Contains(id))
                        {
                            nodeIds.Add(id);
                            m_isChanged = true;

                            DataGridViewRow row = new DataGridViewRow();
                            m_dataGridView.Rows.Add(row);
                            row.Cells[m_columnIndexIndex].Value = count++;
                            row.Cells[m_columnGeoIDIndex].Value = id;
                            row.Cells[m_columnBarrierTypeIndex].Value = "结点";
                            // The setting text is the same literal GetBarrierSettingName returns
                            // for CurrentAnalyst, so RemoveElements maps these rows back to the
                            // current lists.
                            row.Cells[m_columnBarrierSettingIndex].Value = "当前";
                        }

                        recordset.MoveNext();
                    }
                }
                else if (importBarrier.BarrierType == NeededGeometryType.Edge)
                {
                    recordset = network.Query(importBarrier.QueryParameter);
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        int id = recordset.GetID();
                        if (!edgeIds.Contains(id))
                        {
                            edgeIds.Add(id);
                            m_isChanged = true;

                            DataGridViewRow row = new DataGridViewRow();
                            m_dataGridView.Rows.Add(row);
                            row.Cells[m_columnIndexIndex].Value = count++;
                            row.Cells[m_columnGeoIDIndex].Value = id;
                            // Edge rows use the String_Edge resource text, which GetBarrierType
                            // compares against to recognize an edge row when removing.
                            row.Cells[m_columnBarrierTypeIndex].Value = NetworkAnalystResources.String_Edge;
                            row.Cells[m_columnBarrierSettingIndex].Value = "当前";
                        }

                        recordset.MoveNext();
                    }
                }
            }

            // Clears the dialog's query parameter whether or not the user confirmed the import.
            if (importBarrier.QueryParameter != null)
            {
                importBarrier.QueryParameter = null;
            }

            SetToolStripEnabled();
        }

        private void m_toolStripButtonExport_Click(object sender, EventArgs e)
        { }

        /// <summary>
        /// Rebuilds the grid for the newly chosen filter.
        /// </summary>
        private void m_toolStripComboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = m_toolStripComboBoxType.SelectedIndex;
            // The indexes follow the order of the items added in InitializeComboBoxFilterType: 0
            // is CurrentAnalyst, 1 Environment, 2 All; any other index keeps the previous setting.
            if (selectedIndex == 0)
            {
                m_barrierSetting = BarrierSetting.CurrentAnalyst;
            }
            else if (selectedIndex == 1)
            {
                m_barrierSetting = BarrierSetting.Environment;
            }
            else if (selectedIndex == 2)
            {
                m_barrierSetting = BarrierSetting.All;
            }

            // The rows are rebuilt from the ID lists, which also hold the imports and removals
            // not applied yet, so switching the filter keeps them.
            m_dataGridView.Rows.Clear();
            int count = 0;
            foreach (KeyValuePair<BarrierSettingType, List<int>> pair in m_importIDs)
            {
                bool current = pair.Key == BarrierSettingType.CurrentBarrierNode || pair.Key == BarrierSettingType.CurrentBarrierEdge;
                // A list is skipped when the filter is not All and its kind differs from the
                // filter; for example with Environment, CurrentBarrierNode has current true and
                // true != false, so it is skipped, while EnvironmentBarrierNode has false !=
                // false, so it is shown.
                if (m_barrierSetting != BarrierSetting.All && current != (m_barrierSetting == BarrierSetting.CurrentAnalyst))
                {
                    continue;
                }
                foreach (int id in pair.Value)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    m_dataGridView.Rows.Add(row);
                    row.Cells[m_columnIndexIndex].Value = count++;
                    row.Cells[m_columnGeoIDIndex].Value = id;
                    // Node lists get the node literal and edge lists the String_Edge resource, the
                    // same texts that GetBarrierType parses back.
                    row.Cells[m_columnBarrierTypeIndex].Value = pair.Key == BarrierSettingType.CurrentBarrierNode || pair.Key == BarrierSettingType.EnvironmentBarrierNode ? "结点" : NetworkAnalystResources.String_Edge;
                    // The setting text comes from GetBarrierSettingName so that
                    // GetBarrierSettingType maps the row back to the list it came from.
                    row.Cells[m_columnBarrierSettingIndex].Value = GetBarrierSettingName(current ? BarrierSetting.CurrentAnalyst : BarrierSetting.Environment);
                }
            }
            SetToolStripEnabled();
        }

        private void InitializeImportIDs()
        {
            m_importIDs = new Dictionary<BarrierSettingType, List<int>>();

            // One empty list per enum value, so the dictionary always holds exactly the four keys
            // of BarrierSettingType.
            Array arrays = Enum.GetValues(typeof(BarrierSettingType));
            foreach (var item in arrays)
            {
                m_importIDs.Add((BarrierSettingType)item, new List<int>());
            }
        }

        /// <summary>
        /// Adds to the collection one element per ID in the list that it does not yet contain,
        /// using each record's geometry from the network dataset.
        /// </summary>
        private void ImportElements(NetElementCollection elements, List<int> ids, ElementType elementType, string caption, NetElement parent, NetInstance instance)
        {
            List<int> availableIDs = new List<int>();
            DatasetVector network = GetNetworkDataset();
            if (elementType == ElementType.BarrierStop)
            {
                // Barrier nodes are read from the network's child dataset, barrier edges from the
                // network dataset itself.
                network = network.ChildDataset;
            }

            // Only IDs missing from the collection are queried; for example with ids 5, 7, 9 and 7
            // already present, the query asks for 5 and 9, and with none missing no query runs.
            foreach (int id in ids)
            {
                if (!elements.Contains(id))
                {
                    availableIDs.Add(id);
                }
            }

            if (availableIDs.Count > 0)
            {
                Recordset recordset = network.Query(availableIDs.ToArray(), CursorType.Dynamic);
                if (recordset != null)
                {
                    while (!recordset.IsEOF)
                    {
                        Geometry geometry = recordset.GetGeometry();
                        // Each element gets a name from GetAvailableElementName based on the
                        // caption, and takes its ID from the record's geometry.
                        NetElement value = new NetElement(elements.GetAvailableElementName(caption), instance);
                        value.ElementType = elementType;
                        value.Parent = parent;
                        value.Geometry = geometry;
                        value.ID = geometry.ID;

                        elements.Add(value);
                        // The geometry is released after the element has been added, and the
                        // recordset once all records are read.
                        CommonToolkit.ReleaseGeometry(ref geometry);
                        recordset.MoveNext();
                    }

                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
            }
        }

        /// <summary>
        /// Appends rows for the chosen setting and records their IDs in the working lists; it does
        /// not clear existing rows when a layer is set.
        /// </summary>
        private void FillDataGridView(BarrierSetting barrierDisplayType)
        {
            if (m_netLayer != null)
            {
                // With All, the current barriers are filled before the environment barriers.
                if (barrierDisplayType == BarrierSetting.CurrentAnalyst || barrierDisplayType == BarrierSetting.All)
                {
                    FillCurrentAnalystBarrier();
                }
                if (barrierDisplayType == BarrierSetting.Environment || barrierDisplayType == BarrierSetting.All)
                {
                    FillEnvironmentBarrier();
                }

                return;
            }

            // Without a layer the grid is emptied and the working lists stay empty.
            m_dataGridView.Rows.Clear();
        }

        /// <summary>
        /// Deletes each selected row and removes its ID from the list chosen by the row's setting
        /// and geometry-type texts.
        /// </summary>
        private void RemoveElements()
        {
            try
            {
                List<int> removedIds = null;
                if (m_dataGridView.SelectedRows.Count > 0)
                {
                    // Any selection counts as a change, even before the rows are processed.
                    m_isChanged = true;
                }
                foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
                {
                    string settingType = row.Cells[m_columnBarrierSettingIndex].Value.ToString();
                    string geoType = row.Cells[m_columnBarrierTypeIndex].Value.ToString();

                    // The setting text maps to CurrentAnalyst or Environment, and the type text
                    // maps to Edge only when it equals String_Edge, any other text meaning Node.
                    BarrierSetting typeEnum = GetBarrierSettingType(settingType);
                    NeededGeometryType type = GetBarrierType(geoType);
                    if (typeEnum == BarrierSetting.CurrentAnalyst)
                    {
                        if (type == NeededGeometryType.Node)
                        {
                            removedIds = m_importIDs[BarrierSettingType.CurrentBarrierNode];
                        }
                        else
                        {
                            removedIds = m_importIDs[BarrierSettingType.CurrentBarrierEdge];
                        }
                    }
                    else if (typeEnum == BarrierSetting.Environment)
                    {
                        if (type == NeededGeometryType.Node)
                        {
                            removedIds = m_importIDs[BarrierSettingType.EnvironmentBarrierNode];
                        }
                        else
                        {
                            removedIds = m_importIDs[BarrierSettingType.EnvironmentBarrierEdge];
                        }
                    }

                    // The ID cell holds a boxed int from the fill and import methods, so the cast
                    // unboxes it; List.Remove drops the first matching ID. The index column of the
                    // rows that remain is not renumbered here.
                    removedIds.Remove((int)row.Cells[m_columnGeoIDIndex].Value);
                    m_dataGridView.Rows.Remove(row);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Numbers every row from 1 upward in display order.
        /// </summary>
        private void UpdateColumnIndex()
        {
            try
            {
                int index = 1;
                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    row.Cells[m_columnIndexIndex].Value = index;
                    index++;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Adds a row per barrier node and then per barrier edge of the active instance's
        /// parameter, and records each ID in the matching current list, so the lists start equal to
        /// the layer's barriers.
        /// </summary>
        private void FillCurrentAnalystBarrier()
        {
            try
            {
                if (m_netLayer != null && m_netLayer.ActiveNetInstance != null)
                {
                    // Numbering starts at 0 here and again in FillEnvironmentBarrier, so with All
                    // the environment rows number from 0 after the current rows.
                    int count = 0;
                    string barrierDisPlay = GetBarrierSettingName(BarrierSetting.CurrentAnalyst);

                    foreach (NetElement barrier in m_netLayer.ActiveNetInstance.Parameter.BarrierNodes)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        m_dataGridView.Rows.Add(row);
                        row.Cells[m_columnIndexIndex].Value = count++;
                        row.Cells[m_columnGeoIDIndex].Value = barrier.ID;
                        row.Cells[m_columnBarrierTypeIndex].Value = "结点";
                        row.Cells[m_columnBarrierSettingIndex].Value = barrierDisPlay;

                        m_importIDs[BarrierSettingType.CurrentBarrierNode].Add(barrier.ID);
                    }

                    foreach (NetElement barrier in m_netLayer.ActiveNetInstance.Parameter.BarrierEdges)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        m_dataGridView.Rows.Add(row);
                        row.Cells[m_columnIndexIndex].Value = count++;
                        row.Cells[m_columnGeoIDIndex].Value = barrier.ID;
                        row.Cells[m_columnBarrierTypeIndex].Value = NetworkAnalystResources.String_Edge;
                        row.Cells[m_columnBarrierSettingIndex].Value = barrierDisPlay;

                        m_importIDs[BarrierSettingType.CurrentBarrierEdge].Add(barrier.ID);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Adds rows for the environment barrier nodes and edges and records their IDs; it reads
        /// m_netLayer without checking it, relying on FillDataGridView's null check.
        /// </summary>
        private void FillEnvironmentBarrier()
        {
            int count = 0;
            string barrierDisPlay = GetBarrierSettingName(BarrierSetting.Environment);

            foreach (NetElement barrier in m_netLayer.NetEnvironment.BarrierNodes)
            {
                DataGridViewRow row = new DataGridViewRow();
                m_dataGridView.Rows.Add(row);
                // The environment element itself is kept on the row in Tag.
                row.Tag = barrier;
                row.Cells[m_columnIndexIndex].Value = count++;
                row.Cells[m_columnGeoIDIndex].Value = barrier.ID;
                row.Cells[m_columnBarrierTypeIndex].Value = "结点";
                row.Cells[m_columnBarrierSettingIndex].Value = barrierDisPlay;

                m_importIDs[BarrierSettingType.EnvironmentBarrierNode].Add(barrier.ID);
            }

            foreach (NetElement barrier in m_netLayer.NetEnvironment.BarrierEdges)
            {
                DataGridViewRow row = new DataGridViewRow();
                m_dataGridView.Rows.Add(row);
                row.Tag = barrier;
                row.Cells[m_columnIndexIndex].Value = count++;
                row.Cells[m_columnGeoIDIndex].Value = barrier.ID;
                row.Cells[m_columnBarrierTypeIndex].Value = NetworkAnalystResources.String_Edge;
                row.Cells[m_columnBarrierSettingIndex].Value = barrierDisPlay;

                m_importIDs[BarrierSettingType.EnvironmentBarrierEdge].Add(barrier.ID);
            }
        }

        /// <summary>
        /// Each item pairs a BarrierSetting with its display name built by GetBarrierFilterName.
        /// </summary>
        private void InitializeComboBoxFilterType()
        {
            m_toolStripComboBoxType.Items.Add(new ComboBoxItem(
                BarrierSetting.CurrentAnalyst,
                GetBarrierFilterName(BarrierSetting.CurrentAnalyst)));
            m_toolStripComboBoxType.Items.Add(new ComboBoxItem(
                BarrierSetting.Environment,
                GetBarrierFilterName(BarrierSetting.Environment)));
            m_toolStripComboBoxType.Items.Add(new ComboBoxItem(
                BarrierSetting.All,
                GetBarrierFilterName(BarrierSetting.All)));
        }

        private string GetBarrierFilterName(BarrierSetting type)
        {
            // The filter label is the setting name followed by the String_SetBarrierNode resource
            // text.
            return GetBarrierSettingName(type) + NetworkAnalystResources.String_SetBarrierNode;
        }

        /// <summary>
        /// Returns one of three literals; any value other than CurrentAnalyst and All gets the same
        /// text as Environment.
        /// </summary>
        private string GetBarrierSettingName(BarrierSetting type)
        {
            string returnValue = "系统";
            if (type == BarrierSetting.CurrentAnalyst)
            {
                returnValue = "当前";
            }
            else if (type == BarrierSetting.Environment)
            {
                returnValue = "系统";
            }
            else if (type == BarrierSetting.All)
            {
                returnValue = "所有";
            }

            return returnValue;
        }

        /// <summary>
        /// Inverse of GetBarrierSettingName for the current and environment literals; any other
        /// text, including the All literal, yields All.
        /// </summary>
        private BarrierSetting GetBarrierSettingType(string typeName)
        {
            BarrierSetting returnValue = BarrierSetting.All;
            if (typeName == "当前")
            {
                returnValue = BarrierSetting.CurrentAnalyst;
            }
            else if (typeName == "系统")
            {
                returnValue = BarrierSetting.Environment;
            }

            return returnValue;
        }

        /// <summary>
        /// Node gives the node literal and Edge gives String_Edge, the pair that GetBarrierType
        /// reads back.
        /// </summary>
        private string GetBarrierTypeName(NeededGeometryType type)
        {
            string value = "结点";
            if (type == NeededGeometryType.Edge)
            {
                value = NetworkAnalystResources.String_Edge;
            }

            return value;
        }

        private NeededGeometryType GetBarrierType(string typeName)
        {
            NeededGeometryType type = NeededGeometryType.Node;
            if (typeName == NetworkAnalystResources.String_Edge)
            {
                type = NeededGeometryType.Edge;
            }

            return type;
        }

        /// <summary>
        /// Returns null when no layer is set or when the layer's dataset is not a DatasetVector.
        /// </summary>
        private DatasetVector GetNetworkDataset()
        {
            DatasetVector dataset = null;

            if (m_netLayer != null)
            {
                dataset = m_netLayer.Layer.Dataset as DatasetVector;
            }

            return dataset;
        }

        /// <summary>
        /// Export, select all and reverse need at least one row; Remove needs at least one selected
        /// row.
        /// </summary>
        private void SetToolStripEnabled()
        {
            bool isEnabled = m_dataGridView.Rows.Count > 0;
            m_toolStripButtonExport.Enabled = isEnabled;
            m_toolStripButtonSelectAll.Enabled = isEnabled;
            m_toolStripButtonSelectReverse.Enabled = isEnabled;

            isEnabled = m_dataGridView.SelectedRows.Count > 0;
            m_toolStripButtonRemove.Enabled = isEnabled;
        }

        private void SetOkButtonEnabled()
        { }

        /// <summary>
        /// Keys of the working ID lists: current-analysis or environment barriers, each split into
        /// nodes and edges.
        /// </summary>
        private enum BarrierSettingType
        {
            CurrentBarrierNode = 0,
            CurrentBarrierEdge = 1,
            EnvironmentBarrierNode = 2,
            EnvironmentBarrierEdge = 3
        }
    }
}
