/*
 * Shows one chart object's descriptive fields as text and its S-57 attributes in a grid, and lets
 * the user edit attribute values through editors laid over the grid's value cell.
 * UpdateWebBrowserControlInfo fills both views and keeps the object in m_chartObjectInfo. A
 * mouse-down on a value cell records the row's acronym in m_acronym, looks up the attribute's type
 * and shows the matching editor inside one floating panel. Each editor's change handler writes its
 * text into that row, compares it with the object's stored value and queues the acronym in
 * m_itemsNeedModify, which enables Apply. Apply converts the queued rows' cell text by attribute
 * type and writes it back to the object; the editors exist only after the Load event.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Chart;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    public partial class ChartObjectPropertyControl : UIUserControl
    {
        /// <summary>
        /// The object last passed to UpdateDataGridViewInfos. GetValueByAcronym and the Apply
        /// handler read and write its S57Attributes, so both need it to have been set first.
        /// </summary>
        private ChartObjectInfo m_chartObjectInfo;

        /// <summary>
        /// Acronym of the attribute whose value cell was clicked last. Every editor handler and
        /// every layout handler finds its grid row through this value. Until the first click it is
        /// empty, so GetRowIndexByAcronym returns -1 unless some row's acronym is also empty.
        /// </summary>
        private string m_acronym = String.Empty;
        /// <summary>
        /// Editor for Enumerated attributes. Its items are an empty entry followed by one
        /// "ID:Meaning" string per expected input.
        /// </summary>
        private UIComboBox combobox;
        /// <summary>
        /// Editor for Float and Integer attributes. It is created as a UI.TextBoxNumeric but held
        /// as a TextBox.
        /// </summary>
        private TextBox numerictextbox;
        /// <summary>
        /// Acronyms edited since the last Apply, each at most once because of the Contains checks.
        /// Only Apply's finally block clears it, so entries survive a refresh with a new object.
        /// </summary>
        private System.Collections.ArrayList m_itemsNeedModify = new System.Collections.ArrayList();
        /// <summary>
        /// Editor for CodedString and FreeText attributes.
        /// </summary>
        private TextBox stringtextbox;
        /// <summary>
        /// Opens the expected-inputs dialog for List attributes. It sits at the right edge of the
        /// panel, to the right of listText.
        /// </summary>
        private Button button;
        /// <summary>
        /// One overlay shared by all editors. Which editor appears is decided only by their Visible
        /// flags.
        /// </summary>
        private UIPanel panel;
        /// <summary>
        /// Read-only display of a List attribute's value. It can be changed only through the dialog
        /// opened by button.
        /// </summary>
        private TextBox listText;

        public ChartObjectPropertyControl()
        {
            // The designer sets fixed header and label texts. The lines below replace them with
            // resource strings, including the second, unused set of designer columns.
            InitializeComponent();
            m_ColumnAcronym.HeaderText = Properties.ChartModuleResources.String_Acronym;
            m_ColumnAttributeName.HeaderText = Properties.ChartModuleResources.String_AttributeName;
            m_ColumnAttributeCode.HeaderText = Properties.ChartModuleResources.String_AttributeCode;
            m_ColumnFieldValue.HeaderText = Properties.ChartModuleResources.String_FieldValue;
            m_labelS57Attributes.Text = Properties.ChartModuleResources.String_S57Attributes;
            m_labelBasicInfo.Text = Properties.ChartModuleResources.String_BasicInfo;
            m_ButtonModifyAttributeOK.Text = Properties.Resources.String_Button_Apply;
            dataGridViewTextBoxColumn1.HeaderText = Properties.ChartModuleResources.String_Acronym;
            dataGridViewTextBoxColumn2.HeaderText = Properties.ChartModuleResources.String_AttributeName;
            dataGridViewTextBoxColumn3.HeaderText = Properties.ChartModuleResources.String_AttributeCode;
            dataGridViewTextBoxColumn4.HeaderText = Properties.ChartModuleResources.String_FieldValue;
            // The editors are built in Load rather than here, so methods that use them must
            // tolerate panel being null before then.
            this.Load += new EventHandler(ChartObjectPropertyControl_Load);
        }

        void ChartObjectPropertyControl_Load(object sender, EventArgs e)
        {
            try
            {
                // The panel is created once and reused for every clicked cell.
                panel = new UIPanel();
                // Any resize of the panel lays its editors out again to the new width.
                panel.SizeChanged += new EventHandler(panel_SizeChanged);
                panel.Visible = false;
                panel.BackColor = System.Drawing.Color.White;

                #region 控件初始化与事件

                button = new Button();
                button.Text = "...";
                button.FlatStyle = FlatStyle.System;
                // A small bold font derived from the control's font name so the "..." fits a
                // square button as tall as a grid row.
                button.Font = new System.Drawing.Font(this.Font.Name, 6.75F, System.Drawing.FontStyle.Bold);
                button.Click += new EventHandler(button_Click);
                panel.Controls.Add(button);

                listText = new TextBox();
                listText.Font = this.m_dataGridViewInfos.Font;
                
                listText.ReadOnly = true;
                listText.BackColor = System.Drawing.Color.White;
                // listText stays ReadOnly, so the dialog is the only way to change a List value.
                panel.Controls.Add(listText);
                
                combobox = new UIComboBox();
                combobox.DropDownStyle = ComboBoxStyle.DropDownList;
                // SelectedIndexChanged also fires when CellMouseDown sets SelectedIndex from code.
                // When that index shows the stored value, the comparison finds no change and
                // nothing is queued.
                combobox.SelectedIndexChanged += new EventHandler(combobox_SelectedIndexChanged);
                panel.Controls.Add(combobox);
                
                numerictextbox = new UI.TextBoxNumeric();
                numerictextbox.Focus();
                // TextChanged also fires when CellMouseDown loads the cell text. By then m_acronym
                // already names the new row, so the text goes back into the same cell.
                numerictextbox.TextChanged += numerictextbox_TextChanged;
                panel.Controls.Add(numerictextbox);

                stringtextbox = new TextBox();
                stringtextbox.Focus();
                stringtextbox.TextChanged += stringtextbox_TextChanged;
                panel.Controls.Add(stringtextbox);

                // The panel is added to the grid's own Controls, so its Location is in grid
                // coordinates, the same space GetCellDisplayRectangle returns.
                this.m_dataGridViewInfos.Controls.Add(panel);

                #endregion
            }
            catch (Exception ex)
            {
                // Errors during setup are logged with their stack trace and are not rethrown. The
                // control then stays usable without editors.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新指定物标属性及表面信息
        /// </summary>
        /// <param name="chartInfo">指定物标</param>
        internal void UpdateWebBrowserControlInfo(ChartObjectInfo chartInfo)
        {
            try
            {
                // A null object is ignored and the previous content stays on screen.
                if (chartInfo != null)
                {
                    // Basic text first, then the grid. UpdateDataGridViewInfos is also the step
                    // that stores the object for later edits.
                    UpdateBasicInfo(chartInfo);

                    UpdateDataGridViewInfos(chartInfo);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置物标属性及表面信息
        /// </summary>
        /// <param name="infoFlags"></param>
        /// <param name="chartInfo"></param>
        /// <returns></returns>
        private string SetInformation(System.Collections.Generic.List<string> infoFlags, ChartObjectInfo chartInfo)
        {
            // Builds one line per label in the form "label padded to 15 characters, a tab, then
            // the value". For example, the object-name label gives that label, padding, a tab and
            // chartInfo.Name.
            string result = string.Empty;
            try
            {
                if (infoFlags != null && chartInfo != null)
                {
                    // Each label is tested against every known label with separate ifs. A label
                    // that matches none still gets its line, with no value after it.
                    foreach (string info in infoFlags)
                    {
                        // {0,-15} left-aligns the label in a 15-character field. Longer labels are
                        // not cut.
                        result += string.Format("{0,-15}\t", info);
                        
                        if (info.Equals(Properties.ChartModuleResources.String_Chart_ObjectName))
                        {
                            result += chartInfo.Name;
                        }
                        if (info.Equals(Properties.ChartModuleResources.String_Chart_LongName))
                        {
                            result += chartInfo.LongName;
                        }
                        if (info.Equals(Properties.ChartModuleResources.String_Chart_FeatureID))
                        {
                            result += chartInfo.FeatureID;
                        }
                        if (info.Equals(Properties.ChartModuleResources.String_Chart_Acronym))
                        {
                            result += chartInfo.Acronym;
                        }
                        if (info.Equals(Properties.ChartModuleResources.String_Chart_AgencyToken))
                        {
                            result += chartInfo.AgencyToken;
                        }
                        if (info.Equals(Properties.ChartModuleResources.String_Chart_Code))
                        {
                            // Code, GeometryType and Depth are turned into text with ToString. The
                            // other fields are appended as they are.
                            result += chartInfo.Code.ToString();
                        }
                        if (info.Equals(Properties.ChartModuleResources.String_Chart_LocalName))
                        {
                            result += chartInfo.LocalName;
                        }
                        if (info.Equals(Properties.ChartModuleResources.String_Chart_S57FeatureTypeName))
                        {
                            result += chartInfo.S57FeatureTypeName;
                        }
                        if (info.Equals(Properties.ChartModuleResources.String_Chart_GeometryType))
                        {
                            result += chartInfo.GeometryType.ToString();
                        }
                        if (info.Equals(Properties.ChartModuleResources.String_Chart_MasterLongName))
                        {
                            // A non-empty MasterLongName is appended and an empty one adds
                            // nothing. If the property were null, .Length would throw, and the
                            // catch would return the text built so far.
                            result += chartInfo.MasterLongName.Length > 0 ? chartInfo.MasterLongName : string.Empty;
                        }
                        if (info.Equals(Properties.ChartModuleResources.String_Chart_CollectionLongName))
                        {
                            result += chartInfo.CollectionLongName.Length > 0 ? chartInfo.CollectionLongName : string.Empty;
                        }
                        if (info.Equals(Properties.ChartModuleResources.String_Chart_Depth))
                        {
                            result += chartInfo.Depth.ToString();
                        }
                        // Every line, including the last one, ends in a newline here; the step
                        // below trims the last one.
                        result += Environment.NewLine;
                    }
                    // Removes the last two characters, which is the final Environment.NewLine
                    // ("\r\n" on Windows). With an empty list the length is -2, Substring throws,
                    // the catch logs it and an empty string is returned.
                    result = result.Substring(0, result.Length - 2);
                }
            }
            catch (Exception ex)
            {
                // The partial or empty result is still returned after logging, so the text box is
                // filled with whatever was built.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 刷新基本信息框
        /// </summary>
        /// <param name="chartInfo"></param>
        private void UpdateBasicInfo(ChartObjectInfo chartInfo)
        {
            try
            {
                // The order of this list is the line order in the text box. Each entry must equal
                // one of the labels SetInformation tests, or its line gets no value.
                System.Collections.Generic.List<string> infos = new System.Collections.Generic.List<string>();

                infos.Add(Properties.ChartModuleResources.String_Chart_ObjectName);
                infos.Add(Properties.ChartModuleResources.String_Chart_LongName);
                infos.Add(Properties.ChartModuleResources.String_Chart_FeatureID);
                infos.Add(Properties.ChartModuleResources.String_Chart_Acronym);
                infos.Add(Properties.ChartModuleResources.String_Chart_AgencyToken);
                infos.Add(Properties.ChartModuleResources.String_Chart_Code);
                infos.Add(Properties.ChartModuleResources.String_Chart_LocalName);
                infos.Add(Properties.ChartModuleResources.String_Chart_S57FeatureTypeName);
                infos.Add(Properties.ChartModuleResources.String_Chart_GeometryType);
                infos.Add(Properties.ChartModuleResources.String_Chart_MasterLongName);
                infos.Add(Properties.ChartModuleResources.String_Chart_CollectionLongName);
                infos.Add(Properties.ChartModuleResources.String_Chart_Depth);

                // Replaces the whole text box content on each refresh.
                this.m_textBoxBasciInfo.Text = SetInformation(infos, chartInfo);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 刷新DataGridView中的显示
        /// </summary>
        /// <param name="chartInfo"></param>
        private void UpdateDataGridViewInfos(ChartObjectInfo chartInfo)
        {
            try
            {
                // A new object starts with nothing to apply, so Apply is disabled and any open
                // editor is hidden. The panel null check covers calls made before Load.
                this.m_ButtonModifyAttributeOK.Enabled = false;

                if (this.panel != null)
                {
                    this.panel.Visible = false;
                }

                // Stored before the rows are rebuilt, so GetValueByAcronym compares later edits
                // with this object's values.
                m_chartObjectInfo = chartInfo;
                // m_itemsNeedModify is not cleared here, so acronyms queued for an earlier object
                // stay queued.
                if (this.m_dataGridViewInfos.Rows.Count > 0)
                {
                    this.m_dataGridViewInfos.Rows.Clear();
                }

                // One row per S57Attributes entry, in array order. The hidden code column is
                // filled too.
                for (int i = 0; i < chartInfo.S57Attributes.Length; i++)
                {
                    int rowIndex = this.m_dataGridViewInfos.Rows.Add();
                    ChartAttributeInfo attributeInfo = chartInfo.S57Attributes[i];
                    this.m_dataGridViewInfos.Rows[rowIndex].Cells[this.m_ColumnAcronym.Index].Value = attributeInfo.Acronym;
                    this.m_dataGridViewInfos.Rows[rowIndex].Cells[this.m_ColumnAttributeName.Index].Value = attributeInfo.Name;
                    this.m_dataGridViewInfos.Rows[rowIndex].Cells[this.m_ColumnAttributeCode.Index].Value = attributeInfo.Code.ToString();

                    // A null value is shown as an empty string. The editors treat an empty string
                    // as "no value", and Apply writes it back as null.
                    if (attributeInfo.Value != null)
                    {
                        this.m_dataGridViewInfos.Rows[rowIndex].Cells[this.m_ColumnFieldValue.Index].Value = attributeInfo.Value.ToString();
                    }
                    else
                    {
                        this.m_dataGridViewInfos.Rows[rowIndex].Cells[this.m_ColumnFieldValue.Index].Value = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while filling rows is logged as a normal message, and the rows added
                // so far stay in the grid.
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Normal);
            }
        }

        private void m_buttonExpandPanel1_Click(object sender, EventArgs e)
        {
            try
            {
                // The button text "-" or "+" is the only record of whether panel 1 is collapsed;
                // "+" means collapsed.
                this.m_buttonExpandPanel1.Text = this.m_buttonExpandPanel1.Text.Equals("-") ? "+" : "-";
                if (this.m_buttonExpandPanel1.Text.Equals("+"))
                {
                    // Collapsing panel 1 leaves 25 pixels for its header row. Button 2 is reset to
                    // "-" because both panels cannot be collapsed at once.
                    this.m_splitContainerInfo.SplitterDistance = 25;
                    this.m_buttonExpandPanel2.Text = "-";
                }
                else if (this.m_buttonExpandPanel2.Text.Equals("+"))
                {
                    this.m_splitContainerInfo.SplitterDistance = this.m_splitContainerInfo.Width - 25;
                }
                else
                {
                    // Both panels expanded: the splitter goes to one third of the width. For a
                    // width of 533 that is 177.
                    this.m_splitContainerInfo.SplitterDistance = this.m_splitContainerInfo.Width / 3;
                }
            }
            catch
            {
            }
        }

        private void m_buttonExpandPanel2_Click(object sender, EventArgs e)
        {
            try
            {
                // Same toggle for panel 2, with "+" again meaning collapsed.
                this.m_buttonExpandPanel2.Text = this.m_buttonExpandPanel2.Text.Equals("-") ? "+" : "-";
                if (this.m_buttonExpandPanel2.Text.Equals("+"))
                {
                    // Collapsing panel 2 moves the splitter 25 pixels short of the width and marks
                    // panel 1 as expanded.
                    this.m_splitContainerInfo.SplitterDistance = this.m_splitContainerInfo.Width - 25;
                    this.m_buttonExpandPanel1.Text = "-";
                }
                else if (this.m_buttonExpandPanel2.Text.Equals("+"))
                {
                    this.m_splitContainerInfo.SplitterDistance = 25;
                }
                else
                {
                    // Reached whenever panel 2 is expanded again; it sets the same one-third split
                    // as panel 1's handler.
                    this.m_splitContainerInfo.SplitterDistance = this.m_splitContainerInfo.Width / 3;
                }
            }
            catch
            {
            }
        }

        void numerictextbox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // r_index is -1 when no row carries the current acronym, and the edit is then
                // dropped.
                int r_index = this.GetRowIndexByAcronym(this.m_acronym);
                if (r_index >= 0)
                {
                    // The grid cell always follows the editor text, even when nothing is queued.
                    // Apply later reads the cell, not the editor.
                    this.m_dataGridViewInfos[this.m_ColumnFieldValue.Index, r_index].Value = this.numerictextbox.Text;
                    object value = GetValueByAcronym(this.m_acronym);
                    // A change is queued when the text differs from the stored value, or the
                    // stored value is null and the text is not empty. For example, with a stored
                    // 5, typing "50" queues the row and typing "5" does not. Typing back to the
                    // original does not remove a queued entry.
                    if ((value != null && !value.ToString().Equals(this.numerictextbox.Text))
                        || (value == null && this.numerictextbox.Text != string.Empty))
                    {
                        this.m_ButtonModifyAttributeOK.Enabled = true;

                        if (!this.m_itemsNeedModify.Contains(m_acronym))
                        {
                            this.m_itemsNeedModify.Add(m_acronym);
                        }
                    }
                    
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same rule as the numeric box, for CodedString and FreeText attributes.
        /// </summary>
        void stringtextbox_TextChanged(object sender, EventArgs e)
        {
            // The text is written into the row found through m_acronym, so the row named by the
            // last click gets the new value.
            try
            {
                int r_index = this.GetRowIndexByAcronym(this.m_acronym);
                if (r_index >= 0)
                {
                    this.m_dataGridViewInfos[this.m_ColumnFieldValue.Index, r_index].Value = this.stringtextbox.Text;
                    object value = GetValueByAcronym(this.m_acronym);
                    if ((value != null && !value.ToString().Equals(this.stringtextbox.Text))
                        || (value == null && this.stringtextbox.Text != string.Empty))
                    {
                        this.m_ButtonModifyAttributeOK.Enabled = true;
                        
                        if (!this.m_itemsNeedModify.Contains(m_acronym))
                        {
                            this.m_itemsNeedModify.Add(m_acronym);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        void button_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives the current acronym and the current list text as its
                // starting selection.
                _FormAttributeExpectedInputs formAEI = new _FormAttributeExpectedInputs(this.m_acronym);
                formAEI.AttributeResults = this.listText.Text;
                // Only an OK result changes anything. A cancelled dialog leaves the cell and the
                // queue untouched.
                if (formAEI.ShowDialog() == DialogResult.OK)
                {
                    this.listText.Text = formAEI.AttributeResults;
                    // There is no r_index >= 0 test here. If no row matches, the index -1 throws
                    // and the empty catch discards the result.
                    this.m_dataGridViewInfos[this.m_ColumnFieldValue.Index, this.GetRowIndexByAcronym(this.m_acronym)].Value = this.listText.Text;
                    object value = GetValueByAcronym(this.m_acronym);
                    if ((value != null && !value.ToString().Equals(this.listText.Text))
                        || (value == null && this.listText.Text != string.Empty))
                    {
                        this.m_ButtonModifyAttributeOK.Enabled = true;
                        
                        if (!this.m_itemsNeedModify.Contains(m_acronym))
                        {
                            this.m_itemsNeedModify.Add(m_acronym);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Selecting the blank first item against a non-null stored value queues the row. Apply
        /// then sees an empty cell and writes null.
        /// </summary>
        private void combobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int r_index = this.GetRowIndexByAcronym(this.m_acronym);
                if (r_index >= 0)
                {
                    // The full "ID:Meaning" text is placed in the cell, and Apply stores that
                    // string as it is.
                    this.m_dataGridViewInfos[this.m_ColumnFieldValue.Index, r_index].Value = this.combobox.Text;
                    object value = GetValueByAcronym(this.m_acronym);
                    if ((value != null && !value.ToString().Equals(this.combobox.Text))
                        || (value == null && this.combobox.Text != string.Empty))
                    {
                        this.m_ButtonModifyAttributeOK.Enabled = true;

                        if (!this.m_itemsNeedModify.Contains(m_acronym))
                        {
                            this.m_itemsNeedModify.Add(m_acronym);
                        }
                    }
                    
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fits the editors to the panel's new size, but only while the panel is shown for a row
        /// that exists.
        /// </summary>
        void panel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                int r_index = -100;
                System.Drawing.Rectangle cell;
                if (this.panel != null && this.panel.Visible)
                {
                    if ((r_index = this.GetRowIndexByAcronym(this.m_acronym)) >= 0)
                    {
                        cell = this.m_dataGridViewInfos.GetCellDisplayRectangle(this.m_ColumnFieldValue.Index, r_index, true);
                        if (this.combobox != null)
                        {
                            // The combo box, the numeric box and the string box all take the full
                            // panel width at the origin. Only the visible one matters.
                            this.combobox.Width = this.panel.Width;
                            this.combobox.Location = new System.Drawing.Point(0, 0);
                        }
                        if (this.numerictextbox != null)
                        {
                            this.numerictextbox.Width = this.panel.Width;
                            this.numerictextbox.Location = new System.Drawing.Point(0, 0);
                        }
                        if (this.stringtextbox != null)
                        {
                            this.stringtextbox.Width = this.panel.Width;
                            this.stringtextbox.Location = new System.Drawing.Point(0, 0);
                        }
                        if (this.button != null)
                        {
                            // The "..." button is a square as tall as the panel, pinned to its
                            // right edge. With a 200 × 22 panel it is 22 × 22 at x = 178, and
                            // listText is 178 wide at x = 0.
                            this.button.Width = this.panel.Height;
                            this.button.Height = this.panel.Height;
                            this.button.Location = new System.Drawing.Point(panel.Width - this.panel.Height, 0);
                        }
                        if (this.listText != null)
                        {
                            this.listText.Width = this.panel.Width - this.panel.Height;
                            this.listText.Location = new System.Drawing.Point(0, 0);
                        }
                    }
                }
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the overlay on the current row's value cell while the grid scrolls.
        /// </summary>
        private void m_dataGridViewInfos_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                int r_index = -100;
                System.Drawing.Rectangle cell;
                if (this.panel != null && this.panel.Visible)
                {
                    if ((r_index = this.GetRowIndexByAcronym(this.m_acronym)) >= 0)
                    {
                        // With cutOverflow set to true the rectangle covers only the visible part
                        // of the cell. A half-hidden cell therefore gets a narrower panel, and the
                        // panel height is left as it was.
                        cell = this.m_dataGridViewInfos.GetCellDisplayRectangle(this.m_ColumnFieldValue.Index, r_index, true);
                        // Setting Width raises panel_SizeChanged, which fits the editors to the
                        // new width.
                        panel.Width = cell.Width - 1;
                        panel.Location = new System.Drawing.Point(cell.X, cell.Y);
                        panel.Refresh();
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// The value column uses Fill mode, so resizing the grid changes that cell's width. This
        /// moves and resizes the overlay the same way as scrolling.
        /// </summary>
        private void m_dataGridViewInfos_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                int r_index = -100;
                System.Drawing.Rectangle cell;
                if (this.panel != null && this.panel.Visible)
                {
                    if ((r_index = this.GetRowIndexByAcronym(this.m_acronym)) >= 0)
                    {
                        cell = this.m_dataGridViewInfos.GetCellDisplayRectangle(this.m_ColumnFieldValue.Index, r_index, true);
                        panel.Width = cell.Width - 1;
                        panel.Location = new System.Drawing.Point(cell.X, cell.Y);
                        panel.Refresh();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A change in any column's width can shift or resize the value cell, so the overlay is
        /// placed on it again.
        /// </summary>
        private void m_dataGridViewInfos_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                int r_index = -100;
                System.Drawing.Rectangle cell;
                if (this.panel != null && this.panel.Visible)
                {
                    if ((r_index = this.GetRowIndexByAcronym(this.m_acronym)) >= 0)
                    {
                        cell = this.m_dataGridViewInfos.GetCellDisplayRectangle(this.m_ColumnFieldValue.Index, r_index, true);
                        panel.Width = cell.Width - 1;
                        panel.Location = new System.Drawing.Point(cell.X, cell.Y);
                        panel.Refresh();
                    }
                }
            }
            catch
            {
            }
        }

        private void m_dataGridViewInfos_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Header clicks report RowIndex -1 and are ignored here.
                if (e.RowIndex < this.m_dataGridViewInfos.Rows.Count && e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == this.m_ColumnFieldValue.Index)
                    {
                        // The acronym is read from column 0, which relies on the acronym column
                        // staying first. The attribute type then comes from the S-57 dictionary,
                        // not from the object.
                        this.m_acronym = this.m_dataGridViewInfos[0, e.RowIndex].Value.ToString();
                        AttributeS57 attribute = DictionaryManagerChart.GetAttributeS57(this.m_acronym);

                        // cutOverflow false gives the full cell rectangle even when part of the
                        // cell is scrolled out of view.
                        System.Drawing.Rectangle cell = this.m_dataGridViewInfos.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

                        if (this.panel != null)
                        {
                            // The panel is one pixel smaller than the cell in each dimension and
                            // sits at the cell's top-left corner.
                            panel.Width = cell.Width - 1;
                            panel.Height = cell.Height - 1;
                            panel.Location = new System.Drawing.Point(cell.X, cell.Y);
                            panel.Visible = true;
                            // Every editor is hidden first, so exactly the one chosen below, or
                            // none for other types, is shown.
                            this.numerictextbox.Visible = false;
                            this.stringtextbox.Visible = false;
                            this.combobox.Visible = false;
                            this.listText.Visible = false;
                            this.button.Visible = false;

                            //判断当前属性值的类型:数值还是字符串/枚举类型，还是多选类型
                            if (attribute.AttributeType == AttributeTypeChart.List)
                            {
                                // For List attributes the button always shows. listText is shown
                                // only when the cell holds a value and is cleared first, so an
                                // earlier attribute's text never carries over.
                                this.listText.Visible = true;
                                this.button.Visible = true;
                                this.button.Width = panel.Height;
                                this.button.Height = panel.Height;
                                this.button.Location = new System.Drawing.Point(panel.Width - this.panel.Height, 0);
                                this.listText.Width = panel.Width - this.panel.Height;
                                this.listText.Height = panel.Height;
                                this.listText.Visible = false;
                                this.listText.Text = "";
                                if (this.m_dataGridViewInfos[e.ColumnIndex, e.RowIndex].Value != null)
                                {
                                    listText.Text = this.m_dataGridViewInfos[e.ColumnIndex, e.RowIndex].Value.ToString();
                                    this.listText.Visible = true;
                                }
                                this.listText.Location = new System.Drawing.Point(0, 0);
                            }
                            else if (attribute.AttributeType == AttributeTypeChart.Enumerated)
                            {
                                this.combobox.Visible = true;
                                this.combobox.Width = panel.Width;
                                // The items are rebuilt on every click. The blank entry at index 0
                                // means expected input i becomes item i + 1.
                                this.combobox.Items.Clear();
                                this.combobox.Items.Add("");
                                for (int i = 0; i < attribute.AttributeExpectedInputs.Length; i++)
                                {
                                    string result = attribute.AttributeExpectedInputs[i].ID + ":" + attribute.AttributeExpectedInputs[i].Meaning;
                                    this.combobox.Items.Add(result);
                                    // The cell text is matched against each "ID:Meaning" string.
                                    // If expected input i = 1 matches, SelectedIndex becomes 2.
                                    // With no match the selection from the rebuild is kept.
                                    if (result.Equals(this.m_dataGridViewInfos[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                    {
                                        this.combobox.SelectedIndex = i + 1;
                                    }
                                }
                                // The combo box sits one pixel lower than the other editors, which
                                // are placed at y = 0.
                                this.combobox.Location = new System.Drawing.Point(0, 1);
                            }
                            else if (attribute.AttributeType == AttributeTypeChart.Float || attribute.AttributeType == AttributeTypeChart.Integer)
                            {
                                this.numerictextbox.Visible = true;
                                this.numerictextbox.Width = panel.Width;
                                if (this.m_dataGridViewInfos[e.ColumnIndex, e.RowIndex].Value != null)
                                {
                                    // The cell's current text, including any edit not yet applied,
                                    // becomes the editor's starting text.
                                    this.numerictextbox.Text = this.m_dataGridViewInfos[e.ColumnIndex, e.RowIndex].Value.ToString();
                                }
                                // Focus goes to the editor so typing starts right away.
                                this.numerictextbox.Focus();
                                this.numerictextbox.Location = new System.Drawing.Point(0, 0);
                            }
                            else if (attribute.AttributeType == AttributeTypeChart.CodedString || attribute.AttributeType == AttributeTypeChart.FreeText)
                            {
                                this.stringtextbox.Visible = true;
                                this.stringtextbox.Width = panel.Width;
                                if (this.m_dataGridViewInfos[e.ColumnIndex, e.RowIndex].Value != null)
                                {
                                    this.stringtextbox.Text = this.m_dataGridViewInfos[e.ColumnIndex, e.RowIndex].Value.ToString();
                                }
                                this.stringtextbox.Focus();
                                this.stringtextbox.Location = new System.Drawing.Point(0, 0);
                            }
                        }
                    }
                    else
                    {
                        // A click in any other column hides the overlay. Edits already queued stay
                        // queued.
                        this.panel.Visible = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Linear scan for the first row whose acronym cell equals the argument, or -1 if none
        /// does. With duplicate acronyms only the first row is ever edited.
        /// </summary>
        private int GetRowIndexByAcronym(string acronym)
        {
            int result = -1;
            for (int i = 0; i < this.m_dataGridViewInfos.Rows.Count; i++)
            {
                if (this.m_dataGridViewInfos[this.m_ColumnAcronym.Index, i].Value.ToString().Equals(acronym))
                {
                    result = i;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the value stored in the object, not the grid, so the editors can tell a real
        /// change from the cell they just overwrote. It returns null both for a missing acronym and
        /// for a null value.
        /// </summary>
        private object GetValueByAcronym(string acronym)
        {
            object result = null;
            for (int i = 0; i < this.m_chartObjectInfo.S57Attributes.Length; i++)
            {
                ChartAttributeInfo info = this.m_chartObjectInfo.S57Attributes[i];
                if (info.Acronym == acronym)
                {
                    result = info.Value;
                    break;
                }
            }
            return result;
        }

        private void m_ButtonModifyAttributeOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Walks the grid rather than the queue, so queued attributes are written in row
                // order.
                for (int i = 0; i < m_dataGridViewInfos.Rows.Count; i++)
                {
                    DataGridViewRow row = m_dataGridViewInfos.Rows[i];
                    // ArrayList.Contains compares the cell's string with each queued acronym using
                    // Equals.
                    if (m_itemsNeedModify.Contains(row.Cells[m_ColumnAcronym.Index].Value))
                    {
                        for (int j = 0; j < m_chartObjectInfo.S57Attributes.Length; j++)
                        {
                            ChartAttributeInfo attribute = this.m_chartObjectInfo.S57Attributes[j];
                            // The value to write is the cell text set by the editors. A queued
                            // acronym with no row is never written.
                            object value = row.Cells[m_ColumnFieldValue.Index].Value;
                            if (row.Cells[m_ColumnAcronym.Index].Value.ToString().Equals(attribute.Acronym))
                            {
                                AttributeS57 attributeS57 = DictionaryManagerChart.GetAttributeS57(attribute.Acronym);
                                // An empty cell clears the attribute by writing null, whatever its
                                // type.
                                if (value.ToString() == string.Empty)
                                {
                                    m_chartObjectInfo.SetS57AttributeValue(attribute.Acronym, null);
                                }
                                else if (attributeS57.AttributeType == AttributeTypeChart.Integer)
                                {
                                    // Integer text is parsed with Convert.ToInt32. Text like "3.5"
                                    // throws, which jumps to the catch: the rest of the loop is
                                    // skipped and one general failure message is logged.
                                    m_chartObjectInfo.SetS57AttributeValue(attribute.Acronym, Convert.ToInt32(value));
                                }
                                else if (attributeS57.AttributeType == AttributeTypeChart.Float)
                                {
                                    m_chartObjectInfo.SetS57AttributeValue(attribute.Acronym, Convert.ToDouble(value));
                                }
                                else
                                {
                                    // All other types are stored as text. That includes the
                                    // "ID:Meaning" string from the combo box and the list text
                                    // from the dialog.
                                    m_chartObjectInfo.SetS57AttributeValue(attribute.Acronym, value.ToString());
                                }

                                // The stored value is read back after the write. A null value
                                // counts as an empty string.
                                string valueOldresult = String.Empty;
                                if (m_chartObjectInfo.S57Attributes[j].Value != null)
                                {
                                    valueOldresult = m_chartObjectInfo.S57Attributes[j].Value.ToString();
                                }
                                // Success means the stored value's string form equals the cell
                                // text. Each attribute gets its own success or failure line in the
                                // output.
                                if (valueOldresult.Equals(value.ToString()))
                                {
                                    Application.ActiveApplication.Output.Output(row.Cells[m_ColumnAcronym.Index].Value.ToString() + ": " + ChartModuleResources.String_ModifyChartObjectInfoSucceed, InfoType.Normal);
                                }
                                else
                                {
                                    Application.ActiveApplication.Output.Output(row.Cells[m_ColumnAcronym.Index].Value.ToString() + ": " + ChartModuleResources.String_ModifyChartObjectInfoFailed, InfoType.Normal);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // This message names no attribute and stands for all the rows not yet written.
                Application.ActiveApplication.Output.Output(ChartModuleResources.String_ModifyChartObjectInfoFailed, InfoType.Normal);
            }
            finally
            {
                // Runs after success or failure. The queue is emptied and Apply disabled, while
                // the grid keeps showing the edited text.
                this.m_itemsNeedModify.Clear();
                this.m_ButtonModifyAttributeOK.Enabled = false;
            }
        }
    }
}
