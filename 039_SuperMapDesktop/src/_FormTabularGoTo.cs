/*
 * A dialog that moves a tabular window's current row in one of three ways: to an absolute row
 * number, by an offset from the current row, or to the row matched by a filter expression.
 * Assigning FormTabular must come first. It fills the row ranges, loads filter autocomplete
 * suggestions built from the record set's fields and type-specific operators, and selects absolute
 * mode. Each radio button change re-runs SetControlsEnabled. GoTo moves the row and then
 * recomputes the ranges from the new position, so the dialog can be used again without closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class _FormTabularGoTo : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Stays null until FormTabular is set; each method that reads it does so inside a try, so
        /// calls made before then do nothing visible.
        /// </summary>
        private IFormSuperTabular m_formTabular = null;

        public _FormTabularGoTo()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it overwrites the placeholder captions of
            // controls created there.
            InitializeResources();
        }

        private void InitializeResources()
        {
            try
            {
                this.Text = TabularViewResources.String_FormTabularGoTo_Title;
                this.m_labelCurrentRow.Text = TabularViewResources.String_FormTabularGoTo_labelCurrentRow;
                this.m_radioButtonRelativeRow.Text = TabularViewResources.String_FormTabularGoTo_radioButtonRelativeRow;
                this.m_radioButtonAbsoluteRow.Text = TabularViewResources.String_FormTabularGoTo_radioButtonAbsoluteRow;
                this.m_radioButtonFilter.Text = TabularViewResources.String_FormTabularGoTo_radioButtonFilter;
                this.m_buttonYes.Text = TabularViewResources.String_FormTabularGoTo_buttonYes;
                this.m_buttonCancel.Text = TabularViewResources.String_FormTabularGoTo_buttonCancel;
            }
            catch (Exception ex)
            {
                // Any failure while assigning captions goes to the application's output as a stack
                // trace, and the dialog still opens.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        public IFormSuperTabular FormTabular
        {
            get
            {
                return this.m_formTabular;
            }
            set
            {
                this.m_formTabular = value;
                // Runs in its own try, so the row ranges are set even if reading the field list
                // below fails.
                this.UpdateControlValues();

                try
                {
                    this.m_textBoxFilter.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    FieldInfos fieldInfos = this.m_formTabular.SuperTabular.Recordset.GetFieldInfos();

                    this.m_textBoxFilter.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    // Clearing first keeps suggestions from a previously assigned tabular out of
                    // this one's list.
                    this.m_textBoxFilter.AutoCompleteCustomSource.Clear();
                    this.m_textBoxFilter.AutoCompleteCustomSource.AddRange(this.GetAutoCompleteText(fieldInfos).ToArray());

                    // Setting Checked raises CheckedChanged only on a change, so
                    // SetControlsEnabled is also called explicitly below.
                    this.m_radioButtonAbsoluteRow.Checked = true;

                    this.SetControlsEnabled();

                    this.ActiveControl = this.m_numericUpDownAbsoluteRow;

                }
                catch
                {
                    //do nothing
                }
            }
        }

        /// <summary>
        /// Flattens every field's suggestions into one list; if enumeration throws, the suggestions
        /// gathered so far are still returned.
        /// </summary>
        private List<string> GetAutoCompleteText(FieldInfos fieldInfos)
        {
            List<string> listString = new List<string>();

            try
            {
                foreach (FieldInfo fieldInfo in fieldInfos)
                {
                    listString.AddRange(this.GetAutoCompleteText(fieldInfo).ToArray());
                }
            }
            catch
            {
                //do nothing
            }

            return listString;
        }

        /// <summary>
        /// Boolean fields get IS TRUE/IS FALSE, numeric and DateTime fields get comparisons, and
        /// Text gets = and LIKE. Every type, unlisted ones included, gets IS NULL.
        /// </summary>
        private List<string> GetCommonOperators(FieldType fieldType)
        {
            List<string> listString = new List<string>();
            try
            {
                switch (fieldType)
                {
                    case FieldType.Boolean:
                        {
                            listString.Add("IS TRUE");
                            listString.Add("IS FALSE");
                            listString.Add("IS NULL");
                            break;
                        }
                    case FieldType.Byte:
                    case FieldType.DateTime:
                    case FieldType.Double:
                    case FieldType.Int16:
                    case FieldType.Int32:
                    case FieldType.Single:
                        {
                            listString.Add("=");
                            listString.Add(">");
                            listString.Add(">=");
                            listString.Add("<");
                            listString.Add("<=");
                            listString.Add("<>");
                            listString.Add("IS NULL");
                            break;
                        }
                    case FieldType.Text:
                        {
                            listString.Add("=");
                            listString.Add("LIKE");
                            listString.Add("IS NULL");
                            break;
                        }
                    default:
                        {
                            listString.Add("IS NULL");
                            break;
                        }
                }
            }
            catch
            {
                //do nothing
            }

            return listString;
        }

        /// <summary>
        /// Example: a Text field NAME yields "NAME", "NAME =", "NAME LIKE" and "NAME IS NULL", so
        /// typing a field name offers ready predicate starts.
        /// </summary>
        private List<string> GetAutoCompleteText(FieldInfo fieldInfo)
        {
            List<string> listString = new List<string>();
            try
            {
                listString.Add(fieldInfo.Name);
                List<string> commonOperators = this.GetCommonOperators(fieldInfo.Type);
                foreach (string commonOperator in commonOperators)
                {
                    listString.Add(string.Format("{0} {1}", fieldInfo.Name, commonOperator));
                }
            }
            catch
            {
                //do nothing
            }

            return listString;
        }

        private void UpdateControlValues()
        {
            try
            {
                // RowIndex is zero-based and shown one-based; with no current row, index 0 is
                // assumed. Example: RowIndex 4 shows "5".
                int value = this.m_formTabular.SuperTabular.CurrentRow == null ? 0 : this.m_formTabular.SuperTabular.CurrentRow.RowIndex;
                this.m_textBoxCurrentRow.Text = (value + 1).ToString();

                // Bounds keep the target inside the table. For RowIndex 4 and RowCount 10, the
                // range is [-4, 5], reaching index 0 and index 9.
                this.m_numericUpDownRelativeRow.Minimum = Convert.ToDecimal(-(value));
                this.m_numericUpDownRelativeRow.Maximum = Convert.ToDecimal(this.m_formTabular.SuperTabular.RowCount - value - 1);
                // The value is set after both bounds, because a NumericUpDown value outside its
                // range throws.
                this.m_numericUpDownRelativeRow.Value = new decimal(0);
                this.m_textBoxRelativeRow.Text = string.Format("[{0}, {1}]", this.m_numericUpDownRelativeRow.Minimum, this.m_numericUpDownRelativeRow.Maximum);

                // The absolute range is one-based, [1, RowCount], and it starts at the current
                // row's displayed number.
                this.m_numericUpDownAbsoluteRow.Minimum = new decimal(1);
                this.m_numericUpDownAbsoluteRow.Maximum = this.m_formTabular.SuperTabular.RowCount;
                this.m_numericUpDownAbsoluteRow.Value = Convert.ToDecimal(value + 1);
                this.m_textBoxAbsoluteRow.Text = string.Format("[{0}, {1}]", this.m_numericUpDownAbsoluteRow.Minimum, this.m_numericUpDownAbsoluteRow.Maximum);
            }
            catch
            { 
                //do nothing
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The one-based number is turned back into a zero-based index, so entering 1
                // targets index 0.
                if (this.m_radioButtonAbsoluteRow.Checked)
                {
                    int moveValue = Convert.ToInt32(this.m_numericUpDownAbsoluteRow.Value);
                    this.m_formTabular.SuperTabular.MoveTo(moveValue - 1);
                }
                else if (this.m_radioButtonRelativeRow.Checked)
                {
                    // The offset is passed unchanged; the relative range built in
                    // UpdateControlValues assumes Move counts from the current row.
                    int moveValue = Convert.ToInt32(this.m_numericUpDownRelativeRow.Value);
                    (this.m_formTabular.SuperTabular as UI.SuperTabular).Move(moveValue);
                }
                else
                {
                    // Filter mode passes the expression text to the string overload of MoveTo.
                    this.m_formTabular.SuperTabular.MoveTo(this.m_textBoxFilter.Text);
                }

                // Rebuilds the ranges from the new position so the next relative offset is valid.
                // The GoTo button sets no DialogResult, so the dialog stays open.
                this.UpdateControlValues();
                this.SetControlsEnabled();
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// When modes switch, both the unchecked and the checked radio button raise this event, so
        /// SetControlsEnabled runs twice. It only reads Checked states, so this is harmless.
        /// </summary>
        private void m_radioButtonRelativeRow_CheckedChanged(object sender, EventArgs e)
        {
            this.SetControlsEnabled();
        }

        private void m_radioButtonAbsoluteRow_CheckedChanged(object sender, EventArgs e)
        {
            this.SetControlsEnabled();
        }

        private void m_radioButtonFilter_CheckedChanged(object sender, EventArgs e)
        {
            this.SetControlsEnabled();
        }

        private void m_buttonFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // The expression builder is limited to the dataset behind the tabular's record set
                // and starts with the current filter text. The text box changes only when the
                // builder returns OK.
                SQLExpressionForm sqlForm = new SQLExpressionForm(new Dataset[] { this.m_formTabular.SuperTabular.Recordset.Dataset });
                sqlForm.SQLSentence = this.m_textBoxFilter.Text;
                if (sqlForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.m_textBoxFilter.Text = sqlForm.SQLSentence;
                }
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// Only the selected mode's input accepts edits. The filter box turns read-only while its
        /// builder button is disabled.
        /// </summary>
        private void SetControlsEnabled()
        {
            this.m_numericUpDownRelativeRow.Enabled = this.m_radioButtonRelativeRow.Checked;
            this.m_numericUpDownAbsoluteRow.Enabled = this.m_radioButtonAbsoluteRow.Checked;

            this.m_textBoxFilter.ReadOnly = !this.m_radioButtonFilter.Checked;
            this.m_buttonFilter.Enabled = this.m_radioButtonFilter.Checked;
        }

    }
}
