/*
 * Shows a modal dialog that edits the default result bounds, clip region and cell size used by
 * grid and terrain analysis, and keeps two settings objects in step with it. The constructor
 * builds both settings with the same defaults. When the form is shown it fills its combo boxes
 * from the workspace and loads the controls from the grid setting. OK writes the chosen values
 * into both objects and hands them to the distance and terrain analyst classes. The Workspace
 * property must be set before the form is shown, because filling the lists walks its datasources,
 * and workspace and datasource events clear the chosen clip dataset when it goes away.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _FormGridAnalystSetting : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Set through the Workspace property, which also moves this form's event handlers from the
        /// old workspace to the new one.
        /// </summary>
        private Data.Workspace m_workspace;
        /// <summary>
        /// Marks the cell size box when its value is zero or negative while it is editable.
        /// </summary>
        private ErrorProvider m_errorProviderResolution;
        private GridAnalystSetting m_gridAnalystSetting;
        private TerrainAnalystSetting m_terrainAnalystSetting;
        /// <summary>
        /// Format strings from resources, applied to "name@alias" to label the dataset entries
        /// appended to the bounds and cell size combo boxes.
        /// </summary>
        private string m_strBoundsFormat;
        private string m_strCellSizeFormat;
        /// <summary>
        /// The clip dataset last confirmed with OK, or null. Workspace, datasource and dataset
        /// events reset it to null so it never refers to a closed or deleted dataset.
        /// </summary>
        private DatasetVector m_clipDataset;

        private IContainer components = null;
        private UI.UIButton m_buttonOk;
        private UI.UIButton m_buttonCancel;
        private UI.UILabel m_labelBoundsMode;
        private UI.UIComboBox m_comboBoxBoundsMode;
        private UI.UILabel m_labelBoundsLeft;
        private UI.UILabel m_labelBoundsBottom;
        private UI.TextBoxNumeric m_textBoxBoundsLeft;
        private UI.TextBoxNumeric m_textBoxBoundsBottom;
        private UI.UILabel m_labelBoundsRight;
        private UI.UILabel m_labelBoundsTop;
        private UI.TextBoxNumeric m_textBoxBoundsRight;
        private UI.TextBoxNumeric m_textBoxBoundsTop;
        private UI.UILabel m_labelValidRegionDatasource;
        private UI.ComboBoxDatasource m_comboBoxValidRegionDatasource;
        private UI.UILabel m_labelValidRegionDataset;
        private UI.ComboBoxDataset m_comboBoxValidRegionDataset;
        private UI.UILabel m_labelCellSizeMode;
        private UI.UIComboBox m_comboBoxCellSizeMode;
        private UI.UILabel m_labelCellSize;
        private UI.TextBoxNumeric m_textBoxCellSize;
        private UI.UIGroupBox m_GroupResultExpress;
        private UI.UIGroupBox m_groupValidRegion;
        private UI.UIGroupBox m_groupCellSize;

        /// <summary>
        /// _FormGridAnalystSetting的默认构造函数
        /// </summary>
        public _FormGridAnalystSetting()
        {
            try
            {
                InitializeComponent();
                InitialControlValue();
                // Created after InitializeComponent; a cell size TextChanged raised before this
                // point would find it null inside the handler.
                m_errorProviderResolution = new ErrorProvider();
                m_strBoundsFormat = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Setting_BoundsFormat;
                m_strCellSizeFormat = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Setting_CellSizeFormat;

                m_textBoxBoundsBottom.ValueType = UI.TextBoxNumeric.NumericType.Double;
                m_textBoxBoundsTop.ValueType = UI.TextBoxNumeric.NumericType.Double;
                m_textBoxBoundsLeft.ValueType = UI.TextBoxNumeric.NumericType.Double;
                m_textBoxBoundsRight.ValueType = UI.TextBoxNumeric.NumericType.Double;
                m_textBoxCellSize.ValueType = UI.TextBoxNumeric.NumericType.Double;
                // A minimum of 0 still admits 0, so the TextChanged check also rejects zero.
                m_textBoxCellSize.MinValue = 0;

                // The null entry stands for "no clip region" and keeps index 0 of the dataset list
                // free of real datasets.
                this.m_comboBoxValidRegionDataset.Add(null);

                // The grid and terrain settings start from identical defaults, and OK keeps them
                // identical; only the grid setting is read back into the controls on show.
                m_gridAnalystSetting = new GridAnalystSetting();
                m_gridAnalystSetting.IsShowProgress = true;
                m_gridAnalystSetting.GridOutputNamePrefix = "";
                m_gridAnalystSetting.BoundsType = BoundsType.Intersection;
                m_gridAnalystSetting.Bounds = new Rectangle2D();
                m_gridAnalystSetting.ValidRegion = null;
                m_gridAnalystSetting.CellSizeType = CellSizeType.Max;
                m_gridAnalystSetting.CellSize = 0.5;

                m_terrainAnalystSetting = new TerrainAnalystSetting();
                m_terrainAnalystSetting.IsShowProgress = true;
                m_terrainAnalystSetting.GridOutputNamePrefix = "";
                m_terrainAnalystSetting.BoundsType = BoundsType.Intersection;
                m_terrainAnalystSetting.Bounds = new Rectangle2D();
                m_terrainAnalystSetting.ValidRegion = null;
                m_terrainAnalystSetting.CellSizeType = CellSizeType.Max;
                m_terrainAnalystSetting.CellSize = 0.5;

                m_clipDataset = null;

                // Everything that depends on the workspace waits for Shown, since Workspace is
                // assigned after construction.
                this.Shown += new EventHandler(_FormGridAnalystSetting_Shown);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化默认下拉框的值
        /// </summary>
        private void InitialControlValue()
        {
            // The three fixed items must be added first and in this order. The later code treats
            // indexes 0 to 2 as enum items and any index of 3 or more as a dataset item.
            // Exceptions are swallowed silently here.
            try
            {
                ((ComboBox)m_comboBoxBoundsMode).Items.Clear();
                UI.ComboBoxItem item = new UI.ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.BoundsType.Intersection, SuperMap.Desktop.Properties.SpatialAnalystResources.String_Setting_BoundsIntersection);
                ((ComboBox)m_comboBoxBoundsMode).Items.Add(item);
                item = new UI.ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.BoundsType.Union, SuperMap.Desktop.Properties.SpatialAnalystResources.String_Setting_BoundsUnion);
                ((ComboBox)m_comboBoxBoundsMode).Items.Add(item);
                item = new UI.ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.BoundsType.Custom, SuperMap.Desktop.Properties.SpatialAnalystResources.String_Setting_BoundsCustom);
                ((ComboBox)m_comboBoxBoundsMode).Items.Add(item);

                ((ComboBox)m_comboBoxCellSizeMode).Items.Clear();
                item = new UI.ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.CellSizeType.Max, SuperMap.Desktop.Properties.SpatialAnalystResources.String_Setting_CellSizeMax);
                ((ComboBox)m_comboBoxCellSizeMode).Items.Add(item);
                item = new UI.ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.CellSizeType.Min, SuperMap.Desktop.Properties.SpatialAnalystResources.String_Setting_CellSizeMin);
                ((ComboBox)m_comboBoxCellSizeMode).Items.Add(item);
                item = new UI.ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.CellSizeType.Custom, SuperMap.Desktop.Properties.SpatialAnalystResources.String_Setting_CellSizeCustom);
                ((ComboBox)m_comboBoxCellSizeMode).Items.Add(item);
            }
            catch
            { }
        }

        /// <summary>
        /// 获取选中的BoundsType
        /// </summary>
        private BoundsType GetBoundType()
        {
            // Custom is the fallback when nothing is selected, and also when a dataset item (index
            // 3 or above) is selected. A dataset choice is therefore stored as Custom bounds,
            // using the bounds that were copied into the text boxes.
            BoundsType boundtype = BoundsType.Custom;
            try
            {
                // Only the first three items carry a BoundsType in Data. Dataset items carry a
                // Dataset, which the cast below could not convert.
                if (m_comboBoxBoundsMode.SelectedItem != null && m_comboBoxBoundsMode.SelectedIndex < 3)
                {
                    UI.ComboBoxItem item = m_comboBoxBoundsMode.SelectedItem as UI.ComboBoxItem;
                    if (item != null)
                    {
                        boundtype = (BoundsType)item.Data;
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return boundtype;
        }

        /// <summary>
        /// 设置BoundsType下拉框中的选项
        /// </summary>
        /// <param name="boundType"></param>
        private void SetBoundTypeControl(BoundsType boundType)
        {
            try
            {
                // The `is BoundsType` test skips appended dataset items. Setting SelectedItem
                // raises SelectedIndexChanged, which enables or disables the bounds text boxes.
                foreach (object tempItem in m_comboBoxBoundsMode.Items)
                {
                    UI.ComboBoxItem item = tempItem as UI.ComboBoxItem;
                    // `item` is only null if the list holds something other than a ComboBoxItem,
                    // which InitialControlValue and FillDataControl never add.
                    if (item.Data is BoundsType)
                    {
                        BoundsType tempBoundType = (BoundsType)item.Data;
                        if (tempBoundType == boundType)
                        {
                            m_comboBoxBoundsMode.SelectedItem = tempItem;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取选中的CellSizeType
        /// </summary>
        private CellSizeType GetCellSizeType()
        {
            // Same rule as GetBoundType: a grid dataset item (index 3 or above) reads as Custom,
            // and the cell size comes from the text box, which the selection handler fills from
            // that dataset.
            CellSizeType cellSizeType = CellSizeType.Custom;
            try
            {
                if (m_comboBoxCellSizeMode.SelectedItem != null && m_comboBoxCellSizeMode.SelectedIndex < 3)
                {
                    UI.ComboBoxItem item = m_comboBoxCellSizeMode.SelectedItem as UI.ComboBoxItem;
                    if (item != null)
                    {
                        cellSizeType = (CellSizeType)item.Data;
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return cellSizeType;
        }

        /// <summary>
        /// 设置CellSizeType下拉框的值
        /// </summary>
        /// <param name="cellSizeType"></param>
        private void SetCellSizeTypeControl(CellSizeType cellSizeType)
        {
            try
            {
                // Dataset items fail the `is CellSizeType` test, so only the three fixed entries
                // can be matched.
                foreach (object tempItem in m_comboBoxCellSizeMode.Items)
                {
                    UI.ComboBoxItem item = tempItem as UI.ComboBoxItem;
                    if (item.Data is CellSizeType)
                    {
                        CellSizeType tempcellSizeType = (CellSizeType)item.Data;
                        if (tempcellSizeType == cellSizeType)
                        {
                            m_comboBoxCellSizeMode.SelectedItem = tempItem;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// _FormGridAnalystSetting_Shown事件
        /// </summary>
        private void _FormGridAnalystSetting_Shown(Object sender, EventArgs e)
        {
            try
            {
                // The lists are rebuilt first so the selections made next can find their items.
                InitializeResources();
                FillDataControl();

                // Selecting the stored bounds type picks an item at index 0 to 2, so the handler
                // does not overwrite the text boxes with dataset bounds. FillBounds then shows the
                // stored rectangle.
                SetBoundTypeControl(m_gridAnalystSetting.BoundsType);

                FillBounds(m_gridAnalystSetting.Bounds);

                // Selecting the mode first lets its handler set the box's Enabled state. The value
                // written afterwards raises TextChanged, which validates it against that state.
                SetCellSizeTypeControl(m_gridAnalystSetting.CellSizeType);
                m_textBoxCellSize.Value = m_gridAnalystSetting.CellSize;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化窗口资源文件
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                //窗口标题
                this.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Setting_Title;

                //结果范围设置
                this.m_GroupResultExpress.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Setting_Bounds;
                // Label texts come from shared control resources, while group and mode captions
                // come from the spatial analyst resources.
                this.m_labelBoundsMode.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Setting_BoundsType;
                this.m_labelBoundsLeft.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_LabelLeft;
                this.m_labelBoundsTop.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_LabelTop;
                this.m_labelBoundsRight.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_LabelRight;
                this.m_labelBoundsBottom.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_LabelBottom;

                //有效区域设置
                this.m_groupValidRegion.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Setting_ClipBounds;
                this.m_labelValidRegionDatasource.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Label_Datasource;
                this.m_labelValidRegionDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;

                //分辨率设置
                this.m_groupCellSize.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Setting_DefaultCellSize;
                this.m_labelCellSizeMode.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_Setting_CellSizeType;
                this.m_labelCellSize.Text = SuperMap.Desktop.Properties.Resources.String_Label_Resolution;

                // 按钮
                this.m_buttonOk.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Records use of this function with the user info manager before the base load runs, then
        /// applies the current theme once the form is loaded.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SpatialAnalyst_GridAnalystSetting);
            base.OnLoad(e);
            this.OnChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
        }

        /// <summary>
        /// Copies all four edges into the text boxes; it is used both for stored bounds and for a
        /// selected dataset's bounds.
        /// </summary>
        private void FillBounds(Rectangle2D rec)
        {
            try
            {
                m_textBoxBoundsLeft.Value = rec.Left;
                m_textBoxBoundsBottom.Value = rec.Bottom;
                m_textBoxBoundsRight.Value = rec.Right;
                m_textBoxBoundsTop.Value = rec.Top;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充控件，以集合的形式给出许可的选择
        /// </summary>
        private void FillDataControl()
        {
            try
            {
                // Each call rebuilds the lists, so showing the form again reflects datasources and
                // datasets added or removed since the last time.
                m_comboBoxValidRegionDatasource.Items.Clear();

                //拿掉选项中的数据集
                while (m_comboBoxBoundsMode.Items.Count > 3)
                {
                    m_comboBoxBoundsMode.Items.RemoveAt(m_comboBoxBoundsMode.Items.Count - 1);
                }

                while (m_comboBoxCellSizeMode.Items.Count > 3)
                {
                    m_comboBoxCellSizeMode.Items.RemoveAt(m_comboBoxCellSizeMode.Items.Count - 1);
                }

                // Throws when no workspace has been assigned; the catch below logs it and the
                // lists stay empty.
                foreach (Datasource datasource in this.m_workspace.Datasources)
                {
                    this.m_comboBoxValidRegionDatasource.Add(datasource);

                    // Every dataset can supply result bounds, but only grid datasets are offered
                    // as a source of cell size.
                    foreach (Dataset dataset in datasource.Datasets)
                    {
                        string boundsLabel = string.Format(m_strBoundsFormat, dataset.Name + "@" + dataset.Datasource.Alias);
                        UI.ComboBoxItem item = new UI.ComboBoxItem(dataset, boundsLabel);
                        m_comboBoxBoundsMode.Items.Add(item);
                        if (dataset.Type == DatasetType.Grid)
                        {
                            string strcell = string.Format(m_strCellSizeFormat, dataset.Name + "@" + dataset.Datasource.Alias);
                            item = new UI.ComboBoxItem(dataset, strcell);
                            m_comboBoxCellSizeMode.Items.Add(item);
                        }
                    }
                }

                // The selection falls through three cases. First it restores the confirmed clip
                // dataset. Otherwise it takes the first active datasource with the "none" entry at
                // index 0. Otherwise it picks the first datasource in the list. Changing the
                // datasource rebuilds the dataset list, so the dataset is selected afterwards.
                if (null != m_clipDataset)
                {
                    this.m_comboBoxValidRegionDatasource.SelectedDatasource
                        = m_clipDataset.Datasource;
                    this.m_comboBoxValidRegionDataset.SelectedDataset = m_clipDataset;
                }
                else if (Application.ActiveDatasources.Length > 0)
                {
                    this.m_comboBoxValidRegionDatasource.SelectedDatasource
                            = Application.ActiveDatasources[0];
                    this.m_comboBoxValidRegionDataset.SelectedIndex = 0;
                }
                else
                {
                    // 选择默认项
                    this.m_comboBoxValidRegionDatasource.SelectedIndex = 0;
                    this.m_comboBoxValidRegionDataset.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Attached to every datasource's dataset collection. A deleted name alone does not
        /// identify a dataset, so the sender collection must be the clip dataset's own.
        /// </summary>
        private void Datasets_Deleted(object sender, DatasetDeletedEventArgs e)
        {
            // The deleted name and the sender collection are compared with the clip dataset's
            // name and datasets. On a match the stored choice is cleared so it does not point to
            // a deleted dataset.
            try
            {
                // Names are compared case-insensitively. A dataset with the same name in another
                // datasource fails the reference test and leaves the choice in place.
                if (this.m_clipDataset != null
                    && string.Equals(this.m_clipDataset.Name, e.DatasetName, StringComparison.OrdinalIgnoreCase)
                    && object.ReferenceEquals(this.m_clipDataset.Datasource.Datasets, sender))
                {
                    m_clipDataset = null;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Datasources created or opened later get the same deletion watch that the Workspace
        /// setter gives the existing ones.
        /// </summary>
        private void Datasources_Created(object sender, DatasourceCreatedEventArgs e)
        {
            e.Datasource.Datasets.Deleted += new DatasetDeletedEventHandler(Datasets_Deleted);
        }

        private void Datasources_Opened(object sender, DatasourceOpenedEventArgs e)
        {
            e.Datasource.Datasets.Deleted += new DatasetDeletedEventHandler(Datasets_Deleted);
        }

        /// <summary>
        /// A newly created or opened workspace brings a new set of datasources. The old clip choice
        /// is dropped and each current datasource gets the deletion handler.
        /// </summary>
        private void m_workspace_Created(object sender, WorkspaceCreatedEventArgs e)
        {
            try
            {
                m_clipDataset = null;
                foreach (Datasource datasource in this.m_workspace.Datasources)
                {
                    datasource.Datasets.Deleted += new DatasetDeletedEventHandler(Datasets_Deleted);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
        {
            try
            {
                m_clipDataset = null;
                foreach (Datasource datasource in this.m_workspace.Datasources)
                {
                    datasource.Datasets.Deleted += new DatasetDeletedEventHandler(Datasets_Deleted);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Once the workspace closes, the clip dataset can no longer be used, so the choice is
        /// dropped.
        /// </summary>
        private void m_workspace_Closed(object sender, WorkspaceClosedEventArgs args)
        {
            m_clipDataset = null;
        }

        /// <summary>
        /// Compares by reference, so only the datasource that owns the clip dataset clears the
        /// choice.
        /// </summary>
        private void Datasources_Closing(object sender, DatasourceClosingEventArgs args)
        {
            try
            {
                if ((this.m_clipDataset != null) &&
                    object.ReferenceEquals(args.Datasource, m_clipDataset.Datasource))
                {
                    m_clipDataset = null;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxBoundsMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BoundsType type = GetBoundType();

                // The text boxes accept typing only for the fixed Custom item. For a dataset item
                // they stay disabled and show that dataset's bounds, which OK then saves as custom
                // bounds.
                bool isEnable = type == BoundsType.Custom && m_comboBoxBoundsMode.SelectedIndex < 3;
                this.m_textBoxBoundsLeft.Enabled = isEnable;
                this.m_textBoxBoundsBottom.Enabled = isEnable;
                this.m_textBoxBoundsRight.Enabled = isEnable;
                this.m_textBoxBoundsTop.Enabled = isEnable;

                // Copying the dataset's bounds into the text boxes is how a dataset choice becomes
                // a concrete rectangle, because GetBoundType reports it as Custom.
                if (m_comboBoxBoundsMode.SelectedIndex >= 3)
                {
                    UI.ComboBoxItem item = m_comboBoxBoundsMode.SelectedItem as UI.ComboBoxItem;
                    if (item != null && item.Data is Dataset)
                    {
                        Dataset dataset = item.Data as Dataset;
                        if (dataset != null)
                        {
                            FillBounds(dataset.Bounds);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxValidRegionDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The dataset list is rebuilt with the "none" entry first, followed only by region
                // datasets of the selected datasource. A null datasource throws in the loop, which
                // is logged, and leaves only "none".
                Datasource datasource = this.m_comboBoxValidRegionDatasource.SelectedDatasource;
                this.m_comboBoxValidRegionDataset.Items.Clear();
                this.m_comboBoxValidRegionDataset.Add(null);

                foreach (Dataset dataset in datasource.Datasets)
                {
                    if (dataset.Type == DatasetType.Region)
                    {
                        this.m_comboBoxValidRegionDataset.Add(dataset);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxCellSizeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Like the bounds mode, only the fixed Custom item makes the box editable. A grid
                // dataset item disables it and fills in the dataset's resolution.
                CellSizeType type = GetCellSizeType();
                this.m_textBoxCellSize.Enabled = type == CellSizeType.Custom && m_comboBoxCellSizeMode.SelectedIndex < 3;

                // Called directly because Enabled has just changed while the text has not. A
                // disabled box never blocks OK, so leaving a bad custom value by choosing Max
                // re-enables the button.
                m_textBoxCellSize_TextChanged(null, null);

                if (m_comboBoxCellSizeMode.SelectedIndex >= 3)
                {
                    UI.ComboBoxItem item = m_comboBoxCellSizeMode.SelectedItem as UI.ComboBoxItem;
                    if (item != null)
                    {
                        if (item.Data is DatasetGrid)
                        {
                            DatasetGrid data = item.Data as DatasetGrid;
                            if (data != null)
                            {
                                // The cell size is the bounds width divided by the column count.
                                // For example, bounds 1000 units wide over 500 columns give 1000 /
                                // 500 = 2.0. Casting to double keeps the division from being
                                // integer division.
                                this.m_textBoxCellSize.Value = data.Bounds.Width / (double)data.Width;
                            }
                        }
                        else if (item.Data is DatasetImage)
                        {
                            DatasetImage data = item.Data as DatasetImage;
                            if (data != null)
                            {
                                this.m_textBoxCellSize.Value = data.Bounds.Width / (double)data.Width;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Both settings objects always receive the same values, so terrain and distance
                // analysis share one configuration.
                BoundsType boundsType = GetBoundType();
                m_gridAnalystSetting.BoundsType = boundsType;
                m_terrainAnalystSetting.BoundsType = boundsType;

                // Inverted bounds are not saved, so the setting keeps its earlier rectangle. For
                // example, left 10 with right 5 leaves the previous Bounds untouched while the
                // bounds type is still updated.
                if (m_textBoxBoundsLeft.Value <= m_textBoxBoundsRight.Value && m_textBoxBoundsBottom.Value <= m_textBoxBoundsTop.Value)
                {
                    Rectangle2D rectangle = new
                        Rectangle2D(m_textBoxBoundsLeft.Value, m_textBoxBoundsBottom.Value, m_textBoxBoundsRight.Value, m_textBoxBoundsTop.Value);
                    m_gridAnalystSetting.Bounds = rectangle;
                    m_terrainAnalystSetting.Bounds = rectangle;
                }

                // Index 0 holds null, so choosing "none" clears the clip dataset. A selection that
                // is not a vector dataset also yields null.
                m_clipDataset = this.m_comboBoxValidRegionDataset.SelectedDataset as DatasetVector;

                CellSizeType cellSizeType = GetCellSizeType();
                m_gridAnalystSetting.CellSizeType = cellSizeType;
                m_terrainAnalystSetting.CellSizeType = cellSizeType;
                // For Max or Min the disabled box still holds whatever value it last had, and that
                // value is stored as CellSize alongside the type.
                m_gridAnalystSetting.CellSize = m_textBoxCellSize.Value;
                m_terrainAnalystSetting.CellSize = m_textBoxCellSize.Value;

                // Publishing through these static properties is what makes the choices take effect
                // for later analyses.
                CalculationTerrain.AnalystSetting = m_terrainAnalystSetting;
                DistanceAnalyst.AnalystSetting = m_gridAnalystSetting;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.SpatialAnalyst_GridAnalystSetting);
            }

            // The dialog returns OK even when saving threw and was logged, so the settings may be
            // partly updated.
            this.DialogResult = DialogResult.OK;
        }

        private void m_textBoxCellSize_TextChanged(object sender, EventArgs e)
        {
            // The check runs only while the box is editable, so values shown for Max, Min or a
            // grid dataset never disable OK.
            if (m_textBoxCellSize.Enabled && m_textBoxCellSize.Value <= 0.0)
            {
                m_errorProviderResolution.SetError(m_textBoxCellSize, SuperMap.Desktop.Properties.SpatialAnalystResources.String_Illegal_Resolution);
                m_errorProviderResolution.SetIconAlignment(m_textBoxCellSize, ErrorIconAlignment.MiddleLeft);
                m_buttonOk.Enabled = false;
            }
            else
            {
                m_buttonOk.Enabled = true;
                m_errorProviderResolution.Clear();
            }
        }

        /// <exclude/>
        public Data.Workspace Workspace
        {
            get
            {
                return m_workspace;
            }
            set
            {
                try
                {
                    // Assigning null or the current workspace does nothing; handlers and the clip
                    // choice stay as they are.
                    if (m_workspace != value && value != null)
                    {
                        // 先移除原来工作空间和关联事件
                        if (m_workspace != null)
                        {
                            // Handlers are removed from the old workspace first, so its events
                            // cannot reach this form or reset the new state.
                            m_workspace.Datasources.Closing -= Datasources_Closing;
                            m_workspace.Datasources.Opened -= Datasources_Opened;
                            m_workspace.Datasources.Created -= Datasources_Created;
                            m_workspace.Closed -= new WorkspaceClosedEventHandler(m_workspace_Closed);
                            m_workspace.Opened -= new WorkspaceOpenedEventHandler(this.m_workspace_Opened);
                            m_workspace.Created -= new WorkspaceCreatedEventHandler(this.m_workspace_Created);
                        }
                        // 设置新的工作空间
                        m_workspace = value;

                        // 切换工作空间时清空有效区域数据集
                        m_clipDataset = null;

                        // Datasources that already exist get the deletion handler here, and ones
                        // opened or created later get it through the Datasources events.
                        foreach (SuperMap.Data.Datasource datasource in this.m_workspace.Datasources)
                        {
                            datasource.Datasets.Deleted += new DatasetDeletedEventHandler(Datasets_Deleted);
                        }

                        // 注册新工作空间的事件
                        m_workspace.Datasources.Closing += Datasources_Closing; ;
                        m_workspace.Datasources.Opened += Datasources_Opened;
                        m_workspace.Datasources.Created += Datasources_Created;
                        
                        m_workspace.Closed += new WorkspaceClosedEventHandler(m_workspace_Closed);
                        m_workspace.Opened += new WorkspaceOpenedEventHandler(this.m_workspace_Opened);
                        m_workspace.Created += new WorkspaceCreatedEventHandler(this.m_workspace_Created);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <exclude/>
        public GridAnalystSetting GridAnalystSetting
        {
            get
            {
                return m_gridAnalystSetting;
            }
        }

        /// <exclude/>
        public TerrainAnalystSetting TerrainAnalystSetting
        {
            get
            {
                return m_terrainAnalystSetting;
            }
        }

        /// <exclude/>
        public DatasetVector ClipDataset
        {
            get
            {
                return m_clipDataset;
            }
        }

        /// <exclude/>
        public GeoRegion ClipRegion
        {
            get
            {
                // Merges every geometry in the clip dataset into one region by repeated union.
                // Each intermediate region and input geometry is disposed once merged, and the
                // caller receives the final region.
                GeoRegion newclipRegion = null;
                Recordset recordset = null;
                try
                {
                    if (m_clipDataset != null)
                    {
                        // A static, read-only cursor is enough because the records are only read
                        // once, from first to last.
                        recordset = m_clipDataset.GetRecordset(false, CursorType.Static);
                        Geometry geometry = recordset.GetGeometry();
                        newclipRegion = geometry as GeoRegion;
                        recordset.MoveNext();
                        while (!recordset.IsEOF)
                        {
                            geometry = recordset.GetGeometry();
                            GeoRegion tempclipRegion = geometry as GeoRegion;
                            // Each step unions the running result with the next record. For
                            // example, three records A, B, C give Union(Union(A, B), C), and the
                            // two inputs of every step are disposed.
                            GeoRegion tempnewclipRegion = Geometrist.Union(newclipRegion, tempclipRegion) as GeoRegion;
                            newclipRegion.Dispose();
                            tempclipRegion.Dispose();
                            newclipRegion = tempnewclipRegion;
                            recordset.MoveNext();
                        }

                        // A union that ends with no parts is reported as null rather than as an
                        // empty region.
                        if (newclipRegion.PartCount == 0)
                        {
                            newclipRegion.Dispose();
                            newclipRegion = null;
                        }
                    }
                }
                catch (Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }

                // Runs whether or not the loop threw, so the recordset is always released.
                CommonToolkit.ReleaseRecordset(ref recordset);

                return newclipRegion;
            }
        }

        /// <exclude/>
        public CellSizeType CellSizeType
        {
            // Reads the live combo selection, not the stored setting, so before OK it can differ
            // from GridAnalystSetting.CellSizeType.
            get
            {
                return GetCellSizeType();
            }
        }

        /// <summary>
        /// Frees designer components before the base form releases its own resources.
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
        /// Designer layout. The Cancel button closes with DialogResult.Cancel and Escape triggers
        /// it, while Enter triggers OK. The captions set here are replaced by resource strings in
        /// InitializeResources when the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOk = new UI.UIButton();
            this.m_buttonCancel = new UI.UIButton();
            this.m_labelBoundsMode = new UI.UILabel();
            this.m_comboBoxBoundsMode = new UI.UIComboBox();
            this.m_labelBoundsLeft = new UI.UILabel();
            this.m_labelBoundsBottom = new UI.UILabel();
            this.m_textBoxBoundsLeft = new UI.TextBoxNumeric();
            this.m_textBoxBoundsBottom = new UI.TextBoxNumeric();
            this.m_labelBoundsRight = new UI.UILabel();
            this.m_labelBoundsTop = new UI.UILabel();
            this.m_textBoxBoundsRight = new UI.TextBoxNumeric();
            this.m_textBoxBoundsTop = new UI.TextBoxNumeric();
            this.m_labelValidRegionDatasource = new UI.UILabel();
            this.m_comboBoxValidRegionDatasource = new UI.ComboBoxDatasource();
            this.m_labelValidRegionDataset = new UI.UILabel();
            this.m_comboBoxValidRegionDataset = new UI.ComboBoxDataset();
            this.m_labelCellSizeMode = new UI.UILabel();
            this.m_comboBoxCellSizeMode = new UI.UIComboBox();
            this.m_labelCellSize = new UI.UILabel();
            this.m_textBoxCellSize = new UI.TextBoxNumeric();
            this.m_GroupResultExpress = new UI.UIGroupBox();
            this.m_groupValidRegion = new UI.UIGroupBox();
            this.m_groupCellSize = new UI.UIGroupBox();
            this.m_GroupResultExpress.SuspendLayout();
            this.m_groupValidRegion.SuspendLayout();
            this.m_groupCellSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonOk.Location = new Point(174, 333);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new Size(75, 23);
            this.m_buttonOk.TabIndex = 37;
            this.m_buttonOk.Text = "OK";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new EventHandler(this.m_buttonOk_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(255, 333);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 38;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_labelBoundsMode
            // 
            this.m_labelBoundsMode.AutoSize = true;
            this.m_labelBoundsMode.BackColor = Color.Transparent;
            this.m_labelBoundsMode.Location = new Point(6, 22);
            this.m_labelBoundsMode.Name = "m_labelBoundsMode";
            this.m_labelBoundsMode.Size = new Size(71, 12);
            this.m_labelBoundsMode.TabIndex = 0;
            this.m_labelBoundsMode.Text = "BoundsMode:";
            // 
            // m_comboBoxBoundsMode
            // 
            this.m_comboBoxBoundsMode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_comboBoxBoundsMode.BackColor = SystemColors.Control;
            this.m_comboBoxBoundsMode.DropDownHeight = 400;
            this.m_comboBoxBoundsMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxBoundsMode.DropDownWidth = 260;
            this.m_comboBoxBoundsMode.FormattingEnabled = true;
            this.m_comboBoxBoundsMode.IntegralHeight = false;
            this.m_comboBoxBoundsMode.Location = new Point(90, 19);
            this.m_comboBoxBoundsMode.Name = "m_comboBoxBoundsMode";
            this.m_comboBoxBoundsMode.Size = new Size(220, 20);
            this.m_comboBoxBoundsMode.TabIndex = 1;
            this.m_comboBoxBoundsMode.SelectedIndexChanged += new EventHandler(this.m_comboBoxBoundsMode_SelectedIndexChanged);
            // 
            // m_labelBoundsLeft
            // 
            this.m_labelBoundsLeft.AutoSize = true;
            this.m_labelBoundsLeft.BackColor = Color.Transparent;
            this.m_labelBoundsLeft.Location = new Point(6, 48);
            this.m_labelBoundsLeft.Name = "m_labelBoundsLeft";
            this.m_labelBoundsLeft.Size = new Size(35, 12);
            this.m_labelBoundsLeft.TabIndex = 2;
            this.m_labelBoundsLeft.Text = "Left:";
            // 
            // m_labelBoundsBottom
            // 
            this.m_labelBoundsBottom.AutoSize = true;
            this.m_labelBoundsBottom.BackColor = Color.Transparent;
            this.m_labelBoundsBottom.Location = new Point(6, 129);
            this.m_labelBoundsBottom.Name = "m_labelBoundsBottom";
            this.m_labelBoundsBottom.Size = new Size(47, 12);
            this.m_labelBoundsBottom.TabIndex = 8;
            this.m_labelBoundsBottom.Text = "Bottom:";
            // 
            // m_textBoxBoundsLeft
            // 
            this.m_textBoxBoundsLeft.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_textBoxBoundsLeft.DecimalDigits = 22;
            this.m_textBoxBoundsLeft.Location = new Point(90, 45);
            this.m_textBoxBoundsLeft.Name = "m_textBoxBoundsLeft";
            this.m_textBoxBoundsLeft.Size = new Size(220, 21);
            this.m_textBoxBoundsLeft.TabIndex = 3;
            this.m_textBoxBoundsLeft.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxBoundsLeft.Value = 0;
            // 
            // m_textBoxBoundsBottom
            // 
            this.m_textBoxBoundsBottom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_textBoxBoundsBottom.DecimalDigits = 22;
            this.m_textBoxBoundsBottom.Location = new Point(90, 126);
            this.m_textBoxBoundsBottom.Name = "m_textBoxBoundsBottom";
            this.m_textBoxBoundsBottom.Size = new Size(220, 21);
            this.m_textBoxBoundsBottom.TabIndex = 9;
            this.m_textBoxBoundsBottom.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxBoundsBottom.Value = 0;
            // 
            // m_labelBoundsRight
            // 
            this.m_labelBoundsRight.AutoSize = true;
            this.m_labelBoundsRight.BackColor = Color.Transparent;
            this.m_labelBoundsRight.Location = new Point(6, 102);
            this.m_labelBoundsRight.Name = "m_labelBoundsRight";
            this.m_labelBoundsRight.Size = new Size(41, 12);
            this.m_labelBoundsRight.TabIndex = 6;
            this.m_labelBoundsRight.Text = "Right:";
            // 
            // m_labelBoundsTop
            // 
            this.m_labelBoundsTop.AutoSize = true;
            this.m_labelBoundsTop.BackColor = Color.Transparent;
            this.m_labelBoundsTop.Location = new Point(6, 75);
            this.m_labelBoundsTop.Name = "m_labelBoundsTop";
            this.m_labelBoundsTop.Size = new Size(29, 12);
            this.m_labelBoundsTop.TabIndex = 4;
            this.m_labelBoundsTop.Text = "Top:";
            // 
            // m_textBoxBoundsRight
            // 
            this.m_textBoxBoundsRight.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_textBoxBoundsRight.DecimalDigits = 22;
            this.m_textBoxBoundsRight.Location = new Point(90, 99);
            this.m_textBoxBoundsRight.Name = "m_textBoxBoundsRight";
            this.m_textBoxBoundsRight.Size = new Size(220, 21);
            this.m_textBoxBoundsRight.TabIndex = 7;
            this.m_textBoxBoundsRight.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxBoundsRight.Value = 0;
            // 
            // m_textBoxBoundsTop
            // 
            this.m_textBoxBoundsTop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_textBoxBoundsTop.DecimalDigits = 22;
            this.m_textBoxBoundsTop.Location = new Point(90, 72);
            this.m_textBoxBoundsTop.Name = "m_textBoxBoundsTop";
            this.m_textBoxBoundsTop.Size = new Size(220, 21);
            this.m_textBoxBoundsTop.TabIndex = 5;
            this.m_textBoxBoundsTop.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxBoundsTop.Value = 0;
            // 
            // m_labelValidRegionDatasource
            // 
            this.m_labelValidRegionDatasource.AutoSize = true;
            this.m_labelValidRegionDatasource.BackColor = Color.Transparent;
            this.m_labelValidRegionDatasource.Location = new Point(6, 23);
            this.m_labelValidRegionDatasource.Name = "m_labelValidRegionDatasource";
            this.m_labelValidRegionDatasource.Size = new Size(71, 12);
            this.m_labelValidRegionDatasource.TabIndex = 22;
            this.m_labelValidRegionDatasource.Text = "Datasource:";
            // 
            // m_comboBoxValidRegionDatasource
            // 
            this.m_comboBoxValidRegionDatasource.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_comboBoxValidRegionDatasource.BackColor = SystemColors.Control;
            this.m_comboBoxValidRegionDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxValidRegionDatasource.FormattingEnabled = true;
            this.m_comboBoxValidRegionDatasource.Location = new Point(90, 20);
            this.m_comboBoxValidRegionDatasource.Name = "m_comboBoxValidRegionDatasource";
            this.m_comboBoxValidRegionDatasource.Size = new Size(220, 22);
            this.m_comboBoxValidRegionDatasource.TabIndex = 23;
            this.m_comboBoxValidRegionDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxValidRegionDatasource_SelectedIndexChanged);
            // 
            // m_labelValidRegionDataset
            // 
            this.m_labelValidRegionDataset.AutoSize = true;
            this.m_labelValidRegionDataset.BackColor = Color.Transparent;
            this.m_labelValidRegionDataset.Location = new Point(6, 51);
            this.m_labelValidRegionDataset.Name = "m_labelValidRegionDataset";
            this.m_labelValidRegionDataset.Size = new Size(53, 12);
            this.m_labelValidRegionDataset.TabIndex = 24;
            this.m_labelValidRegionDataset.Text = "Dataset:";
            // 
            // m_comboBoxValidRegionDataset
            // 
            this.m_comboBoxValidRegionDataset.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_comboBoxValidRegionDataset.BackColor = SystemColors.Control;
            this.m_comboBoxValidRegionDataset.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxValidRegionDataset.FormattingEnabled = true;
            this.m_comboBoxValidRegionDataset.Location = new Point(90, 48);
            this.m_comboBoxValidRegionDataset.Name = "m_comboBoxValidRegionDataset";
            this.m_comboBoxValidRegionDataset.Size = new Size(220, 22);
            this.m_comboBoxValidRegionDataset.TabIndex = 25;
            // 
            // m_labelCellSizeMode
            // 
            this.m_labelCellSizeMode.AutoSize = true;
            this.m_labelCellSizeMode.BackColor = Color.Transparent;
            this.m_labelCellSizeMode.Location = new Point(6, 23);
            this.m_labelCellSizeMode.Name = "m_labelCellSizeMode";
            this.m_labelCellSizeMode.Size = new Size(83, 12);
            this.m_labelCellSizeMode.TabIndex = 28;
            this.m_labelCellSizeMode.Text = "CellSizeMode:";
            // 
            // m_comboBoxCellSizeMode
            // 
            this.m_comboBoxCellSizeMode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_comboBoxCellSizeMode.BackColor = SystemColors.Control;
            this.m_comboBoxCellSizeMode.DropDownHeight = 200;
            this.m_comboBoxCellSizeMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxCellSizeMode.DropDownWidth = 260;
            this.m_comboBoxCellSizeMode.FormattingEnabled = true;
            this.m_comboBoxCellSizeMode.IntegralHeight = false;
            this.m_comboBoxCellSizeMode.Location = new Point(90, 20);
            this.m_comboBoxCellSizeMode.Name = "m_comboBoxCellSizeMode";
            this.m_comboBoxCellSizeMode.Size = new Size(220, 20);
            this.m_comboBoxCellSizeMode.TabIndex = 29;
            this.m_comboBoxCellSizeMode.SelectedIndexChanged += new EventHandler(this.m_comboBoxCellSizeMode_SelectedIndexChanged);
            // 
            // m_labelCellSize
            // 
            this.m_labelCellSize.AutoSize = true;
            this.m_labelCellSize.BackColor = Color.Transparent;
            this.m_labelCellSize.Location = new Point(6, 49);
            this.m_labelCellSize.Name = "m_labelCellSize";
            this.m_labelCellSize.Size = new Size(59, 12);
            this.m_labelCellSize.TabIndex = 30;
            this.m_labelCellSize.Text = "CellSize:";
            // 
            // m_textBoxCellSize
            // 
            this.m_textBoxCellSize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_textBoxCellSize.DecimalDigits = 22;
            this.m_textBoxCellSize.Location = new Point(90, 46);
            this.m_textBoxCellSize.Name = "m_textBoxCellSize";
            this.m_textBoxCellSize.NeedLimitDecimalDigits = false;
            this.m_textBoxCellSize.Size = new Size(220, 21);
            this.m_textBoxCellSize.TabIndex = 31;
            this.m_textBoxCellSize.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxCellSize.Value = 0;
            this.m_textBoxCellSize.TextChanged += new EventHandler(this.m_textBoxCellSize_TextChanged);
            // 
            // m_GroupResultExpress
            // 
            this.m_GroupResultExpress.BackColor = Color.Transparent;
            this.m_GroupResultExpress.Controls.Add(this.m_textBoxBoundsBottom);
            this.m_GroupResultExpress.Controls.Add(this.m_labelBoundsLeft);
            this.m_GroupResultExpress.Controls.Add(this.m_comboBoxBoundsMode);
            this.m_GroupResultExpress.Controls.Add(this.m_labelBoundsRight);
            this.m_GroupResultExpress.Controls.Add(this.m_labelBoundsBottom);
            this.m_GroupResultExpress.Controls.Add(this.m_labelBoundsMode);
            this.m_GroupResultExpress.Controls.Add(this.m_labelBoundsTop);
            this.m_GroupResultExpress.Controls.Add(this.m_textBoxBoundsLeft);
            this.m_GroupResultExpress.Controls.Add(this.m_textBoxBoundsTop);
            this.m_GroupResultExpress.Controls.Add(this.m_textBoxBoundsRight);
            this.m_GroupResultExpress.Location = new Point(14, 5);
            this.m_GroupResultExpress.Name = "m_GroupResultExpress";
            this.m_GroupResultExpress.Size = new Size(316, 155);
            this.m_GroupResultExpress.TabIndex = 39;
            this.m_GroupResultExpress.TabStop = false;
            this.m_GroupResultExpress.Text = "Ecpress Result Bounds";
            // 
            // m_groupValidRegion
            // 
            this.m_groupValidRegion.BackColor = Color.Transparent;
            this.m_groupValidRegion.Controls.Add(this.m_comboBoxValidRegionDataset);
            this.m_groupValidRegion.Controls.Add(this.m_comboBoxValidRegionDatasource);
            this.m_groupValidRegion.Controls.Add(this.m_labelValidRegionDataset);
            this.m_groupValidRegion.Controls.Add(this.m_labelValidRegionDatasource);
            this.m_groupValidRegion.Location = new Point(14, 166);
            this.m_groupValidRegion.Name = "m_groupValidRegion";
            this.m_groupValidRegion.Size = new Size(316, 78);
            this.m_groupValidRegion.TabIndex = 40;
            this.m_groupValidRegion.TabStop = false;
            this.m_groupValidRegion.Text = "ValidRegion";
            // 
            // m_groupCellSize
            // 
            this.m_groupCellSize.BackColor = Color.Transparent;
            this.m_groupCellSize.Controls.Add(this.m_comboBoxCellSizeMode);
            this.m_groupCellSize.Controls.Add(this.m_textBoxCellSize);
            this.m_groupCellSize.Controls.Add(this.m_labelCellSize);
            this.m_groupCellSize.Controls.Add(this.m_labelCellSizeMode);
            this.m_groupCellSize.Location = new Point(14, 250);
            this.m_groupCellSize.Name = "m_groupCellSize";
            this.m_groupCellSize.Size = new Size(316, 74);
            this.m_groupCellSize.TabIndex = 41;
            this.m_groupCellSize.TabStop = false;
            this.m_groupCellSize.Text = "CellSize Setting";
            // 
            // _FormGridAnalystSetting
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(342, 364);
            this.Controls.Add(this.m_groupCellSize);
            this.Controls.Add(this.m_groupValidRegion);
            this.Controls.Add(this.m_GroupResultExpress);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormGridAnalystSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "GridAnalystSetting";
            this.m_GroupResultExpress.ResumeLayout(false);
            this.m_GroupResultExpress.PerformLayout();
            this.m_groupValidRegion.ResumeLayout(false);
            this.m_groupValidRegion.PerformLayout();
            this.m_groupCellSize.ResumeLayout(false);
            this.m_groupCellSize.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
