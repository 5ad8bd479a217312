/*
 * A panel for editing a unique-values theme on a map layer. It has an expression combo box, a
 * color scheme combo box and an item manager that lists the theme's items. The ThemeUnique setter
 * stores the theme and fills both the combo and the manager, so Layer and DatasetVector should be
 * set before it. Expression edits rebuild items through ReMakeDefaultTheme, and scheme changes
 * recolor the existing items. UpdateTheme writes m_themeUnique into the layer's own theme and
 * redraws the map, either at once when instant refresh is on or later through RefreshTheme.
 * m_bNeedSave marks edits not yet written to the layer.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;
    using SuperMap.Mapping;
    using SuperMap.UI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class _ThemeUniqueProperty : UIUserControl
    {
        private IContainer components;
        private ComboBoxColorScheme m_comboBoxColorGradient;
        private ComboBoxSearch m_comboBoxExpression;
        private DatasetVector m_datasetVector;
        /// <summary>
        /// Set while the SQL expression dialog is open, so that a re-raised selection event cannot
        /// open a second dialog.
        /// </summary>
        private bool m_expressionIsShown;
        private UILabel m_labelColorScheme;
        private UILabel m_labelExpression;
        private Layer m_layer;
        /// <summary>
        /// Number of leading field-name entries in the expression combo; ChangeJoinFields replaces
        /// exactly this many entries at the front.
        /// </summary>
        private int m_oldFieldCount;
        private ThemeUnique m_themeUnique;
        private ThemeUniqueItemManager m_themeUniqueManager;
        private string m_themeUniqueName;
        /// <summary>
        /// Set by every edit handler and cleared only by a successful UpdateTheme, so it stays true
        /// when an edit has not been written to the layer.
        /// </summary>
        public bool m_bNeedSave;
        /// <summary>
        /// Set when the user picks a color scheme; RefreshTheme uses it to re-apply colors once and
        /// then clears it.
        /// </summary>
        private bool m_bChangeColors;
        private IFormMap m_formMap;

        public _ThemeUniqueProperty()
        {
            this.InitializeComponent();
            this.m_bNeedSave = false;
            // Edits made inside the item manager reach this control only through this event.
            this.m_themeUniqueManager.ThemeUniqueItemChanged += new ThemeUniqueItemChangedEventHanlder(this.m_themeUniqueManager_ThemeUniqueItemChanged);
            this.m_comboBoxExpression.DropDown += new EventHandler(this.m_comboBoxExpression_DropDown);
            this.m_comboBoxExpression.KeyDown += new KeyEventHandler(this.m_comboBoxExpression_KeyDown);
            // Fills the scheme list; UpdateControl only selects a default scheme when this list
            // has entries.
            this.m_comboBoxColorGradient.InitializeColorScheme();
            this.m_labelExpression.Text = MapViewResources.String_Label_Expression;
            this.m_labelColorScheme.Text = MapViewResources.String_Label_ColorScheme;
            this.m_comboBoxColorGradient.SelectedIndexChanged += new EventHandler(this.m_comboBoxColorGradient_SelectedIndexChanged);
        }

        /// <summary>
        /// If the first entry also appears later in the list, it is removed and the later copy is
        /// selected. That copy is at i - 1 because removing entry 0 shifts every index down by one.
        /// With [A, B, A, Label], i = 2 matches, which leaves [B, A, Label] with A selected.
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
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxExpression_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter applies typed text only while the combo has focus and the text is not
                // empty.
                if ((e.KeyCode == Keys.Return) && (this.m_comboBoxExpression.Focused && (this.m_comboBoxExpression.Text.Length > 0)))
                {
                    this.m_bNeedSave = true;
                    if (!this.m_comboBoxExpression.Items.Contains(this.m_comboBoxExpression.Text))
                    {
                        // The typed expression goes in before the final entry, which keeps the
                        // expression-builder label last. On an empty list the index -1 becomes 0.
                        int index = this.m_comboBoxExpression.Items.Count - 1;
                        if (index == -1)
                        {
                            index = 0;
                        }
                        this.m_comboBoxExpression.Items.Insert(index, this.m_comboBoxExpression.Text);
                    }
                    // ReMakeDefaultTheme builds items from the combo text itself, so the
                    // expression is stored on the theme only after a successful rebuild.
                    if (this.ReMakeDefaultTheme())
                    {
                        this.m_themeUnique.UniqueExpression = this.m_comboBoxExpression.Text;
                        this.m_themeUniqueManager.ThemeUnique = this.m_themeUnique;
                        // The item manager reloads its item-adding state from the layer after
                        // receiving the rebuilt theme.
                        this.m_themeUniqueManager.ThemeUniqueItemAddManager.SetThemeFromLayer(this.m_layer);
                    }
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.UpdateTheme();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_themeUniqueManager_ThemeUniqueItemChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_bNeedSave = true;
                // The control keeps its own copy of the manager's theme, so later edits here do
                // not change the manager's instance directly.
                this.m_themeUnique = new ThemeUnique(this.m_themeUniqueManager.ThemeUnique);
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    this.UpdateTheme();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    
        /// <summary>
        /// Designer layout: the two combo boxes sit beside their labels and the item manager fills
        /// the rest of the panel. The expression SelectedIndexChanged handler is wired here, not in
        /// the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelExpression = new UILabel();
            this.m_labelColorScheme = new UILabel();
            this.m_comboBoxColorGradient = new ComboBoxColorScheme();
            this.m_comboBoxExpression = new ComboBoxSearch();
            this.m_themeUniqueManager = new ThemeUniqueItemManager();
            base.SuspendLayout();
            this.m_labelExpression.AutoSize = true;
            this.m_labelExpression.BackColor = Color.Transparent;
            this.m_labelExpression.Location = new Point(3, 6);
            this.m_labelExpression.Name = "m_labelExpression";
            this.m_labelExpression.Size = new Size(0x47, 12);
            this.m_labelExpression.TabIndex = 0;
            this.m_labelExpression.Text = "Expression:";
            this.m_labelColorScheme.AutoSize = true;
            this.m_labelColorScheme.BackColor = Color.Transparent;
            this.m_labelColorScheme.Location = new Point(4, 0x20);
            this.m_labelColorScheme.Name = "m_labelColorScheme";
            this.m_labelColorScheme.Size = new Size(0x4d, 12);
            this.m_labelColorScheme.TabIndex = 3;
            this.m_labelColorScheme.Text = "ColorScheme:";
            this.m_comboBoxColorGradient.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
            this.m_comboBoxColorGradient.BackColor = SystemColors.Window;
            this.m_comboBoxColorGradient.DrawMode = DrawMode.OwnerDrawFixed;
            this.m_comboBoxColorGradient.DropDownHeight = 0x138;
            this.m_comboBoxColorGradient.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxColorGradient.FormattingEnabled = true;
            this.m_comboBoxColorGradient.IntegralHeight = false;
            this.m_comboBoxColorGradient.Location = new Point(0x63, 0x1d);
            this.m_comboBoxColorGradient.MaxDropDownItems = 4;
            this.m_comboBoxColorGradient.Name = "m_comboBoxColorGradient";
            this.m_comboBoxColorGradient.Size = new Size(0x69, 0x16);
            this.m_comboBoxColorGradient.TabIndex = 4;
            this.m_comboBoxExpression.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
            this.m_comboBoxExpression.BackColor = SystemColors.Window;
            this.m_comboBoxExpression.FormattingEnabled = true;
            this.m_comboBoxExpression.Location = new Point(0x63, 3);
            this.m_comboBoxExpression.Name = "m_comboBoxExpression";
            this.m_comboBoxExpression.Size = new Size(0x69, 20);
            this.m_comboBoxExpression.TabIndex = 1;
            this.m_comboBoxExpression.SelectedIndexChanged += new EventHandler(this.m_comboBoxExpression_SelectedIndexChanged);
            this.m_themeUniqueManager.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Top;
            this.m_themeUniqueManager.AutoScroll = true;
            this.m_themeUniqueManager.BackColor = SystemColors.Control;
            this.m_themeUniqueManager.DatasetVector = null;
            this.m_themeUniqueManager.JoinItems = null;
            this.m_themeUniqueManager.Location = new Point(6, 0x35);
            this.m_themeUniqueManager.Name = "m_themeUniqueManager";
            this.m_themeUniqueManager.Resources = null;
            this.m_themeUniqueManager.Size = new Size(0xc6, 0x150);
            this.m_themeUniqueManager.TabIndex = 5;
            this.m_themeUniqueManager.ThemeUnique = null;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            base.Controls.Add(this.m_labelColorScheme);
            base.Controls.Add(this.m_comboBoxColorGradient);
            base.Controls.Add(this.m_comboBoxExpression);
            base.Controls.Add(this.m_labelExpression);
            base.Controls.Add(this.m_themeUniqueManager);
            base.Name = "_ThemeUniqueProperty";
            base.Size = new Size(0xcf, 0x187);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void m_comboBoxColorGradient_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only user-driven changes act. A programmatic SelectedIndex change made while the
                // combo is not focused, as in GetColorScheme, is ignored. Picking the last entry
                // in the list does nothing.
                if (this.m_comboBoxColorGradient.Focused && (this.m_comboBoxColorGradient.SelectedIndex != (this.m_comboBoxColorGradient.Items.Count - 1)))
                {
                    // One color is made for each current theme item, so the number of items stays
                    // the same and only their colors change.
                    SuperMap.Data.Colors colors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(this.m_themeUniqueManager.ThemeUniqueItemAddManager.ThemeUniqueCount);
                    this.m_themeUniqueManager.ThemeUniqueItemAddManager.SetThemeUniqueColors(colors, this.m_datasetVector);
                    this.m_themeUnique = (ThemeUnique) this.m_themeUniqueManager.ThemeUniqueItemAddManager.ThemeUnique;
                    this.m_themeUniqueManager.ThemeUnique = this.m_themeUnique;
                    this.m_bNeedSave = true;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        this.UpdateTheme();
                    }
                    // Lets a later RefreshTheme apply the colors again when instant refresh is
                    // off.
                    this.m_bChangeColors = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles a pick from the expression combo. The final label entry opens the SQL expression
        /// builder; any other entry is taken as the new expression. A new, non-empty expression
        /// rebuilds the theme, subject to an item-count check on large datasets.
        /// </summary>
        private void m_comboBoxExpression_SelectedIndexChanged(object sender, EventArgs e)
        {
            Recordset recordset = null;
            try
            {
                if (this.m_comboBoxExpression.Focused)
                {
                    string uniqueExpression = this.m_themeUnique.UniqueExpression;
                    // The builder opens only for the final entry, and only when its text is the
                    // expression label and no dialog is open already.
                    if (((this.m_comboBoxExpression.SelectedIndex == (this.m_comboBoxExpression.Items.Count - 1)) && (this.m_comboBoxExpression.Text == MapViewResources.String_Theme_Expression)) && !this.m_expressionIsShown)
                    {
                        this.m_expressionIsShown = true;
                        // Field types offered in the expression dialog.
                        List<FieldType> allowedFieldTypes = new List<FieldType>();
                        allowedFieldTypes.Add(FieldType.Boolean);
                        allowedFieldTypes.Add(FieldType.Byte);
                        allowedFieldTypes.Add(FieldType.Char);
                        allowedFieldTypes.Add(FieldType.DateTime);
                        allowedFieldTypes.Add(FieldType.Double);
                        allowedFieldTypes.Add(FieldType.Int16);
                        allowedFieldTypes.Add(FieldType.Int32);
                        allowedFieldTypes.Add(FieldType.Int64);
                        allowedFieldTypes.Add(FieldType.Single);
                        allowedFieldTypes.Add(FieldType.Text);
                        allowedFieldTypes.Add(FieldType.WText);
                        JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(this.m_layer);
                        List<string> joinFieldNames = null;
                        // The recordset includes the layer's join items, and joinFieldNames
                        // receives the joined field names for the dialog.
                        recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(this.m_layer.Dataset as DatasetVector, false, joinItems, out joinFieldNames);
                        SQLExpressionForm form = new SQLExpressionForm(recordset, allowedFieldTypes, joinFieldNames);
                        form.SQLSentence = uniqueExpression;
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            uniqueExpression = form.SQLSentence;
                            if (!this.m_comboBoxExpression.Items.Contains(uniqueExpression) && (uniqueExpression.Length > 0))
                            {
                                // A new expression is inserted just before the label entry, which
                                // stays last.
                                this.m_comboBoxExpression.Items.Insert(this.m_comboBoxExpression.Items.Count - 1, uniqueExpression);
                            }
                        }
                        // The recordset is disposed as soon as the dialog closes and then nulled,
                        // so the finally block does not dispose it a second time. The finally
                        // block still disposes it if an exception occurs first.
                        if (recordset != null)
                        {
                            recordset.Dispose();
                            recordset = null;
                        }
                        // Replaces the label text with the chosen expression, or with the previous
                        // one if the dialog was cancelled.
                        this.m_comboBoxExpression.Text = uniqueExpression;
                        this.m_expressionIsShown = false;
                    }
                    else
                    {
                        uniqueExpression = this.m_comboBoxExpression.Text;
                    }
                    // An empty combo falls back to the theme's current expression.
                    if (this.m_comboBoxExpression.Text.Length == 0)
                    {
                        this.m_comboBoxExpression.Text = this.m_themeUnique.UniqueExpression;
                    }
                    // Nothing is rebuilt when the expression is empty or unchanged.
                    if ((uniqueExpression.Length > 0) && !uniqueExpression.Equals(this.m_themeUnique.UniqueExpression))
                    {
                        bool notOverMax = true;
                        // Only datasets with more than 0x0bb8 (3000) records are checked for
                        // producing too many unique items. Smaller datasets skip this query.
                        if (this.m_datasetVector.RecordCount > 0x0bb8)
                        {
                            JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(this.m_layer);
                            notOverMax = _ThemeToolkit.ThemeUniqueItemsUnOverMax(this.m_datasetVector, uniqueExpression, joinItems, FunctionID.UnKnown);
                        }
                        if (notOverMax)
                        {
                            this.m_bNeedSave = true;
                            if (this.ReMakeDefaultTheme())
                            {
                                this.m_themeUnique.UniqueExpression = uniqueExpression;
                                this.m_themeUniqueManager.ThemeUnique = this.m_themeUnique;
                                this.m_themeUniqueManager.ThemeUniqueItemAddManager.SetThemeFromLayer(this.m_layer);
                            }
                            if (GlobalParameters.ThemeInstantRefresh)
                            {
                                this.UpdateTheme();
                            }
                        }
                        else
                        {
                            // The rejected expression is not applied, and the combo text is reset
                            // to the current one.
                            MessageBox.Show(CoreResources.String_themeUniqueMaxCount, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.m_comboBoxExpression.Text = this.m_themeUnique.UniqueExpression;
                        }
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

        /// <summary>
        /// Writes pending edits to the layer. A changed expression rebuilds the theme. Otherwise, a
        /// pending scheme change recolors the existing items. The theme is then written with
        /// UpdateTheme unless the rebuild returned false.
        /// </summary>
        public void RefreshTheme()
        {
            try
            {
                bool remade = true;
                if (!this.m_comboBoxExpression.Text.Equals(this.m_themeUnique.UniqueExpression))
                {
                    // The new expression is stored before the rebuild, so it stays on
                    // m_themeUnique even when the rebuild returns false.
                    this.m_themeUnique.UniqueExpression = this.m_comboBoxExpression.Text;
                    remade = this.ReMakeDefaultTheme();
                    if (remade)
                    {
                        // The manager gets a separate copy, not the control's own instance.
                        this.m_themeUniqueManager.ThemeUnique = new ThemeUnique(this.m_themeUnique);
                    }
                }
                else if (this.m_bChangeColors)
                {
                    ColorScheme selectedColorScheme = this.m_comboBoxColorGradient.SelectedColorScheme;
                    SuperMap.Data.Colors colors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(this.m_themeUniqueManager.ThemeUniqueItemAddManager.ThemeUniqueCount);
                    this.m_themeUniqueManager.ThemeUniqueItemAddManager.SetThemeUniqueColors(colors, this.m_datasetVector);
                    // Picks up the manager's recolored theme as the control's theme.
                    this.m_themeUnique = this.m_themeUniqueManager.ThemeUnique;
                    this.m_bChangeColors = false;
                }
                if (remade)
                {
                    this.UpdateTheme();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the items for the combo text and selected scheme while keeping each position's
        /// old style. Extra new items get a copy of the last old style, or a default style with
        /// line width 0.1 when there were no items. Returns false only when no theme could be
        /// built. An exception is swallowed and still returns true.
        /// </summary>
        private bool ReMakeDefaultTheme()
        {
            bool remade = true;
            try
            {
                ColorScheme selectedColorScheme = this.m_comboBoxColorGradient.SelectedColorScheme;
                List<GeoStyle> oldStyles = new List<GeoStyle>();
                for (int i = 0; i < this.m_themeUnique.Count; i++)
                {
                    // Copies the styles, since the items are cleared below.
                    oldStyles.Add(new GeoStyle(this.m_themeUnique[i].Style));
                }
                JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(this.m_layer);
                ThemeUnique unique = _ThemeToolkit.MakeDefaultThemeUnique(this.m_datasetVector, this.m_comboBoxExpression.Text, selectedColorScheme, joinItems, FunctionID.UnKnown);
                if (unique != null)
                {
                    int num2;
                    GeoStyle style;
                    int num3;
                    // Example: with 3 old items and 5 new ones, num2 = 2 padding styles are added,
                    // each copied from old style 2. With fewer new items, the extra old styles are
                    // left unused.
                    if (unique.Count > oldStyles.Count)
                    {
                        num2 = unique.Count - oldStyles.Count;
                        style = new GeoStyle();
                        style.LineWidth = 0.1;
                        if (oldStyles.Count > 0)
                        {
                            style = new GeoStyle(oldStyles[oldStyles.Count - 1]);
                        }
                        for (num3 = 0; num3 < num2; num3++)
                        {
                            oldStyles.Add(style);
                        }
                    }
                    // Old items are dropped; each new item is added with the style kept for its
                    // position.
                    this.m_themeUnique.Clear();
                    for (num2 = 0; num2 < unique.Count; num2++)
                    {
                        unique[num2].Style = oldStyles[num2];
                        this.m_themeUnique.Add(unique[num2]);
                    }
                    SuperMap.Data.Colors colors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(this.m_themeUnique.Count);
                    // Region and 3D region datasets take the scheme color as their fill color;
                    // other types take it as their line color.
                    for (int j = 0; j < colors.Count; j++)
                    {
                        if ((this.m_datasetVector.Type == DatasetType.Region) || (this.m_datasetVector.Type == DatasetType.Region3D))
                        {
                            this.m_themeUnique[j].Style.FillForeColor = colors[j];
                        }
                        else
                        {
                            this.m_themeUnique[j].Style.LineColor = colors[j];
                        }
                    }
                }
                else
                {
                    remade = false;
                }
            }
            catch
            {
            }
            return remade;
        }

        /// <summary>
        /// Rebuilds the expression list in a fixed layout. Dataset and join field names come first,
        /// and m_oldFieldCount records how many there are. Next comes the current expression if it
        /// is not a plain field name. The expression-builder label is always last. The selection
        /// and key handlers rely on this last position.
        /// </summary>
        private void RefreshComboBoxExpression()
        {
            try
            {
                this.m_comboBoxExpression.Items.Clear();
                JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(this.m_layer);
                List<string> items = null;
                items = CommonToolkit.RecordsetWrap.GetJoinFieldNames(this.m_layer.Dataset as DatasetVector, joinItems);
                // ChangeJoinFields uses this count later to find where the field names end.
                this.m_oldFieldCount = items.Count;
                foreach (string fieldName in items)
                {
                    this.m_comboBoxExpression.Items.Add(fieldName);
                }
                if (!items.Contains(this.m_themeUnique.UniqueExpression))
                {
                    this.m_comboBoxExpression.Items.Add(this.m_themeUnique.UniqueExpression);
                }
                string expressionLabel = MapViewResources.String_Theme_Expression;
                this.m_comboBoxExpression.Items.Add(expressionLabel);
                this.m_comboBoxExpression.Text = this.m_themeUnique.UniqueExpression;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Replaces the leading field names with the recordset's fields while keeping the trailing
        /// entries, such as custom expressions and the label. Example: with [F1, F2, F3, Custom,
        /// Label] and m_oldFieldCount 3, trailingCount is 2 and the list shrinks to [Custom,
        /// Label]. A recordset with 4 fields then gives [G1..G4, Custom, Label], and
        /// m_oldFieldCount becomes 4.
        /// </summary>
        public void ChangeJoinFields(Recordset recordset)
        {
            try
            {
                string expressionText = this.m_comboBoxExpression.Text;
                FieldInfos fieldInfos = recordset.GetFieldInfos();
                int trailingCount = this.m_comboBoxExpression.Items.Count - this.m_oldFieldCount;
                while (trailingCount != this.m_comboBoxExpression.Items.Count)
                {
                    this.m_comboBoxExpression.Items.RemoveAt(0);
                }
                for (int i = 0; i < fieldInfos.Count; i++)
                {
                    this.m_comboBoxExpression.Items.Insert(i, fieldInfos[i].Name);
                }
                this.m_oldFieldCount = this.m_comboBoxExpression.Items.Count - trailingCount;
                // Restores the text, since changing the items can change what the combo shows.
                this.m_comboBoxExpression.Text = expressionText;
            }
            catch
            {
            }
        }

        public DatasetVector DatasetVector
        {
            get
            {
                return this.m_datasetVector;
            }
            set
            {
                this.m_datasetVector = value;
                // The item manager needs the same dataset to build its items.
                this.m_themeUniqueManager.DatasetVector = value;
            }
        }

        internal IFormMap FormMap
        {
            get
            {
                return this.m_formMap;
            }
            set
            {
                this.m_formMap = value;
            }
        }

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

        public ThemeUnique ThemeUnique
        {
            get
            {
                return this.m_themeUnique;
            }
            set
            {
                // A null value is ignored. Otherwise the given instance is stored and the combo
                // and manager are refilled from it and from the layer, so Layer must already be
                // set.
                if (value != null)
                {
                    this.m_themeUnique = value;
                    this.UpdateControl();
                }
            }
        }

        internal string ThemeUniqueName
        {
            get
            {
                return this.m_themeUniqueName;
            }
            set
            {
                this.m_themeUniqueName = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void GetColorScheme()
        {
            try
            {
                // Selects the scheme named "DefaultGrid". If the lookup gives a negative index,
                // the first scheme is used instead.
                this.m_comboBoxColorGradient.SelectedIndex = Math.Max(0, SuperMap.Desktop.UI.ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"));
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Redraws this layer's node in the layers tree so it shows the new theme items.
        /// </summary>
        private void RefreshLayersTreeNode()
        {
            try
            {
                LayersTree treeCtrl = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                LayersTreeNodeBase node = treeCtrl.FindNode(this.m_layer);
                treeCtrl.RefreshNode(node);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void UpdateControl()
        {
            try
            {
                // The combo is filled first. The manager is then loaded from the layer before it
                // receives the control's theme.
                this.RefreshComboBoxExpression();
                this.m_themeUniqueManager.ThemeUniqueItemAddManager.SetThemeFromLayer(this.m_layer);
                this.m_themeUniqueManager.ThemeUnique = this.m_themeUnique;
                if (this.m_comboBoxColorGradient.Items.Count > 0)
                {
                    this.GetColorScheme();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Copies the theme into the layer's existing theme object through an XML round trip
        /// instead of replacing it, so the layer keeps the same instance. It then refreshes the
        /// tree node and the map. If any step throws, the error is swallowed and m_bNeedSave stays
        /// true.
        /// </summary>
        private void UpdateTheme()
        {
            try
            {
                ThemeUnique unique = this.m_layer.Theme as ThemeUnique;
                unique.Clear();
                unique.FromXML(this.m_themeUnique.ToXML());
                this.RefreshLayersTreeNode();
                this.m_formMap.MapControl.Map.Refresh();
                this.m_bNeedSave = false;
            }
            catch
            {
            }
        }
    }
}
