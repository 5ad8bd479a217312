/*
 * Edits a dot-density map theme through four inputs: an expression (a numeric field or one built
 * in a SQL dialog), the value one dot stands for, the number of dots the largest value gets, and
 * the dot symbol. The dot value and the dot count stay tied by dot value = maximum of the
 * expression over the layer / dot count, so changing either one recomputes the other. Edits go
 * into the working theme m_theme and set m_bNeedSave. With GlobalParameters.ThemeInstantRefresh
 * on, RefreshMap copies m_theme onto the layer's theme and redraws; otherwise changes wait until
 * RefreshTheme recomputes and applies them. Layer must be assigned before Theme, because the Theme
 * setter fills the controls from layer statistics.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
namespace SuperMap.Desktop
{
    internal class _ThemeDotDensityProperty : UIUserControl
    {
        /// <summary>
        /// Symbol style waiting to be written into m_theme by RefreshTheme; set from the theme in
        /// UpdateControl and from the symbol dialog.
        /// </summary>
        private GeoStyle m_geoStyle;
        /// <summary>
        /// Set by every user edit and cleared only when RefreshMap succeeds, so it shows whether
        /// the layer's theme lags behind the edits.
        /// </summary>
        public bool m_bNeedSave;
        /// <summary>
        /// Number of field-name items at the front of the expression list; the items after them are
        /// the theme's own expression (if it is not a field) and the closing dialog entry.
        /// ChangeJoinFields relies on this split.
        /// </summary>
        private int m_oldFieldCount = 0;
        private DatasetVector m_datasetVector;
        private Layer m_layer;
        /// <summary>
        /// Working theme that edits are written into; the layer's theme only changes when
        /// RefreshMap copies this one over it.
        /// </summary>
        private ThemeDotDensity m_theme;
        private IFormMap m_formMap;
        /// <summary>
        /// Re-entry guard so that setting the combo text while the SQL expression dialog is handled
        /// does not open a second dialog.
        /// </summary>
        private bool m_expressionIsShown;
        private System.ComponentModel.IContainer components = null;
        private ComboBoxSearch m_comboBoxExpression;
        private UILabel m_labelExpression;
        private UILabel m_labelDotStyle;
        private UIButton m_buttonDotStyle;
        private UILabel m_labelDotValue;
        private TextBoxNumeric m_numericTextBoxDotValue;
        private NumericUpDownAutoPlaces m_numericUpDownMaxCount;
        private UILabel m_labelMaxCount;

        public _ThemeDotDensityProperty()
        {
            m_datasetVector = null;
            m_theme = null;
            m_formMap = null;
            m_geoStyle = null;
            m_bNeedSave = false;
            this.InitializeComponent();
            this.Load += new EventHandler(_ThemeDotDensityProperty_Load);

            // Dot values below zero are refused; the upper bound is set later from the maximum of
            // the chosen expression.
            m_numericTextBoxDotValue.MinValue = 0;
            m_numericTextBoxDotValue.ValueType = TextBoxNumeric.NumericType.Double;
            this.m_numericTextBoxDotValue.ValueChanged += new  TextBoxNumeric.ValueChangedEventHandler(m_numericTextBoxDotValue_ValueChanged);
            this.m_numericUpDownMaxCount.LostFocus += new  EventHandler(m_numericUpDown_LostFocus);
            this.m_comboBoxExpression.KeyDown += new KeyEventHandler(m_comboBoxExpression_KeyDown);
            this.m_comboBoxExpression.DropDown +=new EventHandler(m_comboBoxExpression_DropDown);

        }

        /// <summary>
        /// Acts only while the text box has focus, so the Value writes made by RefreshTheme and
        /// RefreshMapWndByUpDownMaxCount do not loop back into recomputing the dot count.
        /// </summary>
        private void m_numericTextBoxDotValue_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.m_numericTextBoxDotValue.Focused)
                {
                    this.RefreshMapWndByUpDownDotValue();
                }
            }
            catch (System.Exception err)
            {
                Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// When the first item equals a later item, the first one is removed, and the matching
        /// item, which has moved from i to i-1, becomes the selection.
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
                        this.m_comboBoxExpression.SelectedItem = this.m_comboBoxExpression.Items[i-1];
                    }
                }
            }
            catch (System.Exception err)
            {
                Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// The designer sets English captions; at load they are replaced with the resource strings.
        /// </summary>
        private void _ThemeDotDensityProperty_Load(object sender, System.EventArgs e)
        {
            this.ProcessUIString();
        }

        private void ProcessUIString()
        {
            try
            {
                this.m_labelDotStyle.Text = MapViewResources.String_ThemeDotDensityProperty_LabelDotStyle;
                this.m_labelDotValue.Text = MapViewResources.String_ThemeDotDensityProperty_LabelDotValue;
                this.m_labelExpression.Text = MapViewResources.String_Label_Expression;
                this.m_labelMaxCount.Text = MapViewResources.String_ThemeDotDensityProperty_LabelMaxCount;
            }
            catch (System.Exception err)
            {
                Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Copies m_theme onto the layer's theme through an XML round trip, so the layer keeps its
        /// own object with the same settings, then redraws the map. If the layer's theme is not a
        /// dot-density theme or FormMap is unset, the exception is swallowed and m_bNeedSave stays
        /// true.
        /// </summary>
        private void RefreshMap()
        {
            try
            {
                ThemeDotDensity theme = this.m_layer.Theme as ThemeDotDensity;
                theme.FromXML(m_theme.ToXML());
                this.m_formMap.MapControl.Map.Refresh();
                m_bNeedSave = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the theme from the controls: dot value = maximum of the trimmed expression /
        /// dot count. For example, a maximum of 5000 with a dot count of 100 gives 50. The
        /// expression, the computed value and m_geoStyle are written into m_theme and then pushed
        /// to the map. An empty expression does nothing.
        /// </summary>
        public void RefreshTheme()
        {
            try
            {
                if (this.m_comboBoxExpression.Text.Length > 0)
                {
                    string caption = this.m_comboBoxExpression.Text.Trim();

                    double dValue = CommonToolkit.LayerWrap.StatisticValue(m_layer, caption, StatisticMode.MAX);
                    this.m_numericTextBoxDotValue.Value = dValue / System.Convert.ToDouble(this.m_numericUpDownMaxCount.Value);
                    m_theme.Value = dValue / System.Convert.ToDouble(this.m_numericUpDownMaxCount.Value);
                    this.m_numericTextBoxDotValue.Value = m_theme.Value;
                    m_theme.DotExpression = this.m_comboBoxExpression.Text;
                    m_theme.Style = m_geoStyle;
                    this.RefreshMap();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter commits typed text. A new text is inserted before the last item, so the dialog
        /// entry stays at the end; with an empty list it goes in at index 0.
        /// </summary>
        private void m_comboBoxExpression_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter&&this.m_comboBoxExpression.Focused && this.m_comboBoxExpression.Text.Length > 0)
                {
                    if (!this.m_comboBoxExpression.Items.Contains(this.m_comboBoxExpression.Text))
                    {
                        int index = this.m_comboBoxExpression.Items.Count - 1;
                        if (index == -1)
                        {
                            index = 0;
                        }
                        this.m_comboBoxExpression.Items.Insert(index, this.m_comboBoxExpression.Text);
                    }
                    m_bNeedSave = true;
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

        public DatasetVector DatasetVector
        {
            set
            {
                m_datasetVector = value;
            }
            get
            {
                return m_datasetVector;
            }
        }

        public Layer Layer
        {
            set
            {
                m_layer = value;
            }
            get
            {
                return m_layer;
            }
        }

        /// <summary>
        /// Null is ignored, so the earlier theme and control contents are kept; any other value
        /// refills all controls.
        /// </summary>
        public ThemeDotDensity Theme
        {
            set
            {
                if (value != null)
                {
                    m_theme = value;
                    this.UpdateControl();
                }
            }
            get
            {
                return m_theme;
            }
        }

        public IFormMap FormMap
        {
            get
            {
                return m_formMap;
            }
            set
            {
                m_formMap = value;
            }
        }

        /// <summary>
        /// Refills the controls from m_theme. The list gets the layer's numeric fields (Single,
        /// Double, Int16, Int32), then the theme's expression if it is not one of them, then the
        /// dialog entry last. Any exception silently stops the remaining steps.
        /// </summary>
        void UpdateControl()
        {
            try
            { 
                this.m_comboBoxExpression.Items.Clear(); 
                //要加上关联表中的字段名称
                CommonToolkit.RecordsetWrap.GetJoinFieldNamesAndDataset(this.m_layer);
                Dictionary<string, FieldInfo> dictFieldInfo = CommonToolkit.RecordsetWrap.GetJoinFieldNamesAndFieldInfo(this.m_layer);
                bool bFind = false;
                //先加入关联表中的字段名称
                foreach (string fieldName in dictFieldInfo.Keys)
                {
                    FieldInfo reInfo = dictFieldInfo[fieldName];
                    if (reInfo.Type == FieldType.Single || reInfo.Type == FieldType.Double
                        || reInfo.Type == FieldType.Int16 || reInfo.Type == FieldType.Int32)
                    {
                        this.m_comboBoxExpression.Items.Add(fieldName);
                        if (!bFind)
                        {
                            if(fieldName.Equals(m_theme.DotExpression))
                            {
                                bFind =true;
                            }
                        }
                    }
                } 

                //记录下源始字段个数
                m_oldFieldCount = this.m_comboBoxExpression.Items.Count;

                // bFind only turns true for a numeric field, so an expression that is a formula or
                // a non-numeric field gets its own item after the fields.
                if (!bFind)
                {
                    this.m_comboBoxExpression.Items.Add(m_theme.DotExpression);
                }

                string expressionLabel = MapViewResources.String_Theme_Expression;
                this.m_comboBoxExpression.Items.Add(expressionLabel);
                this.m_comboBoxExpression.Text = m_theme.DotExpression;

                // A single dot may not stand for more than the largest value of the expression.
                m_numericTextBoxDotValue.MaxValue
                     = CommonToolkit.LayerWrap.StatisticValue(m_layer, m_theme.DotExpression, StatisticMode.MAX);
                m_numericTextBoxDotValue.Value = m_theme.Value;
                m_geoStyle = m_theme.Style;

                double dValue = CommonToolkit.LayerWrap.StatisticValue(m_layer, m_theme.DotExpression, StatisticMode.MAX);
                // Dot count = maximum / dot value, rounded to the nearest integer by
                // Convert.ToInt32 (ties go to the even number). For example, a maximum of 5000 and
                // a dot value of 30 give 166.67, shown as 167.
                this.m_numericUpDownMaxCount.Value = System.Convert.ToDecimal(System.Convert.ToInt32(dValue / m_theme.Value));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the field-name items at the front of the list with the numeric fields of the
        /// given recordset, keeping the trailing items and the current text. For example, with 5
        /// items and m_oldFieldCount 3, joinFieldCount is 2, three items are removed, and 4 numeric
        /// fields in the recordset make 6 items with m_oldFieldCount 4.
        /// </summary>
        public void ChangeJoinFields(Recordset recordset)
        {
            try
            {
                string strFlieldName = this.m_comboBoxExpression.Text;

                FieldInfos fieldInfos = recordset.GetFieldInfos();

                int joinFieldCount = this.m_comboBoxExpression.Items.Count - m_oldFieldCount; //要删除关联的字段
                while (joinFieldCount != this.m_comboBoxExpression.Items.Count)   //防志集合中被清空了
                {
                    this.m_comboBoxExpression.Items.RemoveAt(0);
                }

                // Walking backwards while inserting at index 0 leaves the fields in the
                // recordset's order.
                for (int index = fieldInfos.Count - 1; index >= 0; --index)
                {
                    if (fieldInfos[index].Type == FieldType.Single || fieldInfos[index].Type == FieldType.Double
                        || fieldInfos[index].Type == FieldType.Int16 || fieldInfos[index].Type == FieldType.Int32)
                    {
                        this.m_comboBoxExpression.Items.Insert(0, fieldInfos[index].Name);
                    }
                }

                m_oldFieldCount = this.m_comboBoxExpression.Items.Count - joinFieldCount;  //记录下源始字段个数


                this.m_comboBoxExpression.Text = strFlieldName;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Acts only on user selections, not on programmatic changes. Choosing the last item, the
        /// dialog entry, opens the SQL expression dialog; any other choice sets the dot value's
        /// upper bound from the chosen field.
        /// </summary>
        private void m_comboBoxExpression_SelectedIndexChanged(object sender, EventArgs e)
        {
            Recordset recordset = null;
            try
            {
                if (this.m_comboBoxExpression.Focused)
                {
                    string theExpression = m_theme.DotExpression;
                    if (this.m_comboBoxExpression.SelectedIndex == this.m_comboBoxExpression.Items.Count - 1 &&
                        this.m_comboBoxExpression.Text == MapViewResources.String_Theme_Expression && !m_expressionIsShown)
                    {
                        m_expressionIsShown = true;
                        // The SQL dialog receives only the four numeric field types, the same
                        // types the list offers.
                        List<FieldType> ExceptFieldTypes = new List<FieldType>();
                        ExceptFieldTypes.Add(FieldType.Double);
                        ExceptFieldTypes.Add(FieldType.Int16);
                        ExceptFieldTypes.Add(FieldType.Int32);
                        ExceptFieldTypes.Add(FieldType.Single);
                        
                        JoinItems joinitems = CommonToolkit.LayerWrap.GetJoinItems(this.m_layer);
                        List<string> outAliasNames = null;
                        // The recordset includes the layer's join items, so expressions can use
                        // joined fields under the alias names returned here.
                        recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(this.m_layer.Dataset as DatasetVector, true, joinitems, out outAliasNames);
                        SQLExpressionForm form = new SQLExpressionForm(recordset, ExceptFieldTypes, outAliasNames);
                        form.SQLSentence = theExpression;
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            theExpression = form.SQLSentence;
                            if (!this.m_comboBoxExpression.Items.Contains(theExpression) && theExpression.Length > 0)
                            {
                                this.m_comboBoxExpression.Items.Insert(this.m_comboBoxExpression.Items.Count - 1, theExpression);
                            }
                        }
                        // After a cancel this restores the previous expression, so the dialog
                        // entry's caption does not remain as the text.
                        this.m_comboBoxExpression.Text = theExpression;

                        // Disposed here on the normal path; the finally block covers an exception
                        // thrown before this point.
                        recordset.Dispose();
                        recordset = null;
                        m_expressionIsShown = false;
                    }
                    else
                    {
                        theExpression = this.m_comboBoxExpression.Text;
                        Dictionary<string, DatasetVector> dictDataset = CommonToolkit.RecordsetWrap.GetJoinFieldNamesAndDataset(this.m_layer);
                        Dictionary<string, FieldInfo> dictFieldInfo = CommonToolkit.RecordsetWrap.GetJoinFieldNamesAndFieldInfo(this.m_layer);
                        // Join fields are looked up in their own dataset to get the maximum;
                        // anything else, such as a formula, leaves the dot value without an upper
                        // bound.
                        if(dictFieldInfo.ContainsKey(theExpression.Trim()))
                        {
                            DatasetVector datasetVector = dictDataset[theExpression.Trim()];
                            FieldInfo fieldInfo = dictFieldInfo[theExpression.Trim()];
                            double max = datasetVector.Statistic(fieldInfo.Name, StatisticMode.MAX);
                            m_numericTextBoxDotValue.MaxValue = max;
                        }
                        else
                        {
                            m_numericTextBoxDotValue.MaxValue = double.MaxValue;
                        }
                    }

                    if (theExpression.Length > 0)
                    {
                        // Without instant refresh, a changed expression neither sets m_bNeedSave
                        // nor touches m_theme here.
                        if (!theExpression.Equals(m_theme.DotExpression))
                        {
                            if (GlobalParameters.ThemeInstantRefresh)
                            {
                                this.m_bNeedSave = true;
                                this.RefreshTheme();
                            }
                        }
                    }
                    else
                    {
                        // An empty expression is not accepted; the theme's current one is put
                        // back.
                        this.m_comboBoxExpression.Text = m_theme.DotExpression;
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
        }

        private void m_comboBoxExpression_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Inverse of the dot-count path: a changed dot value gives dot count = maximum / dot
        /// value, rounded as in UpdateControl. With instant refresh the value and expression go
        /// into m_theme and onto the map at once.
        /// </summary>
        private void RefreshMapWndByUpDownDotValue()
        {
            try
            {
                if (m_theme.Value != this.m_numericTextBoxDotValue.Value)
                {
                    double dotValue = this.m_numericTextBoxDotValue.Value;
                    double dValue = CommonToolkit.LayerWrap.StatisticValue(m_layer, this.m_comboBoxExpression.Text, StatisticMode.MAX);
                    this.m_numericUpDownMaxCount.Value = System.Convert.ToDecimal(System.Convert.ToInt32(dValue / dotValue));
                    m_bNeedSave = true;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        m_theme.Value = dotValue ;
                        m_theme.DotExpression = this.m_comboBoxExpression.Text;
                        this.RefreshMap();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the point symbol dialog seeded with the theme's style. Symbols come from the
        /// active map's resources when it has them, otherwise from the workspace. Each style change
        /// arrives through symbolStylePickerDropDown_GeoStyleChanged while the dialog is open.
        /// </summary>
        private void m_buttonDotStyle_Click(object sender, EventArgs e)
        {
            SymbolDialog form = null;
            try
            {
                SuperMap.Data.Resources resources = Application.ActiveApplication.Workspace.Resources;
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap.MapControl.Map.Resources != null)
                {
                    resources = formMap.MapControl.Map.Resources;
                }

                form = CommonToolkit.FormWrap.InitSymbolDialog(resources, SymbolType.Point, m_theme.Style, true);
                form.GeoStyleChanged += new GeoStyleChangedEventHandler(symbolStylePickerDropDown_GeoStyleChanged);
                Form mainForm = Application.ActiveApplication.MainForm as Form;
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
                form.ShowDialog(mainForm);
            }
            catch (System.Exception err)
            {
                Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The handler is detached and the wait cursor reset even when the dialog fails, so
                // a later dialog does not also notify this control and the cursor does not stay
                // busy.
                if (form != null)
                {
                    form.GeoStyleChanged -= new GeoStyleChangedEventHandler(symbolStylePickerDropDown_GeoStyleChanged);
                }
                (Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
            }
        }

        private void symbolStylePickerDropDown_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                m_bNeedSave = true;
                // Without instant refresh, the style is only kept in m_geoStyle and RefreshTheme
                // applies it later. With instant refresh it also goes straight onto the theme.
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    m_geoStyle = e.GeoStyle;
                    m_theme.Style = e.GeoStyle;
                    this.RefreshMap();
                }
                else
                {
                    // A later RefreshTheme reapplies m_geoStyle, so it always holds the latest
                    // style.
                    m_geoStyle = e.GeoStyle;
                }
            }
            catch (System.Exception err)
            {
                Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Leaving the dot count box always recomputes the dot value, even without a change, so the
        /// value matches the count finally entered.
        /// </summary>
        private void m_numericUpDown_LostFocus(object sender, System.EventArgs e)
        {
            try
            {
                this.RefreshMapWndByUpDownMaxCount();
            }
            catch (System.Exception err)
            {
                Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The focus check keeps the Value writes made by UpdateControl and
        /// RefreshMapWndByUpDownDotValue from feeding back into this path.
        /// </summary>
        private void m_numericUpDownMaxCount_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_numericUpDownMaxCount.Focused)
                {
                    this.RefreshMapWndByUpDownMaxCount();
                }
            }
            catch (System.Exception err)
            {
                Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Dot value = maximum of the current expression / dot count; for example, 5000 and 200
        /// give 25. The text box is written first and read back, so m_theme receives the value as
        /// the box holds it.
        /// </summary>
        private void RefreshMapWndByUpDownMaxCount()
        {
            try
            {
                double dValue = CommonToolkit.LayerWrap.StatisticValue(m_layer, this.m_comboBoxExpression.Text, StatisticMode.MAX);
                this.m_numericTextBoxDotValue.Value = dValue / System.Convert.ToDouble(this.m_numericUpDownMaxCount.Value);
                double dotValue = this.m_numericTextBoxDotValue.Value;
                m_bNeedSave = true;
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    m_theme.Value = dotValue;
                    m_theme.DotExpression = this.m_comboBoxExpression.Text;
                    this.RefreshMap();
                }
            }
            catch (System.Exception err)
            {
                Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the child controls with their default captions. The
        /// SelectedIndexChanged, TextChanged, Click and dot-count ValueChanged handlers are
        /// attached here, and the constructor attaches the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_comboBoxExpression = new ComboBoxSearch();
            this.m_labelExpression = new UILabel();
            this.m_labelDotStyle = new UILabel();
            this.m_buttonDotStyle = new UIButton();
            this.m_labelDotValue = new UILabel();
            this.m_numericTextBoxDotValue = new TextBoxNumeric();
            this.m_numericUpDownMaxCount = new NumericUpDownAutoPlaces();
            this.m_labelMaxCount = new UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownMaxCount)).BeginInit();
            this.SuspendLayout();
            // 
            // m_comboBoxExpression
            // 
            this.m_comboBoxExpression.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_comboBoxExpression.FormattingEnabled = true;
            this.m_comboBoxExpression.Location = new System.Drawing.Point(120, 3);
            this.m_comboBoxExpression.Name = "m_comboBoxExpression";
            this.m_comboBoxExpression.Size = new System.Drawing.Size(84, 20);
            this.m_comboBoxExpression.TabIndex = 1;
            this.m_comboBoxExpression.SelectedIndexChanged += new EventHandler(this.m_comboBoxExpression_SelectedIndexChanged);
            this.m_comboBoxExpression.TextChanged += new EventHandler(this.m_comboBoxExpression_TextChanged);
            // 
            // m_labelExpression
            // 
            this.m_labelExpression.AutoSize = true;
            this.m_labelExpression.Location = new System.Drawing.Point(3, 6);
            this.m_labelExpression.Name = "m_labelExpression";
            this.m_labelExpression.Size = new System.Drawing.Size(71, 12);
            this.m_labelExpression.TabIndex = 0;
            this.m_labelExpression.Text = "Expression:";
            // 
            // m_labelDotStyle
            // 
            this.m_labelDotStyle.AutoSize = true;
            this.m_labelDotStyle.Location = new System.Drawing.Point(3, 80);
            this.m_labelDotStyle.Name = "m_labelDotStyle";
            this.m_labelDotStyle.Size = new System.Drawing.Size(59, 12);
            this.m_labelDotStyle.TabIndex = 4;
            this.m_labelDotStyle.Text = "DotStyle:";
            // 
            // m_buttonDotStyle
            // 
            this.m_buttonDotStyle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_buttonDotStyle.Location = new System.Drawing.Point(120, 76);
            this.m_buttonDotStyle.Name = "m_buttonDotStyle";
            this.m_buttonDotStyle.Size = new System.Drawing.Size(84, 21);
            this.m_buttonDotStyle.TabIndex = 5;
            this.m_buttonDotStyle.Text = "...";
            this.m_buttonDotStyle.UseVisualStyleBackColor = true;
            this.m_buttonDotStyle.Click += new EventHandler(this.m_buttonDotStyle_Click);
            // 
            // m_labelDotValue
            // 
            this.m_labelDotValue.AutoSize = true;
            this.m_labelDotValue.Location = new System.Drawing.Point(3, 30);
            this.m_labelDotValue.Name = "m_labelDotValue";
            this.m_labelDotValue.Size = new System.Drawing.Size(89, 12);
            this.m_labelDotValue.TabIndex = 2;
            this.m_labelDotValue.Text = "ValueOfOneDot:";
            // 
            // m_numericTextBoxDotValue
            // 
            this.m_numericTextBoxDotValue.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_numericTextBoxDotValue.Value = 0D;
            this.m_numericTextBoxDotValue.Location = new System.Drawing.Point(120, 28);
            this.m_numericTextBoxDotValue.Name = "m_numericTextBoxDotValue";
            this.m_numericTextBoxDotValue.ShowErrorTip = true;
            this.m_numericTextBoxDotValue.Size = new System.Drawing.Size(84, 21);
            this.m_numericTextBoxDotValue.TabIndex = 6;
            this.m_numericTextBoxDotValue.Text = "";
            // 
            // m_numericUpDownMaxCount
            // 
            this.m_numericUpDownMaxCount.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_numericUpDownMaxCount.Location = new System.Drawing.Point(120, 52);
            this.m_numericUpDownMaxCount.Maximum = new decimal(new int[] {
            -194313216,
            20,
            0,
            0});
            this.m_numericUpDownMaxCount.Name = "m_numericUpDownMaxCount";
            this.m_numericUpDownMaxCount.Size = new System.Drawing.Size(84, 21);
            this.m_numericUpDownMaxCount.TabIndex = 6;
            this.m_numericUpDownMaxCount.ValueChanged += new EventHandler(this.m_numericUpDownMaxCount_ValueChanged);
            // 
            // m_labelMaxCount
            // 
            this.m_labelMaxCount.AutoSize = true;
            this.m_labelMaxCount.Location = new System.Drawing.Point(3, 54);
            this.m_labelMaxCount.Name = "m_labelMaxCount";
            this.m_labelMaxCount.Size = new System.Drawing.Size(119, 12);
            this.m_labelMaxCount.TabIndex = 2;
            this.m_labelMaxCount.Text = "DotCountOfMaxValue:";
            // 
            // _ThemeDotDensityProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_numericUpDownMaxCount);
            this.Controls.Add(this.m_numericTextBoxDotValue);
            this.Controls.Add(this.m_labelMaxCount);
            this.Controls.Add(this.m_labelDotValue);
            this.Controls.Add(this.m_buttonDotStyle);
            this.Controls.Add(this.m_labelDotStyle);
            this.Controls.Add(this.m_comboBoxExpression);
            this.Controls.Add(this.m_labelExpression);
            this.Name = "_ThemeDotDensityProperty";
            this.Size = new System.Drawing.Size(207, 106);
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownMaxCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
