/*
 * Panel for editing a label theme's uniform mixed text style: split by separator or by position,
 * the separator text, the split count, a default text style, and a manager control listing the
 * per-segment styles. Each edit is written into the working theme m_themeLabel, sets m_bNeedSave
 * and raises RefreshLabelTheme. When GlobalParameters.ThemeInstantRefresh is on and the theme is
 * not a matrix label, UpdateTheme then copies the working theme into the layer's theme and redraws
 * the map. Callers set FormMap, Layer and ThemeLabel; UpdateTheme needs both the layer and the map
 * window. Handlers act only on a focused control, so filling the controls from the theme does not
 * count as an edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    //标签专题图文本设置
    public partial class _ThemeLabelMixedStyle : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// Raised after every user edit with the working theme, whether or not the map is redrawn
        /// immediately.
        /// </summary>
        public event RefreshLabelThemeEventHandler RefreshLabelTheme;

        /// <summary>
        /// Shows the invalid split count error beside the split count box.
        /// </summary>
        ErrorProvider m_errorProvider;

        /// <summary>
        /// Copy of the default text style that RefreshTheme writes back into the theme; filled from
        /// the theme in UpdateControl and replaced when a style is picked.
        /// </summary>
        SuperMap.Data.TextStyle m_UniformMixedStyle;    //“默认风格”属性中保存的风格信息，初值为空
        /// <summary>
        /// Set by every edit and cleared only when UpdateTheme completes without an exception.
        /// </summary>
        public bool m_bNeedSave = false;                        //判断当前专题图是否需要需要更新
        SuperMap.Mapping.ThemeLabel m_themeLabel = null;        //当前专题图
        IFormMap m_formMap = null;                              //当前窗口
        SuperMap.Data.DatasetVector m_datasetVector = null;     //用来创建专题图的数据集
        SuperMap.Mapping.Layer m_layer = null;
        /// <summary>
        /// When true, edits still raise RefreshLabelTheme but never call UpdateTheme directly.
        /// </summary>
        bool m_bMatrixlabel = false;	//判断当前分段/分类专题图是否为多值专题图，true则为矩阵专题图
        /// <summary>
        /// 构造函数
        /// </summary>
        public _ThemeLabelMixedStyle()
        {
            // The designer controls must exist before the resource texts below are assigned to
            // them.
            InitializeComponent();

            m_errorProvider = new ErrorProvider();

            //资源化处理
            this.m_labelSplitMethod.Text = MapViewResources.String_labelSplitMethod;
            this.m_labelSeparator.Text = MapViewResources.String_labelSeparator;
            this.m_labelSplitCount.Text = MapViewResources.String_labelSplitCount;
            this.m_labelDefaultTextStyle.Text = MapViewResources.String_DefaultTextStyle;
            // The order of the combo box items matters: index 0 means split by separator and index
            // 1 means split by position, and the rest of the class relies on this.
            this.InitializeControl();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeControl()
        {
            try
            {
                //初始化“风格分段方式”
                this.m_comboBoxSplitMethod.Items.Add(MapViewResources.String_SplitWithSeparator);
                this.m_comboBoxSplitMethod.Items.Add(MapViewResources.String_SplitWithPosition);
                // Item changes inside the manager flow back through this handler to refresh the
                // split count and the theme.
                this.themeLabelMixedManager.ThemeLabelItemChanged += new ThemeLabelItemChangedEventHanlder(m_themeLabelMixedManager_ThemeLabelItemChanged);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更新专题图
        /// </summary>
        private void UpdateTheme()
        {
            try
            {
                // Clear followed by FromXML replaces the content of the layer's own theme object
                // with the full state of the working theme. If this fails, the exception is
                // swallowed and m_bNeedSave keeps its value.
                SuperMap.Mapping.ThemeLabel pDesTheme = m_layer.Theme as SuperMap.Mapping.ThemeLabel;
                pDesTheme.Clear();
                pDesTheme.FromXML(m_themeLabel.ToXML());
                m_formMap.MapControl.Map.Refresh();
                m_bNeedSave = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 刷新专题图
        /// </summary>
        public void RefreshTheme()
        {
            try
            {
                // Pushes every control value and the stored default style into the working theme
                // and then applies it to the layer, even when instant refresh is off.
                m_themeLabel.UniformMixedStyle.IsSeparatorEnabled = this.m_comboBoxSplitMethod.SelectedIndex == 0;
                m_themeLabel.UniformMixedStyle.Separator = this.m_textBoxSeparator.Text;
                m_themeLabel.UniformMixedStyle.DefaultStyle = m_UniformMixedStyle;
                this.themeLabelMixedManager.ThemeLabel = m_themeLabel;
                UpdateTheme();
            }
            catch
            {
            }

        }

        /// <summary>
        /// 随机风格混合管理器中分段项改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_themeLabelMixedManager_ThemeLabelItemChanged(object sender, EventArgs e)
        {
            try
            {
                // After the manager adds or removes segments, the split count box is set to the
                // number of styles now in the theme.
                this.m_textBoxSplitCount.Text = string.Format("{0}", this.themeLabelMixedManager.ThemeLabel.UniformMixedStyle.Styles.Length);

                m_bNeedSave = true;
                //向外部接口注册的委托不为空将执行相关的事件
                if (RefreshLabelTheme != null)
                {
                    RefreshLabelTheme(this, new RefreshLabelThemeEventArgs(m_themeLabel));
                }

                // The layer is redrawn only when instant refresh is on and the theme is not a
                // matrix label.
                if (GlobalParameters.ThemeInstantRefresh && !m_bMatrixlabel)
                {
                    UpdateTheme();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取或设置专题图对象
        /// </summary>
        public SuperMap.Mapping.ThemeLabel ThemeLabel
        {
            get
            {
                return this.m_themeLabel;
            }
            set
            {
                this.m_themeLabel = value;
                if (this.m_themeLabel != null)
                {
                    // Setting null stores it without touching the controls, which keep showing the
                    // previous theme.
                    UpdateControl();
                }
            }
        }

        /// <summary>
        /// 根据控件更新专题图对象
        /// </summary>
        private void UpdateThemeLabel()
        {
            try
            {
                // Copies only the split method and the separator; the default style is left as it
                // is.
                this.m_themeLabel.UniformMixedStyle.IsSeparatorEnabled = this.m_comboBoxSplitMethod.SelectedIndex == 0;
                this.m_themeLabel.UniformMixedStyle.Separator = this.m_textBoxSeparator.Text;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新控件
        /// </summary>
        private void UpdateControl()
        {
            // Setting SelectedIndex here fires SelectedIndexChanged, but the combo box is not
            // focused, so that handler only updates whether the separator box is enabled.
            try
            {
                //切分方法
                this.m_comboBoxSplitMethod.SelectedIndex = this.m_themeLabel.UniformMixedStyle.IsSeparatorEnabled ? 0 : 1;

                //分隔符
                this.m_textBoxSeparator.Text = this.m_themeLabel.UniformMixedStyle.Separator;

                //切分段
                this.m_textBoxSplitCount.Text = string.Format("{0}", this.m_themeLabel.UniformMixedStyle.Styles.Length);

                //默认风格
                m_UniformMixedStyle = new TextStyle(this.m_themeLabel.UniformMixedStyle.DefaultStyle);

                //风格混合表
                this.themeLabelMixedManager.ThemeLabel = this.m_themeLabel;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据分段方式设置分隔符控件是否可用
        /// </summary>
        private void EnableControls()
        {
            // The separator box is editable only in separator mode, which is index 0.
            try
            {
                //分隔符
                this.m_textBoxSeparator.Enabled = (this.m_comboBoxSplitMethod.SelectedIndex == 0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 当前打开地图视图窗口
        /// </summary>
        public IFormMap FormMap
        {
            get
            {
                return this.m_formMap;
            }
            set
            {
                this.m_formMap = value;
                // Reads the map from the assigned window, so assigning null throws here.
                this.themeLabelMixedManager.Map = this.m_formMap.MapControl.Map;

            }
        }

        /// <summary>
        /// 用来创建专题图的数据集
        /// </summary>
        public SuperMap.Data.DatasetVector DatasetVector
        {
            get
            {
                return m_datasetVector;
            }
            set
            {
                m_datasetVector = value;
            }
        }

        /// <summary>
        /// 当前专题图所在的图层
        /// </summary>
        public SuperMap.Mapping.Layer Layer
        {
            get
            {
                return m_layer;
            }
            set
            {
                m_layer = value;
            }
        }
        /// <summary>
        /// 判断当前专题图是否是矩阵专题图 
        /// </summary>
        public bool Matrixlabel
        {
            get
            {
                return m_bMatrixlabel;
            }
            set
            {
                // Controls only whether edits redraw the layer immediately.
                m_bMatrixlabel = value;
            }
        }

        /// <summary>
        /// “风格分段方式”下拉框选择项改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxSplitMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The focus check tells a user's choice apart from the programmatic change made in
                // UpdateControl.
                if (m_comboBoxSplitMethod.Focused)
                {
                    m_themeLabel.UniformMixedStyle.IsSeparatorEnabled = this.m_comboBoxSplitMethod.SelectedIndex == 0;
                    this.themeLabelMixedManager.ThemeLabel = this.m_themeLabel;
                    m_bNeedSave = true;
                    if (RefreshLabelTheme != null)
                    {
                        RefreshLabelTheme(this, new RefreshLabelThemeEventArgs(m_themeLabel));
                    }
                    if (GlobalParameters.ThemeInstantRefresh && !m_bMatrixlabel)
                    {
                        UpdateTheme();
                    }
                }


                // Runs for both user and programmatic changes, so the separator box always matches
                // the selected mode.
                this.EnableControls();
            }
            catch
            {
            }
        }

        /// <summary>
        /// “分隔符”文本框键盘弹起事件       
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxSeparator_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Pressing Return re-runs the text-changed handler; because the box has focus, the
                // separator is reapplied and refreshed even when the text has not changed.
                if (e.KeyCode == Keys.Return)
                {
                    this.m_textBoxSeparator_TextChanged(sender, e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// “分隔符”文本框不为空值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxSeparator_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only typing by the user counts; text set from the theme in UpdateControl is
                // ignored here.
                if (m_textBoxSeparator.Focused)
                {
                    m_themeLabel.UniformMixedStyle.Separator = this.m_textBoxSeparator.Text;
                    m_errorProvider.Clear();
                    this.themeLabelMixedManager.ThemeLabel = this.m_themeLabel;
                    m_bNeedSave = true;
                    //向外部接口注册的委托不为空将执行相关的事件
                    if (RefreshLabelTheme != null)
                    {
                        RefreshLabelTheme(this, new RefreshLabelThemeEventArgs(m_themeLabel));
                    }
                    if (GlobalParameters.ThemeInstantRefresh && !m_bMatrixlabel)
                    {
                        UpdateTheme();
                    }
                }
            }
            catch (Exception)
            {
                // If applying the separator fails, the box is reset to the separator the theme
                // still holds.
                this.m_textBoxSeparator.Text = this.m_themeLabel.UniformMixedStyle.Separator;
            }
        }

        /// <summary>
        /// “默认风格”按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonDefaultTextStyle_Click(object sender, EventArgs e)
        {
            try
            {
                // A new drop-down is created on each click, seeded with the theme's current
                // default style and opened at the bottom-left corner of the button.
                SuperMap.Desktop.UI.TextStylePickerDropDown pickerDropDown = new TextStylePickerDropDown();
                pickerDropDown.TextStylePicker.MapObject = this.m_formMap.MapControl.Map;
                pickerDropDown.TextStyle = this.m_themeLabel.UniformMixedStyle.DefaultStyle;
                pickerDropDown.TextStyleChanged += new UI.TextStyleChangedEventHandler(dropDown_TextStyleChanged);
                pickerDropDown.Show(m_buttonDefaultTextStyle, new Point(m_buttonDefaultTextStyle.ClientRectangle.Left, m_buttonDefaultTextStyle.ClientRectangle.Bottom));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置文本样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dropDown_TextStyleChanged(object sender, UI.TextStyleChangedEventArgs e)
        {
            try
            {
                // A copy is kept so that a later RefreshTheme writes the same style back into the
                // theme.
                m_UniformMixedStyle = new TextStyle(e.TextStyle);
                m_themeLabel.UniformMixedStyle.DefaultStyle = e.TextStyle;
                //现在直接将文本设置为专题图，不区分确定、应用、刷新之间的差别
                m_bNeedSave = true;
                //向外部接口注册的委托不为空将执行相关的事件
                if (RefreshLabelTheme != null)
                {
                    RefreshLabelTheme(this, new RefreshLabelThemeEventArgs(m_themeLabel));
                }

                if (GlobalParameters.ThemeInstantRefresh && !m_bMatrixlabel)
                {
                    UpdateTheme();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 切分段输入框失去输入焦点时重新制作专题图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxSplitCount_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // The manager applies the typed count and returns the count it used, which is
                // written back so the box shows the actual number of segments.
                this.m_textBoxSplitCount.Value = this.themeLabelMixedManager.SetSplitCount((int)(this.m_textBoxSplitCount.Value));
                this.m_errorProvider.Clear();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按下键盘事件，判断是否为数字，并重绘专题图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxSplitCount_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                //如果是合法的数字，或者为空
                if ((this.m_textBoxSplitCount.Value > 0) ||
                    this.m_textBoxSplitCount.Text == string.Empty)
                {
                    this.m_errorProvider.Clear();
                }
                else
                {
                    this.m_errorProvider.SetIconAlignment(this.m_textBoxSplitCount, ErrorIconAlignment.MiddleLeft);
                    this.m_errorProvider.SetError(this.m_textBoxSplitCount, MapViewResources.String_Theme_Error_SplitCount);
                }
                if (e.KeyCode == Keys.Return)
                {
                    // Return applies the count at once, in the same way as losing focus.
                    this.m_textBoxSplitCount.Value = this.themeLabelMixedManager.SetSplitCount((int)(this.m_textBoxSplitCount.Value));
                }
            }
            catch
            {
            }
        }
    }
}
