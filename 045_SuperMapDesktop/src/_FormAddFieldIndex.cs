/*
 * A dialog that lists a vector dataset's fields as check boxes, beside an index-name box and
 * buttons to check all, invert the checks, confirm or cancel. The caller assigns DatasetVector,
 * which fills the list from the dataset's field infos. The Load handler then replaces the designer
 * captions with localized resource strings and stretches the list. Select-all and reverse act on
 * every list item, and errors in the handlers are logged as stack traces.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _FormAddFieldIndex : SuperMap.Desktop.UI.UIForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckedListBox m_checkedListBoxFileds;
        private SuperMap.Desktop.UI.UILabel m_uiLabelIndexName;
        private SuperMap.Desktop.UI.UITextBox m_uiTextBoxIndexName;
        private SuperMap.Desktop.UI.UIButton m_uiButtonEstablishIndex;
        private SuperMap.Desktop.UI.UIButton m_uiButtonSelectAll;
        private SuperMap.Desktop.UI.UIButton m_uiButtonSelectReverse;
        private SuperMap.Desktop.UI.UIButton m_uiButtonCancel;
        /// <summary>
        /// This field is set only through the DatasetVector setter, and the dialog keeps the
        /// reference.
        /// </summary>
        private DatasetVector m_datasetVector;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Enter triggers the confirm button through AcceptButton and Esc triggers
        /// Cancel; the form has a fixed border and stays on top of other windows.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkedListBoxFileds = new System.Windows.Forms.CheckedListBox();
            this.m_uiLabelIndexName = new SuperMap.Desktop.UI.UILabel();
            this.m_uiTextBoxIndexName = new SuperMap.Desktop.UI.UITextBox();
            this.m_uiButtonEstablishIndex = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonSelectAll = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonSelectReverse = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_checkedListBoxFileds
            // 
            this.m_checkedListBoxFileds.CheckOnClick = true;
            this.m_checkedListBoxFileds.FormattingEnabled = true;
            this.m_checkedListBoxFileds.Location = new System.Drawing.Point(12, 40);
            this.m_checkedListBoxFileds.Name = "m_checkedListBoxFileds";
            this.m_checkedListBoxFileds.Size = new System.Drawing.Size(165, 196);
            this.m_checkedListBoxFileds.TabIndex = 3;
            // 
            // m_uiLabelIndexName
            // 
            this.m_uiLabelIndexName.AutoSize = true;
            this.m_uiLabelIndexName.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelIndexName.Location = new System.Drawing.Point(12, 15);
            this.m_uiLabelIndexName.Name = "m_uiLabelIndexName";
            this.m_uiLabelIndexName.Size = new System.Drawing.Size(65, 12);
            this.m_uiLabelIndexName.TabIndex = 8;
            this.m_uiLabelIndexName.Text = "IndexName:";
            // 
            // m_uiTextBoxIndexName
            // 
            this.m_uiTextBoxIndexName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTextBoxIndexName.Location = new System.Drawing.Point(77, 12);
            this.m_uiTextBoxIndexName.Name = "m_uiTextBoxIndexName";
            this.m_uiTextBoxIndexName.Size = new System.Drawing.Size(181, 21);
            this.m_uiTextBoxIndexName.TabIndex = 9;
            // 
            // m_uiButtonEstablishIndex
            // 
            this.m_uiButtonEstablishIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonEstablishIndex.Location = new System.Drawing.Point(183, 40);
            this.m_uiButtonEstablishIndex.Name = "m_uiButtonEstablishIndex";
            this.m_uiButtonEstablishIndex.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonEstablishIndex.TabIndex = 11;
            this.m_uiButtonEstablishIndex.Text = "Establish";
            this.m_uiButtonEstablishIndex.UseVisualStyleBackColor = true;
            this.m_uiButtonEstablishIndex.Click += new System.EventHandler(this.m_uiButtonEstablishIndex_Click);
            // 
            // m_uiButtonSelectAll
            // 
            this.m_uiButtonSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonSelectAll.Location = new System.Drawing.Point(183, 69);
            this.m_uiButtonSelectAll.Name = "m_uiButtonSelectAll";
            this.m_uiButtonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonSelectAll.TabIndex = 12;
            this.m_uiButtonSelectAll.Text = "All";
            this.m_uiButtonSelectAll.UseVisualStyleBackColor = true;
            this.m_uiButtonSelectAll.Click += new System.EventHandler(this.m_uiButtonSelectAll_Click);
            // 
            // m_uiButtonSelectReverse
            // 
            this.m_uiButtonSelectReverse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonSelectReverse.Location = new System.Drawing.Point(183, 98);
            this.m_uiButtonSelectReverse.Name = "m_uiButtonSelectReverse";
            this.m_uiButtonSelectReverse.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonSelectReverse.TabIndex = 13;
            this.m_uiButtonSelectReverse.Text = "Reverse";
            this.m_uiButtonSelectReverse.UseVisualStyleBackColor = true;
            this.m_uiButtonSelectReverse.Click += new System.EventHandler(this.m_uiButtonSelectReverse_Click);
            // 
            // m_uiButtonCancel
            // 
            this.m_uiButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_uiButtonCancel.Location = new System.Drawing.Point(183, 212);
            this.m_uiButtonCancel.Name = "m_uiButtonCancel";
            this.m_uiButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonCancel.TabIndex = 14;
            this.m_uiButtonCancel.Text = "Cancel";
            this.m_uiButtonCancel.UseVisualStyleBackColor = true;
            this.m_uiButtonCancel.Click += new System.EventHandler(this.m_uiButtonCancel_Click);
            // 
            // _FormAddFieldIndex
            // 
            this.AcceptButton = this.m_uiButtonEstablishIndex;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_uiButtonCancel;
            this.ClientSize = new System.Drawing.Size(267, 248);
            this.Controls.Add(this.m_uiButtonCancel);
            this.Controls.Add(this.m_uiButtonSelectReverse);
            this.Controls.Add(this.m_uiButtonSelectAll);
            this.Controls.Add(this.m_uiButtonEstablishIndex);
            this.Controls.Add(this.m_uiTextBoxIndexName);
            this.Controls.Add(this.m_uiLabelIndexName);
            this.Controls.Add(this.m_checkedListBoxFileds);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormAddFieldIndex";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MoreFieldIndex";
            this.TopMost = true;
            this.Load += new System.EventHandler(this._FormAddFieldIndex_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public _FormAddFieldIndex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. A null value clears the stored dataset but leaves the list unchanged. Each
        /// non-null value appends its field names to whatever items are already listed.
        /// </summary>
        public SuperMap.Data.DatasetVector DatasetVector
        {
            set
            {
                m_datasetVector = value;
                if (value != null)
                {
                    FillCheckedListBox();
                }
            }
        }

        private void _FormAddFieldIndex_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeResources();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_uiButtonEstablishIndex_Click(object sender, EventArgs e)
        {
        }

        private void m_uiButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.m_checkedListBoxFileds.Items.Count; i++)
                {
                    this.m_checkedListBoxFileds.SetItemChecked(i, true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_uiButtonSelectReverse_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.m_checkedListBoxFileds.Items.Count; i++)
                {
                    // Each item is flipped on its own; for example, checks [on, off, off] become
                    // [off, on, on].
                    this.m_checkedListBoxFileds.SetItemChecked(i, !this.m_checkedListBoxFileds.GetItemChecked(i));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_uiButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The button also has DialogResult set to Cancel, so a modal ShowDialog ends with
                // Cancel as its result.
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Some captions are assigned twice and the later assignment wins, so the confirm button
        /// ends up showing String_Establish_Index_Ok rather than String_Establish_Index.
        /// </summary>
        private void InitializeResources()
        {
            this.Text = Properties.DataEditorResources.String_More_Field_Index;
            this.m_uiButtonEstablishIndex.Text = Properties.DataEditorResources.String_Establish_Index;
            this.m_uiButtonSelectAll.Text = Properties.Resources.String_ToolBar_SelectAll;
            this.m_uiButtonSelectReverse.Text = Properties.Resources.String_ToolBar_SelectInverse;
            this.m_uiButtonCancel.Text = Properties.Resources.String_Button_Cancel;

            this.m_uiLabelIndexName.Text = Properties.DataEditorResources.String_Column_Index_Name;
            this.m_uiButtonEstablishIndex.Text = Properties.DataEditorResources.String_Establish_Index_Ok;

            this.m_uiButtonSelectAll.Text = Properties.Resources.String_ToolBar_SelectAll;
            this.m_uiButtonSelectReverse.Text = Properties.Resources.String_ToolBar_SelectInverse;
            this.m_uiButtonCancel.Text = Properties.Resources.String_Button_Cancel;
            // Moves the list's bottom edge to 13 pixels below the Cancel button's bottom; with the
            // designer values this gives (212 - 40) + 23 + 13 = 208.
            this.m_checkedListBoxFileds.Height = (this.m_uiButtonCancel.Top - this.m_checkedListBoxFileds.Top) + this.m_uiButtonCancel.Height + 13;
        }

        private void FillCheckedListBox()
        {
            try
            {
                // Adds the field names as plain strings in FieldInfos order; the FieldInfo objects
                // themselves are not kept.
                foreach (FieldInfo fInfo in this.m_datasetVector.FieldInfos)
                {
                    this.m_checkedListBoxFileds.Items.Add(fInfo.Name);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
    }
}
