/*
 * Provides a WinForms user control that edits a label theme (ThemeLabel) for one map layer.
 * Callers set Layer, FormMap, DatasetVector and the role flags (IsRootTheme, IsMatrixRoot,
 * IsSubMatrix, Matrixlabel), then assign ThemeLabel. That setter calls UpdateControl, which fills
 * the combo boxes from the layer's join fields and copies the theme's values into the controls.
 * User edits come back through ControlValueChanged, the expression and offset handlers and the
 * symbol dialogs. Each of these writes into the held ThemeLabel, sets m_bNeedSave and raises
 * RefreshLabelTheme. When GlobalParameters.ThemeInstantRefresh is on and the theme is not a matrix
 * label, they also copy the theme onto the layer through RefreshTheme.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.AccessControl;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.UI.Controls;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 配合点击标签专题图的窗体菜单而显示出的窗体，该Form用于设置标签专题图的属性值
    /// </summary>
    internal partial class _ThemeLabelProperty : SuperMap.Desktop.UI.UIUserControl
    {
        #region 类成员变量

        /// <summary>
        /// Raised by TouchRefreshLabelThemeEvent with the edited ThemeLabel after each user edit.
        /// It is not raised while UpdateControl is repopulating the controls, because m_needTouch
        /// is false then.
        /// </summary>
        public event RefreshLabelThemeEventHandler RefreshLabelTheme;

        // Join控件增加、减少字段前原字段数
        private int m_oldOffsetFieldCount;
        /// <summary>
        /// Number of field names placed at the front of the expression list by the last
        /// UpdateControl or ChangeJoinFields call. The next ChangeJoinFields call removes exactly
        /// that many leading items before it inserts new ones, so entries added after the field
        /// names survive.
        /// </summary>
        private int m_oldExpressionFieldCount;

        /// <summary>
        /// Copy of the theme's back style, taken in UpdateControl and replaced whenever a back
        /// style is picked in a symbol dialog.
        /// </summary>
        private SuperMap.Data.GeoStyle m_BackStyle;
        /// <summary>
        /// Copy of the theme's leader line style, refreshed by UpdateControl and by the leader line
        /// dialog.
        /// </summary>
        private SuperMap.Data.GeoStyle m_LeaderLineStyle;
        /// <summary>
        /// Back style last used with a fill shape (Rect, RoundRect, Ellipse, Diamond, Triangle).
        /// ControlValueChanged saves it when the shape switches to Marker, and UpdateThemeLabel
        /// restores it when the shape switches back from Marker. UpdateControl resets it to a new
        /// default GeoStyle.
        /// </summary>
        private SuperMap.Data.GeoStyle m_fillStyle;
        /// <summary>
        /// Back style last used with the Marker shape. It is saved when the shape leaves Marker for
        /// a fill shape and restored when Marker is chosen again; UpdateControl resets it to a
        /// default GeoStyle.
        /// </summary>
        private SuperMap.Data.GeoStyle m_markerStyle;

        /// <summary>
        /// Dataset that carries the labels; its type decides whether the flow option can be used.
        /// </summary>
        private DatasetVector m_datasetVector = null;
        /// <summary>
        /// Layer whose join fields fill the combo boxes and whose theme RefreshTheme overwrites.
        /// </summary>
        private SuperMap.Mapping.Layer m_layer = null;

        /// <summary>
        /// When true, every handler skips the instant RefreshTheme call and only raises
        /// RefreshLabelTheme.
        /// </summary>
        private bool m_bMatrixlabel;//判断是否是矩阵标签

        //是否是单值标签专题图根
        private bool m_isRootTheme = true;
        /// <summary>
        /// Together with m_isRootTheme, this decides which controls UpdateControl and
        /// SetEnableWhenMatrixRoot hide or disable.
        /// </summary>
        private bool m_isMatrixRoot = false;
        /// <summary>
        /// When true, UpdateControl disables nearly every control and leaves the field lists empty,
        /// and ChangeJoinFields adds no expression fields.
        /// </summary>
        private bool m_isSubMatrix = false;

        /// <summary>
        /// Set to true by every edit handler and cleared by RefreshTheme. It is true whenever the
        /// held theme has changes that have not yet been copied to the layer.
        /// </summary>
        public bool m_bNeedSave = false;

        /// <summary>
        /// 当前显示的参数设置对话框所对应的专题图
        /// </summary>
        private SuperMap.Mapping.ThemeLabel m_themeLabel = null;

        /// <summary>
        /// 当前显示的参数设置对话框所对应的Form
        /// </summary>
        private IFormMap m_formMap = null;

        /// <summary>
        /// Created in the constructor.
        /// </summary>
        private ErrorProvider m_errorProvider;

        
        /// <summary>
        /// 表达式窗口
        /// </summary>
        private bool m_expressionIsShown = false;
        #endregion

        /// <summary>
        /// Gate for TouchRefreshLabelThemeEvent. UpdateControl clears it on entry and sets it again
        /// on exit so that programmatic control changes raise no event.
        /// </summary>
        private bool m_needTouch = true;

        /// <summary>
        /// Resets the state fields and builds the controls. It then replaces the placeholder
        /// captions with localized resource strings and hooks up the Enter-key and drop-down
        /// handlers that InitializeComponent does not wire. Finally it fills the fixed lists
        /// (precision, back shape, offset unit, avoidance mode). No theme values are shown until
        /// ThemeLabel is assigned.
        /// </summary>
        public _ThemeLabelProperty()
        {
            this.m_formMap = null;
            this.m_themeLabel = null;
            this.m_datasetVector = null;
            this.m_BackStyle = null;
            this.m_LeaderLineStyle = null;
            this.m_bNeedSave = false;
            this.m_bMatrixlabel = false;
            this.m_fillStyle = null;
            this.m_markerStyle = null;
            this.m_isRootTheme = true;
            // Must run before the caption assignments below, because the controls are created
            // here.
            this.InitializeComponent();
            this.m_errorProvider = new ErrorProvider();
            m_labelOffsetUnit.Text = MapViewResources.String_LabelOffsetUnit;
            this.m_buttonLeaderLine.Text = MapViewResources.String_Button_LineStyle;
            this.m_checkBoxLeaderLine.Text = MapViewResources.String_ShowLeaderLine;
            this.m_groupBoxOffset.Text = MapViewResources.String_LabelOffset;
            this.m_labelOffsetX.Text = MapViewResources.String_LabelOffsetX;
            this.m_labelOffsetY.Text = MapViewResources.String_LabelOffsetY;

            this.m_groupBoxBackShape.Text = MapViewResources.String_BackShapeSetting;
            this.m_labelBackShapeType.Text = MapViewResources.String_BackShape;
            this.m_labelBackStyle.Text = MapViewResources.String_BackStyle;
            this.m_CustomizeButtonStyle.Text = MapViewResources.String_FormSymbolSet + "...";
            this.m_groupBoxOption.Text = MapViewResources.String_EffectOption;
            this.m_checkBoxAvoid.Text = MapViewResources.String_CheckBox_AutoAvoid;
            this.m_checkBoxSmallGeometry.Text = MapViewResources.String_SmallGeometry;
            this.m_checkBoxFlow.Text = MapViewResources.String_CheckBox_ShowFlow;
            this.m_checkBoxTextExpression.Text = MapViewResources.String_TextExpression;
            this.m_checkBoxIsVertical.Text = MapViewResources.String_IsVertical;

            this.m_labelExpression.Text = MapViewResources.String_LabelExpression;
            this.m_labelPrecision.Text = MapViewResources.String_Precision;
            // Both option checkboxes show an explanatory text when the mouse is over them.
            this.m_checkBoxTextExpression.InformationMode = UICheckBox.InformationType.MouseOver;
            this.m_checkBoxTextExpression.InformationText = MapViewResources.String_TextExpression_InformationText;
            this.m_checkBoxIsVertical.InformationMode = UICheckBox.InformationType.MouseOver;
            this.m_checkBoxIsVertical.InformationText = MapViewResources.String_IsVertical_InformationText;

            // Pressing Enter in the expression or offset combos commits and refreshes through
            // ComboBoxControl_KeyDown.
            this.m_comboBoxExpression.KeyDown += new KeyEventHandler(ComboBoxControl_KeyDown);
            // Drops a duplicated leading entry each time the expression list opens.
            this.m_comboBoxExpression.DropDown += new EventHandler(m_comboBoxExpression_DropDown);
            this.m_comboBoxOffsetX.KeyDown += new KeyEventHandler(ComboBoxControl_KeyDown);
            this.m_comboBoxOffsetY.KeyDown += new KeyEventHandler(ComboBoxControl_KeyDown);
            // The precision list is filled once here and is never cleared afterwards, so
            // UpdateControl can only change its selection.
            InitialComboBoxPrecision();

            this.InitializeControl();
        }

        /// <summary>
        /// Scans the expression items from index 1 and compares each with item 0. When item 0
        /// equals item i, item 0 is removed, and the copy that stayed (now at index i - 1) is
        /// selected. Example: for items "NAME", "ID", "NAME", index 2 matches; "NAME" at index 0 is
        /// removed and the remaining "NAME", now at index 1, is selected.
        /// </summary>
        private void m_comboBoxExpression_DropDown(object sender, EventArgs e)
        {
            try
            {
                for (int i = 1; i < this.m_comboBoxExpression.Items.Count; i++)
                {
                    if (this.m_comboBoxExpression.Items[0].Equals(this.m_comboBoxExpression.Items[i]))
                    {
                        this.m_comboBoxExpression.Items.RemoveAt(0);
                        this.m_comboBoxExpression.SelectedItem = this.m_comboBoxExpression.Items[i - 1];
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are not rethrown; the stack trace is written to the application output
                // window.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Fills the precision list. Each item's Data is a number of decimal places, and its text
        /// is the matching step, 10 to the minus that number. Example: the item with Data 2 shows
        /// "0.01". UpdateThemeLabel writes Data into NumericPrecision, and UpdateControl selects
        /// the item whose Data equals the theme's value.
        /// </summary>
        private void InitialComboBoxPrecision()
        {
            try
            {
                ComboBoxItem item = null;

                // Index 0 carries -1 with blank text; this is the value UpdateControl treats as no
                // precision set.
                item = new ComboBoxItem(-1, string.Empty);
                this.m_comboBoxPrecision.Items.Add(item);
                item = new ComboBoxItem(0, "1");
                this.m_comboBoxPrecision.Items.Add(item);
                item = new ComboBoxItem(1, "0.1");
                this.m_comboBoxPrecision.Items.Add(item);
                item = new ComboBoxItem(2, "0.01");
                this.m_comboBoxPrecision.Items.Add(item);
                item = new ComboBoxItem(3, "0.001");
                this.m_comboBoxPrecision.Items.Add(item);
                item = new ComboBoxItem(4, "0.0001");
                this.m_comboBoxPrecision.Items.Add(item);
                item = new ComboBoxItem(5, "0.00001");
                this.m_comboBoxPrecision.Items.Add(item);
                item = new ComboBoxItem(6, "0.000001");
                this.m_comboBoxPrecision.Items.Add(item);
                item = new ComboBoxItem(7, "0.0000001");
                this.m_comboBoxPrecision.Items.Add(item);
                item = new ComboBoxItem(8, "0.00000001");
                this.m_comboBoxPrecision.Items.Add(item);
                item = new ComboBoxItem(9, "0.000000001");
                this.m_comboBoxPrecision.Items.Add(item);
                item = new ComboBoxItem(10, "0.0000000001");
                this.m_comboBoxPrecision.Items.Add(item);

                // The blank entry is selected by default. It stays selected for themes whose
                // NumericPrecision is -1, unless an earlier theme set another selection.
                this.m_comboBoxPrecision.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles only the Enter key on a ComboBox. For the focused expression combo, non-empty
        /// text becomes the theme's LabelExpression. For the offset combos, the text was already
        /// written by ControlValueChanged on TextChanged. In both cases the change event is raised
        /// and, when allowed, the layer is refreshed.
        /// </summary>
        private void ComboBoxControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (sender is ComboBox)
                    {
                        ComboBox comboxCostom = sender as ComboBox;

                        //当为专题图表达式的时候
                        if (comboxCostom == m_comboBoxExpression && m_comboBoxExpression.Focused)
                        {
                            // Empty text leaves the current LabelExpression unchanged.
                            if (comboxCostom.Text.Length > 0)
                            {
                                this.m_themeLabel.LabelExpression = comboxCostom.Text;
                            }
                        }
                        TouchRefreshLabelThemeEvent();
                        // Same refresh rule as every other handler: instant refresh must be on
                        // globally and the theme must not be a matrix label.
                        if (GlobalParameters.ThemeInstantRefresh && !this.m_bMatrixlabel)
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

        /// <summary>
        /// 初始控件
        /// </summary>
        private void InitializeControl()
        {
            // Fills the fixed lists. The index order matters elsewhere: back shape index 0 is
            // None, and UpdateControl enables the style button only when that index is not
            // selected. Offset unit index 0 is millimetres, which maps to IsOffsetFixed true.
            // Avoidance index 0 is all directions, which maps to IsAllDirectionsOverlappedAvoided
            // true.
            try
            {
                //初始化背景类型
                this.m_comboBoxBackShape.Items.Clear();
                // Each back-shape item carries its LabelBackShape value in Data. UpdateThemeLabel,
                // ControlValueChanged and m_CustomizeButtonStyle_Click cast Data back to that
                // value.
                int index = this.m_comboBoxBackShape.Items.Add(new ComboBoxItem(LabelBackShape.None, MapViewResources.String_Default));
                index = this.m_comboBoxBackShape.Items.Add(new ComboBoxItem(LabelBackShape.Rect, MapViewResources.String_ThemeLabelBackShape_Rect));
                index = this.m_comboBoxBackShape.Items.Add(new ComboBoxItem(LabelBackShape.RoundRect, MapViewResources.String_ThemeLabelBackShape_BoundRect));
                index = this.m_comboBoxBackShape.Items.Add(new ComboBoxItem(LabelBackShape.Ellipse, MapViewResources.String_ThemeLabelBackShape_Ellipse));
                index = this.m_comboBoxBackShape.Items.Add(new ComboBoxItem(LabelBackShape.Diamond, MapViewResources.String_ThemeLabelBackShape_Diamond));
                index = this.m_comboBoxBackShape.Items.Add(new ComboBoxItem(LabelBackShape.Triangle, MapViewResources.String_ThemeLabelBackShape_Triangle));
                index = this.m_comboBoxBackShape.Items.Add(new ComboBoxItem(LabelBackShape.Marker, MapViewResources.String_ThemeLabelBackShape_Marker));

                //初始化偏移单位
                this.m_comboBoxOffsetUnit.Items.Clear();
                // Index 0, millimetres, gives fixed offsets; index 1 gives offsets in map units.
                this.m_comboBoxOffsetUnit.Items.Add(MapViewResources.String_ThemeLabelOffsetUnit_Millimeter);
                this.m_comboBoxOffsetUnit.Items.Add(MapViewResources.String_ThemeLabelOffsetUnit_Map);
                //初始化方向避让空间的显示
                this.m_comboBoxAllDirectionsAvoided.Items.Clear();
                // Index 0 means avoiding overlap in all directions, index 1 in two directions.
                this.m_comboBoxAllDirectionsAvoided.Items.Add(MapViewResources.String_AllDirectionsAvoided);
                this.m_comboBoxAllDirectionsAvoided.Items.Add(MapViewResources.String_TwoDirectionsAvoided);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据集矢量
        /// </summary>
        public DatasetVector DatasetVector
        {
            get
            {
                return this.m_datasetVector;
            }
            // Setting the dataset immediately re-evaluates whether the flow option is available.
            set
            {
                this.m_datasetVector = value;
                this.SetControlEnable();
            }
        }

        /// <summary>
        /// 是否设置流动标签的可用属性
        /// 点作为标签载体时，流动标签属性不可选
        /// 线和区作为标签载体时，流动标签属性可选
        /// </summary>
        private void SetControlEnable()
        {
            // Point datasets cannot use flow labels, so the checkbox is unchecked and disabled;
            // any other type enables it. Unchecking here does not reach the theme, because
            // ControlValueChanged ignores controls without focus. A null dataset throws, and the
            // exception is only logged.
            try
            {
                //当作为标签载体的数据集是点类型的数据集时，流动标签不可用
                if (this.m_datasetVector.Type == DatasetType.Point)
                {
                    this.m_checkBoxFlow.Checked = false;
                    this.m_checkBoxFlow.Enabled = false;
                }
                else
                {
                    this.m_checkBoxFlow.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 传过来图层对象，是为了得到Join的设置
        /// </summary>
        public SuperMap.Mapping.Layer Layer
        {
            // Must be set before ThemeLabel, because UpdateControl and SetPrecisionEnable read the
            // layer's join fields.
            get
            {
                return this.m_layer;
            }
            set
            {
                this.m_layer = value;
            }
        }

        /// <summary>
        /// 是否是矩阵标签
        /// </summary>
        public bool Matrixlabel
        {
            get
            {
                return this.m_bMatrixlabel;
            }
            // Read by every handler to suppress the instant layer refresh.
            set
            {
                this.m_bMatrixlabel = value;
            }
        }

        /// <summary>
        /// Defaults to true. When false, UpdateControl disables the flow, avoidance and
        /// small-geometry options, and ChangeJoinFields fills the expression list instead of the
        /// offset lists.
        /// </summary>
        public bool IsRootTheme
        {
            get
            {
                return this.m_isRootTheme;
            }
            set
            {
                this.m_isRootTheme = value;
            }
        }

        /// <summary>
        /// A matrix root that is also the root theme gets a disabled expression combo and hidden
        /// text-expression and vertical options.
        /// </summary>
        public bool IsMatrixRoot
        {
            get
            {
                return this.m_isMatrixRoot;
            }
            set
            {
                this.m_isMatrixRoot = value;
            }
        }

        /// <summary>
        /// A sub-matrix gets almost every control disabled and its field lists left empty.
        /// </summary>
        public bool IsSubMatrix
        {
            get
            {
                return this.m_isSubMatrix;
            }
            set
            {
                this.m_isSubMatrix = value;
            }
        }

        /// <summary>
        /// Disables the expression combo only when the control is both the root theme and the
        /// matrix root. UpdateControl calls it last, so this disabling overrides the earlier enable
        /// state.
        /// </summary>
        private void SetEnableWhenMatrixRoot()
        {
            try
            {
                if (this.m_isRootTheme && this.m_isMatrixRoot)
                {
                    this.m_comboBoxExpression.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 让设置的专题图效果马上显示出来
        /// </summary>
        public void RefreshTheme()
        {
            // Copies the edited theme onto the layer's own ThemeLabel through an XML round trip.
            // The layer keeps its own object, and only its state is replaced. The layer theme is
            // cleared first so none of its previous settings remain mixed in. The map is then
            // redrawn and the pending-save flag cleared. If the layer's theme is not a ThemeLabel,
            // or any step throws, the error is swallowed and m_bNeedSave stays set.
            try
            {
                SuperMap.Mapping.ThemeLabel themeLabel = this.m_layer.Theme as SuperMap.Mapping.ThemeLabel;

                themeLabel.Clear();
                themeLabel.FromXML(this.m_themeLabel.ToXML());
                this.m_formMap.MapControl.Map.Refresh();
                this.m_bNeedSave = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the unit captions beside the offset boxes. True shows millimetres. False looks up
        /// the map's coordinate unit in CommonToolkit.UnitWrap.DistanceUnitNames and shows that
        /// name for both axes. On any failure the previous captions remain.
        /// </summary>
        private void UpdataOffsetUnit(bool bIsFixed)
        {
            try
            {
                if (bIsFixed)
                {
                    m_labelUnitX.Text = MapViewResources.String_DistanceUnit_Millimeter;
                    m_labelUnitY.Text = MapViewResources.String_DistanceUnit_Millimeter;
                }
                else
                {
                    string strUnit = CommonToolkit.UnitWrap.DistanceUnitNames[this.m_formMap.MapControl.Map.PrjCoordSys.CoordUnit];
                    m_labelUnitX.Text = strUnit;
                    m_labelUnitY.Text = strUnit;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更新控件中值到专题图对象中
        /// </summary>
        /// <param name="themeLabel">标签专题图</param>
        public void UpdateThemeLabel(SuperMap.Mapping.ThemeLabel themeLabel)
        {
            // Copies every control value into the given theme and keeps the leader-line button in
            // step with its checkbox. The back-style swap reads and writes m_themeLabel, not the
            // parameter, so it assumes both are the same object, as in ControlValueChanged. If no
            // back shape is selected, the cast throws; the error is logged and none of the later
            // properties are written.
            try
            {
                if (themeLabel != null)
                {
                    // The last expression item is the launcher entry for the expression dialog.
                    // Its caption is never stored as an expression.
                    if (this.m_comboBoxExpression.SelectedIndex != this.m_comboBoxExpression.Items.Count - 1)
                    {
                        themeLabel.LabelExpression = this.m_comboBoxExpression.Text;
                    }
                    LabelBackShape newBackShape = (LabelBackShape)(this.m_comboBoxBackShape.SelectedItem as ComboBoxItem).Data;

                    // Switching from a fill shape to Marker restores the marker style saved in
                    // m_markerStyle. Switching from Marker to a fill shape restores m_fillStyle.
                    // Moving between two fill shapes, or to or from None, keeps the current
                    // BackStyle. ControlValueChanged saved the outgoing style just before this
                    // call.
                    if (newBackShape == LabelBackShape.Marker)
                    {
                        if (this.m_themeLabel.BackShape != LabelBackShape.None
                            && this.m_themeLabel.BackShape != LabelBackShape.Marker)
                        {
                            this.m_themeLabel.BackStyle = this.m_markerStyle;
                        }
                    }
                    else
                    {
                        if (newBackShape != LabelBackShape.Marker
                            && newBackShape != LabelBackShape.None
                            && this.m_themeLabel.BackShape == LabelBackShape.Marker)
                        {
                            this.m_themeLabel.BackStyle = this.m_fillStyle;
                        }
                    }
                    // The new shape is written only after the style swap, because the swap
                    // compares the new shape against the theme's old BackShape.
                    themeLabel.BackShape = newBackShape;
                    ComboBoxItem item = this.m_comboBoxPrecision.SelectedItem as ComboBoxItem;

                    // Index 0 still holds an item, so selecting the blank entry writes -1. Only a
                    // missing selection skips the write.
                    if (item != null)
                    {
                        themeLabel.NumericPrecision = (int)item.Data;
                    }
                    themeLabel.IsFlowEnabled = this.m_checkBoxFlow.Checked;
                    themeLabel.IsTextExpression = this.m_checkBoxTextExpression.Checked;
                    themeLabel.IsVertical = this.m_checkBoxIsVertical.Checked;
                    themeLabel.IsOverlapAvoided = this.m_checkBoxAvoid.Checked;
                    // Index 0 gives true; index 1, or no selection, gives false.
                    themeLabel.IsAllDirectionsOverlappedAvoided = (this.m_comboBoxAllDirectionsAvoided.SelectedIndex == 0);
                    themeLabel.IsSmallGeometryLabeled = this.m_checkBoxSmallGeometry.Checked;

                    // Index 0 (millimetres) gives a fixed offset, and the unit captions are
                    // updated to match right away.
                    themeLabel.IsOffsetFixed = (this.m_comboBoxOffsetUnit.SelectedIndex == 0);
                    this.UpdataOffsetUnit(themeLabel.IsOffsetFixed);
                    // An empty offset box is stored as "0". Any other text, whether a number, a
                    // field name or an expression, is stored as typed.
                    if (this.m_comboBoxOffsetX.Text.Equals(string.Empty))
                    {
                        themeLabel.OffsetX = "0";
                    }
                    else
                    {
                        themeLabel.OffsetX = this.m_comboBoxOffsetX.Text;
                    }
                    if (this.m_comboBoxOffsetY.Text.Equals(string.Empty))
                    {
                        themeLabel.OffsetY = "0";
                    }
                    else
                    {
                        themeLabel.OffsetY = this.m_comboBoxOffsetY.Text;
                    }
                    themeLabel.IsLeaderLineDisplayed = this.m_checkBoxLeaderLine.Checked;
                    // The line style button is usable only while the leader line is shown.
                    this.m_buttonLeaderLine.Enabled = this.m_checkBoxLeaderLine.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 在decorateform中Load方法里面执行，先添加字段再给控件赋值
        /// 当将这段代码放在初始化控件方法中，会发生控件赋值异常的情况，故将这段代码放在Load方法中
        /// </summary>
        public void ChangeJoinFields(Recordset recordset)
        {
            // Swaps the field names in the combos for those of the given recordset and keeps any
            // entries added after the field names. The expression list is refilled only for a
            // non-root theme that is not a sub-matrix. The offset lists are refilled only for the
            // root theme, and only with Double, Int16, Int32 and Single fields. The typed texts
            // are saved first and restored at the end, because removing and inserting items can
            // change them. Any exception is swallowed.
            try
            {
                ////获取标签表达式、偏移量控件中的字符
                string tempLabelExpressionOfLabel = this.m_comboBoxExpression.Text;
                string tempOffsetX = this.m_comboBoxOffsetX.Text;
                string tempOffsetY = this.m_comboBoxOffsetY.Text;
                FieldInfos infos = recordset.GetFieldInfos();

                #region 清除原有字段
                int removeCountOutside = 0;
                int removeCountInside = 0;
                //计算需要删掉的字段数，覆盖掉原有字段,矩阵子主题根不需要删除字段
                if (!this.m_isRootTheme && !this.m_isSubMatrix)
                {
                    // Removes exactly m_oldExpressionFieldCount leading items. Example: 8 items
                    // with 5 old field names gives removeCountOutside = 3, and the loop removes
                    // item 0 until 3 items remain.
                    removeCountOutside = this.m_comboBoxExpression.Items.Count - this.m_oldExpressionFieldCount;

                    while (removeCountOutside != this.m_comboBoxExpression.Items.Count)
                    {
                        this.m_comboBoxExpression.Items.RemoveAt(0);
                    }
                }

                //主题根需要删除字段
                if (this.m_isRootTheme)
                {
                    // Same trimming for the two offset lists, driven by the X list's count; the Y
                    // list is trimmed in step with it.
                    removeCountInside = this.m_comboBoxOffsetX.Items.Count - this.m_oldOffsetFieldCount;
                    while (removeCountInside != this.m_comboBoxOffsetX.Items.Count)
                    {
                        this.m_comboBoxOffsetX.Items.RemoveAt(0);
                        this.m_comboBoxOffsetY.Items.RemoveAt(0);
                    }
                }
                #endregion

                //循环添加字段
                for (int i = infos.Count - 1; i >= 0; i--)
                {
                    //矩阵子主题根不需要添加字段
                    if (!this.m_isRootTheme && !this.m_isSubMatrix)
                    {
                        this.m_comboBoxExpression.Items.Insert(0, infos[i].Name);
                    }
                    //主题根添加字段
                    if (this.m_isRootTheme)
                    {
                        // Only these four numeric types are offered as offsets.
                        if (infos[i].Type == FieldType.Double || infos[i].Type == FieldType.Int16 || infos[i].Type == FieldType.Int32 || infos[i].Type == FieldType.Single)
                        {
                            this.m_comboBoxOffsetX.Items.Insert(0, infos[i].Name);
                            this.m_comboBoxOffsetY.Items.Insert(0, infos[i].Name);
                        }
                    }
                }

                //记录加字段前原字段数
                this.m_oldExpressionFieldCount = this.m_comboBoxExpression.Items.Count - removeCountOutside;
                this.m_oldOffsetFieldCount = this.m_comboBoxOffsetX.Items.Count - removeCountInside;

                //给控件值
                this.m_comboBoxExpression.Text = tempLabelExpressionOfLabel;
                this.m_comboBoxOffsetX.Text = tempOffsetX;
                this.m_comboBoxOffsetY.Text = tempOffsetY;
            }
            catch
            {
            }
        }

        /// <summary>
        /// update theme's UI
        /// </summary>
        private void UpdateControl()
        {
            // Suppresses RefreshLabelTheme while controls are being filled. The flag is restored
            // after the try/catch, so it is reset even when population fails.
            m_needTouch = false;
            try
            {
                // The three lists are rebuilt from scratch on every theme assignment; only the
                // precision and fixed lists keep their items.
                this.m_comboBoxExpression.Items.Clear();
                this.m_comboBoxOffsetX.Items.Clear();
                this.m_comboBoxOffsetY.Items.Clear();

                if (m_isSubMatrix)
                {
                    #region 子矩阵情况
                    // In a sub-matrix, expression, offsets, precision, leader line, avoidance,
                    // text-expression and vertical options are all disabled, and the field lists
                    // stay empty.
                    this.m_comboBoxExpression.Enabled = false;
                    this.m_labelExpression.Enabled = false;

                    this.m_comboBoxOffsetUnit.Enabled = false;
                    this.m_labelOffsetUnit.Enabled = false;

                    this.m_comboBoxOffsetX.Enabled = false;
                    this.m_labelOffsetX.Enabled = false;

                    this.m_comboBoxOffsetY.Enabled = false;
                    this.m_labelOffsetY.Enabled = false;

                    this.m_comboBoxPrecision.Enabled = false;
                    this.m_labelPrecision.Enabled = false;

                    this.m_checkBoxLeaderLine.Enabled = false;
                    this.m_buttonLeaderLine.Enabled = false;

                    this.m_checkBoxAvoid.Enabled = false;
                    this.m_checkBoxTextExpression.Enabled = false;
                    this.m_checkBoxIsVertical.Enabled = false;
                    this.m_comboBoxAllDirectionsAvoided.Enabled = false;
                    #endregion
                }
                else
                {
                    // The two lists run in parallel: the entry at index i in the names list
                    // belongs to the FieldInfo at the same index.
                    List<FieldInfo> joinFieldInfos = CommonToolkit.RecordsetWrap.GetJoinFieldInfos(this.m_layer);
                    List<string> joinFieldNames = CommonToolkit.RecordsetWrap.GetJoinFieldNames(this.m_layer);

                    for (int i = 0; i < joinFieldInfos.Count; i++)
                    {
                        FieldInfo info = joinFieldInfos[i];
                        string name = joinFieldNames[i];

                        this.m_comboBoxExpression.Items.Add(name);
                        // Every field is offered as an expression, but only Double, Int16, Int32
                        // and Single fields are offered as offsets.
                        if (info.Type == FieldType.Double || info.Type == FieldType.Int16 || info.Type == FieldType.Int32 || info.Type == FieldType.Single)
                        {
                            this.m_comboBoxOffsetX.Items.Add(name);
                            this.m_comboBoxOffsetY.Items.Add(name);
                        }
                    }

                    // Recorded before the extra entries are appended, so ChangeJoinFields later
                    // removes only the field names.
                    this.m_oldOffsetFieldCount = this.m_comboBoxOffsetX.Items.Count;
                    this.m_oldExpressionFieldCount = this.m_comboBoxExpression.Items.Count;
                    // A current expression that is not a plain field name, such as a formula, is
                    // added as its own entry so it can be shown and selected.
                    if (!joinFieldNames.Contains(this.m_themeLabel.LabelExpression))
                    {
                        this.m_comboBoxExpression.Items.Add(this.m_themeLabel.LabelExpression);
                    }
                    // The same applies to non-empty offsets that are not field names; empty
                    // offsets are not added.
                    if (!joinFieldNames.Contains(this.m_themeLabel.OffsetX) && this.m_themeLabel.OffsetX.Length > 0)
                    {
                        this.m_comboBoxOffsetX.Items.Add(this.m_themeLabel.OffsetX);

                        this.m_comboBoxOffsetX.Text = this.m_themeLabel.OffsetX;
                    }
                    if (!joinFieldNames.Contains(this.m_themeLabel.OffsetY) && this.m_themeLabel.OffsetY.Length > 0)
                    {
                        this.m_comboBoxOffsetY.Items.Add(this.m_themeLabel.OffsetY);

                        this.m_comboBoxOffsetY.Text = this.m_themeLabel.OffsetY;
                    }

                    // The launcher entry is always appended last to all three lists. Both the
                    // expression and offset handlers detect it by the last index, so anything
                    // inserted later must go before it.
                    String expression = MapViewResources.String_Theme_Expression;
                    this.m_comboBoxExpression.Items.Add(expression);
                    this.m_comboBoxExpression.Text = this.m_themeLabel.LabelExpression;
                    this.m_comboBoxOffsetX.Items.Add(expression);
                    // An empty offset is normalised to "0" on the theme itself, not only in the
                    // box.
                    if (this.m_themeLabel.OffsetX.Length == 0)
                    {
                        this.m_themeLabel.OffsetX = "0";
                    }
                    this.m_comboBoxOffsetY.Items.Add(expression);
                    if (this.m_themeLabel.OffsetY.Length == 0)
                    {
                        this.m_themeLabel.OffsetY = "0";
                    }
                    this.m_comboBoxOffsetX.Text = this.m_themeLabel.OffsetX;
                    this.m_comboBoxOffsetY.Text = this.m_themeLabel.OffsetY;
                    ComboBoxItem item = null;
                    // Searches from index 1 for the item whose Data equals the theme's precision.
                    // For -1, or when nothing matches, the current selection is left as it is.
                    if (this.m_themeLabel.NumericPrecision != -1)
                    {
                        for (int i = 1; i < this.m_comboBoxPrecision.Items.Count; i++)
                        {
                            item = this.m_comboBoxPrecision.Items[i] as ComboBoxItem;
                            if ((int)item.Data == this.m_themeLabel.NumericPrecision)
                            {
                                this.m_comboBoxPrecision.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    // Runs after the expression text is set, because it checks the type of the
                    // field named there.
                    this.SetPrecisionEnable();
                    this.m_checkBoxLeaderLine.Checked = this.m_themeLabel.IsLeaderLineDisplayed;
                    this.m_buttonLeaderLine.Enabled = this.m_checkBoxLeaderLine.Checked;
                    // A copy, so later edits to the theme's style do not change this field.
                    this.m_LeaderLineStyle = new GeoStyle(this.m_themeLabel.LeaderLineStyle);
                    // The line style button stays off whenever its checkbox is disabled, even if
                    // the checkbox is checked.
                    if (!this.m_checkBoxLeaderLine.Enabled)
                    {
                        m_buttonLeaderLine.Enabled = false;
                    }
                    // The avoidance mode follows the avoid checkbox's enabled state here; the
                    // root-theme and checked tests further down can still disable it.
                    if (this.m_checkBoxAvoid.Enabled)
                    {
                        m_comboBoxAllDirectionsAvoided.Enabled = true;
                    }
                    else
                    {
                        m_comboBoxAllDirectionsAvoided.Enabled = false;
                    }
                    // True selects index 0 (all directions), false selects index 1 (two
                    // directions).
                    if (this.m_themeLabel.IsAllDirectionsOverlappedAvoided)
                    {
                        m_comboBoxAllDirectionsAvoided.SelectedIndex = 0;
                    }
                    else
                    {
                        m_comboBoxAllDirectionsAvoided.SelectedIndex = 1;
                    }
                }

                ComboBoxItem index = null;

                // 为标签专题图后台样式选择控件赋值
                for (int i = 0; i < this.m_comboBoxBackShape.Items.Count; i++)
                {
                    index = this.m_comboBoxBackShape.Items[i] as ComboBoxItem;
                    if (index != null && (LabelBackShape)index.Data == this.m_themeLabel.BackShape)
                    {
                        this.m_comboBoxBackShape.SelectedIndex = i;
                        break;
                    }
                }
                // Index 0 is None, and a None background has no style to customise.
                this.m_CustomizeButtonStyle.Enabled = !(this.m_comboBoxBackShape.SelectedIndex == 0);


                // The swap styles start as default GeoStyles. The first switch between a fill
                // shape and Marker therefore restores a default style, not an earlier one.
                this.m_BackStyle = new SuperMap.Data.GeoStyle(this.m_themeLabel.BackStyle);
                this.m_fillStyle = new GeoStyle();
                this.m_markerStyle = new GeoStyle();
                // The theme's flow flag is shown first. SetControlEnable then unchecks and
                // disables it for point datasets, and a non-root theme always gets it disabled.
                this.m_checkBoxFlow.Checked = this.m_themeLabel.IsFlowEnabled;
                this.SetControlEnable();
                
                if (!this.m_isRootTheme)
                {
                    this.m_checkBoxFlow.Enabled = false;
                }

                // Decision table for the text-expression option. A matrix root that is also the
                // root theme hides it. A matrix root that is not the root theme enables it. A
                // sub-matrix hides it. Any other theme enables it only when UniformMixedStyle is
                // null, and otherwise shows it disabled.
                this.m_checkBoxTextExpression.Checked = this.m_themeLabel.IsTextExpression;
                bool bVisible = true;
                bool bEnable = false;

                if (this.IsMatrixRoot)
                {
                    if (this.m_isRootTheme)
                    {
                        bVisible = false;
                    }
                    else if (this.m_themeLabel != null)
                    {
                        // 对于统一样式的矩阵专题图无意义
                        bEnable = true;
                    }
                }
                else if (this.m_isSubMatrix)
                {
                    bVisible = false;
                }
                else
                {
                    if (this.m_themeLabel != null &&
                        this.m_themeLabel.UniformMixedStyle == null)
                    {
                        bEnable = true;
                    }
                }
                this.m_checkBoxTextExpression.Enabled = bEnable;
                this.m_checkBoxTextExpression.Visible = bVisible;

                // Same table for the vertical option, except that in the ordinary case a theme
                // with a UniformMixedStyle hides the option rather than only disabling it.
                this.m_checkBoxIsVertical.Checked = this.m_themeLabel.IsVertical;
                bVisible = true;
                bEnable = false;

                if (this.m_isMatrixRoot)
                {
                    if (this.m_isRootTheme)
                    {
                        bVisible = false;
                    }
                    else if (this.m_themeLabel != null)
                    {
                        // 对于统一样式的矩阵专题图无意义
                        bEnable = true;
                    }
                }
                else if (this.m_isSubMatrix)
                {
                    bVisible = false;
                }
                else
                {
                    if (this.m_themeLabel != null)
                    {
                        if (this.m_themeLabel.UniformMixedStyle == null)
                        {
                            //单值标签专题图主图层
                            bVisible = true;
                            bEnable = true;
                        }
                        else
                        {
                            //单值标签专题图子图层逐个设置专题图
                            bVisible = false;
                        }
                    }
                }
                this.m_checkBoxIsVertical.Visible = bVisible;
                this.m_checkBoxIsVertical.Enabled = bEnable;

                // Only the root theme may change avoidance. The avoidance mode needs a root theme
                // with avoidance checked.
                this.m_checkBoxAvoid.Checked = this.m_themeLabel.IsOverlapAvoided;
                if (!this.m_isRootTheme)
                {
                    this.m_checkBoxAvoid.Enabled = false;
                }
                if (!this.m_isRootTheme || !this.m_checkBoxAvoid.Checked)
                {
                    this.m_comboBoxAllDirectionsAvoided.Enabled = false;
                }
                // Small-geometry labelling can be changed only on the root theme.
                this.m_checkBoxSmallGeometry.Checked = this.m_themeLabel.IsSmallGeometryLabeled;
                if (!this.m_isRootTheme)
                {
                    this.m_checkBoxSmallGeometry.Enabled = false;
                }
                // Fixed offsets select index 0 (millimetres), map-unit offsets select index 1. The
                // unit captions are updated separately by the ThemeLabel setter.
                this.m_comboBoxOffsetUnit.SelectedIndex = this.m_themeLabel.IsOffsetFixed ? 0 : 1;
                // Called last so that disabling the expression combo for a root matrix theme is
                // not undone by the steps above.
                this.SetEnableWhenMatrixRoot();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Reached after both success and logged failure, so later user edits raise
            // RefreshLabelTheme again.
            m_needTouch = true;
        }

        /// <summary>
        /// Enables the precision list only when the expression text exactly names one of the
        /// layer's fields and that field is Double, Int16, Int32 or Single. A non-numeric field
        /// disables it and empty text disables it. Text that matches no field name, such as a
        /// formula, leaves the current enabled state unchanged.
        /// </summary>
        private void SetPrecisionEnable()
        {
            try
            {
                Dictionary<string, FieldInfo> infos = CommonToolkit.RecordsetWrap.GetJoinFieldNamesAndFieldInfo(this.m_layer);

                if (this.m_comboBoxExpression.Text != null && this.m_comboBoxExpression.Text.Length > 0)
                {
                    string name = this.m_comboBoxExpression.Text;

                    if (infos.ContainsKey(name))
                    {
                        if (infos[name].Type == FieldType.Double || infos[name].Type == FieldType.Int16 || infos[name].Type == FieldType.Int32 || infos[name].Type == FieldType.Single)
                        {
                            this.m_comboBoxPrecision.Enabled = true;
                        }
                        else
                        {
                            this.m_comboBoxPrecision.Enabled = false;
                        }
                    }
                }
                else
                {
                    this.m_comboBoxPrecision.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns true for Line, LineM and Network datasets. Every other type gives false, and so
        /// does any exception such as a null dataset.
        /// </summary>
        private bool IsLineDatasetType()
        {
            bool bLine = false;

            try
            {
                if (this.m_datasetVector.Type == DatasetType.Line || this.m_datasetVector.Type == DatasetType.LineM || this.m_datasetVector.Type == DatasetType.Network)
                {
                    bLine = true;
                }
            }
            catch
            {
            }
            return bLine;
        }

        /// <summary>
        /// 单值标签专题图
        /// </summary>
        public SuperMap.Mapping.ThemeLabel ThemeLabel
        {
            get
            {
                return this.m_themeLabel;
            }
            // The value is dereferenced here and in UpdateControl, so it needs to be non-null.
            // Assigning it repopulates all controls and then sets the offset unit captions.
            set
            {
                m_themeLabel = value;
                this.UpdateControl();
                this.UpdataOffsetUnit(this.m_themeLabel.IsOffsetFixed);
            }
        }

        /// <summary>
        /// 获取或设置当前显示的参数设置对话框所对应的Form
        /// </summary>
        public IFormMap FormMap
        {
            // Its MapControl supplies the map that RefreshTheme redraws and whose coordinate unit
            // names the map-unit offsets.
            get
            {
                return this.m_formMap;
            }
            set
            {
                this.m_formMap = value;
            }
        }

        private void EnableControls()
        {
        }
       
        private void m_numericUpDownNumericPrecision_LostFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared handler for the checkboxes, the back-shape, unit, precision and avoidance combos,
        /// and the offset text. It acts only when the sender has focus, so programmatic changes
        /// from UpdateControl, ChangeJoinFields or SetControlEnable are ignored. The expression
        /// combo is excluded because its own handler commits it. On a real edit it saves the
        /// outgoing back style, copies all controls into the theme, updates dependent enable
        /// states, marks the theme unsaved and notifies.
        /// </summary>
        private void ControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                Control control = sender as Control;

                // 只有焦点在自己身上时才变更
                if (control.Focused && control != m_comboBoxExpression)
                {
                    // The outgoing style is saved before UpdateThemeLabel runs, because that call
                    // overwrites BackStyle with the style kept for the new shape kind. Example:
                    // going from Rect to Marker saves the rectangle's style in m_fillStyle, and
                    // UpdateThemeLabel then loads m_markerStyle.
                    LabelBackShape newBackShape = (LabelBackShape)(this.m_comboBoxBackShape.SelectedItem as ComboBoxItem).Data;
                    if (newBackShape == LabelBackShape.Marker)
                    {
                        if (this.m_themeLabel.BackShape != LabelBackShape.None
                            && this.m_themeLabel.BackShape != LabelBackShape.Marker)
                        {
                            this.m_fillStyle = this.m_themeLabel.BackStyle.Clone();
                        }
                    }
                    else
                    {
                        if (newBackShape != LabelBackShape.Marker
                            && newBackShape != LabelBackShape.None
                            && this.m_themeLabel.BackShape == LabelBackShape.Marker)
                        {
                            this.m_markerStyle = this.m_themeLabel.BackStyle.Clone();
                        }
                    }

                    this.UpdateThemeLabel(this.m_themeLabel);

                    // Reads the shape just written to the theme; a None background leaves nothing
                    // to customise.
                    this.m_CustomizeButtonStyle.Enabled = m_themeLabel.BackShape != LabelBackShape.None;
                    // The avoidance mode is usable only while avoidance is both checked and
                    // changeable.
                    this.m_comboBoxAllDirectionsAvoided.Enabled = this.m_checkBoxAvoid.Checked && this.m_checkBoxAvoid.Enabled;
                    this.m_bNeedSave = true;
                    TouchRefreshLabelThemeEvent();
                    if (GlobalParameters.ThemeInstantRefresh && !this.m_bMatrixlabel)
                    {
                        this.RefreshTheme();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 按钮事件

        /// <summary>
        /// 填充后台样式符号设置按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonFillStyle_Click(object sender, EventArgs e)
        {
            // Opens the fill symbol dialog on the theme's back style. Symbol resources come from
            // the active map when it has its own, and from the workspace otherwise.
            // GeoStyleChanged applies each pick immediately while the modal dialog is open. The
            // handler is detached and the main form's cursor reset in finally, even if the dialog
            // fails. If the active form is not an IFormMap, the cast yields null and the error is
            // only logged.
            SuperMap.UI.SymbolDialog symbolFillStylePickerDropDown = null;

            try
            {
                SuperMap.Data.Resources resources = Application.ActiveApplication.Workspace.Resources;

                IFormMap activeForm = (Application.ActiveForm as IFormMap);

                if (activeForm.MapControl.Map.Resources != null)
                {
                    resources = activeForm.MapControl.Map.Resources;
                }
                symbolFillStylePickerDropDown = CommonToolkit.FormWrap.InitSymbolDialog(resources, SymbolType.Fill, this.m_themeLabel.BackStyle, true);
                symbolFillStylePickerDropDown.GeoStyleChanged += symbolFillStylePickerDropDown_GeoStyleChanged;
                Form mainForm = Application.ActiveApplication.MainForm as Form;

                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                symbolFillStylePickerDropDown.ShowDialog(mainForm);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (symbolFillStylePickerDropDown != null)
                {
                    symbolFillStylePickerDropDown.GeoStyleChanged -= symbolFillStylePickerDropDown_GeoStyleChanged;
                }
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shared by the fill, marker and line back-style dialogs. It stores the picked style both
        /// in the theme and in m_BackStyle, then follows the usual save flag, notification and
        /// instant-refresh path.
        /// </summary>
        private void symbolFillStylePickerDropDown_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                this.m_BackStyle = e.GeoStyle;
                this.m_themeLabel.BackStyle = e.GeoStyle;
                this.m_bNeedSave = true;
                TouchRefreshLabelThemeEvent();
                if (GlobalParameters.ThemeInstantRefresh && !this.m_bMatrixlabel)
                {
                    this.RefreshTheme();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 弹出对话框选择连接线风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonLeaderLine_Click(object sender, EventArgs e)
        {
            // Opens the line symbol dialog preset with the theme's leader line style. It follows
            // the same resource choice, live update and cleanup pattern as the fill dialog.
            SuperMap.UI.SymbolDialog symbolStylePickerDropDown = null;

            try
            {
                SuperMap.Data.Resources resources = Application.ActiveApplication.Workspace.Resources;

                IFormMap activeForm = (Application.ActiveForm as IFormMap);

                if (activeForm.MapControl.Map.Resources != null)
                {
                    resources = activeForm.MapControl.Map.Resources;
                }
                symbolStylePickerDropDown = CommonToolkit.FormWrap.InitSymbolDialog(resources, SymbolType.Line, this.m_themeLabel.LeaderLineStyle, true);
                symbolStylePickerDropDown.GeoStyleChanged += symbolStylePickerDropDown_GeoStyleChanged;

                Form mainForm = Application.ActiveApplication.MainForm as Form;

                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                symbolStylePickerDropDown.ShowDialog(mainForm);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (symbolStylePickerDropDown != null)
                {
                    symbolStylePickerDropDown.GeoStyleChanged -= symbolStylePickerDropDown_GeoStyleChanged;
                }
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Applies a picked leader line style to the theme and to the local copy, then marks the
        /// theme unsaved and refreshes as usual.
        /// </summary>
        private void symbolStylePickerDropDown_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                this.m_themeLabel.LeaderLineStyle = e.GeoStyle;
                this.m_LeaderLineStyle = e.GeoStyle;
                this.m_bNeedSave = true;
                TouchRefreshLabelThemeEvent();
                if (GlobalParameters.ThemeInstantRefresh && !this.m_bMatrixlabel)
                {
                    this.RefreshTheme();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 实际处理点击"设置(C)..."按钮的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CustomizeButtonStyle_Click(object sender, EventArgs e)
        {
            // Chooses the dialog from the selected back shape. The five outline shapes open the
            // fill symbol dialog, Marker opens the marker symbol dialog, and None or an unknown
            // value does nothing. The button is already disabled for None.
            try
            {

                // 获取后景类型
                ComboBoxItem item = this.m_comboBoxBackShape.SelectedItem as ComboBoxItem;

                if (item != null)
                {
                    LabelBackShape labelItemShape = (LabelBackShape)item.Data;

                    switch (labelItemShape)
                    {
                        case LabelBackShape.Rect:
                        case LabelBackShape.RoundRect:
                        case LabelBackShape.Ellipse:
                        case LabelBackShape.Diamond:
                        case LabelBackShape.Triangle:
                            this.m_buttonFillStyle_Click(sender, e);
                            break;
                        case LabelBackShape.Marker:
                            this.m_buttonMarkerStyle_Click(sender, e);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 后背影风格设置-设置线后景风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonLineStyle_Click(object sender, EventArgs e)
        {
            // Opens a line symbol dialog on the theme's back style. Picks go through the same
            // back-style handler as the fill and marker dialogs.
            SuperMap.UI.SymbolDialog lineSymbolDropDown = null;
            try
            {
                SuperMap.Data.Resources resources = Application.ActiveApplication.Workspace.Resources;

                IFormMap activeForm = (Application.ActiveForm as IFormMap);

                if (activeForm.MapControl.Map.Resources != null)
                {
                    resources = activeForm.MapControl.Map.Resources;
                }
                lineSymbolDropDown = CommonToolkit.FormWrap.InitSymbolDialog(resources, SymbolType.Line, this.m_themeLabel.BackStyle, true);
                lineSymbolDropDown.GeoStyleChanged += symbolFillStylePickerDropDown_GeoStyleChanged;
                Form mainForm = Application.ActiveApplication.MainForm as Form;

                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                lineSymbolDropDown.ShowDialog(mainForm);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (lineSymbolDropDown != null)
                {
                    lineSymbolDropDown.GeoStyleChanged -= new GeoStyleChangedEventHandler(this.symbolFillStylePickerDropDown_GeoStyleChanged);
                }
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 后背影风格设置-设置点后景风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonMarkerStyle_Click(object sender, EventArgs e)
        {
            // Opens the marker symbol dialog on the theme's back style, with the same resource
            // choice, live update and cleanup as the fill dialog.
            SuperMap.UI.SymbolDialog markerSymbolDropDown = null;

            try
            {
                SuperMap.Data.Resources resources = Application.ActiveApplication.Workspace.Resources;

                IFormMap activeForm = (Application.ActiveForm as IFormMap);

                if (activeForm.MapControl.Map.Resources != null)
                {
                    resources = activeForm.MapControl.Map.Resources;
                }


                markerSymbolDropDown = CommonToolkit.FormWrap.InitSymbolDialog(resources, SymbolType.Marker, this.m_themeLabel.BackStyle, true);
                markerSymbolDropDown.GeoStyleChanged += new GeoStyleChangedEventHandler(this.symbolFillStylePickerDropDown_GeoStyleChanged);

                Form mainForm = Application.ActiveApplication.MainForm as Form;

                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                markerSymbolDropDown.ShowDialog(mainForm);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (markerSymbolDropDown != null)
                {
                    markerSymbolDropDown.GeoStyleChanged -= new GeoStyleChangedEventHandler(this.symbolFillStylePickerDropDown_GeoStyleChanged);
                }
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 标签的表达式选择改变的时候触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxExpression_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when the combo has focus, so items changed in code are ignored. If the
            // last item, the launcher entry, is chosen, the SQL expression dialog opens preset
            // with the current expression. On OK a new non-empty expression is inserted just
            // before the launcher. On cancel the old expression is put back. Any non-empty text
            // that differs from the theme is then committed, and empty text is reverted to the
            // theme's value.
            Recordset recordset = null;
            try
            {
                if (this.m_comboBoxExpression.Focused)
                {
                    string tempExpression = this.m_themeLabel.LabelExpression;

                    // All three tests are needed. The last index and launcher caption identify the
                    // dialog request. m_expressionIsShown stops a second dialog from opening while
                    // the combo's text is being changed during this one.
                    if (this.m_comboBoxExpression.SelectedIndex == this.m_comboBoxExpression.Items.Count - 1
                        && this.m_comboBoxExpression.Text == MapViewResources.String_Theme_Expression
                        && !this.m_expressionIsShown)
                    {
                        this.m_expressionIsShown = true;

                        #region 设置表达式用到的类型
                        // 图层连接表达式的字段类型
                        List<FieldType> controlExpressionTypeListLabel = new List<FieldType>();

                        // 表达式的字段的类型
                        controlExpressionTypeListLabel.Add(FieldType.Boolean);
                        controlExpressionTypeListLabel.Add(FieldType.Byte);
                        controlExpressionTypeListLabel.Add(FieldType.Char);
                        controlExpressionTypeListLabel.Add(FieldType.DateTime);

                        // 数字类型
                        controlExpressionTypeListLabel.Add(FieldType.Double);
                        controlExpressionTypeListLabel.Add(FieldType.Int16);
                        controlExpressionTypeListLabel.Add(FieldType.Int32);
                        controlExpressionTypeListLabel.Add(FieldType.Int64);
                        controlExpressionTypeListLabel.Add(FieldType.Single);
                        controlExpressionTypeListLabel.Add(FieldType.Text);
                        controlExpressionTypeListLabel.Add(FieldType.WText);
                        #endregion

                        // 获取join图层，合并后的记录集及字段名
                        JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(this.m_layer);
                        List<string> labelExpressionSetingFieldsName = null;
                        // The recordset combines the dataset with the layer's join items. The
                        // field names returned beside it are the ones offered in the dialog.
                        recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(this.m_layer.Dataset as DatasetVector, true, joinItems, out labelExpressionSetingFieldsName);

                        // 显示表达式列表
                        SQLExpressionForm frmLabelExpression = new SQLExpressionForm(recordset, controlExpressionTypeListLabel, labelExpressionSetingFieldsName);

                        frmLabelExpression.SQLSentence = tempExpression;

                        // 填充最初选择的表达式
                        if (frmLabelExpression.ShowDialog() == DialogResult.OK)
                        {
                            tempExpression = frmLabelExpression.SQLSentence;
                            if (!this.m_comboBoxExpression.Items.Contains(tempExpression) && tempExpression.Length > 0)
                            {
                                // Inserting at Count - 1 keeps the launcher entry last, as the
                                // last-index test depends on it.
                                this.m_comboBoxExpression.Items.Insert(this.m_comboBoxExpression.Items.Count - 1, tempExpression);
                            }
                        }
                        // On cancel tempExpression still holds the theme's expression, so the
                        // launcher caption is replaced by the previous value.
                        this.m_comboBoxExpression.Text = tempExpression;

                        // The recordset is released as soon as the dialog closes and set to null,
                        // so the finally block does not release it again.
                        if (null != recordset)
                        {
                            recordset.Dispose();
                            recordset = null;
                        }

                        this.m_expressionIsShown = false;
                    }
                    if (this.m_comboBoxExpression.Text.Length > 0)
                    {
                        // A change is committed, notified and refreshed only when the text differs
                        // from the stored expression, so re-selecting the same field does nothing.
                        if (!this.m_themeLabel.LabelExpression.Equals(this.m_comboBoxExpression.Text))
                        {
                            this.m_themeLabel.LabelExpression = this.m_comboBoxExpression.Text;
                            this.m_bNeedSave = true;
                            TouchRefreshLabelThemeEvent();
                            if (GlobalParameters.ThemeInstantRefresh && !this.m_bMatrixlabel)
                            {
                                this.RefreshTheme();
                            }
                        }
                    }
                    else
                    {
                        this.m_comboBoxExpression.Text = this.m_themeLabel.LabelExpression;
                    }
                    // Re-evaluated because the new expression may name a field of another type.
                    this.SetPrecisionEnable();
                }
            }
            catch
            {
            }
            finally
            {
                // Releases the recordset only if an exception left it open during the dialog path.
                if (null != recordset)
                {
                    recordset.Dispose();
                }
            }
        }

        /// <summary>
        /// Offset发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlOffsetValueChanged(object sender, EventArgs e)
        {
            // Runs on SelectionChangeCommitted for both offset combos. Selecting the last item,
            // the launcher entry, opens the SQL expression dialog limited to Double, Int16, Int32
            // and Single fields and preset with the current offset. Any committed selection, not
            // only the launcher, is then written to the theme's OffsetX or OffsetY, followed by
            // the usual save flag, notification and refresh. There is no focus check here.
            Recordset recordset = null;

            try
            {
                ComboBox comboBox = (ComboBox)sender;

                if (comboBox.SelectedIndex == comboBox.Items.Count - 1)
                {
                    List<FieldType> fieldList = new List<FieldType> { FieldType.Double, FieldType.Int16, FieldType.Int32, FieldType.Single };
                    recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(this.m_layer, true);
                    SQLExpressionForm sqlform = new SQLExpressionForm(recordset, fieldList);
                    // Holds the theme's current offset, so a cancelled dialog can put it back.
                    string sqlCaptin = comboBox == this.m_comboBoxOffsetX ? this.m_themeLabel.OffsetX : this.m_themeLabel.OffsetY;
                    if (comboBox == this.m_comboBoxOffsetX)
                    {
                        sqlform.SQLSentence = this.m_themeLabel.OffsetX;
                    }
                    else
                    {
                        sqlform.SQLSentence = this.m_themeLabel.OffsetY;
                    }

                    if (sqlform.ShowDialog() == DialogResult.OK)
                    {
                        sqlCaptin = sqlform.SQLSentence;
                        if (!comboBox.Items.Contains(sqlform.SQLSentence))
                        {
                            // New expressions go before the last item so the launcher entry stays
                            // last.
                            comboBox.Items.Insert(comboBox.Items.Count - 1, sqlform.SQLSentence);
                        }
                        comboBox.Text = sqlCaptin;
                    }
                    else
                    {
                        // The selection is cleared first so the launcher entry does not stay
                        // selected; then the previous offset is restored as plain text.
                        comboBox.SelectedIndex = -1;
                        comboBox.Text = sqlCaptin;
                    }
                    if (null != recordset)
                    {
                        recordset.Dispose();
                        recordset = null;
                    }
                }

                // The combo's final text is stored whether the dialog was accepted, cancelled or
                // never shown.
                if (comboBox == this.m_comboBoxOffsetX)
                {
                    this.m_themeLabel.OffsetX = comboBox.Text;
                }
                else
                {
                    this.m_themeLabel.OffsetY = comboBox.Text;
                }
                this.m_bNeedSave = true;
                TouchRefreshLabelThemeEvent();
                if (GlobalParameters.ThemeInstantRefresh && !this.m_bMatrixlabel)
                {
                    this.RefreshTheme();
                }
            }
            catch
            {
            }
            finally
            {
                // Releases the recordset only when an exception skipped the release inside the try
                // block.
                if (null != recordset)
                {
                    recordset.Dispose();
                }
            }
        }

        /// <summary>
        /// Raises RefreshLabelTheme with the held theme only when there are subscribers and
        /// m_needTouch allows it. UpdateControl clears that flag so repopulating the controls sends
        /// no notifications.
        /// </summary>
        private void TouchRefreshLabelThemeEvent()
        {
            if (null != RefreshLabelTheme && m_needTouch)
            {
                RefreshLabelTheme(this, new RefreshLabelThemeEventArgs(this.m_themeLabel));
            }
        }
        #endregion

    }
}
