/*
 * Lets the user rebuild and restyle a grid range theme held in m_theme. The range method, count
 * and size boxes choose how ThemeGridRange.MakeDefault splits the grid's values, the caption
 * format box rewrites item captions, and the color scheme box recolors the items. User edits
 * change m_theme, hand it to the items manager for display and set m_bNeedSave; when
 * GlobalParameters.ThemeInstantRefresh is on, the content of m_theme is copied by XML into the
 * layer's own theme and the layer tree and map are refreshed. Most handlers act only when their
 * control has focus, so values the code writes into the controls itself do not start rebuilds.
 * DatasetGrid should be set before Theme, because the Theme setter reads the grid's minimum and
 * maximum.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal partial class _ThemeGridRangeProperty : UIUserControl
	{
        /// <summary>
        /// Display name of the last range method actually applied. It is compared with the newly
        /// chosen item's Name to skip needless rebuilds, and it is used to restore the selection
        /// when a method is refused.
        /// </summary>
        private string m_preRangeMode;
        /// <summary>
        /// Set to true after any edit of m_theme. Cleared only by RefreshTheme, once the theme has
        /// reached the layer and the map has been redrawn.
        /// </summary>
        public bool m_bNeedSave;
        private DatasetGrid m_datasetGrid;
        private Layer m_layer;
        /// <summary>
        /// Working theme that this control edits. The layer's theme only gets these changes when
        /// RefreshLayersTreeNode copies them over by XML.
        /// </summary>
        private ThemeGridRange m_theme;
        private IFormMap m_formMap;
        private string m_themeGridRangeName;

		public _ThemeGridRangeProperty()
		{
            m_formMap = null;
            m_theme = null;
            m_datasetGrid = null;
			m_bNeedSave = false;
            // Matches the method item at index 0 that InitializeControl selects, so the first real
            // change of method is seen as a change.
            m_preRangeMode = MapViewResources.String_RangeMode_EqualInterval;
			// InitializeComponent has to run first, because InitializeControl fills combo boxes
			// that InitializeComponent creates.
			InitializeComponent();
            InitializeControl();
            this.Load += new EventHandler(_ThemeGridRangeProperty_Load);
            // Replaces the Minimum value set by the designer with 0. Any computed range size below
            // 0 is then rejected when UpdateControl assigns Value.
            this.m_numericUpDownRangeSize.Minimum = 0;
            // Leaving the size box rebuilds the ranges the same way leaving the count box does.
            // The shared handler reads Text from the sender as a Control, so it works for this
            // sender as well.
            this.m_numericUpDownRangeSize.LostFocus += new EventHandler(m_comboBoxRangeCount_LostFocus);
            // Fires when the manager edits individual items, so the count box, the save flag and
            // the optional refresh follow edits made in the item list.
            this.m_themeGridRangeManager.ThemeGridRangeItemChanged += new ThemeGridRangeItemChangedEventHanlder(m_themeGridRangeManager_ThemeGridRangeItemChanged);
            // 分段数下拉添加子项
            this.m_comboBoxRangeCount.Items.Clear();
            // Offers 2 to 32 ranges, 31 entries. The box keeps its default DropDown style, so
            // other numbers can still be typed; KeyPress limits typing to digits.
            for (int i = 2; i <= 32; i++)
            {
                this.m_comboBoxRangeCount.Items.Add(i);
            }
            // Committing a typed count happens on LostFocus or on Enter in KeyPress. Picking an
            // entry from the list is handled by SelectedIndexChanged.
            this.m_comboBoxRangeCount.LostFocus += new EventHandler(m_comboBoxRangeCount_LostFocus);
            this.m_comboBoxRangeCount.SelectedIndexChanged += new EventHandler(m_comboBoxRangeCount_ValueChanged);
            this.m_comboBoxRangeCount.KeyPress += new KeyPressEventHandler(m_comboBoxRangeCount_KeyPress);
            this.m_comboBoxColorGradient.SelectedIndexChanged += new EventHandler(m_comboBoxColorGradient_SelectedIndexChanged);
		}

        private void _ThemeGridRangeProperty_Load(object sender, EventArgs e)
        {
            // Label texts from the designer are replaced with the localized resource strings once
            // the control loads.
            ProcessUIString();
        }

        private void ProcessUIString()
        {
            try
            {
                //Resources
                m_labelCaptionFormat.Text = MapViewResources.String_Label_CaptionFormat;
                m_labelColorScheme.Text = MapViewResources.String_Label_ColorScheme;
                m_labelRangeCount.Text = MapViewResources.String_Label_RangeCount;
                m_labelRangeMethod.Text = MapViewResources.String_Label_RangeMethed;
                m_labelRangeSize.Text = MapViewResources.String_Label_RangeSize;
            }
            catch (System.Exception ex)
            {
                // Failures are written to the application output as a stack trace and are not
                // shown to the user.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }	 
        }

        void m_comboBoxRangeCount_LostFocus(object sender, EventArgs e)
        {
            try
            {
                Control cmbVsender = sender as Control;
                string comboText = cmbVsender.Text;
                if (cmbVsender.Text.Length == 0)
                {
                    cmbVsender.Text = comboText;
                }
                // Rebuilds with whatever method is currently selected. CurrentTheme is then
                // reassigned so the manager redraws the new items. Any exception is swallowed
                // silently.
                DoRebuildThemeRange();
                m_themeGridRangeManager.CurrentTheme = m_theme;
            }
            catch
            {
            }
        }

        void m_comboBoxRangeCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter commits the typed count at once, without waiting for focus to leave the
                // box.
                if (e.KeyChar == '\r')
                {
                    DoRebuildThemeRange();
                    m_themeGridRangeManager.CurrentTheme = m_theme;
                }
                else if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    // Char 8 is Backspace, which is let through. Every other non-digit key is
                    // dropped by setting Handled; for example 'a' is discarded while '5' is kept.
                    if (e.KeyChar != ((char)8))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }	
        }

        private void m_themeGridRangeManager_ThemeGridRangeItemChanged(object sender, EventArgs e)
        {
            try
            {
                // The count box is left alone while it has focus, so text the user is typing is
                // not overwritten by the theme's current count.
                if (!this.m_comboBoxRangeCount.Focused)
                {
                    this.m_comboBoxRangeCount.Text = m_theme.Count.ToString();
                }
             
                this.m_bNeedSave = true;
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    RefreshTheme();
                }
            }
            catch
            { }
        }

       

        /// <summary>
        /// 将专题图应用到图层，并刷新图层树和地图
        /// </summary>
        public void RefreshTheme()
        {
            try
            {
                // The layer theme is updated before the map redraws, so the redraw shows the new
                // ranges. If m_formMap is null the redraw throws, the exception is swallowed, and
                // m_bNeedSave stays true.
                this.RefreshLayersTreeNode();
                m_formMap.MapControl.Map.Refresh();
                this.m_bNeedSave = false;
            }
            catch
            { }
        }

        private void RefreshLayersTreeNode()
        {
            try
            {
                // The layer keeps its own theme object. Its content is cleared and then replaced
                // from m_theme's XML. If the layer's theme is not a ThemeGridRange the cast yields
                // null, the exception is swallowed, and nothing is refreshed.
                ThemeGridRange byIDTheme = this.m_layer.Theme as ThemeGridRange;
                byIDTheme.Clear();
                byIDTheme.FromXML(m_theme.ToXML());
                // Finds the layer's node in the layers tree and refreshes it so the tree shows the
                // new items.
                LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                LayersTreeNodeBase node = layersTree.FindNode(this.m_layer);
                layersTree.RefreshNode(node);
            }
            catch
            { }
        }

        private void InitializeControl()
        {
            try
            {
                m_comboBoxColorGradient.InitializeColorScheme();
                m_comboBoxColorGradient.SelectedIndex = 0;

                m_comboBoxRangeMethod.Items.Clear();
                // Each item stores its RangeMode in Data and its display text in Name. The
                // selection handler compares Name with m_preRangeMode. Only these four methods are
                // offered.
                m_comboBoxRangeMethod.Items.Add(new ComboBoxItem(RangeMode.EqualInterval, MapViewResources.String_RangeMode_EqualInterval));
                m_comboBoxRangeMethod.Items.Add(new ComboBoxItem(RangeMode.SquareRoot, MapViewResources.String_RangeMode_SquareRoot));
                m_comboBoxRangeMethod.Items.Add(new ComboBoxItem(RangeMode.Logarithm, MapViewResources.String_RangeMode_Logarithm));
                m_comboBoxRangeMethod.Items.Add(new ComboBoxItem(RangeMode.CustomInterval, MapViewResources.String_RangeMode_CustomInterval));
                m_comboBoxRangeMethod.SelectedIndex = 0;

                //标注字段格式
                m_comboBoxCaptionFormat.Items.Clear();
                // Data holds the format string, where {0} is the range start and {1} is the end.
                // Name holds the sample text shown to the user.
                m_comboBoxCaptionFormat.Items.Add(new ComboBoxItem("{0} - {1}", "0 - 100"));
                //二阶区间
                m_comboBoxCaptionFormat.Items.Add(new ComboBoxItem("{0}<= X <{1}", "0<= X <100"));
                // Index 1, the interval style, is the default. The manager's LableFormat on the
                // next line is set to the same string to match.
                m_comboBoxCaptionFormat.SelectedIndex = 1;


                m_themeGridRangeManager.LableFormat = "{0}<= X <{1}";
                m_comboBoxRangeMethod.SelectedIndex = 0;
            }
            catch 
            { }
        }
        #region 属性定义
        /// <summary>
        /// Must be set before Theme. Otherwise UpdateControl fails when it reads MaxValue, the
        /// exception is swallowed, and the rest of the controls are never synced.
        /// </summary>
        public DatasetGrid DatasetGrid
        {
            set
            {
                this.m_datasetGrid = value;
            }
            get
            {
                return this.m_datasetGrid;
            }
        }

        public Layer Layer
        {
            set
            {
                this.m_layer = value;
            }
            get
            {
                return this.m_layer;
            }
        }

        public ThemeGridRange Theme
        {
            set
            {
                // A null theme is stored, but the controls keep showing their previous values.
                this.m_theme = value;
                if (this.m_theme != null)
                {
                    UpdateControl();
                }
            }
            get
            {
                return this.m_theme;
            }
        }

        private void UpdateControl()
        {
            try
            {
                // The count box is only written when there are at least two ranges, matching the
                // smallest entry in its list.
                if (this.m_theme.Count >= 2)
                {
                    this.m_comboBoxRangeCount.Text = this.m_theme.Count.ToString();
                }
                double max = this.m_datasetGrid.MaxValue;
                double min = this.m_datasetGrid.MinValue;
                try
                {
                    if (this.m_theme.Count >= 2)
                    {
                        // Range size is the data span divided by the range count. For min 0, max
                        // 100 and 5 ranges this gives 20; with fewer than 2 ranges the span is
                        // divided by 10 instead. The box is not focused here, so its ValueChanged
                        // handler does not rebuild.
                        this.m_numericUpDownRangeSize.Value = Convert.ToDecimal((max - min) / this.m_theme.Count);
                    }
                    else
                    {
                        this.m_numericUpDownRangeSize.Value = Convert.ToDecimal((max - min) / 10);
                    }
                }
                catch
                {
                }
                // Selects the method item whose RangeMode equals the theme's. If none matches, the
                // selection is left unchanged. The selection handler returns early because the box
                // is unfocused.
                foreach (var item in this.m_comboBoxRangeMethod.Items)
                {
                    ComboBoxItem i = item as ComboBoxItem;
                    if (i == null)
                    {
                        continue;
                    }
                    RangeMode r = (RangeMode)i.Data;
                    if (r != this.m_theme.RangeMode)
                    {
                        continue;
                    }
                    this.m_comboBoxRangeMethod.SelectedItem = i;
                    break;
                }
                if (this.m_theme.Count > 0)
                {
                    // The caption style is guessed from the end items. A '<' such as in "min< X
                    // <20" selects the interval format; otherwise the dash format is chosen.
                    bool b =
                   this.m_theme[0].Caption.Contains("<") ||
                   this.m_theme[this.m_theme.Count - 1].Caption.Contains("<");
                    if (b)
                    {
                        this.m_comboBoxCaptionFormat.SelectedIndex = 1;//更改彩色专题图时 面板网格范围左右间隔符将发生变化
                    }
                    else
                    {
                        this.m_comboBoxCaptionFormat.SelectedIndex = 0;
                    }
                }
                if (this.m_comboBoxColorGradient.Items.Count > 0)
                {
                    // This only selects a scheme in the box. The items keep the colors they
                    // already have.
                    GetColorScheme();
                }
                this.m_themeGridRangeManager.CurrentDataset = m_datasetGrid;
                m_themeGridRangeManager.CurrentTheme = m_theme;
                // Pushes the theme to the layer straight away, even when instant refresh is off.
                this.RefreshLayersTreeNode();
                EnableControls();
            }
            catch
            {
            }
        }

        private void GetColorScheme()
        {
            try
            {
                // Looks up the scheme named "DefaultGrid". A negative index is clamped to 0, so
                // the first scheme is used instead.
                this.m_comboBoxColorGradient.SelectedIndex = Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"), 0);
            }
            catch(System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }	
        }

        internal IFormMap FormMap
        {
            set
            {
                this.m_formMap = value;
            }
            get
            {
                return this.m_formMap;
            }
        }
        internal string ThemeGridRangeName
        {
            set
            {
                this.m_themeGridRangeName = value;
            }
            get
            {
                return this.m_themeGridRangeName;
            }
        }
        #endregion

        #region 界面响应
        // Enables or disables the controls
        private void EnableControls()
        {
            try
            {
                // If nothing is selected, modeItem is null, the exception is swallowed, and both
                // controls keep their enabled state.
                ComboBoxItem modeItem = this.m_comboBoxRangeMethod.SelectedItem as ComboBoxItem;
                RangeMode mode = (RangeMode)modeItem.Data;
                switch(mode)
                {
                // The count box is only enabled for methods whose range count is passed to
                // MakeDefault. The size box is only enabled for CustomInterval, whose parameter is
                // the interval width.
                case RangeMode.EqualInterval:
                case RangeMode.Quantile:
                case RangeMode.Logarithm:
                case RangeMode.SquareRoot:
                    this.m_comboBoxRangeCount.Enabled = true;
                    break;
                default:
                    this.m_comboBoxRangeCount.Enabled = false;
                    break;
                }
                this.m_numericUpDownRangeSize.Enabled = (mode == RangeMode.CustomInterval);
            }
            catch
            {
            }
        }

        // Formats the caption for a range dependent on the selected type of formating
        private void FormatCaption(string format, ThemeGridRangeItem item)
        {
            try
            {
                //根据CaptionFormat格式确定面板中字符串的格式
                string minStart = string.Empty;
                string maxEnd = string.Empty;

                // The item's position is read from its current caption: "min" marks the first item
                // and "max" the last. The "min" test runs first, so a caption containing both is
                // treated as the first item.
                if (item.Caption.IndexOf("min") != -1)
                {//第一项
                    minStart = "min";
                    string caption = string.Format(format, minStart, item.End);
                    int index = caption.IndexOf('=');
                    if (index > -1)
                    {
                        // Equals signs are removed from the first item. For End 20, "{0}<= X <{1}"
                        // gives "min< X <20", and "{0} - {1}" is unchanged as "min - 20".
                        caption = caption.Replace("=", string.Empty);
                    }
                    item.Caption = caption;
                }
                else if (item.Caption.IndexOf("max") != -1)//末项
                {
                    maxEnd = "max";
                    // For Start 80 the interval format gives "80<= X <max".
                    item.Caption = string.Format(format, item.Start, maxEnd);
                }
                else
                {//中间项
                    // For a middle item from 20 to 40 this gives "20<= X <40" or "20 - 40".
                    item.Caption = string.Format(format, item.Start, item.End);
                }
            }
            catch
            {
            }
        }

        private string FormatCaption(string format, double start, double end)
        {
            string caption = string.Empty;
            try
            {
                // If Format throws, the empty caption is returned. Callers comparing captions then
                // see no match.
                caption = string.Format(format, start, end);
            }
            catch
            {
            }

            return caption;
        }

        // Adds the range item included in the theme
        private void AddThemeItemRange(ThemeGridRange labelThemeTemp, string captionFormat)
        {
            try
            {
                // Format the captions of the range item
                for (int i = 0; i < labelThemeTemp.Count; i++)
                {
                    // Captions are rewritten on the temporary theme before copying, so m_theme
                    // receives them already formatted.
                    FormatCaption(captionFormat, labelThemeTemp[i]);
                }

                // Copies the whole temporary theme into m_theme by XML. MakeDefaultThemeLabel
                // clears m_theme just before calling this.
                this.m_theme.FromXML(labelThemeTemp.ToXML());
            }
            catch
            {
            }
        }

        /// <summary>
        /// 生成分段专题图
        /// </summary>
        private void MakeDefaultThemeLabel(RangeMode rangeMode, double param, string captionFormat)
        {
            try
            {
                // 依据当前的模式创建新的专题图
                ThemeGridRange defaultThemeGridRange = ThemeGridRange.MakeDefault(m_datasetGrid, rangeMode, param);

                //记录原先的颜色
                List<System.Drawing.Color> colorList = new List<System.Drawing.Color>();
                // Colors are saved before Clear, which discards the items that hold them.
                for (int i = 0; i < this.m_theme.Count; i++)
                {
                    colorList.Add(this.m_theme[i].Color);
                }

                // If MakeDefault returns null, m_theme is left untouched and no colors change.
                if (defaultThemeGridRange != null)
                {
                    // Clear the existing theme range
                    int tempCount = this.m_theme.Count;
             
                    this.m_theme.Clear();
                    // Add the new theme range
                    AddThemeItemRange(defaultThemeGridRange, captionFormat);
                    //分段数不一致则按照色带重新设置颜色，否则按照原来的颜色设置
                    if (tempCount == defaultThemeGridRange.Count)
                    {
                        // The same range count keeps the old colors by position; for example 5
                        // ranges rebuilt as 5 keep their 5 colors. A different count, such as 5 to
                        // 8, takes 8 fresh colors from the selected scheme.
                        for (int i = 0; i < this.m_theme.Count; i++)
                        {
                            this.m_theme[i].Color = colorList[i];
                        }
                    }
                    else
                    {
                        Colors colors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(this.m_theme.Count);
                        for (int i = 0; i < colors.Count; i++)
                        {
                            this.m_theme[i].Color = colors[i];
                        }
                    }
                   
                }
            }
            catch
            {
            }
        }

        private void BuildThemeRangeCustomInterval(string captionFormat)
        {
            try
            {
                // The interval width comes from the size box, not the count box.
                double interval = Convert.ToDouble(m_numericUpDownRangeSize.Value);
                this.MakeDefaultThemeLabel(RangeMode.CustomInterval, interval, captionFormat);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 标准分段
        /// </summary>
        private void BuildThemeRangeEqualInterval(string captionFormat)
        {
            try
            {
                // Only rebuilds when the current theme already has two or more items. Count text
                // that cannot be parsed throws, is caught, and nothing is rebuilt.
                if (this.m_theme.Count >= 2)
                {
                    
                    double count = Convert.ToDouble(this.m_comboBoxRangeCount.Text);
                    this.MakeDefaultThemeLabel(RangeMode.EqualInterval, count, captionFormat);
                }
               
            }
            catch
            {
            }
        }

        /// <summary>
        /// 分位数分段
        /// </summary>
        private void BuildThemeRangeQuantile(string captionFormat)
        {
            try
            {
                if (this.m_theme.Count >= 2)
                {
                    double count = Convert.ToDouble(this.m_comboBoxRangeCount.Text);
                    this.MakeDefaultThemeLabel(RangeMode.Quantile, count, captionFormat);
                }
            }
            catch
            { }

        }

        /// <summary>
        /// 对数分段
        /// </summary>
        private void BuildThemeRangeLogarithm(string captionFormat)
        {
            try
            {
                // Unlike the equal interval and quantile builders, these check the typed count
                // itself and require at least 2, whatever the current theme holds.
                double count = Convert.ToDouble(this.m_comboBoxRangeCount.Text);
                if (count >= 2.0)
                {
                    this.MakeDefaultThemeLabel(RangeMode.Logarithm, count, captionFormat);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// 平方根分段
        /// </summary>
        private void BuildThemeRangeSquareRoot(string captionFormat)
        {
            try
            {
                double count = Convert.ToDouble(this.m_comboBoxRangeCount.Text);
                if (count >= 2.0)
                {
                    this.MakeDefaultThemeLabel(RangeMode.SquareRoot, count, captionFormat);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 标准差分段
        /// </summary>
        private void BuildThemeRangeStdDeviation(string captionFormat)
        {
            try
            {
                // No count or width is used here, so 0 is passed.
                this.MakeDefaultThemeLabel(RangeMode.StdDeviation, 0, captionFormat);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 重建分段专题图
        /// </summary>
        private void DoRebuildThemeRange()
        {
            try
            {
                //根据当前选择，确定创建哪种分段类型专题图
                ComboBoxItem modeItem = this.m_comboBoxRangeMethod.SelectedItem as ComboBoxItem;
                // Updates which boxes are enabled before building, so the controls match the
                // method being applied.
                EnableControls();
                RangeMode mode = (RangeMode)modeItem.Data;

                ComboBoxItem captionModeItem = this.m_comboBoxCaptionFormat.SelectedItem as ComboBoxItem;
                // Picks the format string from the selected caption item's Data, not its display
                // text.
                string captionFormat = captionModeItem.Data as string;

                switch (mode)
                {
                    case RangeMode.CustomInterval:
                        BuildThemeRangeCustomInterval(captionFormat);
                        break;
                    case RangeMode.EqualInterval:
                        BuildThemeRangeEqualInterval(captionFormat);
                        break;
                    case RangeMode.Logarithm:
                        BuildThemeRangeLogarithm(captionFormat);
                        break;
                    case RangeMode.Quantile:
                        BuildThemeRangeQuantile(captionFormat);
                        break;
                    case RangeMode.SquareRoot:
                        BuildThemeRangeSquareRoot(captionFormat);
                        break;
                    case RangeMode.StdDeviation:
                        BuildThemeRangeStdDeviation(captionFormat);
                        break;
                    default:
                        break;
                }

                // The save flag is set even when the chosen builder skipped the rebuild.
                this.m_bNeedSave = true;
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    RefreshTheme();
                }
            }
            catch
            {
            }
        }
        // Recreates the theme depending on the new rangemethod and refreshes the map
        private void m_comboBoxRangeMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Control cVsender = sender as Control;
                // Selections made by code, such as in InitializeControl, UpdateControl or the
                // revert below, arrive without focus and are ignored.
                if (!cVsender.Focused)
                {
                    return;
                }
                bool bz = true;
                ComboBoxItem modeItem = this.m_comboBoxRangeMethod.SelectedItem as ComboBoxItem;
                RangeMode mode = (RangeMode)modeItem.Data;
                if (mode == RangeMode.CustomInterval)
                {
                    double max = this.m_datasetGrid.MaxValue;
                    double min = this.m_datasetGrid.MinValue;
                    // Presets the size box to a tenth of the data span; for min 0 and max 250 this
                    // gives 25. The size box is not focused, so this does not rebuild on its own.
                    this.m_numericUpDownRangeSize.Value = Convert.ToDecimal((max - min) / 10);
                }
                //注意 SquareRoot 和 Logarithm 两种模式对dataset有要求
                if (this.m_datasetGrid.MinValue < 0)
                {
                    if (mode == RangeMode.SquareRoot)
                    {
                        MessageBox.Show(MapViewResources.String_UnMakeGridRangeThemeSquareRoot, MapViewResources.String_UnMakeGridTitle);
                        bz = false;
                    }
                    else if (mode == RangeMode.Logarithm)
                    {
                        MessageBox.Show(MapViewResources.String_UnMakeGridRangeTheme, MapViewResources.String_UnMakeGridTitle);
                        bz = false;
                    }
                   
                }
                if (bz)
                {
                    // Re-selecting the method already applied does nothing. Only a different
                    // display name triggers a rebuild and updates m_preRangeMode.
                    if (!this.m_preRangeMode.Equals(modeItem.Name))
                    {
                        DoRebuildThemeRange();
                        m_themeGridRangeManager.CurrentTheme = m_theme;
                        this.m_preRangeMode = modeItem.Name;
                    }
                }
                else
                {
                    // FindString matches the first item whose text starts with the stored name,
                    // which restores the previously applied method.
                    this.m_comboBoxRangeMethod.SelectedIndex = this.m_comboBoxRangeMethod.FindString(m_preRangeMode);
                }
            }
            catch(System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }	
        }

        private void m_comboBoxRangeCount_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    Control cVsender = sender as Control;
                    int rangeCount = 0;
                    try
                    {
                        // Text that cannot be parsed leaves rangeCount at 0, which blocks the
                        // rebuild below.
                        rangeCount = Convert.ToInt32(this.m_comboBoxRangeCount.Text);
                    }
                    catch
                    {
                    }
                    // Rebuilds only for a user pick of more than one range that differs from the
                    // current count. Picking 5 when the theme already has 5 does nothing.
                    if (rangeCount > 1 && rangeCount != this.m_theme.Count && cVsender.Focused)
                    {
                        DoRebuildThemeRange();
                        m_themeGridRangeManager.CurrentTheme = m_theme;
                    }
                }
                catch(System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
              
            }
            finally
            {
                // Always writes back the theme's actual count, so the box never keeps a number
                // that was not applied.
                this.m_comboBoxRangeCount.Text = this.m_theme.Count.ToString();
            }

        }

        private void m_numericUpDownRangeSize_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                string rangeSizeText = this.m_numericUpDownRangeSize.Text;
                // Trailing zeros are trimmed to set the decimal places. "12.500" becomes "12.5"
                // and shows 1 place; "12.000" becomes "12." and shows 0 places. Text with no '.'
                // also shows 0 places.
                if (rangeSizeText.Contains("."))
                {
                    rangeSizeText = rangeSizeText.TrimEnd(new char[] {
					'0'
				});
                    this.m_numericUpDownRangeSize.DecimalPlaces = rangeSizeText.Length - rangeSizeText.IndexOf('.') - 1;
                }
                else
                {
                    this.m_numericUpDownRangeSize.DecimalPlaces = 0;
                }

                Control cVsender = sender as Control;
                // Only typing or spinning by the user rebuilds. Values set by UpdateControl or the
                // method handler are only reformatted.
                if (cVsender.Focused)
                {
                    DoRebuildThemeRange();
                    m_themeGridRangeManager.CurrentTheme = m_theme;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据字段范围连接符 changed
        /// </summary>
        private void m_comboBoxCaptionFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Control cVsender = sender as Control;
                if (cVsender.Focused)
                {
                    ComboBoxItem captionModeItem = this.m_comboBoxCaptionFormat.SelectedItem as ComboBoxItem;
                    string captionFormat = captionModeItem.Data as string;
                 
                    // The manager gets the new format so items it creates or edits later use it
                    // too.
                    this.m_themeGridRangeManager.LableFormat = captionFormat;
                    //需要将原有的标示值修改为带等号
                    string oldFormat = string.Empty;
                    // Only two formats exist, so the old format is taken to be the other one.
                    if (captionFormat.Equals("{0} - {1}"))
                    {
                        oldFormat = "{0}<= X <{1}";
                    }
                    else
                    {
                        oldFormat = "{0} - {1}";
                    }
                    for (int i = 0; i < this.m_theme.Count; i++)
                    {
                        ThemeGridRangeItem item = this.m_theme[i];
                        string oldCaption = string.Empty;
                        // The first item is always rewritten, with equals signs removed as in
                        // FormatCaption, whatever its current caption says.
                        if (i == 0)
                        {
                            //第0个
                            oldCaption = string.Format(oldFormat, "min", item.End);
                            oldCaption = oldCaption.Replace("=", string.Empty);
                            item.Caption = string.Format(captionFormat, "min", item.End);
                            item.Caption = item.Caption.Replace("=", string.Empty);
                        }
                        else if (i == this.m_theme.Count - 1)
                        {
                            //最后一个
                            oldCaption = string.Format(oldFormat, item.Start, "max");
                            // The last item is only rewritten if its caption still reads exactly
                            // as the old format would give. For Start 80, "80 - max" becomes "80<=
                            // X <max", while a hand-edited caption is kept.
                            if (oldCaption.Equals(item.Caption))
                            {
                                item.Caption = string.Format(captionFormat, item.Start, "max");    
                            }
                            
                        }
                        else
                        {
                            oldCaption = FormatCaption(oldFormat, item.Start, item.End);
                            // Middle items follow the same rule. For 20 to 40, "20 - 40" becomes
                            // "20<= X <40", and a custom caption is left alone.
                            if (oldCaption.Equals(item.Caption))
                            {
                                item.Caption = FormatCaption(captionFormat, item.Start, item.End);
                            }
                        }
                    }
                  
                    m_themeGridRangeManager.CurrentTheme = m_theme;
                    this.m_bNeedSave = true;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        // Only the layer theme and tree are updated here; the map is not redrawn,
                        // and m_bNeedSave stays true.
                        this.RefreshLayersTreeNode();
                    }
                }
            }
            catch(System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

		private void m_comboBoxColorGradient_SelectedIndexChanged(object sender, EventArgs e)
		{
            try
            {
                if (this.m_comboBoxColorGradient.Focused)
                {
                    // The last entry in the scheme list is left out of this recoloring, and
                    // choosing it changes nothing.
                    if (this.m_comboBoxColorGradient.SelectedIndex != this.m_comboBoxColorGradient.Items.Count - 1)
                    {
                        // Makes one color per current range and assigns them by position,
                        // replacing every item's color.
                        Colors Colors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(this.m_theme.Count);
                        for (int i = 0; i < Colors.Count; i++)
                        {
                            this.m_theme[i].Color = Colors[i];
                        }
                        this.m_bNeedSave = true;
                        this.m_themeGridRangeManager.CurrentTheme = m_theme;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            this.RefreshTheme();
                        }
                    }
                }
            }
            catch
            {
            }
		}
        #endregion

        
    }
}
