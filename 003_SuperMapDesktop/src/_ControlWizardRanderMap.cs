/*
 * Builds a SuperMap map for the mapping wizard, with layers for every data source and every
 * display scale grade. MapMaking first reads two XML configurations: special symbols by level, and
 * the display standard by grade and feature key, which is kept in m_displayStandard. Then, for
 * each grade, it adds region, line and point unique-value layers through
 * MakeThemeUniqueLayerByDatasetType and MakeThemeUniqueLayer, followed by label layers from
 * MakeThemeLabelLayer. After each stage, progress in m_percent is raised through Stepped, and a
 * Cancel makes MapMaking return null. Most helpers log exceptions to the output and return empty
 * or default results.
 */
namespace SuperMap.Desktop
{
    using System.Collections.Generic;
    using System.Xml;
    using System;
    using System.IO;
    using System.Text;
    using System.Linq;
    using System.Windows.Forms;
    using System.Drawing;
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;
    using SuperMap.Mapping;

    /// <summary>
    /// <para type="chinese">自动制图-制图向导-渲染地图</para>
    /// <para type="english">WizardRanderMap</para>
    /// </summary>
    internal partial class _ControlWizardRanderMap : UIUserControl
    {
        #region 变量

        private string m_currentUnique = string.Empty;  // 当前专题图值类型
        private List<string> m_notMatchGB = new List<string>();  // 不匹配的地物类型代码
        /// <summary>
        /// Field name on the left of every attribute filter built here. Examples are 'GB06=1234560'
        /// in StasticSpecialAndCommonGBID and the 'is null' test in GetUndefinedGBs. It is also the
        /// unique expression of the ordinary theme layers, so it must name the same field in every
        /// dataset being mapped.
        /// </summary>
        private string m_GB06Field = MappingWizardData.DefaultGB06FieldName;  //GB06字段名称，默认为"GB06"
        /// <summary>
        /// Handler signature for Stepped. SteppedEventArgs carries the percentage, title and
        /// message, and a Cancel flag that the handler may set.
        /// </summary>
        internal delegate void SteppedHandler(object sender, SteppedEventArgs e);
        /// <summary>
        /// Raised synchronously through OnStepped after each stage of MapMaking. Right after each
        /// raise, MapMaking reads Cancel and returns null when it is set.
        /// </summary>
        internal event SteppedHandler Stepped;

        private _FormMapMakingWizard m_mainForm;   // 向导主窗体

        /// <summary>
        /// Exposed only through the Resources property. The symbol-library handlers below load into
        /// the workspace's resources, not into this field.
        /// </summary>
        private SuperMap.Data.Resources m_resources;   // 窗体中的符号库

        /// <summary>
        /// Running progress from 0 to 100. It is reset at the start of each MapMaking call,
        /// advanced by every stage and clamped to 100 in the label loop.
        /// </summary>
        private int m_percent;

        /// <summary>
        /// Display standard keyed first by scale grade (the 1-based position of the grade node in
        /// the configuration), then by a feature key such as '3Region'. MapMaking replaces it
        /// before any layer is built. StasticSpecialAndCommonGBID and MakeThemeLabelLayer read it,
        /// so they only work after MapMaking has loaded it.
        /// </summary>
        private Dictionary<int, System.Collections.Generic.Dictionary<string, DisplayGBStandard>> m_displayStandard = new Dictionary<int, Dictionary<string, DisplayGBStandard>>();

        #endregion 变量

        /// <summary>
        ///  向导窗体中的符号库
        /// </summary>
        public SuperMap.Data.Resources Resources
        {
            get
            {
                return this.m_resources;
            }
            set
            {
                this.m_resources = value;
            }
        }

        /// <summary>
        /// 获取显示等级
        /// </summary>
        /// <param name="scale">显示比例尺</param>
        /// <returns></returns>
        private int GetScaleType(string scale)
        {
            int blc = 0;
            // The order of the tests matters because '25万' also contains '5万', so the level-4 test
            // has to run before the level-3 one. For example, '1:25万' gives 4, '1:2.5万' gives 3,
            // '1:5000' gives 2, and '1:2000' matches nothing and gives 1.
            if (scale.Contains("100万") || scale.Contains("50万") || scale.Contains("25万"))
            {
                blc = 4;
            }
            else if (scale.Contains("10万") || scale.Contains("5万") || scale.Contains("2.5万"))
            {
                blc = 3;
            }
            else if (scale.Contains("1万") || scale.Contains("5000"))
            {
                blc = 2;
            }
            else
            {
                blc = 1;
            }
            return blc;
        }

