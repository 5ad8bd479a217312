/*
 * Edits the X and Y offset expressions and the offset unit of a range or unique-value theme held
 * in memory, then copies that theme into the layer's live theme. Setting ThemeWithOffset runs
 * UpdateControl, which enables the group only for suitable data and theme types and fills both
 * offset boxes with numeric join field names, any current offset not among those names, and a
 * trailing expression entry. While the boxes are filled, isChange is false, so the change handlers
 * do not write back. Later user edits go into the held theme, and RefreshTheme copies it to the
 * layer when instant refresh is on. Layer and FormMap are read during that refill, so set them
 * first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using sm = SuperMap.Data;
using SuperMap.UI.Controls;
using SuperMap.Mapping;
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    public partial class _ThemeOffset : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// Its dataset type decides whether the group is enabled, its join fields fill the offset
        /// lists, and its Theme receives the edited copy in RefreshTheme.
        /// </summary>
        private Layer m_layer;
        /// <summary>
        /// Handlers write to the theme only while this is true. It starts false, so control events
        /// raised before the first UpdateControl finishes are ignored.
        /// </summary>
        private bool isChange;
        /// <summary>
        /// Number of field-name entries at the top of each offset box. ChangeJoinFields uses it to
        /// tell these leading entries from the trailing custom offsets and the expression entry.
        /// </summary>
        private int m_oldFieldCount;
        /// <summary>
        /// The theme whose offsets are edited. Only ThemeRange and ThemeUnique are read or written;
        /// any other type reads as empty offsets and not fixed.
        /// </summary>
        private Theme m_themeWithOffset;
        /// <summary>
        /// Supplies the map that is redrawn after a refresh, and whose coordinate unit names the
        /// non-fixed offset unit.
        /// </summary>
        private IFormMap m_formMap;

        public _ThemeOffset()
        {
            InitializeComponent();

            // Item order matters: index 0 means fixed millimetres and index 1 means map units.
            // UpdateControl and the unit handler both rely on this order.
            this.m_comboBoxOffsetUnit.Items.Clear();
            this.m_comboBoxOffsetUnit.Items.Add(SuperMap.Desktop.Properties.MapViewResources.String_ThemeLabelOffsetUnit_Millimeter);
            this.m_comboBoxOffsetUnit.Items.Add(SuperMap.Desktop.Properties.MapViewResources.String_ThemeLabelOffsetUnit_Map);

            this.Load += new EventHandler(_ThemeOffset_Load);
            // SelectionChangeCommitted is raised only by user selection. It is the hook that opens
            // the expression dialog when the last item is picked.
            this.m_comboBoxOffsetX.SelectionChangeCommitted += new EventHandler(SelectionChangeCommitted);
            this.m_comboBoxOffsetY.SelectionChangeCommitted += new EventHandler(SelectionChangeCommitted);

            // TextChanged covers both typing and list selection, so every change of the box text
            // reaches the theme.
            this.m_comboBoxOffsetX.TextChanged += new EventHandler(ControlValueChanged);
            this.m_comboBoxOffsetY.TextChanged += new EventHandler(ControlValueChanged);

            this.m_comboBoxOffsetUnit.SelectedIndexChanged += new EventHandler(m_comboBoxOffsetUnit_SelectedIndexChanged);
        }

        #region 例子控件的赋值

        private void _ThemeOffset_Load(object sender, EventArgs e)
        {
            // Replaces the designer's placeholder captions with resource strings once the control
            // is loaded.
            this.ProcessUIString();
        }

        private void ProcessUIString()
        {
            try
            {
                this.m_labelOffsetUnit.Text = SuperMap.Desktop.Properties.MapViewResources.String_LabelOffsetUnit;
                this.m_groupBoxOffset.Text = SuperMap.Desktop.Properties.MapViewResources.String_GroupBoxOffset;
                this.m_labelOffsetX.Text = SuperMap.Desktop.Properties.MapViewResources.String_LabelOffsetX;
                this.m_labelOffsetY.Text = SuperMap.Desktop.Properties.MapViewResources.String_LabelOffsetY;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        /// <summary>
        /// Enables the group only when the dataset is point, line or region and the theme is a
        /// non-null Range or Unique theme. If the check throws, for example because no layer is set
        /// yet, Enabled keeps its previous value and that value is returned.
        /// </summary>
        private bool SetControlEnable()
        {
            try
            {
                //只有点、线、面数据并且专题图为分段或单值专题图时专题图偏移可用
                this.m_groupBoxOffset.Enabled = (this.m_layer.Dataset.Type == sm.DatasetType.Point || this.m_layer.Dataset.Type == sm.DatasetType.Line || this.m_layer.Dataset.Type == sm.DatasetType.Region) &&
                    this.m_themeWithOffset != null && (this.m_themeWithOffset.Type == SuperMap.Mapping.ThemeType.Range || this.m_themeWithOffset.Type == SuperMap.Mapping.ThemeType.Unique);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return this.m_groupBoxOffset.Enabled;
        }

        /// <summary>
        /// Copies the whole held theme, not only its offsets, into the layer's theme through an XML
        /// round trip, then redraws the map. Nothing is copied when the group is disabled or the
        /// layer's theme type no longer matches, such as a Range theme edited while the layer now
        /// shows a Unique theme. Errors are swallowed.
        /// </summary>
        public void RefreshTheme()
        {
            try
            {
                Theme newTheme = m_layer.Theme;
                //含有偏移的专题图也是活动可用的情况下才需要进行设置
                if (this.m_groupBoxOffset.Enabled && newTheme.Type == this.m_themeWithOffset.Type)
                {
                    newTheme.FromXML((this.m_themeWithOffset.ToXML()));
                    this.m_formMap.MapControl.Map.Refresh();
                }
            }
            catch
            {
            }
        }

        #region 偏移单位设置
        /// <summary>
        /// With fixed offsets, both unit labels read millimetres. Otherwise they show the name of
        /// the map's projected coordinate unit, looked up in DistanceUnitNames. If the lookup
        /// fails, the labels keep their old text.
        /// </summary>
        private void UpdataOffsetUnit(bool bIsFixed)
        {
            try
            {
                if (bIsFixed)
                {
                    this.m_labelUnitX.Text = SuperMap.Desktop.Properties.MapViewResources.String_DistanceUnit_Millimeter;
                    this.m_labelUnitY.Text = SuperMap.Desktop.Properties.MapViewResources.String_DistanceUnit_Millimeter;
                }
                else
                {
                    string distanceUnitName = CommonToolkit.UnitWrap.DistanceUnitNames[this.m_formMap.MapControl.Map.PrjCoordSys.CoordUnit];
                    this.m_labelUnitX.Text = distanceUnitName;
                    this.m_labelUnitY.Text = distanceUnitName;
                }
            }
            catch
            {
            }
        } 
        #endregion
    }

    #region 专题图偏移设置UpdateUI

    partial class _ThemeOffset
    {
        /// <summary>
        /// Rebuilds both offset lists from the layer and theme. Items end up in this order: numeric
        /// field names, then a current offset that is not a field name, then the expression entry
        /// last.
        /// </summary>
        private void UpdateControl()
        {
            this.isChange = false;//有可能触发事件，用isChange作为屏蔽条件

            try
            {
                // When the group is disabled, the lists and texts are left as they were.
                if (SetControlEnable())
                {
                    // Runs while isChange is false, so the unit handler does not write back or
                    // update labels. The ThemeWithOffset setter updates the labels afterwards.
                    m_comboBoxOffsetUnit.SelectedIndex = IsOffsetFixed() ? 0 : 1;
                    this.m_comboBoxOffsetX.Items.Clear();
                    this.m_comboBoxOffsetY.Items.Clear();

                    // infos and names are read as parallel lists: names[i] is the display name of
                    // infos[i]. Only Int32, Double, Int16 and Single fields are offered.
                    List<sm.FieldInfo> infos = CommonToolkit.RecordsetWrap.GetJoinFieldInfos(m_layer);
                    List<string> names = CommonToolkit.RecordsetWrap.GetJoinFieldNames(m_layer);
                    for (int i = 0; infos != null && i < infos.Count; i++)
                    {
                        sm.FieldInfo info = infos[i];
                        if ((info.Type == sm.FieldType.Int32) || (info.Type == sm.FieldType.Double) || (info.Type == sm.FieldType.Int16) || (info.Type == sm.FieldType.Single))
                        {
                            this.m_comboBoxOffsetX.Items.Add(names[i]);
                            this.m_comboBoxOffsetY.Items.Add(names[i]);
                        }
                    }
                    // Recorded before extra entries are appended, so it counts field names only.
                    m_oldFieldCount = this.m_comboBoxOffsetY.Items.Count;

                    string xOffsetValue = GetOffsetX();
                    string yOffsetValue = GetOffsetY();
                    // names holds all join fields, not only numeric ones. An offset equal to any
                    // field name is therefore not re-added. A first call with an empty offset adds
                    // nothing here, but stores "0" below. A later call then sees "0", which is not
                    // a field name, and adds it here.
                    if (!names.Contains(xOffsetValue) && xOffsetValue.Length > 0)
                    {
                        this.m_comboBoxOffsetX.Items.Add(xOffsetValue);
                    }
                    if (!names.Contains(yOffsetValue) && yOffsetValue.Length > 0)
                    {
                        this.m_comboBoxOffsetY.Items.Add(yOffsetValue);
                    }

                    // The expression entry must stay last, because SelectionChangeCommitted opens
                    // the dialog only for the last index.
                    string expression = SuperMap.Desktop.Properties.MapViewResources.String_Theme_Expression;
                    this.m_comboBoxOffsetX.Items.Add(expression);
                    // An empty offset in the theme is replaced by "0", so the box always shows a
                    // value.
                    if (xOffsetValue.Length == 0)
                    {
                        SetOffsetX("0");
                    }

                    this.m_comboBoxOffsetY.Items.Add(expression);
                    if (yOffsetValue.Length == 0)
                    {
                        SetOffsetY("0");
                    }

                    // The theme's values are read back after the defaults above. Since isChange is
                    // false, setting Text does not write back through ControlValueChanged.
                    this.m_comboBoxOffsetX.Text = GetOffsetX();
                    this.m_comboBoxOffsetY.Text = GetOffsetY();
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            // Set even if an exception was logged above, so editing stays active afterwards.
            this.isChange = true;
        }

        #region _专题图的设置

        /// <summary>
        /// ThemeRange is tried first, then ThemeUnique. Null or other theme types give false, which
        /// makes UpdateControl select index 1 (map units).
        /// </summary>
        private bool IsOffsetFixed()
        {
            bool isOffsetFixed = false;
            try
            {
                if (this.m_themeWithOffset != null)
                {
                    SuperMap.Mapping.ThemeRange themeRange = this.m_themeWithOffset as SuperMap.Mapping.ThemeRange;
                    if (themeRange != null)
                    {
                        isOffsetFixed = themeRange.IsOffsetFixed;
                    }
                    else
                    {
                        SuperMap.Mapping.ThemeUnique themeUnique = this.m_themeWithOffset as SuperMap.Mapping.ThemeUnique;
                        if (themeUnique != null)
                        {
                            isOffsetFixed = themeUnique.IsOffsetFixed;
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return isOffsetFixed;
        }

        /// <summary>
        /// Has no effect when the theme is null or is neither a Range nor a Unique theme.
        /// </summary>
        private void SetOffsetFixed(bool isOffsetFixed)
        {
            try
            {
                if (this.m_themeWithOffset != null)
                {
                    SuperMap.Mapping.ThemeRange themeRange = this.m_themeWithOffset as SuperMap.Mapping.ThemeRange;
                    if (themeRange != null)
                    {
                        themeRange.IsOffsetFixed = isOffsetFixed;
                    }
                    else
                    {
                        SuperMap.Mapping.ThemeUnique themeUnique = this.m_themeWithOffset as SuperMap.Mapping.ThemeUnique;
                        if (themeUnique != null)
                        {
                            themeUnique.IsOffsetFixed = isOffsetFixed;
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns an empty string when there is no Range or Unique theme. UpdateControl treats
        /// empty as unset and then stores "0".
        /// </summary>
        private string GetOffsetX()
        {
            string offsetX = String.Empty;
            try
            {
                if (this.m_themeWithOffset != null)
                {
                    SuperMap.Mapping.ThemeRange themeRange = this.m_themeWithOffset as SuperMap.Mapping.ThemeRange;
                    if (themeRange != null)
                    {
                        offsetX = themeRange.OffsetX;
                    }
                    else
                    {
                        SuperMap.Mapping.ThemeUnique themeUnique = this.m_themeWithOffset as SuperMap.Mapping.ThemeUnique;
                        if (themeUnique != null)
                        {
                            offsetX = themeUnique.OffsetX;
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return offsetX;
        }

        /// <summary>
        /// The offset is stored as text, so a field name and an expression are both accepted as
        /// they are.
        /// </summary>
        private void SetOffsetX(string offset)
        {
            try
            {
                if (this.m_themeWithOffset != null)
                {
                    SuperMap.Mapping.ThemeRange themeRange = this.m_themeWithOffset as SuperMap.Mapping.ThemeRange;
                    if (themeRange != null)
                    {
                        themeRange.OffsetX = offset;
                    }
                    else
                    {
                        SuperMap.Mapping.ThemeUnique themeUniqu = this.m_themeWithOffset as SuperMap.Mapping.ThemeUnique;
                        if (themeUniqu != null)
                        {
                            themeUniqu.OffsetX = offset;
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same lookup as GetOffsetX, applied to the Y offset.
        /// </summary>
        private string GetOffsetY()
        {
            string offsetY = String.Empty;
            try
            {
                if (this.m_themeWithOffset != null)
                {
                    SuperMap.Mapping.ThemeRange themeRange = this.m_themeWithOffset as SuperMap.Mapping.ThemeRange;
                    if (themeRange != null)
                    {
                        offsetY = themeRange.OffsetY;
                    }
                    else
                    {
                        SuperMap.Mapping.ThemeUnique themeUnique = this.m_themeWithOffset as SuperMap.Mapping.ThemeUnique;
                        if (themeUnique != null)
                        {
                            offsetY = themeUnique.OffsetY;
                        }
                    }
                }

            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return offsetY;
        }

        /// <summary>
        /// Same dispatch as SetOffsetX, applied to the Y offset.
        /// </summary>
        private void SetOffsetY(string offset)
        {
            try
            {
                if (this.m_themeWithOffset != null)
                {
                    SuperMap.Mapping.ThemeRange themeRange = this.m_themeWithOffset as SuperMap.Mapping.ThemeRange;
                    if (themeRange != null)
                    {
                        themeRange.OffsetY = offset;
                    }
                    else
                    {
                        SuperMap.Mapping.ThemeUnique themeUnique = this.m_themeWithOffset as SuperMap.Mapping.ThemeUnique;
                        if (themeUnique != null)
                        {
                            themeUnique.OffsetY = offset;
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }

    #endregion

    #region 偏移X,Y值改变触发的事件
    partial class _ThemeOffset
    {
        /// <summary>
        /// Writes the raw box text into the theme on every change, so typing "12" stores "1" and
        /// then "12". With instant refresh on, the map is redrawn each time.
        /// </summary>
        private void ControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.isChange)
                {
                    ComboBox comboBox = sender as ComboBox;
                    // Any sender that is not the X box is treated as the Y box.
                    if (comboBox == this.m_comboBoxOffsetX)
                    {
                        SetOffsetX(comboBox.Text);
                    }
                    else
                    {
                        SetOffsetY(comboBox.Text);
                    }

                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.RefreshTheme();
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Picking the last item, the expression entry, opens the SQL expression dialog. The dialog
        /// works on the join recordset, is limited to numeric field types, and starts from the
        /// current offset.
        /// </summary>
        private void SelectionChangeCommitted(object sender, EventArgs e)
        {
            sm.Recordset recordset = null;
            try
            {
                ComboBox comboBox = sender as ComboBox;
                if (comboBox.SelectedIndex == comboBox.Items.Count - 1)
                {
                    List<sm.FieldType> fieldTypes = new List<SuperMap.Data.FieldType>();
                    fieldTypes.Add(sm.FieldType.Double);
                    fieldTypes.Add(sm.FieldType.Int16);
                    fieldTypes.Add(sm.FieldType.Int32);
                    fieldTypes.Add(sm.FieldType.Single);
                    recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(m_layer, true);

                    SuperMap.Desktop.UI.SQLExpressionForm sqlExpressionForm = new SuperMap.Desktop.UI.SQLExpressionForm(recordset, fieldTypes);
                    // Keeps the offset held before the dialog, so Cancel can restore it.
                    string offsetExpression = comboBox == this.m_comboBoxOffsetX ? GetOffsetX() : GetOffsetY();

                    if (comboBox == this.m_comboBoxOffsetX)
                    {
                        sqlExpressionForm.SQLSentence = GetOffsetX();
                    }
                    else
                    {
                        sqlExpressionForm.SQLSentence = GetOffsetY();
                    }

                    if (sqlExpressionForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        offsetExpression = sqlExpressionForm.SQLSentence;
                        // A new expression is inserted just before the expression entry so that
                        // entry stays last. Setting Text then stores it in the theme through
                        // TextChanged.
                        if (!comboBox.Items.Contains(sqlExpressionForm.SQLSentence))
                        {
                            comboBox.Items.Insert(comboBox.Items.Count - 1, sqlExpressionForm.SQLSentence);
                        }
                        comboBox.Text = offsetExpression;
                    }
                    else
                    {
                        // On Cancel, deselects the expression entry and puts the previous offset
                        // back as the text.
                        comboBox.SelectedIndex = -1;
                        comboBox.Text = offsetExpression;
                    }

                    // Nulled after disposal so the finally block does not dispose it a second
                    // time. The finally block covers the case where the dialog code throws.
                    recordset.Dispose();
                    recordset = null;
                }
            }
            catch
            { }
            finally
            {
                if (recordset != null)
                {
                    recordset.Dispose();
                }
            }
        }

        /// <summary>
        /// Index 0 stores a fixed millimetre offset and index 1 a map-unit offset. Then the unit
        /// labels are updated to match.
        /// </summary>
        private void m_comboBoxOffsetUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isChange)
                {
                    SetOffsetFixed(this.m_comboBoxOffsetUnit.SelectedIndex == 0);
                    UpdataOffsetUnit(this.m_comboBoxOffsetUnit.SelectedIndex == 0);

                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.RefreshTheme();
                    }
                }
            }
            catch
            {

            }
        }
    }
    #endregion

    #region 其他需要重写的方法
    partial class _ThemeOffset
    {
        public Layer Layer
        {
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
        /// ThemeWithOffset专题图偏移量
        /// </summary>
        public Theme ThemeWithOffset
        {
            get
            {
                return this.m_themeWithOffset;
            }
            set
            {
                // Setting the theme refills the boxes at once. The unit labels are updated after
                // UpdateControl, because that method only selects the unit index while isChange is
                // false.
                this.m_themeWithOffset = value;
                UpdateControl();
                UpdataOffsetUnit(IsOffsetFixed());
            }
        }

        /// <summary>
        /// 当前应用程序活动窗口
        /// </summary>
        public IFormMap FormMap
        {
            get
            {
                return m_formMap;
            }
            set
            {
                this.m_formMap = value;
            }
        }

        /// <summary>
        /// 根据recordset 改变连接字段
        /// </summary>
        /// <param name="recordset"></param>
        public void ChangeJoinFields(SuperMap.Data.Recordset recordset)
        {
            try
            {
                string xValue = this.m_comboBoxOffsetX.Text;
                string yValue = this.m_comboBoxOffsetY.Text;

                SuperMap.Data.FieldInfos infos = recordset.GetFieldInfos();
                // count is the number of trailing entries: custom offsets, inserted expressions
                // and the expression entry. Example: 3 fields, 1 custom offset and the expression
                // entry give 5 items; with m_oldFieldCount 3, count is 2.
                int count = this.m_comboBoxOffsetX.Items.Count - m_oldFieldCount;
                // Removes leading entries from both boxes until only the trailing ones remain. In
                // the example, 3 items are removed from each box.
                while (count != this.m_comboBoxOffsetX.Items.Count)
                {
                    this.m_comboBoxOffsetX.Items.RemoveAt(0);
                    this.m_comboBoxOffsetY.Items.RemoveAt(0);
                }
                // Walking backwards and inserting at index 0 keeps the recordset's field order at
                // the top of the list.
                for (int i = infos.Count - 1; i >= 0; i--)
                {
                    if ((infos[i].Type == sm.FieldType.Int32) || (infos[i].Type == sm.FieldType.Double) || (infos[i].Type == sm.FieldType.Int16) || (infos[i].Type == sm.FieldType.Single))
                    {
                        this.m_comboBoxOffsetX.Items.Insert(0, infos[i].Name);
                        this.m_comboBoxOffsetY.Items.Insert(0, infos[i].Name);
                    }
                }

                // Restores the texts that the item changes may have cleared. The theme's stored
                // offsets are not changed by this method.
                this.m_comboBoxOffsetX.Text = xValue;
                this.m_comboBoxOffsetY.Text = yValue;


                // New field-entry count: total items minus the trailing ones. In the example, 4
                // numeric fields give 6 items, so m_oldFieldCount becomes 4.
                m_oldFieldCount = this.m_comboBoxOffsetX.Items.Count - count;
            }
            catch
            {

            }
        }
    }
    #endregion
}
