/*
 * Lets the user edit a sorted list of map scales and, beside it, a tree of the map's layers
 * grouped by dataset, then writes each layer's visibility and minimum and maximum visible scale
 * back to the map. Scales are held as doubles in the Scales dictionary, keyed by value with a
 * display caption. The grid mirrors that dictionary: each row has the caption in column 1 and the
 * double in its Tag, and a trailing row marked "*" takes new entries. Grid edits, inserts,
 * deletions and imports all update the dictionary and then hand it to the _MapGradingTree through
 * its Scales property, so both sides share one set of values. The m_respondCellValueChanged flag
 * is cleared around rows written by code so the cell-change handler does not validate them as user
 * input. Apply and OK copy the tree's per-layer parameters onto the real layers, then either
 * refresh the open map window or pass the map's XML back to its workspace.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 这是地图设置视图比例尺的的窗体
    /// </summary>
    public class _FormMapGrading : SuperMap.Desktop.UI.UIForm
    {
        #region 内部自定义变量
        /// <summary>
        /// Column indices in the scale grid: column 0 holds the 1-based row number, or "*" on the
        /// trailing entry row, and column 1 holds the scale caption.
        /// </summary>
        private const int m_columnNumber = 0;
        private const int m_columnScale = 1;
        private System.ComponentModel.IContainer components;
        private UIButton m_buttonApply;
        private DataGridView m_dataGridViewMapScales;
        private UIGroupBox m_groupBoxSetLayerScale;
        private UIToolStrip m_toolStripLayerVisible;
        private ToolStripButton m_toolStripButtonCollapseOrExpand;
        private UIButton m_buttonCancle;
        private UIButton m_buttonOK;
        private UIToolStrip m_toolStripMapScales;
        private ToolStripButton m_toolStripButtonAdd;
        private ToolStripButton m_toolStripButtonSelectAll;
        private ToolStripButton m_toolStripButtonInverse;
        private ToolStripButton m_toolStripButtonDelete;
        private ToolStripButton m_toolStripButtonImport;
        private ToolStripButton m_toolStripButtonExport;
        private UIGroupBox m_groupBoxMapScales;
        private Panel m_panelMapTree;
        private ToolStripSeparator m_toolStripSeparatorScales;
        /// <summary>
        /// Built in the Load handler rather than the constructor, so it is null until the form has
        /// loaded; every method that walks its dataset nodes relies on Load having run first.
        /// </summary>
        private _MapGradingTree m_gradingTree;
        /// <summary>
        /// The map being edited; its layers are read when the form loads and written to again by
        /// SetValesBackToMap.
        /// </summary>
        private Map m_map;
        private ToolStripComboBox m_toolStripComboBoxSetLayerVisible;
        private ToolStripButton m_toolStripButtonRefresh;
        /// <summary>
        /// While false, m_dataGridViewMapScales_CellValueChanged ignores changes. Callers clear it
        /// before filling or inserting rows in code and set it again afterwards, so their own
        /// writes are not validated or added to Scales a second time.
        /// </summary>
        private bool m_respondCellValueChanged;
        private ToolStripLabel m_toolStripLabelMode;
        private ToolStripSeparator toolStripSeparator2;
        private DataGridViewTextBoxColumn m_columnIndex;
        private DataGridViewTextBoxColumn m_columnMapScales;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Backing field for IsExpand; it is written only through the property so that the button
        /// icon and tooltip always follow it.
        /// </summary>
        private bool m_isExpand;
        /// <summary>
        /// DataGridView控件中保存的比例尺
        /// </summary>
        private Dictionary<double, string> m_scales;
        #endregion

        #region 构造函数
        public _FormMapGrading(Map map)
        {
            // InitializeComponent must run first because InitalizeResouse assigns images and texts
            // to the controls it creates.
            InitializeComponent();
            this.InitalizeResouse();
            this.m_respondCellValueChanged = true;
            this.m_map = map;
            // Going through the setter also puts the collapse icon and tooltip on the toggle
            // button from the start.
            this.IsExpand = true;
        }
        #endregion

        #region 重写父类方法
        /// <summary>
        /// 窗体页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FormMapGrading_Load(object sender, EventArgs e)
        {
            try
            {
                // Scales are built before the tree exists so the tree can be given the filled
                // dictionary. The combo box has no selection yet (SelectedIndex is -1), so any
                // SelectionChanged raised while the grid fills skips RefreshGradingTree, which
                // would otherwise reach the still-null tree.
                this.InitalizeScales();

                // Item order defines the modes tested elsewhere: index 0 shows every layer, and
                // index 1 filters layers by the scale rows selected in the grid.
                this.m_toolStripComboBoxSetLayerVisible.Items.Add(MapViewResources.String_MapGrading_LayerViewMode_ALL);
                this.m_toolStripComboBoxSetLayerVisible.Items.Add(MapViewResources.String_MapGrading_LayerViewMode_Scale);

                // Groups layers by dataset, and layers whose Dataset is null never reach the tree.
                // For example, three layers on dataset A and one on dataset B give two keys: A
                // with three layers and B with one.
                Dictionary<Dataset, List<Layer>> layerList = new Dictionary<Dataset, List<Layer>>();
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(this.m_map);
                foreach (Layer layer in layers)
                {
                    List<Layer> datasetLayers = null;
                    if (layer.Dataset != null)
                    {
                        // The list is created the first time a dataset is seen; the lookup below
                        // then fetches it for new and existing keys alike.
                        if (!layerList.ContainsKey(layer.Dataset))
                        {
                            datasetLayers = new List<Layer>();
                            layerList.Add(layer.Dataset, datasetLayers);
                        }
                        datasetLayers = layerList[layer.Dataset];
                        datasetLayers.Add(layer);
                    }
                }
                this.m_gradingTree = new _MapGradingTree(layerList);
                this.m_gradingTree.Dock = DockStyle.Fill;
                this.m_gradingTree.Map = this.m_map;
                this.m_gradingTree.Scales = this.Scales;

                // Each distinct dataset becomes one child node, in the dictionary's enumeration
                // order.
                foreach (Dataset dataset in layerList.Keys)
                {
                    this.m_gradingTree.AddChildDataset(dataset);
                }

                this.m_panelMapTree.Controls.Add(this.m_gradingTree);
                // Setting the index raises SelectedIndexChanged, which runs RefreshGradingTree in
                // show-all mode, so this must come after the tree is built and placed in the
                // panel.
                this.m_toolStripComboBoxSetLayerVisible.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Errors are only logged to the application output; the form still opens, possibly
                // without a tree.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化控件的资源文件
        /// </summary>
        private void InitalizeResouse()
        {
            // Replaces the designer's placeholder images and texts with resource values; the
            // refresh tooltip and several captions come from MapViewResources rather than the
            // shared Resources class.
            this.m_toolStripButtonAdd.Image = Resources.Image_ToolButton_AddScale;
            this.m_toolStripButtonAdd.ToolTipText = Resources.String_ToolBar_Add;
            this.m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
            this.m_toolStripButtonSelectAll.ToolTipText = Resources.String_ToolBar_SelectAll;
            this.m_toolStripButtonInverse.Image = Resources.Image_ToolButton_SelectInverse;
            this.m_toolStripButtonInverse.ToolTipText = Resources.String_ToolBar_SelectInverse;
            this.m_toolStripButtonDelete.Image = Resources.Image_ToolButton_Delete;
            this.m_toolStripButtonDelete.ToolTipText = Resources.String_ToolBar_Delete;
            this.m_toolStripButtonImport.Image = Resources.Image_ToolButton_Import;
            this.m_toolStripButtonImport.ToolTipText = Resources.String_ToolBar_Import;
            this.m_toolStripButtonExport.Image = Resources.Image_ToolButton_Export;
            this.m_toolStripButtonExport.ToolTipText = Resources.String_ToolBar_Export;
            this.m_toolStripButtonRefresh.Image = Resources.Image_ToolButton_Refresh;
            this.m_toolStripButtonRefresh.ToolTipText = MapViewResources.String_MapGrading_Refresh;

            this.m_toolStripLabelMode.Text = MapViewResources.String_MapGrading_LayerViewMode;
            this.Text = MapViewResources.String_FormMapGrading;
            this.m_groupBoxMapScales.Text = MapViewResources.String_Scales;
            this.m_groupBoxSetLayerScale.Text = MapViewResources.String_groupBoxSetLayerScale;
            this.m_columnIndex.HeaderText = Resources.String_ColumnHeader_Index;
            this.m_columnMapScales.HeaderText = MapViewResources.String_Scales;
            this.m_buttonApply.Text = Resources.String_Button_Apply;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancle.Text = Resources.String_Button_Cancel;
        }

        private bool IsExpand
        {
            get
            {
                return this.m_isExpand;
            }
            set
            {
                this.m_isExpand = value;
                // While expanded, the button offers collapse, and the reverse, so the icon and
                // tooltip always describe the next click.
                if (this.m_isExpand)
                {
                    this.m_toolStripButtonCollapseOrExpand.Image = MapViewResources.Image_CollapsingIcon_24;
                    this.m_toolStripButtonCollapseOrExpand.ToolTipText = MapViewResources.String_MapGrading_Collapse;
                }
                else
                {
                    this.m_toolStripButtonCollapseOrExpand.Image = MapViewResources.Image_ExpanIcon_24;
                    this.m_toolStripButtonCollapseOrExpand.ToolTipText = MapViewResources.String_MapGrading_Expand;
                }
            }
        }

        /// <summary>
        /// DataGridView控件中保存的比例尺
        /// </summary>
        public Dictionary<double, string> Scales
        {
            get
            {
                // Created on first access, so code using the property never sees null; methods
                // that use m_scales directly rely on it having been read first, which
                // InitalizeScales does during load.
                if (this.m_scales == null)
                {
                    this.m_scales = new Dictionary<double, string>();
                }
                return this.m_scales;
            }
        }

        /// <summary>
        /// 获取地图中定义的比例尺或者系统默认的比例尺
        /// </summary>
        /// <returns></returns>
        private double[] InitialDefaultScales()
        {
            // Stays null when the form has no map.
            double[] scaleArray = null;
            Map mp = this.m_map;
            if (mp != null)
            {
                // The map's own visible-scale list is used only when it is both enabled and
                // non-empty; otherwise a fixed set of eight values is returned, in the same double
                // form used everywhere else in the form.
                if (mp.IsVisibleScalesEnabled && mp.VisibleScales.Length > 0)
                {
                    scaleArray = mp.VisibleScales;
                }
                else
                {
                    scaleArray = new double[] { .0002, .0001, .00004, .00002, .00001, .000004, .000002, .000001 };
                }
            }
            return scaleArray;
        }

        /// <summary>
        /// 初始化比例尺
        /// </summary>
        private void InitalizeScales()
        {
            try
            {
                // Candidates are the defaults plus each layer's non-zero maximum and minimum
                // visible scale, with exact duplicates skipped. A zero bound counts as unset and
                // adds nothing.
                List<double> scaleList = new List<double>();
                scaleList.AddRange(this.InitialDefaultScales());
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(this.m_map);
                foreach (Layer layer in layers)
                {
                    if (!_Toolkit.IsZero(layer.MaxVisibleScale) && !scaleList.Contains(layer.MaxVisibleScale))
                    {
                        scaleList.Add(layer.MaxVisibleScale);
                    }
                    if (!_Toolkit.IsZero(layer.MinVisibleScale) && !scaleList.Contains(layer.MinVisibleScale))
                    {
                        scaleList.Add(layer.MinVisibleScale);
                    }
                }

                // Sorting ascending sets the grid order that GetLowerScale and GetUpperScale
                // depend on: a row's neighbours are the next smaller and the next larger value.
                scaleList.Sort();
                this.Scales.Clear();
                for (int i = 0; i < scaleList.Count; i++)
                {
                    // If two values produce the same caption, only the first in ascending order is
                    // kept, so no two rows show the same text.
                    if (!this.Scales.ContainsValue(_Toolkit.GetCaptionByScale(scaleList[i], false)))
                    {
                        this.Scales.Add(scaleList[i], _Toolkit.GetCaptionByScale(scaleList[i], false));
                    }
                }

                // Filling the grid writes cell values, which would otherwise run through the
                // cell-change validation and touch Scales while it is being displayed.
                this.m_respondCellValueChanged = false;
                RefreshScalesDataGridView();
                this.m_respondCellValueChanged = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 返回给定比列尺的最大值,没有给出时,返回double的最大值
        /// </summary>
        /// <param name="rowIndex"></param>
        private double GetUpperScale(int rowIndex)
        {
            // double.MaxValue means there is no upper neighbour; the Add handler tests for it by
            // subtracting and checking for zero.
            double scale = double.MaxValue;
            try
            {
                // RowCount - 2 is the last real scale row because the final row is the "*" entry
                // row. With three scales (RowCount 4), rowIndex 1 returns row 2's Tag, and
                // rowIndex 2 returns double.MaxValue.
                if ((rowIndex + 1) <= this.m_dataGridViewMapScales.RowCount - 2)
                {
                    scale = Convert.ToDouble(this.m_dataGridViewMapScales.Rows[rowIndex + 1].Tag);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return scale;
        }

        /// <summary>
        /// 返回给定比例尺的最小值，没有给出时，返回为0
        /// </summary>
        /// <param name="rowIndex"></param>
        private double GetLowerScale(int rowIndex)
        {
            // Zero means there is no lower neighbour; callers test it with _Toolkit.IsZero.
            double scale = 0d;

            try
            {
                // Row 0 has no lower neighbour, and a rowIndex equal to RowCount (one past the
                // last row) also gives 0. With three scales, rowIndex 1 returns row 0's Tag, and
                // rowIndex 0 returns 0.
                if ((rowIndex - 1 >= 0) && (rowIndex != this.m_dataGridViewMapScales.RowCount))
                {
                    scale = Convert.ToDouble(this.m_dataGridViewMapScales.Rows[rowIndex - 1].Tag);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return scale;
        }

        /// <summary>
        /// 刷新右侧的Scales列表
        /// </summary>
        private void RefreshScalesDataGridView()
        {
            try
            {
                // Rebuilds every row from Scales in ascending order, so the previous selection,
                // error texts and row order are discarded; callers clear m_respondCellValueChanged
                // first.
                this.m_dataGridViewMapScales.Rows.Clear();
                List<double> scales = new List<double>();
                scales.AddRange(this.Scales.Keys);
                scales.Sort();
                for (int i = 0; i < scales.Count; i++)
                {
                    // The caption goes into column 1 and the numeric key into Tag; later code
                    // reads values from Tag and never parses captions back.
                    int index = this.m_dataGridViewMapScales.Rows.Add();
                    this.m_dataGridViewMapScales[1, index].Value = Scales[scales[i]];
                    this.m_dataGridViewMapScales.Rows[index].Tag = scales[i];
                }
                // The designer disables user-added rows, so the "*" entry row is appended here
                // after the data rows, before numbering and deselecting.
                this.AddEmptyRow();
                this.UpdateRowsNumber();
                this.DeselectRow();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 修改指定的比例尺值
        /// </summary>
        /// <param name="oldScale"></param>
        /// <param name="newScale"></param>
        /// <param name="newCaption"></param>
        private void UpateSpecifiedScale(double oldScale, double newScale, string newCaption)
        {
            try
            {
                // The entry is replaced rather than edited because the scale value is itself the
                // key. If newScale is already a key, Add throws after the old entry has been
                // removed, and the exception is only logged.
                this.Scales.Remove(oldScale);
                this.Scales.Add(newScale, newCaption);
                // The tree gets the same dictionary again, and then each layer node of each
                // dataset node receives the old value, the new value and the caption.
                this.m_gradingTree.Scales = this.Scales;
                foreach (_MapGradingDatasetNode datasetNode in this.m_gradingTree.DatasetNodes)
                {
                    foreach (_MapGradingLayerNode layerNode in datasetNode.LayerNodes)
                    {
                        layerNode.UpateSpecifiedScale(oldScale, newScale, newCaption);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新比例尺--当比例尺在图层树中删除或者修改时要有相应的维护
        /// </summary>
        /// <param name="reload">是否重新读取右侧的比例尺视图中的值</param>
        private void UpdateScales(bool reload)
        {
            try
            {
                //更新比例尺
                if (reload)
                {
                    // With reload, the dictionary is rebuilt from the grid, reading each row's Tag
                    // and its column-1 caption; this is how a row inserted by the Add handler
                    // reaches Scales. Without reload, the tree just receives the current
                    // dictionary.
                    this.m_scales.Clear();
                    for (int i = 0; i < this.m_dataGridViewMapScales.Rows.Count - 1; i++)//去掉最后一个空行
                    {
                        double scale = (double)this.m_dataGridViewMapScales.Rows[i].Tag;
                        string caption = this.m_dataGridViewMapScales.Rows[i].Cells[m_columnScale].Value.ToString();
                        this.Scales.Add(scale, caption);
                    }
                }

                //移除图层的对应比例尺
                this.m_gradingTree.Scales = this.Scales;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 视图比例尺中的反选当前选择项
        /// </summary>
        private void DeselectRow()
        {
            try
            {
                // The Add handler calls this before selecting its new row, and
                // RefreshScalesDataGridView calls it so that no row stays selected after a
                // rebuild.
                if (this.m_dataGridViewMapScales.SelectedRows != null && this.m_dataGridViewMapScales.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in this.m_dataGridViewMapScales.SelectedRows)
                    {
                        row.Selected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新图层树
        /// </summary>
        private void RefreshGradingTree()
        {
            // Counts the visible layers of the current dataset node in filter mode and is reset
            // for each node.
            int visibleDataChildCount;
            try
            {
                //全部显示
                if (this.m_toolStripComboBoxSetLayerVisible.SelectedIndex == 0)
                {
                    // Show-all mode makes every layer and dataset node visible and expanded, and
                    // sets the toggle button back to its expanded state; with no dataset nodes
                    // nothing changes.
                    if (this.m_gradingTree.DatasetNodes.Length > 0)
                    {
                        this.IsExpand = true;
                        foreach (_MapGradingDatasetNode datasetNode in this.m_gradingTree.DatasetNodes)
                        {
                            datasetNode.Visible = true;
                            datasetNode.IsExpand = true;
                            for (int i = 0; i < datasetNode.LayerNodes.Length; i++)
                            {
                                datasetNode.LayerNodes[i].IsVisible = true;
                            }
                            datasetNode.SetLayerNodeVisible();
                            datasetNode.SetIsExpandIcon();
                        }
                    }
                }
                //根据比例尺显示
                else
                {
                    // Filter mode keeps a layer visible only if every selected scale row falls
                    // inside its range; with no row selected, or only the "*" row, every layer
                    // stays visible.
                    foreach (_MapGradingDatasetNode datasetNode in this.m_gradingTree.DatasetNodes)
                    {
                        visibleDataChildCount = 0;
                        foreach (_MapGradingLayerNode layerNode in datasetNode.LayerNodes)
                        {
                            bool visible = true;
                            foreach (DataGridViewRow row in this.m_dataGridViewMapScales.SelectedRows)
                            {
                                // The trailing "*" row has no Tag, so it is skipped before the
                                // cast.
                                if (row.Index != this.m_dataGridViewMapScales.RowCount - 1)
                                {
                                    double scale = (double)row.Tag;
                                    // The minimum is inclusive, the maximum exclusive, and a zero
                                    // bound means unbounded. For MinScale 0.0001 and MaxScale
                                    // 0.001, a selected 0.0001 keeps the layer, while 0.001 or
                                    // 0.00005 hides it.
                                    if ((!_Toolkit.IsZero(layerNode.LayerParams.MinScale) && scale < layerNode.LayerParams.MinScale) || (!_Toolkit.IsZero(layerNode.LayerParams.MaxScale) && scale >= layerNode.LayerParams.MaxScale))//最小值小于等于当前比例尺并且最大值大等于当前比例尺
                                    {
                                        visible = false;
                                    }
                                    if (!visible)
                                    {
                                        break;
                                    }
                                }
                            }

                            layerNode.IsVisible = visible;

                            if (visible)
                            {
                                visibleDataChildCount++;
                            }
                        }
                        // A dataset node with no visible layer is hidden and collapsed; otherwise
                        // it is shown and expanded, and its icon is updated to match.
                        datasetNode.VisibleChildCount = visibleDataChildCount;
                        datasetNode.Visible = !(visibleDataChildCount == 0);
                        datasetNode.IsExpand = datasetNode.Visible;
                        datasetNode.SetIsExpandIcon();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除视图比例尺列表中的比例尺值
        /// </summary>
        private void DeleteScales()
        {
            try
            {
                // Each selected row except the "*" row is removed from both m_scales and the grid.
                // UpdateScales(false) then passes the already-updated dictionary to the tree
                // without re-reading the grid.
                if (this.m_dataGridViewMapScales.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in this.m_dataGridViewMapScales.SelectedRows)
                    {
                        if (row.Index != this.m_dataGridViewMapScales.RowCount - 1)
                        {
                            this.m_scales.Remove(Convert.ToDouble(row.Tag));
                            this.m_dataGridViewMapScales.Rows.Remove(row);
                        }
                    }
                    this.UpdateScales(false);
                }

                // If the selection has landed on the "*" row and at least one real row remains,
                // selection and the current cell move to the last real row so the selection sits
                // on a deletable row.
                if (this.m_dataGridViewMapScales.RowCount >= 2 && this.m_dataGridViewMapScales.SelectedRows.Count > 0 && this.m_dataGridViewMapScales.SelectedRows[0].Index == this.m_dataGridViewMapScales.RowCount - 1)
                {
                    this.m_dataGridViewMapScales.Rows[this.m_dataGridViewMapScales.RowCount - 1].Selected = false;
                    this.m_dataGridViewMapScales.Rows[this.m_dataGridViewMapScales.RowCount - 2].Selected = true;
                    this.m_dataGridViewMapScales.CurrentCell = this.m_dataGridViewMapScales.Rows[this.m_dataGridViewMapScales.RowCount - 2].Cells[0];
                }
                // Removing rows leaves gaps in column 0, so the numbers are recomputed.
                this.UpdateRowsNumber();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 保存当前的一些设置
        /// </summary>
        private void SetValesBackToMap()
        {
            try
            {
                // FunctionStart and FunctionSuccess bracket the write-back; on an exception only
                // the start is recorded, and the error is logged under the same function id.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.MapGrading);

                // Copies visibility and both scale bounds from each layer node's parameters onto
                // its layer, across every dataset node.
                foreach (_MapGradingDatasetNode datasetNode in this.m_gradingTree.DatasetNodes)
                {
                    foreach (_MapGradingLayerNode layerNode in datasetNode.LayerNodes)
                    {
                        layerNode.LayerParams.Layer.IsVisible = layerNode.LayerParams.Visible;
                        layerNode.LayerParams.Layer.MinVisibleScale = layerNode.LayerParams.MinScale;
                        layerNode.LayerParams.Layer.MaxVisibleScale = layerNode.LayerParams.MaxScale;
                    }
                }

                //引用接口
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // When the active window shows this same map, the map is marked as needing a save
                // and is redrawn; otherwise the map's XML is passed to the workspace's Maps
                // collection under the map's name.
                if (formMap != null && formMap.MapControl.Map == this.m_map)
                {
                    formMap.NeedSave = true;
                    formMap.MapControl.Map.Refresh();
                }
                else
                {
                    Map map = this.m_map;
                    map.Workspace.Maps.SetMapXML(map.Name, map.ToXML());
                }

                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.MapGrading);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapGrading);
            }
        }

        /// <summary>
        /// 添加一行空行
        /// </summary>
        /// <returns></returns>
        private int AddEmptyRow()
        {
            // Column 0 gets "*", the marker that other methods test for, and column 1 is left
            // empty for typing a new scale. Returns the new row's index, or 0 if adding fails.
            int index = 0;
            try
            {
                DataGridViewRow row = new DataGridViewRow();
                DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                cell.Value = "*";
                row.Cells.Add(cell);
                DataGridViewTextBoxCell celld = new DataGridViewTextBoxCell();
                row.Cells.Add(celld);
                index = this.m_dataGridViewMapScales.Rows.Add(row);
                return index;
            }
            catch
            {

            }
            return index;
        }

        /// <summary>
        /// 更新比例尺视图列表中的索引值
        /// </summary>
        private void UpdateRowsNumber()
        {
            try
            {
                // 更新数目
                int index = this.m_dataGridViewMapScales.Rows.Count;
                // Numbers every row except the last, starting from 1. The last row keeps "*"
                // unless it holds a caption and its marker has already been replaced; only then
                // does it get the count. With 4 rows, rows 0 to 2 get 1 to 3.
                for (int i = 0; i < index - 1; i++)
                {
                    this.m_dataGridViewMapScales.Rows[i].Cells[0].Value = i + 1;
                }

                if ((index - 1 >= 0) && this.m_dataGridViewMapScales.Rows[index - 1].Cells[1] != null && this.m_dataGridViewMapScales.Rows[index - 1].Cells[1].Value != null && this.m_dataGridViewMapScales.Rows[index - 1].Cells[1].Value.ToString() != string.Empty && !this.m_dataGridViewMapScales.Rows[index - 1].Cells[0].Value.Equals("*"))
                {
                    this.m_dataGridViewMapScales.Rows[index - 1].Cells[0].Value = index;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }
        #endregion

        #region 自动生成的方法，不可改动
        /// <summary>
        /// Disposes the designer's component container before the base form runs its own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: the scale grid and its toolbar on the left, the layer-tree panel and
        /// mode toolbar on the right, and Apply, OK and Cancel along the bottom. It wires grid
        /// edit, selection and key events and all toolbar clicks to the handlers below. The grid
        /// disallows user-added rows and uses full-row selection, which is why the form keeps its
        /// own "*" row and works through SelectedRows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormMapGrading));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_dataGridViewMapScales = new System.Windows.Forms.DataGridView();
            this.m_columnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnMapScales = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_groupBoxSetLayerScale = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_panelMapTree = new System.Windows.Forms.Panel();
            this.m_toolStripLayerVisible = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonCollapseOrExpand = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripLabelMode = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripComboBoxSetLayerVisible = new System.Windows.Forms.ToolStripComboBox();
            this.m_buttonCancle = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_toolStripMapScales = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonInverse = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparatorScales = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.m_groupBoxMapScales = new SuperMap.Desktop.UI.UIGroupBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewMapScales)).BeginInit();
            this.m_groupBoxSetLayerScale.SuspendLayout();
            this.m_toolStripLayerVisible.SuspendLayout();
            this.m_toolStripMapScales.SuspendLayout();
            this.m_groupBoxMapScales.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.m_buttonApply.Location = new System.Drawing.Point(521, 403);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 2;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_dataGridViewMapScales
            // 
            this.m_dataGridViewMapScales.AllowUserToAddRows = false;
            this.m_dataGridViewMapScales.AllowUserToDeleteRows = false;
            this.m_dataGridViewMapScales.AllowUserToResizeRows = false;
            this.m_dataGridViewMapScales.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewMapScales.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewMapScales.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridViewMapScales.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewMapScales.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnIndex,
            this.m_columnMapScales});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dataGridViewMapScales.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dataGridViewMapScales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridViewMapScales.Location = new System.Drawing.Point(3, 48);
            this.m_dataGridViewMapScales.Name = "m_dataGridViewMapScales";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewMapScales.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dataGridViewMapScales.RowHeadersVisible = false;
            this.m_dataGridViewMapScales.RowTemplate.Height = 23;
            this.m_dataGridViewMapScales.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewMapScales.Size = new System.Drawing.Size(256, 335);
            this.m_dataGridViewMapScales.TabIndex = 1;
            this.m_dataGridViewMapScales.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewMapScales_CellValueChanged);
            this.m_dataGridViewMapScales.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewMapScales_CellEndEdit);
            this.m_dataGridViewMapScales.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridViewMapScales_CurrentCellDirtyStateChanged);
            this.m_dataGridViewMapScales.SelectionChanged += new System.EventHandler(this.m_dataGridViewMapScales_SelectionChanged);
            this.m_dataGridViewMapScales.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_dataGridViewMapScales_KeyUp);
            // 
            // m_columnIndex
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnIndex.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_columnIndex.HeaderText = "Index";
            this.m_columnIndex.Name = "m_columnIndex";
            this.m_columnIndex.ReadOnly = true;
            this.m_columnIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnIndex.Width = 60;
            // 
            // m_columnMapScales
            // 
            this.m_columnMapScales.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnMapScales.HeaderText = "Scales";
            this.m_columnMapScales.Name = "m_columnMapScales";
            this.m_columnMapScales.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_groupBoxSetLayerScale
            // 
            this.m_groupBoxSetLayerScale.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSetLayerScale.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetLayerScale.Controls.Add(this.m_panelMapTree);
            this.m_groupBoxSetLayerScale.Controls.Add(this.m_toolStripLayerVisible);
            this.m_groupBoxSetLayerScale.Location = new System.Drawing.Point(280, 10);
            this.m_groupBoxSetLayerScale.Name = "m_groupBoxSetLayerScale";
            this.m_groupBoxSetLayerScale.Size = new System.Drawing.Size(478, 386);
            this.m_groupBoxSetLayerScale.TabIndex = 1;
            this.m_groupBoxSetLayerScale.TabStop = false;
            this.m_groupBoxSetLayerScale.Text = "SetLayerScale";
            // 
            // m_panelMapTree
            // 
            this.m_panelMapTree.BackColor = System.Drawing.SystemColors.Window;
            this.m_panelMapTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelMapTree.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_panelMapTree.Location = new System.Drawing.Point(3, 48);
            this.m_panelMapTree.Name = "m_panelMapTree";
            this.m_panelMapTree.Size = new System.Drawing.Size(472, 335);
            this.m_panelMapTree.TabIndex = 1;
            // 
            // m_toolStripLayerVisible
            // 
            this.m_toolStripLayerVisible.AutoSize = false;
            this.m_toolStripLayerVisible.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripLayerVisible.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStripLayerVisible.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonCollapseOrExpand,
            this.m_toolStripButtonRefresh,
            this.toolStripSeparator2,
            this.m_toolStripLabelMode,
            this.m_toolStripComboBoxSetLayerVisible});
            this.m_toolStripLayerVisible.Location = new System.Drawing.Point(3, 17);
            this.m_toolStripLayerVisible.Name = "m_toolStripLayerVisible";
            this.m_toolStripLayerVisible.Size = new System.Drawing.Size(472, 31);
            this.m_toolStripLayerVisible.TabIndex = 0;
            this.m_toolStripLayerVisible.Text = "SetLayerScale";
            // 
            // m_toolStripButtonCollapseOrExpand
            // 
            this.m_toolStripButtonCollapseOrExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonCollapseOrExpand.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonCollapseOrExpand.Image")));
            this.m_toolStripButtonCollapseOrExpand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonCollapseOrExpand.Name = "m_toolStripButtonCollapseOrExpand";
            this.m_toolStripButtonCollapseOrExpand.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonCollapseOrExpand.Text = "CollapseOrExpandAll";
            this.m_toolStripButtonCollapseOrExpand.Click += new System.EventHandler(this.m_toolStripButtonCollapseOrExpand_Click);
            // 
            // m_toolStripButtonRefresh
            // 
            this.m_toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRefresh.Image")));
            this.m_toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRefresh.Name = "m_toolStripButtonRefresh";
            this.m_toolStripButtonRefresh.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonRefresh.Text = "toolStripButton1";
            this.m_toolStripButtonRefresh.Click += new System.EventHandler(this.m_toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripLabelMode
            // 
            this.m_toolStripLabelMode.Name = "m_toolStripLabelMode";
            this.m_toolStripLabelMode.Size = new System.Drawing.Size(96, 28);
            this.m_toolStripLabelMode.Text = "toolStripLabel1";
            // 
            // m_toolStripComboBoxSetLayerVisible
            // 
            this.m_toolStripComboBoxSetLayerVisible.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_toolStripComboBoxSetLayerVisible.Name = "m_toolStripComboBoxSetLayerVisible";
            this.m_toolStripComboBoxSetLayerVisible.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_toolStripComboBoxSetLayerVisible.Size = new System.Drawing.Size(110, 31);
            this.m_toolStripComboBoxSetLayerVisible.SelectedIndexChanged += new System.EventHandler(this.m_toolStripComboBoxSetLayerVisible_SelectedIndexChanged);
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancle.Location = new System.Drawing.Point(683, 403);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 4;
            this.m_buttonCancle.Text = "Cancle";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonOK.Location = new System.Drawing.Point(602, 403);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_toolStripMapScales
            // 
            this.m_toolStripMapScales.AutoSize = false;
            this.m_toolStripMapScales.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripMapScales.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStripMapScales.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.toolStripSeparator3,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonInverse,
            this.toolStripSeparator1,
            this.m_toolStripButtonDelete,
            this.m_toolStripSeparatorScales,
            this.m_toolStripButtonImport,
            this.m_toolStripButtonExport});
            this.m_toolStripMapScales.Location = new System.Drawing.Point(3, 17);
            this.m_toolStripMapScales.Name = "m_toolStripMapScales";
            this.m_toolStripMapScales.Size = new System.Drawing.Size(256, 31);
            this.m_toolStripMapScales.TabIndex = 0;
            this.m_toolStripMapScales.Text = "toolStrip1";
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
            this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAdd.Text = "AddScale";
            this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAll.Text = "SelectAll";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonInverse
            // 
            this.m_toolStripButtonInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonInverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonInverse.Image")));
            this.m_toolStripButtonInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonInverse.Name = "m_toolStripButtonInverse";
            this.m_toolStripButtonInverse.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonInverse.Text = "Inverse";
            this.m_toolStripButtonInverse.Click += new System.EventHandler(this.m_toolStripButtonInverse_Click);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDelete.Image")));
            this.m_toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDelete.Text = "Delect";
            this.m_toolStripButtonDelete.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // m_toolStripSeparatorScales
            // 
            this.m_toolStripSeparatorScales.Name = "m_toolStripSeparatorScales";
            this.m_toolStripSeparatorScales.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonImport
            // 
            this.m_toolStripButtonImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonImport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonImport.Image")));
            this.m_toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonImport.Name = "m_toolStripButtonImport";
            this.m_toolStripButtonImport.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonImport.Text = "ImportScales";
            this.m_toolStripButtonImport.Click += new System.EventHandler(this.m_toolStripButtonImport_Click);
            // 
            // m_toolStripButtonExport
            // 
            this.m_toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonExport.Image")));
            this.m_toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonExport.Name = "m_toolStripButtonExport";
            this.m_toolStripButtonExport.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonExport.Text = "ExportScales";
            this.m_toolStripButtonExport.Click += new System.EventHandler(this.m_toolStripButtonExport_Click);
            // 
            // m_groupBoxMapScales
            // 
            this.m_groupBoxMapScales.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_groupBoxMapScales.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxMapScales.Controls.Add(this.m_dataGridViewMapScales);
            this.m_groupBoxMapScales.Controls.Add(this.m_toolStripMapScales);
            this.m_groupBoxMapScales.Location = new System.Drawing.Point(12, 10);
            this.m_groupBoxMapScales.Name = "m_groupBoxMapScales";
            this.m_groupBoxMapScales.Size = new System.Drawing.Size(262, 386);
            this.m_groupBoxMapScales.TabIndex = 0;
            this.m_groupBoxMapScales.TabStop = false;
            this.m_groupBoxMapScales.Text = "MapScales";
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn1.HeaderText = "Index";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Scales";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // _FormMapGrading
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(770, 438);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_groupBoxSetLayerScale);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxMapScales);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormMapGrading";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MapGrading";
            this.Load += new System.EventHandler(this._FormMapGrading_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewMapScales)).EndInit();
            this.m_groupBoxSetLayerScale.ResumeLayout(false);
            this.m_toolStripLayerVisible.ResumeLayout(false);
            this.m_toolStripLayerVisible.PerformLayout();
            this.m_toolStripMapScales.ResumeLayout(false);
            this.m_toolStripMapScales.PerformLayout();
            this.m_groupBoxMapScales.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region 绑定的事件响应方法
        /// <summary>
        /// 添加按钮的响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Change handling stays off for the whole insert and is switched back on in
                // finally; any edit in progress is ended before rows are inserted.
                this.m_respondCellValueChanged = false;
                this.m_dataGridViewMapScales.EndEdit();
                this.m_dataGridViewMapScales.CancelEdit();

                int index = 0;

                // The new scale goes after the first selected row, and if that is the "*" row, the
                // last real row is used instead. With nothing selected, index stays 0.
                if (this.m_dataGridViewMapScales.SelectedRows.Count > 0)
                {
                    index = this.m_dataGridViewMapScales.SelectedRows[0].Index;
                    if (index == this.m_dataGridViewMapScales.RowCount - 1)
                    {
                        index = index - 1;
                    }
                }

                // lowerScale is the value of the row at index and upperScale that of the row after
                // it, so together they bound the new value.
                double lowerScale = this.GetLowerScale(index + 1);
                double upperScale = this.GetUpperScale(index);
                double newScale = 0.000001;
                if (_Toolkit.IsZero(lowerScale))
                {
                    // With no lower value, as in a grid holding only the "*" row, the fixed
                    // starting value is inserted at the top.
                    index = 0;
                }
                else if (_Toolkit.IsZero(upperScale - double.MaxValue))
                {
                    // After the last real row there is no upper neighbour, so the lower value is
                    // doubled: 0.0002 becomes 0.0004, inserted just below it.
                    newScale = Convert.ToDouble(lowerScale) * 2;
                    index = index + 1;
                }
                else
                {
                    // Between two rows the midpoint is used: 0.0001 and 0.0002 give 0.00015,
                    // inserted between them.
                    newScale = (lowerScale + upperScale) / 2;
                    index = index + 1;
                }

                this.m_dataGridViewMapScales.Rows.Insert(index, 1);
                #region 将现有比例尺保持一致
                string caption = _Toolkit.GetCaptionByScale(newScale, false);
                this.m_dataGridViewMapScales[1, index].Value = caption;
                // Tag is taken from the caption rather than from newScale, so the stored value
                // matches exactly what the row displays.
                this.m_dataGridViewMapScales.Rows[index].Tag = _Toolkit.GetScaleByCaption(caption);
                #endregion

                this.DeselectRow();
                // The new row becomes the only selection and the current cell, which in filter
                // mode re-filters the tree through SelectionChanged.
                this.m_dataGridViewMapScales.Rows[index].Selected = true;
                this.m_dataGridViewMapScales.CurrentCell = this.m_dataGridViewMapScales.Rows[index].Cells[0];

                this.UpdateRowsNumber();
                // The inserted row is not yet in Scales, so the dictionary is rebuilt from the
                // grid before it is handed to the tree.
                this.UpdateScales(true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.m_respondCellValueChanged = true;
            }
        }

        /// <summary>
        /// 选中所有按钮的响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Also selects the "*" row; every method that acts on selected rows skips it.
                foreach (DataGridViewRow row in this.m_dataGridViewMapScales.Rows)
                {
                    row.Selected = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 反选按钮的响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonInverse_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewMapScales.Rows)
                {
                    // Flips every row's selection, the "*" row included.
                    row.Selected = !row.Selected;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除按钮的响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The Delete key handler below runs the same routine.
                this.DeleteScales();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 支持按键delete删除所选择的比例尺的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewMapScales_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Delete key is handled; the same deletion runs as for the toolbar
                // button.
                if (e.KeyCode == Keys.Delete)
                {
                    this.DeleteScales();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 导入按钮的响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                List<double> scaleArray = _MapScalesFile.FromMapScaleMXL();
                // A null or empty result leaves both the grid and the tree unchanged.
                if (scaleArray != null && scaleArray.Count != 0)
                {
                    scaleArray.Sort();

                    foreach (double st in scaleArray)
                    {
                        double scale = (double)st;
                        // Zero values and values already present as keys are skipped. Unlike
                        // InitalizeScales, duplicates are judged by value alone, so two values
                        // with the same caption can both be added.
                        if (!SuperMap.Data.Toolkit.IsZero(scale) && !this.Scales.ContainsKey(scale))
                        {
                            this.Scales.Add(scale, _Toolkit.GetCaptionByScale(scale, false));
                        }
                    }
                    #region 刷新比例尺窗体
                    // The grid is rebuilt from the merged dictionary with change handling off, and
                    // the tree then receives the dictionary as it stands.
                    this.m_respondCellValueChanged = false;
                    this.RefreshScalesDataGridView();
                    this.UpdateScales(false);
                    this.m_respondCellValueChanged = true;
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 导出按钮的响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                List<double> scaleArray = new List<double>();
                // Exports every current scale in ascending order, whatever is selected in the
                // grid.
                scaleArray.AddRange(this.Scales.Keys);
                scaleArray.Sort();
                _MapScalesFile.ToMapScaleMXL(scaleArray.ToArray());
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 比例尺视图列表选中项发生更改的响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewMapScales_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Delete is enabled for one real row or for any multi-row selection, and disabled
                // for no selection or for the "*" row alone.
                bool enabled = false;
                if (this.m_dataGridViewMapScales.SelectedRows.Count == 1)
                {
                    enabled = this.m_dataGridViewMapScales.SelectedRows[0].Index == this.m_dataGridViewMapScales.RowCount - 1 ? false : true;
                }
                else if (this.m_dataGridViewMapScales.SelectedRows.Count >= 2)
                {
                    enabled = true;
                }
                this.m_toolStripButtonDelete.Enabled = enabled;

                // In filter mode the tree follows the grid selection as it changes.
                if (this.m_toolStripComboBoxSetLayerVisible.SelectedIndex == 1)
                {
                    this.RefreshGradingTree();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 比例尺视图单元格完成编辑后的响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewMapScales_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Acts only on the "*" entry row; edits to numbered rows are handled by
                // CellValueChanged.
                DataGridViewRow row = this.m_dataGridViewMapScales.Rows[e.RowIndex];
                // 最后一行的行号验证
                if (row.Cells[0].Value.ToString().Equals("*"))
                {
                    double scale = 0;
                    if ((row.Cells[e.ColumnIndex].Value != null) && (row.Cells[e.ColumnIndex].Value.ToString() != string.Empty))
                    {
                        // Parses the text after its first character, and a failed parse leaves
                        // scale at 0. A positive result numbers the row and appends a fresh "*"
                        // row; anything else clears the cell.
                        double.TryParse(row.Cells[e.ColumnIndex].Value.ToString().Substring(1), out scale);
                        if (scale > 0)
                        {
                            row.Cells[0].Value = e.RowIndex + 1;
                            this.AddEmptyRow();
                        }
                        else
                        {
                            row.Cells[e.ColumnIndex].Value = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 比例尺视图单元格值发生更改的响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewMapScales_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The handler detaches itself because it writes back into the cell it is checking,
            // which would otherwise raise CellValueChanged again; finally reattaches it on every
            // path.
            this.m_dataGridViewMapScales.CellValueChanged -= new DataGridViewCellEventHandler(this.m_dataGridViewMapScales_CellValueChanged);
            try
            {
                // 若是最后一行或者不是Scale列不响应事件
                if ((e.RowIndex > -1) && (e.ColumnIndex == m_columnScale) && this.m_respondCellValueChanged)
                {
                    // Only edits in column 1 made while m_respondCellValueChanged is true reach
                    // this point.
                    DataGridViewRow row = this.m_dataGridViewMapScales.Rows[e.RowIndex];
                    if (row.Cells[1].Value != null && row.Cells[1].Value.ToString().Trim() != string.Empty)
                    {
                        // 比例尺数验证
                        string stringScale = row.Cells[e.ColumnIndex].Value.ToString().Trim();
                        // Captions are normalised to start with "1:": typing 2000 becomes 1:2000,
                        // while 1:2000 is kept as typed.
                        string unit = "1:";
                        if (row.Cells[e.ColumnIndex].Value.ToString().Length >= 2)
                        {
                            if (!unit.Equals(row.Cells[e.ColumnIndex].Value.ToString().Substring(0, 2)))
                            {
                                row.Cells[e.ColumnIndex].Value = unit + stringScale;
                            }
                        }
                        else
                        {
                            row.Cells[e.ColumnIndex].Value = unit + stringScale;
                        }
                        // 验证比例尺值
                        stringScale = row.Cells[e.ColumnIndex].Value.ToString().Trim().Substring(2);
                        double scale = 0;
                        // The text after "1:" is the denominator, and a failed parse leaves 0,
                        // which leads to the revert branch.
                        double.TryParse(stringScale, out scale);
                        if (scale > 0)
                        {
                            // The stored value is the reciprocal, computed in decimal: 1:2000
                            // gives 0.0005. A larger denominator gives a smaller value, so the
                            // ascending rows run from the largest denominator to the smallest.
                            scale = Convert.ToDouble(1.0m / (decimal)scale);
                            double lowerScale = this.GetLowerScale(e.RowIndex);
                            double upperScale = this.GetUpperScale(e.RowIndex);
                            DataGridViewTextBoxCell cell = row.Cells[e.ColumnIndex] as DataGridViewTextBoxCell;
                            // The value must lie strictly between its neighbours so the rows stay
                            // sorted without duplicates; with neighbours 0.0002 and 0.001, 0.0005
                            // passes, while 0.001 gets the error text.
                            if (scale >= upperScale || scale <= lowerScale)
                            {
                                cell.ErrorText = MapViewResources.String_MapGrading_ScaleOverrun;
                            }
                            else
                            {
                                cell.ErrorText = string.Empty;
                            }

                            if (cell.ErrorText.Equals(string.Empty))
                            {
                                // 刷新比例尺集合Scales
                                if (this.Scales.Count <= e.RowIndex)
                                {
                                    if (!this.Scales.ContainsValue(row.Cells[1].Value.ToString()))
                                    {
                                        this.Scales.Add(scale, row.Cells[1].Value.ToString());
                                        this.AddEmptyRow();
                                        this.UpdateRowsNumber();
                                        row.Tag = scale;
                                        this.UpdateScales(false);
                                    }
                                }
                                else
                                {
                                    // 修改集合
                                    this.UpateSpecifiedScale(Convert.ToDouble(row.Tag), scale, row.Cells[1].Value.ToString());
                                    // 更新Tag值
                                    row.Tag = scale;
                                }
                            }
                        }
                        else
                        {
                            // 若修改值非法
                            if (!stringScale.Equals(string.Empty) && row.Tag != null)
                            {
                                // A non-empty value that is not a positive number reverts to the
                                // caption stored for the row's old value; a new row without a Tag
                                // keeps what was typed.
                                double oldScale = Convert.ToDouble(row.Tag);
                                row.Cells[e.ColumnIndex].Value = this.Scales[oldScale];
                            }
                        }
                    }
                    else
                    {
                        // Clearing a row's text likewise restores its stored caption when the row
                        // has a Tag.
                        if (row.Tag != null)
                        {
                            double oldScale = Convert.ToDouble(row.Tag);
                            row.Cells[e.ColumnIndex].Value = this.Scales[oldScale];
                        }
                    }
                    // 更新OK和apply按钮的有效性
                    bool enabled = true;
                    // OK and Apply stay disabled while any real row carries error text; the "*"
                    // row is not checked.
                    for (int i = 0; i < this.m_dataGridViewMapScales.RowCount - 1; i++)
                    {
                        DataGridViewTextBoxCell cell = this.m_dataGridViewMapScales[1, i] as DataGridViewTextBoxCell;
                        if (!cell.ErrorText.Equals(String.Empty))
                        {
                            enabled = false;
                            break;
                        }
                    }
                    this.m_buttonApply.Enabled = enabled;
                    this.m_buttonOK.Enabled = enabled;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            finally
            {
                this.m_dataGridViewMapScales.CellValueChanged += new DataGridViewCellEventHandler(this.m_dataGridViewMapScales_CellValueChanged);
            }
        }

        /// <summary>
        /// 当单元格的值会被提交时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewMapScales_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Committing on every dirty change makes CellValueChanged fire while the cell is
                // still being edited, not only when it is left.
                if (this.m_dataGridViewMapScales.IsCurrentCellDirty)
                {
                    this.m_dataGridViewMapScales.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 折叠或展开按钮响应的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonCollapseOrExpand_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles the shared state and applies it to every dataset node; show-all mode in
                // RefreshGradingTree later resets it to expanded.
                this.IsExpand = !this.IsExpand;
                foreach (_MapGradingDatasetNode datasetNode in this.m_gradingTree.DatasetNodes)
                {
                    datasetNode.IsExpand = this.IsExpand;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 图层显示方式选择框改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripComboBoxSetLayerVisible_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Switching mode recomputes node visibility immediately.
                this.RefreshGradingTree();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新图层显示树的响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Re-applies whichever mode is currently selected to the tree.
                this.RefreshGradingTree();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// apply按钮的响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The tree is refreshed before writing back; the form stays open because Apply has
                // no DialogResult.
                this.RefreshGradingTree();
                this.SetValesBackToMap();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // The cursor is reset after the catch, so it returns to normal even when an error was
            // logged.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// OK按钮的响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Writes back without refreshing the tree first; the DialogResult set on the
                // button in the designer then closes the form when it is shown as a dialog.
                this.SetValesBackToMap();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            this.Cursor = Cursors.Default;
        }
        #endregion
    }
}