        /// <summary>
        /// 获取GB类型
        /// </summary>
        /// <param name="gb">GB类型</param>
        /// <returns></returns>
        private string GetGBType(string gb)
        {
            // Any text containing '1992' selects the GB92 path, which GetGB06 and GetSymbolID
            // resolve through an XML lookup. Everything else, including an empty string, stays
            // GB06, where the code itself is used.
            string GBType = "GB06";
            if (gb.Contains("1992"))
            {
                GBType = "GB92";
            }
            return GBType;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public _ControlWizardRanderMap(_FormMapMakingWizard mainForm)
        {
            // Designer controls must exist before the Load handler touches them, so
            // InitializeComponent runs first. The wizard form is kept for the control's lifetime.
            InitializeComponent();
            this.m_mainForm = mainForm;
        }

        /// <summary>
        /// 制作地图
        /// </summary>
        /// <param name="mappingDatasources">数据集集合</param>
        /// <returns></returns>
        public AutoMap MapMaking(List<MappingDatasource> mappingDatasources)
        {
            // Stays null when the data source list is empty, when a Stepped handler cancels, or
            // when an exception is thrown before the result is assembled at the end.
            AutoMap autoMap = null;
            try
            {
                // Progress is an instance field reused between runs, so it restarts at 0 on every
                // call.
                this.m_percent = 0;

                // Special-symbol settings keyed by level. They are read once here and handed
                // unchanged to every unique-layer call below.
                Dictionary<int, List<SpecialGBID>> dictionarySpecialGBIDs = this.GetSpecialGBIDs();

                // Must be loaded before any layer is built, because the statistics and label
                // helpers index this dictionary by display scale grade. A grade missing here
                // throws inside them, the exception is logged and that grade gets no layers.
                this.m_displayStandard = GetEmapDisplayStandard();

                // Reading the two configurations counts as the first 10 percent of progress.
                this.m_percent += 10;
                SteppedEventArgs steppedEventArgs = new SteppedEventArgs(m_percent, new TimeSpan(0), AutoMapMakingResources.String_Form_MapMakingWizard, AutoMapMakingResources.String_ProgressMessage_GetEmapDisplayStandard + m_percent + "%", string.Empty);
                this.OnStepped(this, steppedEventArgs);
                // A handler can set Cancel. Checking it here stops the run before a Map object is
                // created.
                if (steppedEventArgs.Cancel)
                {
                    return null;
                }

                // With a null or empty list nothing is built and the method returns null without
                // raising further progress.
                if (mappingDatasources != null && mappingDatasources.Count > 0)
                {
                    // The remaining 90 percent is shared between data sources by integer division.
                    // For example, 4 data sources get 22 each and 7 get 12. The remainder is
                    // covered by the final jump to 100.
                    int stepMapDatasource = 90 / mappingDatasources.Count;
                    Map map = new Map(Application.ActiveApplication.Workspace);
                    // The text box value goes through GetAvailableMapName, so the map is named
                    // with a name the workspace reports as available even if the suggestion was
                    // taken since Load.
                    map.Name = Application.ActiveApplication.Workspace.Maps.GetAvailableMapName(this.m_textBoxMapName.Text);
                    // Collects the label layers of every data source and grade. They are returned
                    // in AutoMap.ThemeLabelLayers together with their template paths.
                    List<ThemeLabelLayer> themeLabelLayers = new List<ThemeLabelLayer>();

                    // 满足条件，按照数据集依次加载
                    for (int i = 0; i < mappingDatasources.Count; i++)
                    {
                        // Each data source reports progress starting at 100 minus one data-source
                        // share. For example, with 2 data sources stepMapDatasource is 45, and
                        // every pass of this loop begins reporting at 55.
                        this.m_percent = 100 - stepMapDatasource;
                        steppedEventArgs = new SteppedEventArgs(m_percent, new TimeSpan(0), AutoMapMakingResources.String_Form_MapMakingWizard, string.Format(AutoMapMakingResources.String_ProgressMessage_ProgressDatasource, mappingDatasources[i].Datasource.Alias) + m_percent + "%", string.Empty);
                        this.OnStepped(this, steppedEventArgs);
                        if (steppedEventArgs.Cancel)
                        {
                            return null;
                        }

                        // Always yields Point, Line and Region keys, possibly with empty lists.
                        // MakeThemeUniqueLayerByDatasetType looks these keys up directly.
                        Dictionary<DatasetType, List<MappingDataset>> dictionary = ClassifyByDatasetType(mappingDatasources[i].Datasets);

                        // A data source with no display scale grades gets no layers and only
                        // raises the progress event above.
                        int[] displayScaleGrades = mappingDatasources[i].MappingDisplayScales;
                        // Each grade's share is stepMapDatasource divided by the grade count,
                        // split 80 percent for the three geometry passes and 20 percent for
                        // labels. For example, 45 with 3 grades gives a share of 15, so step is
                        // 12, each geometry pass adds 4, and stepLabel is 3.
                        if (displayScaleGrades != null && displayScaleGrades.Length > 0)
                        {
                            // 每个显示比例尺所占的百分比，每个数据源的比例尺数量*显示比例尺数量=数据源步进
                            int stepDisplayScale = stepMapDatasource / displayScaleGrades.Length;

                            // 渲染region
                            for (int j = 0; j < displayScaleGrades.Length; j++)
                            {
                                // 当前显示比例尺完成的进度，并把当前进度平均分配给不同类型专题图值
                                int step = Convert.ToInt32(stepDisplayScale - stepDisplayScale * 0.20);

                                // The two flags decide whether this grade's layers receive a
                                // maximum and a minimum visible scale. Only the first grade of the
                                // first data source loses its minimum, and only the last grade of
                                // the last data source loses its maximum.
                                bool isHasMaxScale = true;
                                bool isHasMinScale = true;
                                if (i == 0 && j == 0)
                                {
                                    isHasMinScale = false;//第1级最小比例尺设置为0
                                }

                                if (i == mappingDatasources.Count - 1 && j == displayScaleGrades.Length - 1)
                                {
                                    isHasMaxScale = false;//最后1级最大比例尺设置为无限大
                                }

                                //region
                                this.MakeThemeUniqueLayerByDatasetType(step / 3, dictionarySpecialGBIDs, dictionary, DatasetType.Region, map, displayScaleGrades[j], isHasMaxScale, isHasMinScale);
                                // For each grade, region, line and point layers are added in that
                                // order, and each pass adds step / 3. The integer division drops
                                // any remainder, so a step of 13 adds 4 three times.
                                m_percent += step / 3;
                                steppedEventArgs = new SteppedEventArgs(m_percent, new TimeSpan(0), string.Format(AutoMapMakingResources.String_ProgressTitle_AddDisplayScale, displayScaleGrades[j]), AutoMapMakingResources.String_ProgressMessage_ProgressRegion + m_percent + "%", string.Empty);
                                this.OnStepped(this, steppedEventArgs);
                                // Cancelling between geometry passes returns null, and the map
                                // built so far is not handed back.
                                if (steppedEventArgs.Cancel)
                                {
                                    return null;
                                }

                                //line
                                this.MakeThemeUniqueLayerByDatasetType(step / 3, dictionarySpecialGBIDs, dictionary, DatasetType.Line, map, displayScaleGrades[j], isHasMaxScale, isHasMinScale);
                                m_percent += step / 3;
                                steppedEventArgs = new SteppedEventArgs(m_percent, new TimeSpan(0), string.Format(AutoMapMakingResources.String_ProgressTitle_AddDisplayScale, displayScaleGrades[j]), AutoMapMakingResources.String_ProgressMessage_ProgressLine + m_percent + "%", string.Empty);
                                this.OnStepped(this, steppedEventArgs);
                                if (steppedEventArgs.Cancel)
                                {
                                    return null;
                                }

                                //point
                                this.MakeThemeUniqueLayerByDatasetType(step / 3, dictionarySpecialGBIDs, dictionary, DatasetType.Point, map, displayScaleGrades[j], isHasMaxScale, isHasMinScale);
                                m_percent += step / 3;
                                steppedEventArgs = new SteppedEventArgs(m_percent, new TimeSpan(0), string.Format(AutoMapMakingResources.String_ProgressTitle_AddDisplayScale, displayScaleGrades[j]), AutoMapMakingResources.String_ProgressMessage_ProgressPoint + m_percent + "%", string.Empty);
                                this.OnStepped(this, steppedEventArgs);
                                if (steppedEventArgs.Cancel)
                                {
                                    return null;
                                }

                                // 渲染标签
                                if (mappingDatasources[i].Datasets != null && mappingDatasources[i].Datasets.Count > 0)
                                {
                                    // The label share of this grade is 20 percent of
                                    // stepDisplayScale, rounded by Convert.ToInt32, which rounds a
                                    // .5 to the even neighbour.
                                    int stepLabel = Convert.ToInt32(stepDisplayScale * 0.20);
                                    // Label passes follow the data source's own dataset order, not
                                    // the feature-class order used for unique layers.
                                    for (int k = 0; k < mappingDatasources[i].Datasets.Count; k++)
                                    {
                                        // 每个数据源标签所占的百分比
                                        int stepCurrentLabel = Convert.ToInt32(stepLabel / (1.0 * mappingDatasources[i].Datasets.Count) * (k + 1));
                                        // stepCurrentLabel spreads the label share over the
                                        // datasets cumulatively and is used for reporting only.
                                        // For example, stepLabel 3 with 2 datasets reports +2 (1.5
                                        // rounded to even) and then +3.
                                        List<ThemeLabelLayer> tempLayer = this.MakeThemeLabelLayer(mappingDatasources[i].Datasets[k], displayScaleGrades[j], map, isHasMaxScale, isHasMinScale);
                                        // A null or empty result adds nothing. MakeThemeLabelLayer
                                        // returns an empty list when the grade or feature key is
                                        // unknown or no code has features.
                                        if (tempLayer != null && tempLayer.Count > 0)
                                        {
                                            themeLabelLayers.AddRange(tempLayer);
                                        }

                                        steppedEventArgs = new SteppedEventArgs(m_percent + stepCurrentLabel, new TimeSpan(0), string.Format(AutoMapMakingResources.String_ProgressTitle_AddDisplayScale, displayScaleGrades[j]), string.Format(AutoMapMakingResources.String_ProgressMessage_ProgressLabel, mappingDatasources[i].Datasets[k].Dataset.Name) + (m_percent + stepCurrentLabel) + "%", string.Empty);

                                        this.OnStepped(this, steppedEventArgs);
                                        if (steppedEventArgs.Cancel)
                                        {
                                            return null;
                                        }

                                        // Only after the last dataset is the whole label share
                                        // added to m_percent, so the per-dataset figures above are
                                        // previews of the running total.
                                        if (k == mappingDatasources[i].Datasets.Count - 1)
                                        {
                                            m_percent += stepLabel;
                                        }

                                        // The clamp keeps the stored and reported progress at or
                                        // below 100 when rounded integer shares overshoot.
                                        m_percent = m_percent >= 100 ? 100 : m_percent;
                                    }
                                }
                            }
                        }
                    }

                    // When integer division left progress short of 100, one final completion step
                    // is reported. If progress already reached 100, no final event is raised.
                    if (m_percent < 100)
                    {
                        m_percent = 100;

                        steppedEventArgs = new SteppedEventArgs(m_percent, new TimeSpan(0), AutoMapMakingResources.String_ProgressTitle_OK, AutoMapMakingResources.String_ProgressMessage_OpenFormMap + m_percent + "%", string.Empty);
                        this.OnStepped(this, steppedEventArgs);
                    }

                    // The map's fixed visible scales are derived from all data sources together,
                    // separately from the per-layer limits set during the loops.
                    map.IsVisibleScalesEnabled = true;
                    map.VisibleScales = _PluginAutoMapMaking.GetVisibleScales(mappingDatasources);
                    map.IsAntialias = true;
                    autoMap = new AutoMap();
                    autoMap.Map = map;
                    autoMap.ThemeLabelLayers = themeLabelLayers;
                }
            }
            catch (Exception ex)
            {
                // Any failure is written to the application output as a stack trace. The method
                // then returns whatever autoMap holds, which is null unless the failure came after
                // its assignment.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return autoMap;
        }

        /// <summary>
        /// 系统事件
        /// </summary>
        /// <param name="sender">事件发生的程序</param>
        /// <param name="e">发出的操作</param>
        private void WizardRanderMap_Load(object sender, EventArgs e)
        {
            // Moving the index from the designer's -1 to 0 raises SelectedIndexChanged. Loading
            // the control therefore also loads the default symbol libraries and fills the three
            // path boxes.
            this.m_comboBoxMapStyle.SelectedIndex = 0;
            // Suggested name for the new map. MapMaking passes the box text through
            // GetAvailableMapName again, so an edited or since-taken name is still resolved.
            this.m_textBoxMapName.Text = Application.ActiveApplication.Workspace.Maps.GetAvailableMapName("NewMap");
            // Designer captions are replaced with resource strings, so the texts set in
            // InitializeComponent are only placeholders.
            this.m_labelMapStyle.Text = AutoMapMakingResources.String_Lable_MapStyle;
            this.m_groupBoxSymbols.Text = AutoMapMakingResources.String_Group_SymbolInput;
            this.m_labelMarkSymbolLibrary.Text = AutoMapMakingResources.String_Lable_MarkLibrary;
            this.m_labelLineSymbolLibrary.Text = AutoMapMakingResources.String_Lable_LineLibrary;
            this.m_labelRegionSymbolLibrary.Text = AutoMapMakingResources.String_Lable_FillLibrary;
            this.m_labelMapName.Text = AutoMapMakingResources.String_Lable_MapName;
            this.m_groupBoxSetScale.Text = AutoMapMakingResources.String_Group_FeaturesNotMatch;
        }

        #region 资源库载入防范

        /// <summary>
        /// 载入自带标记库
        /// </summary>
        /// <param name="sender">事件发生的程序</param>
        /// <param name="e">发出的操作</param>
        private void m_buttonMarkSymbolLibrary_Click(object sender, EventArgs e)
        {
            // The file the user picks is loaded into the workspace marker library. Cancelling the
            // dialog leaves both the library and the path box unchanged.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The library is loaded before the path is shown, so if FromFile throws, the text
                // box keeps its previous path.
                Application.ActiveApplication.Workspace.Resources.MarkerLibrary.FromFile(openFileDialog1.FileName);
                this.m_textBoxMarkSymbolLibrary.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// 载入自带线型库
        /// </summary>
        /// <param name="sender">事件发生的程序</param>
        /// <param name="e">发出的操作</param>
        private void m_buttonLineSymbolLibrary_Click(object sender, EventArgs e)
        {
            // Same flow as the marker button, applied to the workspace line library.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Application.ActiveApplication.Workspace.Resources.LineLibrary.FromFile(openFileDialog1.FileName);
                this.m_textBoxLineSymbolLibrary.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// 载入自带填充符号库
        /// </summary>
        /// <param name="sender">事件发生的程序</param>
        /// <param name="e">发出的操作</param>
        private void m_buttonRegionSymbolLibrary_Click(object sender, EventArgs e)
        {
            // Same flow again, applied to the workspace fill library used for region symbols.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Application.ActiveApplication.Workspace.Resources.FillLibrary.FromFile(openFileDialog1.FileName);
                this.m_textBoxRegionSymbolLibrary.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// 修改比例尺
        /// </summary>
        /// <param name="sender">事件发生的程序</param>
        /// <param name="e">发出的操作</param>
        private void m_comboBoxMapStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Whatever entry is selected, the same three files from Environment.CurrentDirectory
            // are loaded, so every list entry leads to one symbol set. The paths depend on the
            // process working directory, which need not be the executable's folder.
            Application.ActiveApplication.Workspace.Resources.MarkerLibrary.FromFile(System.Environment.CurrentDirectory + "\\25wmarksymbol.sym");
            Application.ActiveApplication.Workspace.Resources.LineLibrary.FromFile(System.Environment.CurrentDirectory + "\\25wlinesymbol.lsl");
            Application.ActiveApplication.Workspace.Resources.FillLibrary.FromFile(System.Environment.CurrentDirectory + "\\25wfillsymbol.bru");

            // The path boxes show which files were loaded. They are filled only after all three
            // loads returned without throwing.
            this.m_textBoxMarkSymbolLibrary.Text = System.Environment.CurrentDirectory + "\\25wmarksymbol.sym";
            this.m_textBoxLineSymbolLibrary.Text = System.Environment.CurrentDirectory + "\\25wlinesymbol.lsl";
            this.m_textBoxRegionSymbolLibrary.Text = System.Environment.CurrentDirectory + "\\25wfillsymbol.bru";
        }

        #endregion 资源库载入防范

        #region Private Methods

        /// <summary>
        /// 制作专题图单值图层
        /// </summary>
        /// <param name="GB06IDList">不同地物分类类型类型</param>
        /// <param name="mappingDataset">MappingDataset</param>
        /// <param name="map">Map</param>
        /// <param name="displayScaleGrade">显示级别</param>
        private void MakeThemeUniqueLayer(Dictionary<int, List<SpecialGBID>> dictionary, MappingDataset mappingDataset, int displayScaleGrade, Map map, bool isHasMaxScale, bool isHasMinScale)
        {
            // Produces two kinds of layer for one dataset and grade. One unique-value theme layer
            // covers every ordinary code that has features. Each special code adds one layer per
            // special symbol, all drawing the same dataset.
            try
            {
                List<SpecialGBID> specGBIDs = new List<SpecialGBID>();
                List<CommonGBInfo> commonGBInfos = new List<CommonGBInfo>();
                // Fills both lists. As a side effect it sets mappingDataset.LayerName from the
                // standard, which the ordinary layer's caption below relies on.
                StasticSpecialAndCommonGBID(dictionary, mappingDataset, displayScaleGrade, ref specGBIDs, ref commonGBInfos);

                if (commonGBInfos != null && commonGBInfos.Count > 0)
                {
                    // Item styles come from symbol IDs built from each code and the data scale
                    // level. Values without an item are hidden, because MakeThemeUnique switches
                    // the default style off.
                    ThemeUnique themeUnique = MakeThemeUnique(this.m_GB06Field, commonGBInfos, mappingDataset.Dataset.Type);
                    Layer layer = map.Layers.Add(mappingDataset.Dataset, themeUnique, true);
                    layer.Caption = mappingDataset.LayerName;
                    // scales[0] becomes the maximum and scales[1] the minimum visible scale, each
                    // only when its flag from MapMaking allows it.
                    double[] scales = _PluginAutoMapMaking.GetMaxAndMinFixedScale(displayScaleGrade);
                    if (isHasMaxScale)
                    {
                        layer.MaxVisibleScale = scales[0];
                    }
                    if (isHasMinScale)
                    {
                        layer.MinVisibleScale = scales[1];
                    }
                }

                if (specGBIDs != null && specGBIDs.Count > 0)
                {
                    for (int i = 0; i < specGBIDs.Count; i++)
                    {
                        SpecialGBID specialGBID = specGBIDs[i];
                        // The loop condition also covers a null symbol list, so such a code adds
                        // no layers.
                        for (int j = 0; specialGBID.SpecialSymbols != null && j < specialGBID.SpecialSymbols.Count; j++)
                        {
                            Layer layer = null;
                            // With no direction field, the layer uses a unique theme from
                            // SpecialSymbolProcess. With a direction field, it is a plain layer
                            // whose vector style is built from the symbol ID.
                            if (string.IsNullOrEmpty(specialGBID.SpecialSymbols[j].DirectionField))
                            {
                                ThemeUnique themeUnique = SpecialSymbolProcess.MakeDefaultDirectionUnique(mappingDataset.Dataset, specialGBID.SpecialSymbols[j]);
                                layer = map.Layers.Add(mappingDataset.Dataset, themeUnique, true);
                            }
                            else
                            {
                                layer = map.Layers.Add(mappingDataset.Dataset, true);
                                (layer.AdditionalSetting as LayerSettingVector).Style = _PluginAutoMapMaking.SetGeoStyle(specialGBID.SpecialSymbols[j].SymbolID, mappingDataset.Dataset.Type, 0);
                            }
                            // Each special layer draws only the records matching the symbol's
                            // field filter, so several layers over one dataset show different
                            // subsets.
                            SetLayerDisplayFilter(layer, specialGBID.SpecialSymbols[j].FieldFilter);
                            if (isHasMaxScale)
                            {
                                // Uses the same max/min rule and the same grade as the ordinary
                                // layer above.
                                layer.MaxVisibleScale = _PluginAutoMapMaking.GetMaxAndMinFixedScale(displayScaleGrade)[0];
                            }
                            if (isHasMinScale)
                            {
                                layer.MinVisibleScale = _PluginAutoMapMaking.GetMaxAndMinFixedScale(displayScaleGrade)[1];
                            }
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
        /// 设置显示过滤
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="expression"></param>
        private void SetLayerDisplayFilter(Layer layer, string expression)
        {
            try
            {
                // A new QueryParameter that carries only the attribute filter replaces the layer's
                // display filter. The expression is passed through unchecked.
                QueryParameter qp = new QueryParameter();
                qp.AttributeFilter = expression;
                layer.DisplayFilter = qp;
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 统计
        /// </summary>
        /// <param name="dictionary"></param>
        /// <param name="mappingDataset"></param>
        private void StasticSpecialAndCommonGBID(Dictionary<int, List<SpecialGBID>> dictionary, MappingDataset mappingDataset, int displayScaleGrade, ref List<SpecialGBID> specialGBIDs, ref List<CommonGBInfo> GB06IDs)
        {
            try
            {
                // The lookup key is the integer value of the feature class followed by the dataset
                // type name. For example, class 3 on a region dataset gives '3Region', the same
                // form GetEmapDisplayStandard builds from the Class and GeometryType attributes.
                int datasetType = Convert.ToInt32(mappingDataset.FeatureType);
                // An unknown grade throws KeyNotFoundException. The catch below logs it, and both
                // lists come back as filled so far.
                Dictionary<string, DisplayGBStandard> displayGBStandards = this.m_displayStandard[displayScaleGrade];
                string index = datasetType + mappingDataset.Dataset.Type.ToString();
                // A dataset whose key is not in this grade's standard contributes no codes and
                // keeps its previous LayerName.
                if (displayGBStandards.Keys.Contains(index))
                {
                    DisplayGBStandard displayGBStandard = displayGBStandards[index];
                    List<CommonGBInfo> gbInfos = displayGBStandard.GBInfos;
                    // LayerName is overwritten here. MakeThemeUniqueLayer uses it as the caption
                    // of the ordinary layer.
                    mappingDataset.LayerName = displayGBStandard.FeatureName;

                    if (gbInfos != null && gbInfos.Count > 0)
                    {
                        for (int k = 0; k < gbInfos.Count; k++)
                        {
                            int gbId06 = gbInfos[k].GBID06;
                            // The filter has no spaces or quotes, so the code is compared as a
                            // number, for example 'GB06=1234560'. Only codes with at least one
                            // matching record go on.
                            string expression = this.m_GB06Field + "=" + gbId06;

                            //确认过滤条件下记录集中是否有要素存在
                            if (this.QueryRecordsetCount(mappingDataset.Dataset, expression) > 0)
                            {
                                // The scale level comes from the data source's data scale, so a
                                // code gets the same symbol ID at every display grade. For
                                // example, code 1234560 with level '2' gives 12345602.
                                string scaleLevel = _PluginAutoMapMaking.GetScaleLevel(Convert.ToInt32(mappingDataset.MappingDatasource.DataScale));
                                int symbolID = this.GetSymbolID(gbId06.ToString(), scaleLevel);
                                string caption = gbInfos[k].Caption;
                                FeatureType featureType = gbInfos[k].FeatureType;

                                // Codes ending in 0 are checked against the special-symbol table.
                                // GetSpecialGBIDs appends a 0 to each configured id, so id 123456
                                // in that table matches code 1234560 here.
                                if (Convert.ToInt32(gbId06) % 10 == 0) // 以0结尾的类型为特殊符号
                                {
                                    List<SpecialSymbol> specialSymbols = new List<SpecialSymbol>();
                                    List<int> noMatchGBIDs=new List<int>();

                                    //1.获取有特殊符号设置的地物及特殊值，生成特殊SpecialGBID实例放到specialGBIDs中统计
                                    //2.获取没有特殊符号设置的地物及特殊值，生成一般的CommonGBInfo实例放到commonGBInfos中统计
                                    SpecialSymbolProcess.GetSpecialSymbols(dictionary, gbId06.ToString(), mappingDataset.MappingDatasource.DataScale, mappingDataset.Dataset.Type, ref specialSymbols, ref noMatchGBIDs);
                                    // A code that has special symbols for this data scale and
                                    // geometry goes to the special list. Without them, it is
                                    // styled like an ordinary code with the symbol ID computed
                                    // above.
                                    if (specialSymbols != null && specialSymbols.Count > 0)
                                    {
                                        specialGBIDs.Add(new SpecialGBID(Convert.ToInt32(gbId06), mappingDataset.Dataset.Type.ToString(), specialSymbols));
                                    }
                                    else
                                    {
                                        GB06IDs.Add(new CommonGBInfo(Convert.ToInt32(gbId06), symbolID, caption, 0, featureType));
                                    }
                                }
                                else
                                {
                                    GB06IDs.Add(new CommonGBInfo(Convert.ToInt32(gbId06), symbolID, caption, 0, featureType));
                                }
                            }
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
        /// 查询记录集中是否有要素
        /// </summary>
        /// <param name="datasetVector">要素集搜索</param>
        /// <param name="expression">查询语句</param>
        /// <returns></returns>
        private int QueryRecordsetCount(DatasetVector datasetVector, string expression)
        {
            // Returns 0 when the query yields no recordset or throws. Callers therefore treat a
            // failed query the same as a code with no features.
            int recordCount = 0;
            try
            {
                QueryParameter queryParameter = new QueryParameter();
                queryParameter.AttributeFilter = expression;
                queryParameter.HasGeometry = true;
                queryParameter.CursorType = CursorType.Static;
                Recordset recordSet = datasetVector.Query(queryParameter);
                if (recordSet != null)
                {
                    recordCount = recordSet.RecordCount;
                }

                // Released right after reading the count; only the number leaves this method.
                CommonToolkit.ReleaseRecordset(ref recordSet);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return recordCount;
        }

        /// <summary>
        /// 根据地物分类代码合并表达式
        /// </summary>
        /// <param name="GBID06">GBID_06字符串</param>
        /// <returns></returns>
        private string GetExpressionByGBID(string GBField, List<int> GBID06s)
        {
            // Joins codes with ' Or '. For example, field GB06 and [10, 20, 30] give 'GB06 = 10 Or
            // GB06 = 20 Or GB06 = 30'. A null or empty list gives an empty string.
            string expression = string.Empty;
            try
            {
                if (GBID06s != null && GBID06s.Count > 0)
                {
                    // Every code except the last gets a trailing ' Or ', so the result never ends
                    // with a separator; a single code gives just 'GB06 = 10'.
                    for (int i = 0; i < GBID06s.Count - 1; i++)
                    {
                        expression += GBField + " = " + GBID06s[i] + " Or ";
                    }
                    expression += GBField + " = " + GBID06s[GBID06s.Count - 1];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return expression;
        }

        /// <summary>
        /// Concatenates without spaces. For example, 'GB06' and '1234560' give 'GB06=1234560'.
        /// </summary>
        private string GetSpecialSymbolExpression(string GBField, string GBValue)
        {
            string expression = string.Empty;

            try
            {
                expression = GBField + "=" + GBValue;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return expression;
        }

        /// <summary>
        /// 生成符号ID
        /// </summary>
        /// <param name="mappingDataset"></param>
        /// <param name="blc"></param>
        /// <returns></returns>
        private int GetSymbolID(string GBID, string scaleLevel)
        {
            // Appends the level text to the code and parses the result, so '1234560' with '3'
            // gives 12345603. Non-digit input, or a result longer than Int32 allows, makes Convert
            // throw. The failure is logged and -1 is returned.
            int symbolID = -1;
            try
            {
                symbolID = Convert.ToInt32(GBID + scaleLevel);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return symbolID;
        }

        /// <summary>
        /// 根据所选类型进行symbol绘制
        /// </summary>
        /// <param name="symbol">symbol值</param>
        /// <param name="PictureBox">symbol绘制区域</param>
        /// <param name="datasetType">图层类型</param>
        /// <returns>图形缩略显示区</returns>
        private static Bitmap GetStyleImage(GeoStyle style, DatasetType datasetType)
        {
            // Draws a 100 by 16 pixel preview of a style. Region types get a rectangle, line types
            // a horizontal line, and point types a marker near the left. Any other type returns
            // the blank bitmap.
            Bitmap image = new Bitmap(100, 16);

            Graphics g = null;
            try
            {
                g = Graphics.FromImage(image);

                if (datasetType == DatasetType.Region || datasetType == DatasetType.Region3D)
                {
                    Point2Ds points = new Point2Ds();
                    points.Add(new Point2D(1, 1));
                    points.Add(new Point2D(1, 15));
                    points.Add(new Point2D(100, 15));
                    points.Add(new Point2D(100, 1));
                    GeoRegion geoRegion = new GeoRegion(points);

                    geoRegion.Style = style;
                    // The region gets a thin outline width before drawing. The line branch sets
                    // its own width and the point branch a fixed marker size.
                    geoRegion.Style.LineWidth = 0.1;
                    Toolkit.Draw(geoRegion, Application.ActiveApplication.Workspace.Resources, g);
                    geoRegion.Dispose();
                }
                else if (datasetType == DatasetType.Line || datasetType == DatasetType.Network || datasetType == DatasetType.LineM || datasetType == DatasetType.Line3D)
                {
                    GeoLine geoLine = new GeoLine();
                    Point2Ds points = new Point2Ds();
                    points.Add(new Point2D(2, 8));
                    points.Add(new Point2D(100, 8));
                    geoLine.AddPart(points);

                    geoLine.Style = style;
                    geoLine.Style.LineWidth = 0.8;
                    Toolkit.Draw(geoLine, Application.ActiveApplication.Workspace.Resources, g);
                    geoLine.Dispose();
                }
                else if (datasetType == DatasetType.Point || datasetType == DatasetType.Point3D)
                {
                    // The marker is placed at x 17, in the vertical middle of the 16-pixel image.
                    GeoPoint geoPoint = new GeoPoint(17, 8);
                    geoPoint.Style = style;
                    geoPoint.Style.MarkerSize = new Size2D(4.0, 4.0);
                    Toolkit.Draw(geoPoint, Application.ActiveApplication.Workspace.Resources, g);
                    geoPoint.Dispose();
                }
            }
            catch
            {
            }
            finally
            {
                // Only the Graphics is disposed; the bitmap goes back to the caller. Drawing
                // errors are swallowed, so a partly drawn or blank image can be returned.
                if (g != null)
                {
                    g.Dispose();
                }
            }

            return image;
        }

        /// <summary>
        /// 制作默认专题图值
        /// </summary>
        /// <param name="expression">字段表达式</param>
        /// <param name="scaleType">地图比例尺级别</param>
        /// <param name="gbType">国标类型</param>
        /// <returns>默认专题图</returns>
        private ThemeUnique MakeDefaultThemeUnique(Map map, DatasetVector dataset, int scaleType, string gbType, string expression)
        {
            // Builds a default unique theme only if the dataset's recordset has at least one
            // field. It uses the join items of the map's first layer and a fixed entry of the
            // color scheme list. Otherwise, or after any exception, it returns null.
            ThemeUnique themeUnique = null;
            Recordset recordset = null;
            try
            {
                // The recordset is opened only to count fields and is disposed before the theme is
                // built.
                recordset = dataset.GetRecordset(false, CursorType.Static);
                if (recordset.GetFieldInfos().Count > 0)
                {
                    // 注意结合Join的情况
                    if (recordset != null)
                    {
                        recordset.Dispose();
                        recordset = null;
                    }

                    // map.Layers[0] must exist. Otherwise the exception is swallowed by the empty
                    // catch and null is returned.
                    JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(map.Layers[0]);
                    themeUnique = MakeDefaultThemeUnique(dataset, expression, ComboBoxColorScheme.GetAllColorSchemes()[21], joinItems, scaleType, gbType);
                }
                else
                {
                    if (recordset != null)
                    {
                        recordset.Dispose();
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (recordset != null)
                {
                    recordset.Dispose();
                }
            }
            return themeUnique;
        }

        /// <summary>
        /// 制作统计专题图单值点项
        /// </summary>
        /// <param name="GBInfo">单值点信息</param>
        /// <returns>统计专题图单值点项</returns>
        private ThemeUniqueItem MakeUniqueItem(CommonGBInfo GBInfo, DatasetType datasetType)
        {
            // The item value is the code as text, matching the values of the GB06 field, so code
            // 1234560 gives item value '1234560'. The caption comes from the standard and the
            // style from the symbol ID.
            GeoStyle style = _PluginAutoMapMaking.SetGeoStyle(GBInfo.SymbolId, datasetType, 0.0);
            ThemeUniqueItem themeUniqueItem = new ThemeUniqueItem(GBInfo.GBID06.ToString(), GBInfo.Caption, style);

            return themeUniqueItem;
        }

        /// <summary>
        /// 生成统计专题图图层
        /// </summary>
        /// <param name="thematicMap">专题图</param>
        /// <param name="layerName">图层名称</param>
        /// <param name="mapType">地图类型</param>
        /// <param name="index">序号</param>
        /// <returns></returns>
        private void MakeUndefinedThemeUniqueLayer(MappingDataset mappingDataset, int displayScaleGrade, Map map, bool isHasMaxScale, bool isHasMinScale)
        {
            try
            {
                // The theme is built on the dataset's source code field, because the undefined
                // codes are values of that field whose GB06 value is missing.
                ThemeUnique themeUnique = MakeUndefinedThemeUnique(mappingDataset.Dataset, mappingDataset.UndefinedIDs, mappingDataset.GBField);

                Layer layer = map.Layers.Add(mappingDataset.Dataset, themeUnique, true);
                // The caption encodes grade, dataset name and geometry letter. For example, grade
                // 2, dataset 'Road' and a line type give 'L2_Road_UndefinedGB_L'.
                layer.Caption = string.Format("L{0}_{1}_UndefinedGB_{2}", displayScaleGrade, mappingDataset.Dataset.Name, GetDatasetType(mappingDataset.Dataset.Type));

                // Uses the same visible-scale rule as the other layers of this grade.
                double[] scales = _PluginAutoMapMaking.GetMaxAndMinFixedScale(displayScaleGrade);
                if (isHasMaxScale)
                {
                    layer.MaxVisibleScale = scales[0];
                }
                if (isHasMinScale)
                {
                    layer.MinVisibleScale = scales[1];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 制作超标准地物类型专题图
        /// </summary>
        /// <param name="datasetVector">矢量数据集</param>
        /// <param name="undefinedGB06IDs">超标准的地物类型</param>
        /// <returns></returns>
        private ThemeUnique MakeUndefinedThemeUnique(DatasetVector dataset, List<int> undefinedGB06IDs, string sourceGBField)
        {
            ThemeUnique themeUnique = null;
            try
            {
                themeUnique = new ThemeUnique();
                themeUnique.UniqueExpression = sourceGBField;
                if (undefinedGB06IDs != null && undefinedGB06IDs.Count > 0)
                {
                    for (int i = 0; i < undefinedGB06IDs.Count; i++)
                    {
                        // Every undefined code gets the same style for the dataset's geometry
                        // type, with both value and caption set to the code text.
                        GeoStyle style = _PluginAutoMapMaking.SetUndefinedGeoStyle(dataset.Type);
                        ThemeUniqueItem themeUniqueItem = new ThemeUniqueItem(undefinedGB06IDs[i].ToString(), undefinedGB06IDs[i].ToString(), style);
                        themeUnique.Add(themeUniqueItem);
                    }
                }
                // Records whose code is not in the list are not drawn by this layer.
                themeUnique.IsDefaultStyleVisible = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return themeUnique;
        }

        /// <summary>
        /// 制作单值专题图
        /// </summary>
        /// <param name="GBField">字段名称</param>
        /// <param name="GBInfos">值类型</param>
        /// <returns></returns>
        private ThemeUnique MakeThemeUnique(string GBField, List<CommonGBInfo> GBInfos, DatasetType datasetType)
        {
            // Created before the try, so a failure while adding items returns the theme as filled
            // so far rather than null.
            ThemeUnique themeUnique = new ThemeUnique();
            try
            {
                themeUnique.UniqueExpression = GBField;
                if (GBInfos != null && GBInfos.Count > 0)
                {
                    for (int i = 0; i < GBInfos.Count; i++)
                    {
                        // Codes already present are skipped by a linear scan, so a repeated code
                        // keeps the first entry's symbol and caption. For example, [1234560,
                        // 1234560] gives one item.
                        bool isNewCode = true;
                        if (themeUnique.Count > 0)
                        {
                            for (int j = 0; j < themeUnique.Count; j++)
                            {
                                if (GBInfos[i].GBID06.ToString().Equals(themeUnique[j].Unique))
                                {
                                    isNewCode = false;
                                    break;
                                }
                            }
                        }
                        if (isNewCode)
                        {
                            ThemeUniqueItem themeUniqueItem = MakeUniqueItem(GBInfos[i], datasetType);
                            themeUnique.Add(themeUniqueItem);
                        }
                    }
                }
                // Values without an item are not drawn.
                themeUnique.IsDefaultStyleVisible = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return themeUnique;
        }

        /// <summary>
        /// 制作默认专题图值
        /// </summary>
        /// <param name="datasetVector">数据源</param>
        /// <param name="expression">字段表达式</param>
        /// <param name="colorScheme">颜色方案</param>
        /// <param name="joinItems">Join连接项</param>
        /// <param name="scaleType">地图比例尺级别</param>
        /// <param name="gbType">国标类型</param>
        /// <returns>默认专题图</returns>
        private ThemeUnique MakeDefaultThemeUnique(DatasetVector datasetVector, string expression, ColorScheme colorScheme, JoinItems joinItems, int scaleType, string gbType)
        {
            ThemeUnique themeUnique = null;
            try
            {
                // Datasets with 3000 records or fewer skip the distinct-value check, because they
                // cannot hold more distinct values than that.
                bool withinMaxCount = true;
                if (datasetVector.RecordCount > 3000)
                {
                    // Only larger datasets pay for the distinct query against the same limit.
                    withinMaxCount = this.ThemeUniqueItemsUnOverMax(datasetVector, expression, joinItems);
                }

                if (withinMaxCount)
                {
                    // Items that receive a symbol ID below keep the YellowRed colors from
                    // MakeDefault. Items without one are recolored from the scheme.
                    themeUnique = ThemeUnique.MakeDefault(datasetVector, expression, ColorGradientType.YellowRed, joinItems);
                    Colors colors = null;

                    if (themeUnique != null && themeUnique.Count > 0)
                    {
                        // The color list has one entry per item: either a gradient through the
                        // scheme's key colors or random colors built from them.
                        if (colorScheme.IntervalColorBuildMethod == IntervalColorBuildMethod.ICBM_GRADIENT)
                        {
                            colors = SuperMap.Data.Colors.MakeGradient(themeUnique.Count, colorScheme.KeyColors.ToArray());
                        }
                        else
                        {
                            colors = new Colors(ColorBuilderRandom.Build(themeUnique.Count, colorScheme.KeyColors.ToArray()));
                        }

                        // Only plain Region, Line and Point datasets get symbols or colors. Any
                        // other type keeps the default theme as made.
                        if (datasetVector.Type == DatasetType.Region)
                        {
                            for (int i = 0; i < themeUnique.Count; i++)
                            {
                                //若能找不到相关符号，则直接设置颜色表
                                int symbolID = this.GetSymbolID(themeUnique[i].Unique, scaleType, gbType);
                                // A positive ID means a symbol was resolved. GetSymbolID returns 0
                                // when parsing or the GB92 lookup fails, and the item then falls
                                // back to colors[i].
                                if (symbolID > 0)
                                {
                                    themeUnique[i].Style.FillSymbolID = symbolID;
                                }
                                else
                                {
                                    // A fallback region item gets a gray outline and the scheme
                                    // color as its fill.
                                    themeUnique[i].Style.LineColor = Color.Gray;
                                    themeUnique[i].Style.FillForeColor = colors[i];
                                }
                            }
                        }
                        else if (datasetVector.Type == DatasetType.Line)
                        {
                            for (int i = 0; i < themeUnique.Count; i++)
                            {
                                //若能找不到相关符号，则直接设置颜色表
                                int symbolID = this.GetSymbolID(themeUnique[i].Unique, scaleType, gbType);
                                if (symbolID > 0)
                                {
                                    themeUnique[i].Style.LineSymbolID = symbolID;
                                }
                                else
                                {
                                    themeUnique[i].Style.LineColor = colors[i];
                                }
                            }
                        }
                        else if (datasetVector.Type == DatasetType.Point)
                        {
                            for (int i = 0; i < themeUnique.Count; i++)
                            {
                                //若能找不到相关符号，则直接设置颜色表
                                int symbolID = this.GetSymbolID(themeUnique[i].Unique, scaleType, gbType);
                                if (symbolID > 0)
                                {
                                    themeUnique[i].Style.MarkerSymbolID = symbolID;
                                }
                                else
                                {
                                    // For point items the fallback color is written to LineColor.
                                    themeUnique[i].Style.LineColor = colors[i];
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty or null default theme is reported as null.
                        themeUnique = null;
                    }
                }
                else
                {
                    // Too many distinct values: a message box is shown and null is returned.
                    MessageBox.Show(CoreResources.String_themeUniqueMaxCount, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {
            }
            return themeUnique;
        }

        /// <summary>
        /// 判断单值专题图子项是否超过限制
        /// </summary>
        /// <param name="datasetVector">数据集</param>
        /// <param name="expression">查询表达式</param>
        /// <param name="joinitems">连接表</param>
        /// <returns>单值专题图子项是否超过限制</returns>
        private bool ThemeUniqueItemsUnOverMax(DatasetVector datasetVector, string expression, JoinItems joinItems)
        {
            // Counts the distinct non-null values of the expression, including joined tables. It
            // returns false when there are more than 3000 or no recordset comes back. An exception
            // leaves the result true.
            bool result = true;
            Recordset recordset = null;
            try
            {
                QueryParameter queryParameter = new QueryParameter();
                queryParameter.CursorType = CursorType.Static;
                // For expression 'GB06', the filter is 'GB06 is not null' and the only result
                // field is 'distinct GB06'.
                queryParameter.AttributeFilter = string.Format("{0} is not null", expression);
                string groupBy = string.Format("distinct {0}", expression);
                // Geometry is not needed to count values, so only attribute data is fetched.
                queryParameter.HasGeometry = false;
                queryParameter.ResultFields = new string[] { groupBy };
                queryParameter.JoinItems = joinItems;
                recordset = datasetVector.Query(queryParameter);

                //不超过最大值
                if (recordset == null || recordset.RecordCount > 3000)
                {
                    result = false;
                }
            }
            catch
            {
            }

            CommonToolkit.ReleaseRecordset(ref recordset);

            return result;
        }

        /// <summary>
        /// 获取数据集对应的缩略字母
        /// </summary>
        /// <param name="datasetType">数据集类型</param>
        /// <returns>缩略字母</returns>
        private string GetDatasetType(DatasetType datasetType)
        {
            // Letter used in the undefined-layer caption. Any type other than Point, Line or
            // Region gives an empty string, so the caption then ends with '_UndefinedGB_'.
            string result = string.Empty;
            switch (datasetType)
            {
                case DatasetType.Point:
                    result = "P";
                    break;

                case DatasetType.Line:
                    result = "L";
                    break;

                case DatasetType.Region:
                    result = "R";
                    break;

                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// 获取GB06
        /// </summary>
        /// <param name="root">配置文件根节点</param>
        /// <param name="iGB">国标类型</param>
        /// <param name="GBType">国标类型</param>
        /// <returns>返回GB06</returns>
        private int GetGB06(XmlNode root, string GB, string GBType)
        {
            // GB06 codes come from the text itself: the first six characters plus '0', so
            // '12345678' becomes 1234560. Shorter text, or non-digits, give 0.
            int GB06 = 0;
            if (GBType == "GB06")
            {
                if (GB.Length >= 6)
                {
                    string gb = GB.Substring(0, 6) + "0";
                    int.TryParse(gb, out GB06);
                }
            }
            else if (GBType == "GB92")
            {
                // GB92 codes are looked up in the given XML tree. The first top-level branch that
                // yields a positive ClassID wins.
                foreach (XmlNode childNode in root.ChildNodes)
                {
                    GB06 = GetGB06(childNode, GB);
                    if (GB06 > 0)
                    {
                        break;
                    }
                }
            }
            // Any other type string returns 0.
            return GB06;
        }

        /// <summary>
        /// 获取GB06
        /// </summary>
        /// <param name="node">配置文件节点</param>
        /// <param name="GB">国标类型</param>
        /// <returns>返回GB06</returns>
        private int GetGB06(XmlNode node, string GB)
        {
            // Depth-first search. A node whose GB92ID attribute equals the text returns its parsed
            // ClassID. Otherwise children are searched in order and the first positive result
            // wins, so 0 means not found or not parsable.
            int GB06 = 0;
            if (node.Attributes["GB92ID"] != null && node.Attributes["GB92ID"].Value == GB)
            {
                // A matching node must also carry a ClassID attribute.
                string gb = node.Attributes["ClassID"].Value;
                int.TryParse(gb, out GB06);
            }
            else if (node.ChildNodes.Count > 0)
            {
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    GB06 = GetGB06(childNode, GB);
                    if (GB06 > 0)
                    {
                        break;
                    }
                }
            }
            return GB06;
        }

        /// <summary>
        /// 符号ID赋值
        /// </summary>
        /// <param name="GB">国家标准</param>
        /// <param name="blc">级别</param>
        /// <returns>符号ID</returns>
        private int GetSymbolID(string GB, int blc)
        {
            // Appends the level to the code, so '1234560' with 3 gives 12345603. Code '0',
            // non-digits, or a result too large for Int32 all give 0.
            int symbolID = 0;
            if (GB != "0")
            {
                string ID = GB + blc;
                int.TryParse(ID, out symbolID);
            }
            return symbolID;
        }

        /// <summary>
        /// 符号ID赋值
        /// </summary>
        /// <param name="GB">国家标准</param>
        /// <param name="blc">级别</param>
        /// <returns>符号ID</returns>
        private int GetSymbolID(string GB, int blc, string GBType)
        {
            // GB06 appends the level to the code directly. GB92 first maps the code to a ClassID
            // through the feature dictionary and appends the level to that.
            int symbolID = 0;

            if (GBType == "GB06")
            {
                string ID = GB + blc;
                int.TryParse(ID, out symbolID);
            }
            else if (GBType == "GB92")
            {
                XmlElement root = null;

                // Uses the shared feature dictionary document and searches its root's children in
                // order.
                root = CommonToolkit.MappingSpecificationWrap.FeatureDictionay.DocumentElement;

                foreach (XmlNode childNode in root.ChildNodes)
                {
                    symbolID = GetSymbolID(childNode, GB, blc);
                    if (symbolID > 0)
                    {
                        break;
                    }
                }
            }

            return symbolID;
        }

        /// <summary>
        /// 获取SymbolID
        /// </summary>
        /// <param name="node">配置文件节点</param>
        /// <param name="GB">国家标准</param>
        /// <param name="blc">级别</param>
        /// <returns>返回SymbolID</returns>
        private int GetSymbolID(XmlNode node, string GB, int blc)
        {
            // Same depth-first walk as GetGB06(node, GB), but the level is appended before
            // parsing, so ClassID '1234560' with level 2 gives 12345602.
            int symbolID = 0;
            if (node.Attributes["GB92ID"] != null && node.Attributes["GB92ID"].Value == GB)
            {
                string symID = node.Attributes["ClassID"].Value + blc;
                int.TryParse(symID, out symbolID);
            }
            else if (node.ChildNodes.Count > 0)
            {
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    symbolID = GetSymbolID(childNode, GB, blc);
                    if (symbolID > 0)
                    {
                        break;
                    }
                }
            }
            return symbolID;
        }

        /// <summary>
        /// 制作默认LabelLayer
        /// </summary>
        /// <param name="expression">字段表达式</param>
        /// <param name="mappingDataset">MappingDataset</param>
        /// <param name="scaleType">地图比例尺级别</param>
        /// <param name="gbType">国标类型</param>
        /// <returns>默认LabelLayer</returns>
        private ThemeLabel MakeDefaultThemeLabel(Map map, string defaultLabelField, string GBField, string GB)
        {
            // Returns a label theme with the given label field and the default text style. After
            // an exception, it returns null or the theme as far as it was set.
            ThemeLabel themeLabel = null;
            Recordset recordset = null;
            try
            {
                // The first layer's display filter is set to a single code, for example
                // 'GB06=1234560', before its joined recordset is opened.
                map.Layers[0].DisplayFilter.AttributeFilter = GBField + "=" + GB;
                recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(map.Layers[0], true);
                if (recordset != null)
                {
                    recordset.Dispose();
                }

                // The label theme is built without reading the recordset or the filtered values.
                themeLabel = new ThemeLabel();

                themeLabel.LabelExpression = defaultLabelField;
                themeLabel.UniformStyle = GetDefaultTextStyle();
                // Both flow labeling and labeling of small geometries are switched on.
                themeLabel.IsFlowEnabled = true;
                themeLabel.IsSmallGeometryLabeled = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (recordset != null)
                {
                    recordset.Dispose();
                }
            }

            return themeLabel;
        }

        private TextStyle GetDefaultTextStyle()
        {
            // Black text on a white background, in the system message box font, with a fixed size,
            // width 0 and OpaqueRate 0. The result is null only if building the style throws.
            TextStyle textStyle = null;
            try
            {
                textStyle = new TextStyle();
                textStyle.FontName = SystemFonts.MessageBoxFont.Name;
                textStyle.FontWidth = 0;
                textStyle.FontHeight = 3.886925795053004;
                textStyle.IsSizeFixed = true;
                textStyle.OpaqueRate = 0;
                textStyle.Outline = false;
                textStyle.ForeColor = Color.Black;
                textStyle.BackColor = Color.White;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return textStyle;
        }

        /// <summary>
        /// 获取图层可显示比例尺
        /// </summary>
        /// <param name="level">级别</param>
        /// <returns></returns>
        private double GetVisibleScale(int level)
        {
            // Levels 1 to 20 map to fixed scale values, each roughly twice the one before. Any
            // other level gives 0.
            double scale = 0;
            switch (level)
            {
                case 1:
                    scale = 3.3803271432574796E-09;
                    break;

                case 2:
                    scale = 6.760654286286427E-09;
                    break;

                case 3:
                    scale = 1.3521308573486984E-08;
                    break;

                case 4:
                    scale = 2.7042617146973967E-08;
                    break;

                case 5:
                    scale = 5.408523427932187E-08;
                    break;

                case 6:
                    scale = 1.0817046855864374E-07;
                    break;

                case 7:
                    scale = 2.163409371172875E-07;
                    break;

                case 8:
                    scale = 4.32681874234575E-07;
                    break;

                case 9:
                    scale = 8.6536374846915E-07;
                    break;

                case 10:
                    scale = 1.7307274969383E-06;
                    break;

                case 11:
                    scale = 3.4614550537849545E-06;
                    break;

                case 12:
                    scale = 6.922909867936495E-06;
                    break;

                case 13:
                    scale = 1.3845820694406675E-05;
                    break;

                case 14:
                    scale = 2.769164138881335E-05;
                    break;

                case 15:
                    scale = 5.53832827776267E-05;
                    break;

                case 16:
                    scale = 1.1076650420912716E-04;
                    break;

                case 17:
                    scale = 2.2153300841825432E-04;
                    break;

                case 18:
                    scale = 4.4306601683650863E-04;
                    break;

                case 19:
                    scale = 8.861320336730173E-04;
                    break;

                case 20:
                    scale = 1.7722640673460345E-03;
                    break;

                default:
                    break;
            }
            return scale;
        }

        /// <summary>
        /// 数据显示过程
        /// </summary>
        private void DataDisplayProcess()
        {
        }

        /// <summary>
        /// 获取属性过滤器
        /// </summary>
        /// <param name="GB"></param>
        /// <returns>属性过滤器</returns>
        private string GetAttributeFilter(int GB)
        {
            return "";
        }

        /// <summary>
        /// 制作专题图LabelLayer
        /// </summary>
        /// <param name="mappingDataset">MappingDataset</param>
        /// <param name="scaleType">地图比例尺级别</param>
        /// <param name="gbType">国标类型</param>
        private List<ThemeLabelLayer> MakeThemeLabelLayer(MappingDataset mappingDataset, int displayScaleGrade, Map map, bool isHasMaxScale, bool isHasMinScale)
        {
            // Builds one label layer per label entry of this grade's standard for the dataset's
            // feature key. A missing grade is logged and gives an empty list.
            List<ThemeLabelLayer> themeLabelLayers = new List<ThemeLabelLayer>();
            try
            {
                int datasetType = Convert.ToInt32(mappingDataset.FeatureType);
                Dictionary<string, DisplayGBStandard> displayGBStandards = this.m_displayStandard[displayScaleGrade];
                string index = datasetType + mappingDataset.Dataset.Type.ToString();
                if (displayGBStandards.Keys.Contains(index))
                {
                    DisplayGBStandard displayGBStandard = displayGBStandards[index];
                    List<LabelInfo> labelInfos = displayGBStandard.LabelInfos;

                    if (labelInfos != null && labelInfos.Count > 0)
                    {
                        // labelCount indexes LabelNames and PathLabelTemplate. It advances only
                        // when GetGB06IDLabels found codes, which is exactly when that method
                        // appended one name and one path, so the index and both lists stay
                        // aligned.
                        int labelCount = 0;
                        // Both lists are rebuilt on every call, so they hold only the labels of
                        // the grade processed most recently for this dataset.
                        mappingDataset.LabelNames = new List<string>();
                        mappingDataset.PathLabelTemplate = new List<string>();
                        for (int i = 0; i < labelInfos.Count; i++)
                        {
                            // Returns the codes of this label entry that have features in the
                            // dataset. On the first hit it appends the entry's name and template
                            // path.
                            List<int> GBID06s = this.GetGB06IDLabels(labelInfos[i], mappingDataset);

                            if (GBID06s != null && GBID06s.Count > 0)
                            {
                                // The filter ORs the found codes, for example 'GB06 = 10 Or GB06 =
                                // 20', so the layer labels only those features.
                                string expression = GetExpressionByGBID(this.m_GB06Field, GBID06s);

                                ThemeLabel themeLabel = new ThemeLabel();
                                string stringThemeLabel = string.Empty;
                                // A missing template file skips the layer, but labelCount still
                                // advances below, which keeps the index aligned.
                                if (File.Exists(mappingDataset.PathLabelTemplate[labelCount]))
                                {
                                    // The template is an XML label theme, read as UTF-8 and loaded
                                    // with FromXML.
                                    stringThemeLabel = File.ReadAllText(mappingDataset.PathLabelTemplate[labelCount], Encoding.UTF8);
                                    themeLabel.FromXML(stringThemeLabel);
                                    Layer layer = map.Layers.Add(mappingDataset.Dataset, themeLabel, true);

                                    layer.Caption = mappingDataset.LabelNames[labelCount];
                                    double[] scales = _PluginAutoMapMaking.GetMaxAndMinFixedScale(displayScaleGrade);
                                    if (isHasMaxScale)
                                    {
                                        layer.MaxVisibleScale = scales[0];
                                    }
                                    if (isHasMinScale)
                                    {
                                        layer.MinVisibleScale = scales[1];
                                    }
                                    // The template path is stored next to the map layer in the
                                    // result.
                                    ThemeLabelLayer themeLabelLayer = new ThemeLabelLayer();
                                    themeLabelLayer.MapLayer = layer;
                                    themeLabelLayer.TemplatePath = mappingDataset.PathLabelTemplate[labelCount];
                                    themeLabelLayers.Add(themeLabelLayer);
                                    this.SetLayerDisplayFilter(layer, expression);
                                }                            
                                labelCount++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return themeLabelLayers;
        }

        /// <summary>
        /// 获取注记
        /// </summary>
        /// <param name="expression">过滤表达式</param>
        /// <param name="expression06">过滤表达式(国家标准06)</param>
        /// <param name="expression06List">ExpressionDescruptorList集合</param>
        /// <param name="scaleType">级别</param>
        /// <param name="gbType">国家标准版本</param>
        /// <param name="handler">Handler</param>
        private List<int> GetGB06IDLabels(LabelInfo labelInfo, MappingDataset mappingDataset)
        {
            // Needs mappingDataset.LabelNames and PathLabelTemplate to be non-null lists, which
            // MakeThemeLabelLayer creates before calling.
            List<int> GBID06s = new List<int>();

            try
            {
                // isAdd ensures one name and one path per label entry, however many of its codes
                // match.
                bool isAdd = false;
                string expression = string.Empty;
                List<int> displayGBs = labelInfo.DisplayGBs;
                if (displayGBs != null && displayGBs.Count > 0)
                {
                    for (int i = 0; i < displayGBs.Count; i++)
                    {
                        int displayGB = displayGBs[i];
                        expression = this.m_GB06Field + "=" + Convert.ToInt32(displayGB);
                        // One query per code. A code without features is left out of the result.
                        int recordCount = this.QueryRecordsetCount(mappingDataset.Dataset, expression);
                        if (recordCount > 0)
                        {
                            GBID06s.Add(displayGB);
                            if (!isAdd)
                            {
                                mappingDataset.LabelNames.Add(labelInfo.LabelName);
                                mappingDataset.PathLabelTemplate.Add(labelInfo.TemplatePath);
                                isAdd = true;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return GBID06s;
        }

        /// <summary>
        /// 获取注记
        /// </summary>
        /// <param name="expression">过滤表达式</param>
        /// <param name="expression06">过滤表达式(国家标准06)</param>
        /// <param name="expression06List">ExpressionDescruptorList集合</param>
        /// <param name="scaleType">级别</param>
        /// <param name="gbType">国家标准版本</param>
        /// <param name="handler">Handler</param>
        private List<int> GetGB06IDLabels(XmlNode parentNode, MappingDataset mappingDataset)
        {
            // XML form of the overload above. Codes come from the GBID attributes of the child
            // nodes, and the name and path from the LabelName and TemplatePath attributes of the
            // parent.
            List<int> GBID06s = new List<int>();

            try
            {
                bool isAdd = false;
                string expression = string.Empty;
                if (parentNode != null && parentNode.ChildNodes != null && parentNode.ChildNodes.Count > 0)
                {
                    foreach (XmlNode node in parentNode.ChildNodes)
                    {
                        // A child without a GBID attribute, or with non-numeric text, throws. The
                        // catch then returns the codes found so far.
                        int displayGB = Convert.ToInt32(node.Attributes["GBID"].Value);
                        expression = this.m_GB06Field + "=" + Convert.ToInt32(displayGB);
                        int recordCount = this.QueryRecordsetCount(mappingDataset.Dataset, expression);
                        if (recordCount > 0)
                        {
                            GBID06s.Add(displayGB);
                            if (!isAdd)
                            {
                                mappingDataset.LabelNames.Add(parentNode.Attributes["LabelName"].Value);
                                mappingDataset.PathLabelTemplate.Add(parentNode.Attributes["TemplatePath"].Value);
                                isAdd = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return GBID06s;
        }

        /// <summary>
        /// 获取特殊国标编码及设置
        /// </summary>
        /// <param name="symbolID">符号ID</param>
        /// <returns>获取特殊国标编码</returns>
        private Dictionary<int, List<SpecialGBID>> GetSpecialGBIDs()
        {
            // Parses the special-symbol configuration. Root children are levels carrying 'level'.
            // Their children are codes carrying 'id' and 'geotype'. Each code's children are
            // symbols with id, name, fieldname, fieldfilter, directionField and scales.
            Dictionary<int, List<SpecialGBID>> result = new Dictionary<int, List<SpecialGBID>>();

            try
            {
                XmlDocument specialSymbolConfig = CommonToolkit.MappingSpecificationWrap.SpecialSymbolDictionay;

                XmlElement root = specialSymbolConfig.DocumentElement; ;
                if (root.ChildNodes != null && root.ChildNodes.Count > 0)
                {
                    for (int i = 0; i < root.ChildNodes.Count; i++)
                    {
                        XmlElement levelNode = root.ChildNodes[i] as XmlElement;
                        // A repeated level value makes Dictionary.Add throw at the end of this
                        // pass. The catch keeps the levels read before it.
                        int level = Convert.ToInt32(levelNode.Attributes["level"].Value);
                        List<SpecialGBID> specialGBIDs = new List<SpecialGBID>();
                        if (levelNode.ChildNodes != null && levelNode.ChildNodes.Count > 0)
                        {
                            for (int j = 0; j < levelNode.ChildNodes.Count; j++)
                            {
                                XmlElement GBIDNode = levelNode.ChildNodes[j] as XmlElement;
                                SpecialGBID specialGBID = new SpecialGBID();
                                // A '0' is appended to the configured id, so '123456' becomes
                                // 1234560, matching the codes ending in 0 that
                                // StasticSpecialAndCommonGBID treats as special.
                                specialGBID.GBID = Convert.ToInt32(GBIDNode.Attributes["id"].Value + "0");
                                specialGBID.DatasetType = GBIDNode.Attributes["geotype"].Value;
                                if (GBIDNode.ChildNodes != null && GBIDNode.ChildNodes.Count > 0)
                                {
                                    for (int k = 0; k < GBIDNode.ChildNodes.Count; k++)
                                    {
                                        int symbolID = Convert.ToInt32(GBIDNode.ChildNodes[k].Attributes["id"].Value);
                                        string symbolName = GBIDNode.ChildNodes[k].Attributes["name"].Value;
                                        string fieldName = GBIDNode.ChildNodes[k].Attributes["fieldname"].Value;
                                        string fieldFilter = GBIDNode.ChildNodes[k].Attributes["fieldfilter"].Value;
                                        string directionField = GBIDNode.ChildNodes[k].Attributes["directionField"].Value;
                                        string scales = GBIDNode.ChildNodes[k].Attributes["scales"].Value;
                                        // scales is a comma list of MappingDataScale numbers, for
                                        // example '1,2'.
                                        List<MappingDataScale> mappingScales = this.GetMappingDataScales(scales);
                                        SpecialSymbol specialSymbol = new SpecialSymbol(symbolID, symbolName, fieldName, fieldFilter, directionField, mappingScales);
                                        specialGBID.SpecialSymbols.Add(specialSymbol);
                                    }
                                }
                                specialGBIDs.Add(specialGBID);
                            }
                        }

                        result.Add(level, specialGBIDs);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 获取显示标准专题图（形状与注记信息）
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, Dictionary<string, DisplayGBStandard>> GetEmapDisplayStandard()
        {
            // Each root child is one display scale grade, numbered from 1 by its position. Its
            // Features element lists feature classes, and its Labels element lists label entries.
            Dictionary<int, Dictionary<string, DisplayGBStandard>> displayMap = new Dictionary<int, Dictionary<string, DisplayGBStandard>>();

            try
            {
                XmlDocument emapDisplayStandard = CommonToolkit.MappingSpecificationWrap.EmapDisplayStandard;
                XmlElement root = emapDisplayStandard.DocumentElement;
                if (root.ChildNodes != null && root.ChildNodes.Count > 0)
                {
                    for (int i = 0; i < root.ChildNodes.Count; i++)
                    {
                        Dictionary<string, DisplayGBStandard> displayStandards = new Dictionary<string, DisplayGBStandard>();

                        // The indexer returns the first child element named Features. A grade
                        // without one is not added, so its number is missing from the result.
                        XmlNode featureNode = root.ChildNodes[i]["Features"];
                        if (featureNode != null && featureNode.ChildNodes != null && featureNode.ChildNodes.Count > 0)
                        {
                            for (int j = 0; j < featureNode.ChildNodes.Count; j++)
                            {
                                XmlNode featureSubNode = featureNode.ChildNodes[j];
                                DisplayGBStandard displayGBStandard = new DisplayGBStandard();

                                string dataType = featureSubNode.Attributes["GeometryType"].Value;
                                // Class must be an integer. It becomes the FeatureType and, as
                                // text, the first part of the key.
                                FeatureType featureType = (FeatureType)Convert.ToInt32(featureSubNode.Attributes["Class"].Value);
                                string featureName = featureSubNode.Attributes["FeatureName"].Value;

                                displayGBStandard.DatasetType = dataType;
                                displayGBStandard.FeatureType = featureType;
                                displayGBStandard.FeatureName = featureName;

                                // Feature nodes without code children are not stored, so datasets
                                // of that class get no layers at this grade.
                                if (featureSubNode.ChildNodes != null && featureSubNode.ChildNodes.Count > 0)
                                {
                                    // Class '3' with GeometryType 'Region' gives the key
                                    // '3Region'. The text is used as written, so '03' would not
                                    // match the key StasticSpecialAndCommonGBID builds from the
                                    // enum value.
                                    string index = featureSubNode.Attributes["Class"].Value + dataType;

                                    //地物类型
                                    List<CommonGBInfo> commonGBInfos = new List<CommonGBInfo>();
                                    for (int k = 0; k < featureSubNode.ChildNodes.Count; k++)
                                    {
                                        XmlNode GBIDNode = featureSubNode.ChildNodes[k];
                                        CommonGBInfo commonGBInfo = new CommonGBInfo();
                                        commonGBInfo.GBID06 = Convert.ToInt32(GBIDNode.Attributes["GBID"].Value);
                                        commonGBInfo.FeatureType = featureType;
                                        commonGBInfo.Caption = GBIDNode.Attributes["Name"].Value;
                                        commonGBInfos.Add(commonGBInfo);
                                    }
                                    displayGBStandard.GBInfos = commonGBInfos;

                                    //标签制图表达式
                                    XmlNode labelStandardNode = root.ChildNodes[i]["Labels"];
                                    // Label entries are kept only when their Class text and
                                    // GeometryType equal those of this feature node.
                                    if (labelStandardNode != null && labelStandardNode.ChildNodes != null && labelStandardNode.ChildNodes.Count > 0)
                                    {
                                        List<LabelInfo> labelInfos = new List<LabelInfo>();
                                        for (int k = 0; k < labelStandardNode.ChildNodes.Count; k++)
                                        {
                                            XmlNode labelNode = labelStandardNode.ChildNodes[k];
                                            if (labelNode.Attributes["Class"].Value.Equals(featureSubNode.Attributes["Class"].Value) && labelNode.Attributes["GeometryType"].Value.Equals(dataType))
                                            {
                                                LabelInfo labelInfo = new LabelInfo();
                                                labelInfo.LabelName = labelNode.Attributes["LabelName"].Value;
                                                labelInfo.TemplatePath = labelNode.Attributes["TemplatePath"].Value;

                                                if (labelNode.ChildNodes != null && labelNode.ChildNodes.Count > 0)
                                                {
                                                    for (int m = 0; m < labelNode.ChildNodes.Count; m++)
                                                    {
                                                        XmlNode gbIdNode = labelNode.ChildNodes[m];
                                                        int gbid = Convert.ToInt32(gbIdNode.Attributes["GBID"].Value);
                                                        labelInfo.DisplayGBs.Add(gbid);
                                                    }
                                                }

                                                labelInfos.Add(labelInfo);
                                            }

                                            // Assigned inside the loop, to the same list each
                                            // time, so the feature ends with every matching entry.
                                            // When the Labels element has no children, LabelInfos
                                            // is not assigned here.
                                            displayGBStandard.LabelInfos = labelInfos;
                                        }
                                    }
                                    // A repeated Class and GeometryType pair within one grade
                                    // makes Add throw. The catch logs it and returns the grades
                                    // read so far.
                                    displayStandards.Add(index, displayGBStandard);
                                }
                            }
                            displayMap.Add(i + 1, displayStandards);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return displayMap;
        }

        /// <summary>
        /// 获取数据比例尺
        /// </summary>
        /// <param name="strScales">比例尺字符串</param>
        /// <returns>数据比例尺集合</returns>
        private List<MappingDataScale> GetMappingDataScales(string strScales)
        {
            // '1,3' yields two scales cast from 1 and 3, without any range check. An empty or
            // non-numeric part throws, and the catch returns the values parsed before it, so an
            // empty string gives an empty list.
            List<MappingDataScale> mappingDataScales = new List<MappingDataScale>();

            try
            {
                string[] strMappingDataScales = strScales.Split(',');
                if (strMappingDataScales != null && strMappingDataScales.Length > 0)
                {
                    for (int i = 0; i < strMappingDataScales.Length; i++)
                    {
                        int iMappingDataScales = Convert.ToInt32(strMappingDataScales[i]);
                        mappingDataScales.Add((MappingDataScale)iMappingDataScales);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return mappingDataScales;
        }

        /// <summary>
        /// 按照作图顺序对数据集进行排序
        /// </summary>
        /// <param name="datasets">数据集集合</param>
        /// <returns></returns>
        private List<MappingDataset> SortByDatasetType(List<MappingDataset> datasets)
        {
            // Groups datasets by feature class and joins the groups in a fixed order: boundary,
            // landform, vegetation and soil, river, transportation, settlement, pipeline, base
            // location. Datasets of any other class are dropped, and order within a group is kept.
            List<MappingDataset> mappingDatasets = new List<MappingDataset>();

            try
            {
                List<MappingDataset> baseLocations = new List<MappingDataset>();
                List<MappingDataset> rivers = new List<MappingDataset>();
                List<MappingDataset> settlementPlaceAndFacilities = new List<MappingDataset>();
                List<MappingDataset> transportations = new List<MappingDataset>();
                List<MappingDataset> pipleLines = new List<MappingDataset>();
                List<MappingDataset> boundaryAndPoliticals = new List<MappingDataset>();
                List<MappingDataset> landforms = new List<MappingDataset>();
                List<MappingDataset> vegetationAndSoilProperties = new List<MappingDataset>();
                // A null list throws here. The catch logs it and returns an empty list.
                for (int i = 0; i < datasets.Count; i++)
                {
                    if (datasets[i].FeatureType == FeatureType.BaseLocation)
                    {
                        baseLocations.Add(datasets[i]);
                    }
                    else if (datasets[i].FeatureType == FeatureType.River)
                    {
                        rivers.Add(datasets[i]);
                    }
                    else if (datasets[i].FeatureType == FeatureType.SettlementPlaceAndFacilities)
                    {
                        settlementPlaceAndFacilities.Add(datasets[i]);
                    }
                    else if (datasets[i].FeatureType == FeatureType.Transportation)
                    {
                        transportations.Add(datasets[i]);
                    }
                    else if (datasets[i].FeatureType == FeatureType.PipleLine)
                    {
                        pipleLines.Add(datasets[i]);
                    }
                    else if (datasets[i].FeatureType == FeatureType.BoundaryAndPolitical)
                    {
                        boundaryAndPoliticals.Add(datasets[i]);
                    }
                    else if (datasets[i].FeatureType == FeatureType.Landform)
                    {
                        landforms.Add(datasets[i]);
                    }
                    else if (datasets[i].FeatureType == FeatureType.VegetationAndSoilProperty)
                    {
                        vegetationAndSoilProperties.Add(datasets[i]);
                    }
                }

                if (boundaryAndPoliticals != null && boundaryAndPoliticals.Count > 0)
                {
                    mappingDatasets.AddRange(boundaryAndPoliticals);
                }

                if (landforms != null && landforms.Count > 0)
                {
                    mappingDatasets.AddRange(landforms);
                }

                if (vegetationAndSoilProperties != null && vegetationAndSoilProperties.Count > 0)
                {
                    mappingDatasets.AddRange(vegetationAndSoilProperties);
                }
                if (rivers != null && rivers.Count > 0)
                {
                    mappingDatasets.AddRange(rivers);
                }
                if (transportations != null && transportations.Count > 0)
                {
                    mappingDatasets.AddRange(transportations);
                }

                if (settlementPlaceAndFacilities != null && settlementPlaceAndFacilities.Count > 0)
                {
                    mappingDatasets.AddRange(settlementPlaceAndFacilities);
                }
                if (pipleLines != null && pipleLines.Count > 0)
                {
                    mappingDatasets.AddRange(pipleLines);
                }
                if (baseLocations != null && baseLocations.Count > 0)
                {
                    mappingDatasets.AddRange(baseLocations);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return mappingDatasets;
        }

        /// <summary>
        /// 制作地图
        /// </summary>
        /// <param name="percent">进度值</param>
        /// <param name="dictionarySpecialGBIDs">特殊地物</param>
        /// <param name="dictionary">数据集分类集合</param>
        /// <param name="datasetType">数据集类型</param>
        /// <param name="map">地图</param>
        /// <param name="displayScaleGrade">显示比例尺</param>
        private void MakeThemeUniqueLayerByDatasetType(int percent, Dictionary<int, List<SpecialGBID>> dictionarySpecialGBIDs, Dictionary<DatasetType, List<MappingDataset>> dictionary, DatasetType datasetType, Map map, int displayScaleGrade, bool isHasMaxScale, bool isHasMinScale)
        {
            try
            {
                // ClassifyByDatasetType adds all three geometry keys, so this lookup finds a list
                // for Region, Line and Point.
                List<MappingDataset> mappingDatasets = dictionary[datasetType];

                // Layers are added in the feature-class order returned by SortByDatasetType.
                List<MappingDataset> sortDatasets = this.SortByDatasetType(mappingDatasets);
                if (sortDatasets != null && sortDatasets.Count > 0)
                {
                    for (int i = 0; i < sortDatasets.Count; i++)
                    {
                        // Undefined codes are queried once per dataset and cached on it, so later
                        // grades and data-source passes reuse the first result.
                        if (!sortDatasets[i].IsUndefinedIDSearched)
                        {
                            sortDatasets[i].UndefinedIDs = new List<int>();
                            sortDatasets[i].UndefinedIDs = GetUndefinedGBs(sortDatasets[i].Dataset, sortDatasets[i].GBField);
                            sortDatasets[i].IsUndefinedIDSearched = true;
                        }

                        // 有未定义种别，请修改地物分类样式库
                        if (sortDatasets[i].UndefinedIDs != null && sortDatasets[i].UndefinedIDs.Count > 0)
                        {
                            // The undefined-code layer is added before the standard layers of the
                            // same dataset.
                            this.MakeUndefinedThemeUniqueLayer(sortDatasets[i], displayScaleGrade, map, isHasMaxScale, isHasMinScale);
                        }
                        this.MakeThemeUniqueLayer(dictionarySpecialGBIDs, sortDatasets[i], displayScaleGrade, map, isHasMaxScale, isHasMinScale);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显式数据集类型分类
        /// </summary>
        /// <param name="mappingDatasources">地物数据集</param>
        /// <returns></returns>
        private Dictionary<DatasetType, List<MappingDataset>> ClassifyByDatasetType(List<MappingDataset> mappingDatasets)
        {
            // Keeps only exact Point, Line and Region datasets, so a Network or Point3D dataset
            // lands in no list. All three keys are added even with empty lists, unless an
            // exception occurs earlier.
            Dictionary<DatasetType, List<MappingDataset>> dictionary = new Dictionary<DatasetType, List<MappingDataset>>();

            try
            {
                List<MappingDataset> points = new List<MappingDataset>();
                List<MappingDataset> lines = new List<MappingDataset>();
                List<MappingDataset> regions = new List<MappingDataset>();
                for (int i = 0; i < mappingDatasets.Count; i++)
                {
                    if (mappingDatasets[i].Dataset.Type == DatasetType.Point)
                    {
                        points.Add(mappingDatasets[i]);
                    }
                    else if (mappingDatasets[i].Dataset.Type == DatasetType.Line)
                    {
                        lines.Add(mappingDatasets[i]);
                    }
                    else if (mappingDatasets[i].Dataset.Type == DatasetType.Region)
                    {
                        regions.Add(mappingDatasets[i]);
                    }
                }

                dictionary.Add(DatasetType.Point, points);
                dictionary.Add(DatasetType.Line, lines);
                dictionary.Add(DatasetType.Region, regions);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return dictionary;
        }

        /// <summary>
        /// 显式数据集类型分类
        /// </summary>
        /// <param name="mappingDatasources">地物数据源</param>
        /// <returns></returns>
        private Dictionary<DatasetType, List<MappingDataset>> ClassifyByDatasetType(List<MappingDatasource> mappingDatasources)
        {
            // Same split over the datasets of all data sources, taken in data-source order. A null
            // or empty input still yields the three empty lists.
            Dictionary<DatasetType, List<MappingDataset>> dictionary = new Dictionary<DatasetType, List<MappingDataset>>();

            try
            {
                List<MappingDataset> points = new List<MappingDataset>();
                List<MappingDataset> lines = new List<MappingDataset>();
                List<MappingDataset> regions = new List<MappingDataset>();
                if (mappingDatasources != null && mappingDatasources.Count > 0)
                {
                    for (int i = 0; i < mappingDatasources.Count; i++)
                    {
                        List<MappingDataset> mappingDatasets = mappingDatasources[i].Datasets;
                        for (int j = 0; j < mappingDatasets.Count; j++)
                        {
                            if (mappingDatasets[j].Dataset.Type == DatasetType.Point)
                            {
                                points.Add(mappingDatasets[j]);
                            }
                            else if (mappingDatasets[j].Dataset.Type == DatasetType.Line)
                            {
                                lines.Add(mappingDatasets[j]);
                            }
                            else if (mappingDatasets[j].Dataset.Type == DatasetType.Region)
                            {
                                regions.Add(mappingDatasets[j]);
                            }
                        }
                    }
                }

                dictionary.Add(DatasetType.Point, points);
                dictionary.Add(DatasetType.Line, lines);
                dictionary.Add(DatasetType.Region, regions);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return dictionary;
        }

        /// <summary>
        /// 获取未定义的地物
        /// </summary>
        /// <param name="datasetVector">矢量数据集</param>
        /// <param name="expression">字段表达式</param>
        /// <returns>返回null或未定义的地物</returns>
        private List<int> GetUndefinedGBs(DatasetVector datasetVector, string sourceGBID)
        {
            // Finds the distinct source-field codes of records whose GB06 field is null, that is,
            // codes with no GB06 value. It returns an empty list when there are none or the query
            // fails.
            List<int> undefinedIDs = new List<int>();

            try
            {
                QueryParameter queryParameter = new QueryParameter();
                // Grouping by the source field returns each code once, so the undefined theme gets
                // no duplicate items.
                queryParameter.GroupBy = new string[] { sourceGBID };
                queryParameter.AttributeFilter = this.m_GB06Field + " is null";
                queryParameter.CursorType = CursorType.Static;
                queryParameter.HasGeometry = false;
                queryParameter.ResultFields = new string[] { sourceGBID };
                Recordset recordset = datasetVector.Query(queryParameter);
                if (recordset != null && recordset.RecordCount > 0)
                {
                    int count = 0;
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        // The source field has to be readable as Int32 for each grouped record.
                        undefinedIDs.Add(recordset.GetInt32(sourceGBID));
                        count++;
                        recordset.MoveNext();
                    }
                }

                CommonToolkit.ReleaseRecordset(ref recordset);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return undefinedIDs;
        }

        #endregion Private Methods

        /// <summary>
        /// 触发进度事件
        /// </summary>
        /// <param name="sender">事件发生的程序</param>
        /// <param name="e">进度参数</param>
        internal void OnStepped(object sender, SteppedEventArgs e)
        {
            // Handlers run synchronously on the caller's thread, so changes such as Cancel are
            // visible as soon as this returns. With no subscribers, nothing happens and the run
            // continues.
            if (this.Stepped != null)
            {
                this.Stepped(sender, e);
            }
        }
    }
}
