/*
 * Builds a panel where the user picks one of seven overlay operations, a source dataset, an
 * overlay region dataset, a tolerance and a result dataset name, then runs the chosen operation
 * and can open a map that compares the inputs with the result. Picking an entry in the method list
 * drives the flow: the method decides which source dataset types are offered, the source list
 * refreshes, that refreshes the overlay list and the tolerance limits, and a result name is
 * proposed. The m_current* fields mirror the combo box selections, and the validation,
 * field-setting and analysis code reads them. A host sets OverlayAnalystType to reset the panel,
 * listens to ButtonOKEnableChanged and reads EnableButtonOK, then calls Analyse, which runs
 * DoAnalyst inside a progress form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Mapping;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    public class _OverlaystAnalystControl : UIUserControl
    {
        /// <summary>
        /// Designer container that owns the image list, so Dispose releases it with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Tolerance entry; its range and digit count are set again in Initialize and
        /// InitializeTolerance, overriding the designer values.
        /// </summary>
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTolerance;
        private SuperMap.Desktop.UI.UILabel m_labelTolerance;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultSettings;
        private SuperMap.Desktop.UI.UIButton m_buttonFieldsSetting;
        private SuperMap.Desktop.UI.UITextBox m_textBoxResultDataset;
        private SuperMap.Desktop.UI.UILabel m_labelResultDataset;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOverlayDataset;
        private SuperMap.Desktop.UI.UILabel m_labelOverlayDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxOverlayDataset;
        private SuperMap.Desktop.UI.UILabel m_labelOverlayDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private System.Windows.Forms.ImageList m_imageListMethodType;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxResultComparison;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxOverlayDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        /// <summary>
        /// Method list whose item order (Clip, Union, Erase, Intersect, Identity, XOR, Update) is
        /// fixed by index in InitializeListViewItem, InitializeResource and Initialize; reordering
        /// items means updating all three.
        /// </summary>
        private System.Windows.Forms.ListView m_listViewOverlayAnalystMethod;

        /// <summary>
        /// Datasource and dataset fields below mirror the current combo selections; the
        /// SelectedIndexChanged handlers update them only when the selected object actually differs
        /// by reference.
        /// </summary>
        private Datasource m_currentSourceDatasource;
        private Datasource m_currentOverlayDatasource;
        private Datasource m_currentResultDatasource;
        private DatasetVector m_currentSourceDataset;
        private DatasetVector m_currentOverlayDataset;
        /// <summary>
        /// Parameters handed to every overlay call; tolerance and retained field lists accumulate
        /// here across user edits and are reset only when Initialize creates a new instance or a
        /// dataset selection changes.
        /// </summary>
        private OverlayAnalystParameter m_overlayAnalystParameter;
        /// <summary>
        /// Name that was last proposed automatically for the result dataset; comparing it with the
        /// text box tells whether the user typed their own name.
        /// </summary>
        private string m_strInitialName;
        /// <summary>
        /// Set once the user's result name differs from the proposed one; nothing in this class
        /// sets it back to false, so after that, switching methods no longer renames the result.
        /// </summary>
        private bool m_bNameChanged;
        private ErrorProvider m_errorProvider;
        /// <summary>
        /// Field-setting dialog created lazily on first use and reused until it is disposed;
        /// Initialize drops it so the next click builds a fresh one.
        /// </summary>
        private _FormOverlayAnalystFieldsSetting m_formOverlayAnalystFieldsSetting;
        /// <summary>
        /// Progress form for the running analysis; the Stepped handler reads it to report progress
        /// and to decide on cancelling.
        /// </summary>
        private FormProgressAsyn<OverlayeAnalystResult> m_progressForm;
        /// <summary>
        /// Selected overlay method, written by the OverlayAnalystType setter and by the list
        /// selection handler, and read when filtering datasets, naming the result and choosing the
        /// analysis call.
        /// </summary>
        private OverlayAnalystMethod m_currentOverlayAnalystMethod;
        /// <summary>
        /// Function identifier derived from the selected method; it is reported when the method
        /// changes and passed with exceptions logged by DoAnalyst.
        /// </summary>
        private FunctionID m_funID;

        /// <summary>
        /// Standard designer disposal: the owned components go only on an explicit Dispose, then
        /// the base class releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: three group boxes (source, overlay, result settings) right of the
        /// method list, with the seven list items using image indexes 0 to 6 of
        /// m_imageListMethodType. The item texts and empty tags set here are placeholders that the
        /// constructor replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_OverlaystAnalystControl));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Clip", 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Union", 1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Erase", 2);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("Intersect", 3);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("Identity", 4);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("XOR", 5);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("Update", 6);
            this.m_labelTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultSettings = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_checkBoxResultComparison = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonFieldsSetting = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxResultDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxOverlayDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxOverlayDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelOverlayDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxOverlayDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelOverlayDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSourceDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_imageListMethodType = new System.Windows.Forms.ImageList(this.components);
            this.m_listViewOverlayAnalystMethod = new System.Windows.Forms.ListView();
            this.m_groupBoxResultSettings.SuspendLayout();
            this.m_groupBoxOverlayDataset.SuspendLayout();
            this.m_groupBoxSourceDataset.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelTolerance
            // 
            this.m_labelTolerance.AutoSize = true;
            this.m_labelTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTolerance.Location = new System.Drawing.Point(8, 96);
            this.m_labelTolerance.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelTolerance.Name = "m_labelTolerance";
            this.m_labelTolerance.Size = new System.Drawing.Size(87, 15);
            this.m_labelTolerance.TabIndex = 5;
            this.m_labelTolerance.Text = "Tolerance:";
            // 
            // m_groupBoxResultSettings
            // 
            this.m_groupBoxResultSettings.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultSettings.Controls.Add(this.m_textBoxTolerance);
            this.m_groupBoxResultSettings.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultSettings.Controls.Add(this.m_labelTolerance);
            this.m_groupBoxResultSettings.Controls.Add(this.m_checkBoxResultComparison);
            this.m_groupBoxResultSettings.Controls.Add(this.m_buttonFieldsSetting);
            this.m_groupBoxResultSettings.Controls.Add(this.m_textBoxResultDataset);
            this.m_groupBoxResultSettings.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultSettings.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultSettings.Location = new System.Drawing.Point(187, 201);
            this.m_groupBoxResultSettings.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_groupBoxResultSettings.Name = "m_groupBoxResultSettings";
            this.m_groupBoxResultSettings.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_groupBoxResultSettings.Size = new System.Drawing.Size(404, 154);
            this.m_groupBoxResultSettings.TabIndex = 3;
            this.m_groupBoxResultSettings.TabStop = false;
            this.m_groupBoxResultSettings.Text = "ResultSettings";
            // 
            // m_textBoxTolerance
            // 
            this.m_textBoxTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTolerance.DecimalDigits = 22;
            this.m_textBoxTolerance.Location = new System.Drawing.Point(111, 92);
            this.m_textBoxTolerance.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_textBoxTolerance.MinValue = 0D;
            this.m_textBoxTolerance.Name = "m_textBoxTolerance";
            this.m_textBoxTolerance.NeedLimitDecimalDigits = false;
            this.m_textBoxTolerance.Size = new System.Drawing.Size(284, 25);
            this.m_textBoxTolerance.TabIndex = 6;
            this.m_textBoxTolerance.Text = "";
            this.m_textBoxTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTolerance.Value = 0D;
            this.m_textBoxTolerance.TextChanged += new System.EventHandler(this.m_textBoxTolerance_TextChanged);
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(111, 24);
            this.m_comboBoxResultDatasource.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(284, 26);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_checkBoxResultComparison
            // 
            this.m_checkBoxResultComparison.AutoSize = true;
            this.m_checkBoxResultComparison.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxResultComparison.Location = new System.Drawing.Point(11, 126);
            this.m_checkBoxResultComparison.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_checkBoxResultComparison.Name = "m_checkBoxResultComparison";
            this.m_checkBoxResultComparison.Size = new System.Drawing.Size(154, 19);
            this.m_checkBoxResultComparison.TabIndex = 7;
            this.m_checkBoxResultComparison.Text = "ResultComparison";
            this.m_checkBoxResultComparison.UseVisualStyleBackColor = true;
            // 
            // m_buttonFieldsSetting
            // 
            this.m_buttonFieldsSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonFieldsSetting.Location = new System.Drawing.Point(269, 56);
            this.m_buttonFieldsSetting.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_buttonFieldsSetting.Name = "m_buttonFieldsSetting";
            this.m_buttonFieldsSetting.Size = new System.Drawing.Size(127, 29);
            this.m_buttonFieldsSetting.TabIndex = 4;
            this.m_buttonFieldsSetting.Text = "FieldsSet...";
            this.m_buttonFieldsSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_buttonFieldsSetting.UseVisualStyleBackColor = true;
            this.m_buttonFieldsSetting.Click += new System.EventHandler(this.m_buttonFieldsSetting_Click);
            // 
            // m_textBoxResultDataset
            // 
            this.m_textBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDataset.Location = new System.Drawing.Point(111, 59);
            this.m_textBoxResultDataset.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_textBoxResultDataset.Name = "m_textBoxResultDataset";
            this.m_textBoxResultDataset.Size = new System.Drawing.Size(149, 25);
            this.m_textBoxResultDataset.TabIndex = 3;
            this.m_textBoxResultDataset.TextChanged += new System.EventHandler(this.m_textBoxResultDataset_TextChanged);
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(8, 62);
            this.m_labelResultDataset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(71, 15);
            this.m_labelResultDataset.TabIndex = 2;
            this.m_labelResultDataset.Text = "Dataset:";
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(8, 30);
            this.m_labelResultDatasource.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(95, 15);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_groupBoxOverlayDataset
            // 
            this.m_groupBoxOverlayDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOverlayDataset.Controls.Add(this.m_comboBoxOverlayDatasource);
            this.m_groupBoxOverlayDataset.Controls.Add(this.m_labelOverlayDataset);
            this.m_groupBoxOverlayDataset.Controls.Add(this.m_comboBoxOverlayDataset);
            this.m_groupBoxOverlayDataset.Controls.Add(this.m_labelOverlayDatasource);
            this.m_groupBoxOverlayDataset.Location = new System.Drawing.Point(187, 102);
            this.m_groupBoxOverlayDataset.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_groupBoxOverlayDataset.Name = "m_groupBoxOverlayDataset";
            this.m_groupBoxOverlayDataset.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_groupBoxOverlayDataset.Size = new System.Drawing.Size(404, 91);
            this.m_groupBoxOverlayDataset.TabIndex = 2;
            this.m_groupBoxOverlayDataset.TabStop = false;
            this.m_groupBoxOverlayDataset.Text = "OverlayDataset";
            // 
            // m_comboBoxOverlayDatasource
            // 
            this.m_comboBoxOverlayDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxOverlayDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxOverlayDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxOverlayDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxOverlayDatasource.FormattingEnabled = true;
            this.m_comboBoxOverlayDatasource.Location = new System.Drawing.Point(111, 24);
            this.m_comboBoxOverlayDatasource.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_comboBoxOverlayDatasource.Name = "m_comboBoxOverlayDatasource";
            this.m_comboBoxOverlayDatasource.Size = new System.Drawing.Size(284, 26);
            this.m_comboBoxOverlayDatasource.TabIndex = 1;
            this.m_comboBoxOverlayDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxOverlayDatasource_SelectedIndexChanged);
            // 
            // m_labelOverlayDataset
            // 
            this.m_labelOverlayDataset.AutoSize = true;
            this.m_labelOverlayDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOverlayDataset.Location = new System.Drawing.Point(8, 62);
            this.m_labelOverlayDataset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelOverlayDataset.Name = "m_labelOverlayDataset";
            this.m_labelOverlayDataset.Size = new System.Drawing.Size(71, 15);
            this.m_labelOverlayDataset.TabIndex = 2;
            this.m_labelOverlayDataset.Text = "Dataset:";
            // 
            // m_comboBoxOverlayDataset
            // 
            this.m_comboBoxOverlayDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxOverlayDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxOverlayDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxOverlayDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxOverlayDataset.FormattingEnabled = true;
            this.m_comboBoxOverlayDataset.IsFirstItemEmpty = false;
            this.m_comboBoxOverlayDataset.Location = new System.Drawing.Point(111, 59);
            this.m_comboBoxOverlayDataset.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_comboBoxOverlayDataset.Name = "m_comboBoxOverlayDataset";
            this.m_comboBoxOverlayDataset.SelectedDataset = null;
            this.m_comboBoxOverlayDataset.Size = new System.Drawing.Size(284, 26);
            this.m_comboBoxOverlayDataset.TabIndex = 3;
            this.m_comboBoxOverlayDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxOverlayDataset_SelectedIndexChanged);
            // 
            // m_labelOverlayDatasource
            // 
            this.m_labelOverlayDatasource.AutoSize = true;
            this.m_labelOverlayDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOverlayDatasource.Location = new System.Drawing.Point(8, 30);
            this.m_labelOverlayDatasource.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelOverlayDatasource.Name = "m_labelOverlayDatasource";
            this.m_labelOverlayDatasource.Size = new System.Drawing.Size(95, 15);
            this.m_labelOverlayDatasource.TabIndex = 0;
            this.m_labelOverlayDatasource.Text = "Datasource:";
            // 
            // m_groupBoxSourceDataset
            // 
            this.m_groupBoxSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceDataset.Location = new System.Drawing.Point(187, 4);
            this.m_groupBoxSourceDataset.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_groupBoxSourceDataset.Name = "m_groupBoxSourceDataset";
            this.m_groupBoxSourceDataset.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_groupBoxSourceDataset.Size = new System.Drawing.Size(404, 91);
            this.m_groupBoxSourceDataset.TabIndex = 1;
            this.m_groupBoxSourceDataset.TabStop = false;
            this.m_groupBoxSourceDataset.Text = "SourceDataset";
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(111, 24);
            this.m_comboBoxSourceDatasource.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(284, 26);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(8, 62);
            this.m_labelSourceDataset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(71, 15);
            this.m_labelSourceDataset.TabIndex = 2;
            this.m_labelSourceDataset.Text = "Dataset:";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(111, 59);
            this.m_comboBoxSourceDataset.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.SelectedDataset = null;
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(284, 26);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            this.m_comboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDataset_SelectedIndexChanged);
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(8, 30);
            this.m_labelSourceDatasource.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(95, 15);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "Datasource:";
            // 
            // m_imageListMethodType
            // 
            this.m_imageListMethodType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageListMethodType.ImageStream")));
            this.m_imageListMethodType.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imageListMethodType.Images.SetKeyName(0, "Image_OverlayAnalyst_Clip.png");
            this.m_imageListMethodType.Images.SetKeyName(1, "Image_OverlayAnalyst_Union.png");
            this.m_imageListMethodType.Images.SetKeyName(2, "Image_OverlayAnalyst_Erase.png");
            this.m_imageListMethodType.Images.SetKeyName(3, "Image_OverlayAnalyst_Intersect.png");
            this.m_imageListMethodType.Images.SetKeyName(4, "Image_OverlayAnalyst_Identity.png");
            this.m_imageListMethodType.Images.SetKeyName(5, "Image_OverlayAnalyst_XOR.png");
            this.m_imageListMethodType.Images.SetKeyName(6, "Image_OverlayAnalyst_Update.png");
            // 
            // m_listViewOverlayAnalystMethod
            // 
            this.m_listViewOverlayAnalystMethod.FullRowSelect = true;
            this.m_listViewOverlayAnalystMethod.HideSelection = false;
            listViewItem1.Tag = "";
            listViewItem2.Tag = "";
            listViewItem3.Tag = "";
            listViewItem4.Tag = "";
            listViewItem5.Tag = "";
            listViewItem6.Tag = "";
            listViewItem7.Tag = "";
            this.m_listViewOverlayAnalystMethod.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7});
            this.m_listViewOverlayAnalystMethod.Location = new System.Drawing.Point(4, 4);
            this.m_listViewOverlayAnalystMethod.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_listViewOverlayAnalystMethod.MultiSelect = false;
            this.m_listViewOverlayAnalystMethod.Name = "m_listViewOverlayAnalystMethod";
            this.m_listViewOverlayAnalystMethod.Size = new System.Drawing.Size(173, 350);
            this.m_listViewOverlayAnalystMethod.SmallImageList = this.m_imageListMethodType;
            this.m_listViewOverlayAnalystMethod.TabIndex = 0;
            this.m_listViewOverlayAnalystMethod.UseCompatibleStateImageBehavior = false;
            this.m_listViewOverlayAnalystMethod.View = System.Windows.Forms.View.List;
            this.m_listViewOverlayAnalystMethod.SelectedIndexChanged += new System.EventHandler(this.m_listViewOverlayAnalystMethod_SelectedIndexChanged);
            // 
            // _OverlaystAnalystControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_listViewOverlayAnalystMethod);
            this.Controls.Add(this.m_groupBoxResultSettings);
            this.Controls.Add(this.m_groupBoxOverlayDataset);
            this.Controls.Add(this.m_groupBoxSourceDataset);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "_OverlaystAnalystControl";
            this.Size = new System.Drawing.Size(595, 358);
            this.m_groupBoxResultSettings.ResumeLayout(false);
            this.m_groupBoxResultSettings.PerformLayout();
            this.m_groupBoxOverlayDataset.ResumeLayout(false);
            this.m_groupBoxOverlayDataset.PerformLayout();
            this.m_groupBoxSourceDataset.ResumeLayout(false);
            this.m_groupBoxSourceDataset.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Cached result of CheckButtonOKEnabled; it starts true and is recomputed whenever
        /// datasets or the result name change.
        /// </summary>
        private bool m_bEnable = true;

        /// <summary>
        /// Tells the host whether the OK action should be available; it reflects the last
        /// recomputation, not a fresh check.
        /// </summary>
        public bool EnableButtonOK
        {
            get
            {
                return m_bEnable;
            }
        }

        /// <summary>
        /// Raised with null event args after each recomputation of m_bEnable, even when the value
        /// did not change.
        /// </summary>
        public event EventHandler ButtonOKEnableChanged;

        /// <summary>
        /// 当前叠加分析方法，设置后重新初始化控件
        /// </summary>
        public OverlayAnalystMethod OverlayAnalystType
        {
            // Returns the stored method; after a list click this is the clicked method, not
            // necessarily the last value assigned.
            get
            {
                return m_currentOverlayAnalystMethod;
            }
            set
            {
                // Storing the method before Initialize matters: Initialize selects the matching
                // list item from this field.
                m_currentOverlayAnalystMethod = value;
                Initialize();
            }
        }

        /// <summary>
        /// 提供叠加分析控件实例
        /// </summary>
        public _OverlaystAnalystControl()
        {
            // Order matters: the list items must exist before their tags and texts are set, and
            // the tags must be set before any selection handler casts them.
            InitializeComponent();
            InitializeListViewItem();
            InitializeResource();
        }

        /// <summary>
        /// 初始化list的附加对象
        /// </summary>
        private void InitializeListViewItem()
        {
            // Attaches the enum value to each list item so the selection handler can read the
            // method straight from Tag; the indexes must match the designer item order.
            try
            {
                m_listViewOverlayAnalystMethod.Items[0].Tag = OverlayAnalystMethod.Clip;
                m_listViewOverlayAnalystMethod.Items[1].Tag = OverlayAnalystMethod.Union;
                m_listViewOverlayAnalystMethod.Items[2].Tag = OverlayAnalystMethod.Erase;
                m_listViewOverlayAnalystMethod.Items[3].Tag = OverlayAnalystMethod.Intersect;
                m_listViewOverlayAnalystMethod.Items[4].Tag = OverlayAnalystMethod.Identity;
                m_listViewOverlayAnalystMethod.Items[5].Tag = OverlayAnalystMethod.XOR;
                m_listViewOverlayAnalystMethod.Items[6].Tag = OverlayAnalystMethod.Update;
            }
            catch
            {
                // 此处不做处理
            }
        }

        /// <summary>
        /// 叠加分析控件的初始化操作
        /// </summary>
        private void Initialize()
        {
            // Resets the panel for a new session. Refilling the datasource boxes can raise their
            // selection handlers, which fill the dataset boxes; selecting the list item afterwards
            // triggers the method handler, which refilters the source datasets and proposes a
            // result name.
            try
            {
                // 初始化属性设置面板和变量
                m_formOverlayAnalystFieldsSetting = null;

                // All current selections are cleared first so the selection handlers see each new
                // datasource as a change and repopulate the dependent lists.
                m_currentSourceDatasource = null;
                m_currentOverlayDatasource = null;
                m_currentResultDatasource = null;
                m_currentSourceDataset = null;
                m_currentOverlayDataset = null;

                // A new parameter object drops retained fields and tolerance left over from a
                // previous session.
                m_overlayAnalystParameter = new OverlayAnalystParameter();

                // The error provider is recreated each time; InitializeResultDataset and the
                // result name handler use it to mark an unusable name.
                m_errorProvider = new ErrorProvider();

                // 容限值作为特殊参数，单独判断
                m_textBoxTolerance.RangeType = RangeType.Default;
                m_textBoxTolerance.DecimalDigits = 15;

                // 初始化数据源
                InitializeDatasources();

                // No default case: a method outside the seven leaves the list selection as it was,
                // and the handler does not run.
                switch (m_currentOverlayAnalystMethod)
                {
                    case OverlayAnalystMethod.Clip:
                        m_listViewOverlayAnalystMethod.Items[0].Selected = true;
                        break;
                    case OverlayAnalystMethod.Union:
                        m_listViewOverlayAnalystMethod.Items[1].Selected = true;
                        break;
                    case OverlayAnalystMethod.Erase:
                        m_listViewOverlayAnalystMethod.Items[2].Selected = true;
                        break;
                    case OverlayAnalystMethod.Intersect:
                        m_listViewOverlayAnalystMethod.Items[3].Selected = true;
                        break;
                    case OverlayAnalystMethod.Identity:
                        m_listViewOverlayAnalystMethod.Items[4].Selected = true;
                        break;
                    case OverlayAnalystMethod.XOR:
                        m_listViewOverlayAnalystMethod.Items[5].Selected = true;
                        break;
                    case OverlayAnalystMethod.Update:
                        m_listViewOverlayAnalystMethod.Items[6].Selected = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化数据源
        /// </summary>
        private void InitializeDatasources()
        {
            // Fills the three datasource boxes from the workspace and picks initial selections.
            // Source and overlay accept every datasource; the result box lists only connected,
            // writable ones, because the result dataset is created there.
            try
            {
                m_comboBoxSourceDatasource.Items.Clear();
                m_comboBoxOverlayDatasource.Items.Clear();
                m_comboBoxResultDatasource.Items.Clear();

                // Each datasource is checked separately so that one failing IsReadOnly or
                // IsConnected call only leaves that datasource out of the result list, without
                // aborting the loop.
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    m_comboBoxSourceDatasource.Add(datasource);
                    m_comboBoxOverlayDatasource.Add(datasource);

                    try
                    {
                        if (!datasource.IsReadOnly && datasource.IsConnected)
                        {
                            m_comboBoxResultDatasource.Add(datasource);
                        }
                    }
                    catch
                    { // 由于泛型的原因，此处不能排除异常
                    }
                }

                // The first active datasource is preferred for all three boxes. For the result box
                // it is used only if writable and connected; otherwise the first listed writable
                // datasource is used, and if there is none the result box stays unselected.
                Datasource[] datasources = Application.ActiveDatasources;
                if (datasources != null && datasources.Length > 0)
                {
                    m_comboBoxSourceDatasource.SelectedDatasource = datasources[0];
                    m_comboBoxOverlayDatasource.SelectedDatasource = datasources[0];
                    try
                    {
                        if (!datasources[0].IsReadOnly && datasources[0].IsConnected)
                        {
                            m_comboBoxResultDatasource.SelectedDatasource = datasources[0];
                        }
                        else if (m_comboBoxResultDatasource.Items.Count > 0)
                        {
                            m_comboBoxResultDatasource.SelectedIndex = 0;
                        }
                    }
                    catch
                    {
                        // 由于泛型的原因，此处不能排除异常
                    }
                }
                else
                {
                    // With no active datasource, each box falls back to its first entry; an empty
                    // box is left unselected.
                    if (m_comboBoxSourceDatasource.Items.Count > 0)
                    {
                        m_comboBoxSourceDatasource.SelectedIndex = 0;
                    }
                    if (m_comboBoxOverlayDatasource.Items.Count > 0)
                    {
                        m_comboBoxOverlayDatasource.SelectedIndex = 0;
                    }

                    if (m_comboBoxResultDatasource.Items.Count > 0)
                    {
                        m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化容限参数
        /// </summary>
        private void InitializeTolerance()
        {
            // Derives allowed tolerance limits from the source dataset extent and fills in a
            // starting tolerance. With bounds 2000 wide and 500 high, max is 2000 * 0.001 = 2 and
            // min is 500 * 0.00000001 = 0.000005. Nothing happens when no source dataset is
            // selected, and any exception is swallowed.
            try
            {
                if (m_currentSourceDataset != null)
                {
                    // 获取数据集范围，计算参考容限值
                    Rectangle2D bounds = m_currentSourceDataset.Bounds;
                    // The longer side sets the upper limit and the shorter side the lower limit,
                    // so orientation of the extent does not matter.
                    double width = Math.Max(bounds.Width, bounds.Height);
                    double height = Math.Min(bounds.Width, bounds.Height);

                    double drefWidth = width * 0.001;
                    double defHeight = height * 0.00000001;

                    m_textBoxTolerance.MaxValue = drefWidth;
                    m_textBoxTolerance.MinValue = defHeight;

                    // 如果为空，应取一个大概的参考值
                    if (m_currentSourceDataset.Tolerance.IsEmpty)
                    {
                        // An empty dataset tolerance is filled with defaults only long enough to
                        // read NodeSnap, then emptied again so the source dataset is left as it
                        // was.
                        m_currentSourceDataset.Tolerance.SetDefault();
                        m_textBoxTolerance.Value = m_currentSourceDataset.Tolerance.NodeSnap;
                        m_currentSourceDataset.Tolerance.SetEmpty();
                    }
                    else
                    {
                        m_textBoxTolerance.Value = m_currentSourceDataset.Tolerance.NodeSnap;
                    }
                }
            }
            catch
            { // 此处不给予异常处理
            }
        }

        /// <summary>
        /// 初始化结果数据集
        /// </summary>
        private void InitializeResultDataset()
        {
            // Proposes or corrects the result dataset name for the current result datasource. An
            // empty text box gets the method's default name, and the result datasource turns it
            // into a name not yet used there; with no result datasource, the name is kept
            // unchecked.
            try
            {
                string name = m_textBoxResultDataset.Text;
                if (String.IsNullOrEmpty(name))
                {
                    name = InitializeResultDatasetName(m_currentOverlayAnalystMethod);
                }
                if (m_currentResultDatasource != null)
                {
                    // 矢量数据集的创建并不限制名称为空的情况，所以此处需要另行判断一下，防止创建空名称结果数据集的异常情况
                    name = m_currentResultDatasource.Datasets.GetAvailableDatasetName(name);
                }

                // Writing the text only when it changed avoids an extra TextChanged round, which
                // would recompute the OK state and raise ButtonOKEnableChanged.
                if (!String.Equals(name, m_textBoxResultDataset.Text))
                {
                    m_textBoxResultDataset.Text = name;
                }

                // The proposed name is remembered only while the user has not chosen their own, so
                // the method handler can tell an untouched proposal from a typed name.
                if (!m_bNameChanged)
                {
                    m_strInitialName = m_textBoxResultDataset.Text;
                }

                // The adjusted name is treated as usable, so any earlier error icon is removed.
                m_errorProvider.Clear();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化结果数据集名称
        /// </summary>
        private string InitializeResultDatasetName(OverlayAnalystMethod overlayAnalystMethod)
        {
            // Maps each method to its default result name, for example Intersect to
            // "IntersectResult"; any other value yields an empty string, which
            // InitializeResultDataset then passes to the datasource for an available name.
            string name = string.Empty;
            try
            {
                switch (overlayAnalystMethod)
                {
                    case OverlayAnalystMethod.Clip:
                        name = "ClipResult";
                        break;
                    case OverlayAnalystMethod.Union:
                        name = "UnionResult";
                        break;
                    case OverlayAnalystMethod.Erase:
                        name = "EraseResult";
                        break;
                    case OverlayAnalystMethod.Intersect:
                        name = "IntersectResult";
                        break;
                    case OverlayAnalystMethod.Identity:
                        name = "IdentityResult";
                        break;
                    case OverlayAnalystMethod.XOR:
                        name = "XORResult";
                        break;
                    case OverlayAnalystMethod.Update:
                        name = "UpdateResult";
                        break;
                    default:
                        break;
                }
            }
            catch
            { // 此处不给予异常处理
            }
            return name;
        }

        /// <summary>
        /// 初始化叠加数据集
        /// </summary>
        private void InitializeOverlayDataset(bool forDatasourceChanged)
        {
            // Refills the overlay list with region datasets only from the overlay datasource and
            // picks a selection. When forDatasourceChanged is false, the previous overlay choice
            // is kept if still listed; otherwise, and whenever the datasource changed, the first
            // entry is chosen. Nothing runs while no overlay datasource is set.
            try
            {
                if (m_currentOverlayDatasource != null)
                {
                    // 获取上次选择值
                    Dataset lastDataset = m_comboBoxOverlayDataset.SelectedDataset;
                    m_comboBoxOverlayDataset.Items.Clear();

                    foreach (Dataset dataset in m_currentOverlayDatasource.Datasets)
                    {
                        if (dataset.Type == DatasetType.Region)
                        {
                            m_comboBoxOverlayDataset.Add(dataset);
                        }
                    }

                    // 如果当前叠加数据源是源数据源，则将当前选择的源数据集从叠加数据集中移除
                    if (ReferenceEquals(m_currentSourceDatasource, m_currentOverlayDatasource))
                    {
                        ComboBoxItem item = m_comboBoxOverlayDataset.DatasetToItemObject(m_currentSourceDataset);
                        if (item != null && m_comboBoxOverlayDataset.Items.Contains(item))
                        {
                            m_comboBoxOverlayDataset.Remove(m_comboBoxSourceDataset.Text);
                        }
                    }

                    // Selecting an item is expected to run the overlay dataset handler, which
                    // updates m_currentOverlayDataset; an empty list clears it here instead.
                    if (m_comboBoxOverlayDataset.Items.Count > 0)
                    {
                        if (!forDatasourceChanged)
                        {
                            ComboBoxItem item = m_comboBoxOverlayDataset.DatasetToItemObject(lastDataset);
                            if (item != null && m_comboBoxOverlayDataset.Items.Contains(item))
                            {
                                m_comboBoxOverlayDataset.SelectedDataset = lastDataset;
                            }
                            else
                            {
                                m_comboBoxOverlayDataset.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            m_comboBoxOverlayDataset.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        m_currentOverlayDataset = null;
                    }

                    // OK availability is recomputed after the selection so it sees the new overlay
                    // dataset.
                    m_bEnable = CheckButtonOKEnabled();
                    if (ButtonOKEnableChanged != null)
                    {
                        ButtonOKEnableChanged(this, null);
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化源数据集
        /// </summary>
        private void InitializeSourceDataset(OverlayAnalystMethod overlayAnalystMethod, bool forDatasourceChanged)
        {
            // Refills the source list with the dataset types the method accepts and picks a
            // selection. When forDatasourceChanged is false, the previous choice wins, then the
            // first active dataset if listed, then the first entry; after a datasource change, the
            // previous choice is skipped. It needs a source datasource: if that is null, the
            // exception is logged and the list stays cleared.
            try
            {
                // 获取上次选择值
                Dataset lastDataset = m_comboBoxSourceDataset.SelectedDataset;
                m_comboBoxSourceDataset.Items.Clear();

                switch (overlayAnalystMethod)
                {
                    // Clip, Erase, Intersect and Identity accept point, line or region sources;
                    // Union, XOR and Update accept only regions. A method outside these cases
                    // leaves the list empty.
                    case OverlayAnalystMethod.Clip:
                    case OverlayAnalystMethod.Erase:
                    case OverlayAnalystMethod.Intersect:
                    case OverlayAnalystMethod.Identity:
                        foreach (Dataset dataset in m_currentSourceDatasource.Datasets)
                        {
                            if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Region)
                            {
                                m_comboBoxSourceDataset.Add(dataset);
                            }
                        }
                        break;
                    case OverlayAnalystMethod.Union:
                    case OverlayAnalystMethod.XOR:
                    case OverlayAnalystMethod.Update:
                        foreach (Dataset dataset in m_currentSourceDatasource.Datasets)
                        {
                            if (dataset.Type == DatasetType.Region)
                            {
                                m_comboBoxSourceDataset.Add(dataset);
                            }
                        }
                        break;
                }

                // Selecting an item is expected to run the source dataset handler, which also
                // refreshes the overlay list and tolerance; an empty list only clears
                // m_currentSourceDataset.
                if (m_comboBoxSourceDataset.Items.Count > 0)
                {
                    Dataset[] datasets = Application.ActiveDatasets;
					
					if(!forDatasourceChanged)
                    {
	                    ComboBoxItem item = m_comboBoxSourceDataset.DatasetToItemObject(lastDataset);
	                    if (item != null && m_comboBoxSourceDataset.Items.Contains(item))
	                        m_comboBoxSourceDataset.SelectedDataset = lastDataset;
						else if(datasets != null && datasets.Length > 0)
						{                        
							ComboBoxItem activeItem = m_comboBoxSourceDataset.DatasetToItemObject(datasets[0]);
	                        if (activeItem != null && m_comboBoxSourceDataset.Items.Contains(activeItem))
	                            m_comboBoxSourceDataset.SelectedDataset = datasets[0];
                        	else
                            	m_comboBoxSourceDataset.SelectedIndex = 0;
						}
                        else
                            m_comboBoxSourceDataset.SelectedIndex = 0;
                    }
                    else
                    {
                        if (datasets != null && datasets.Length > 0)
                        {
                            ComboBoxItem item = m_comboBoxSourceDataset.DatasetToItemObject(datasets[0]);
                            if (item != null && m_comboBoxSourceDataset.Items.Contains(item))
                                m_comboBoxSourceDataset.SelectedDataset = datasets[0];
                            else
								m_comboBoxSourceDataset.SelectedIndex = 0;
                        }
                        else
                            m_comboBoxSourceDataset.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_currentSourceDataset = null;
                }

                // Recomputed after selection so the OK state sees the new source dataset.
                m_bEnable = CheckButtonOKEnabled();
                if (ButtonOKEnableChanged != null)
                {
                    ButtonOKEnableChanged(this, null);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化资源文件
        /// </summary>
        private void InitializeResource()
        {
            // Replaces the designer placeholder texts with localized strings; the list items are
            // addressed by index in designer order.
            try
            {
                m_listViewOverlayAnalystMethod.Items[0].Text = SpatialAnalystResources.String_OverlayAnalystMethod_Clip;
                m_listViewOverlayAnalystMethod.Items[1].Text = SpatialAnalystResources.String_OverlayAnalystMethod_Union;
                m_listViewOverlayAnalystMethod.Items[2].Text = SpatialAnalystResources.String_OverlayAnalystMethod_Erase;
                m_listViewOverlayAnalystMethod.Items[3].Text = SpatialAnalystResources.String_OverlayAnalystMethod_Intersect;
                m_listViewOverlayAnalystMethod.Items[4].Text = SpatialAnalystResources.String_OverlayAnalystMethod_Identity;
                m_listViewOverlayAnalystMethod.Items[5].Text = SpatialAnalystResources.String_OverlayAnalystMethod_XOR;
                m_listViewOverlayAnalystMethod.Items[6].Text = SpatialAnalystResources.String_OverlayAnalystMethod_Update;

                m_groupBoxSourceDataset.Text = Resources.String_GroupBox_SourceData;
                m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                m_labelSourceDataset.Text = Resources.String_Label_Dataset;
                m_groupBoxOverlayDataset.Text = SpatialAnalystResources.String_GroupBox_OverlayDataset;
                m_labelOverlayDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                m_labelOverlayDataset.Text = Resources.String_Label_Dataset;
                m_labelTolerance.Text = SpatialAnalystResources.String_Label_Tolerance;
                m_groupBoxResultSettings.Text = Resources.String_GroupBox_ResultSetting;
                m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                m_labelResultDataset.Text = Resources.String_Label_Dataset;
                m_buttonFieldsSetting.Text = SpatialAnalystResources.String_Button_FieldsSetting;
                m_checkBoxResultComparison.Text = SpatialAnalystResources.String_CheckBox_ResultComparison;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 判断字段设置按钮是否能用
        /// </summary>
        private bool EnabledFieldSetting(OverlayAnalystMethod overlayType)
        {
            // Field selection is offered for Union, Intersect, Identity and XOR; Clip, Erase,
            // Update and any other value disable it.
            bool enableFieldSetting = false;
            try
            {
                switch (overlayType)
                {
                    case OverlayAnalystMethod.Clip:
                    case OverlayAnalystMethod.Erase:
                    case OverlayAnalystMethod.Update:
                        enableFieldSetting = false;
                        break;
                    case OverlayAnalystMethod.Union:
                    case OverlayAnalystMethod.Intersect:
                    case OverlayAnalystMethod.Identity:
                    case OverlayAnalystMethod.XOR:
                        enableFieldSetting = true;
                        break;
                }
            }
            catch
            { // 此处不给予异常处理
            }

            return enableFieldSetting;
        }

        #region "方法"

        /// <summary>
        /// Lets the host read or override the function identifier that the selection handler
        /// otherwise derives from the method.
        /// </summary>
        internal FunctionID FunID
        {
            get
            {
                return this.m_funID;
            }

            set
            {
                this.m_funID = value;
            }
        }

        #endregion

        #region "事件"

        /// <summary>
        /// Reacts to a method being picked. It ignores the moment when the selection is empty
        /// between clicks, records the method, reports the function run, sets the field button
        /// state, handles the result name, then refilters source datasets and settles the result
        /// name.
        /// </summary>
        private void m_listViewOverlayAnalystMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_listViewOverlayAnalystMethod.SelectedItems.Count == 1)
                {
                    // Reading Tag relies on InitializeListViewItem having stored an
                    // OverlayAnalystMethod in every item.
                    m_currentOverlayAnalystMethod = (OverlayAnalystMethod)m_listViewOverlayAnalystMethod.SelectedItems[0].Tag;

                    //记录功能运行信息，根据对叠加分析方法的枚举来确定运行信息memo
                    switch (m_currentOverlayAnalystMethod)
                    {
                        case OverlayAnalystMethod.Clip:
                            m_funID = FunctionID.OverlayAnalyst_Clip;
                            break;
                        case OverlayAnalystMethod.Union:
                            m_funID = FunctionID.OverlayAnalyst_Union;
                            break;
                        case OverlayAnalystMethod.Erase:
                            m_funID = FunctionID.OverlayAnalyst_Erase;
                            break;
                        case OverlayAnalystMethod.Intersect:
                            m_funID = FunctionID.OverlayAnalyst_Intersect;
                            break;
                        case OverlayAnalystMethod.Identity:
                            m_funID = FunctionID.OverlayAnalyst_Identity;
                            break;
                        case OverlayAnalystMethod.XOR:
                            m_funID = FunctionID.OverlayAnalyst_XOR;
                            break;
                        case OverlayAnalystMethod.Update:
                            m_funID = FunctionID.OverlayAnalyst_Update;
                            break;
                        default:
                            break;
                    }
					
					// Reported on every method selection, including the one Initialize makes.
					Application.ActiveApplication.UserInfoManage.FunctionRun(m_funID);

                    m_buttonFieldsSetting.Enabled = EnabledFieldSetting(m_currentOverlayAnalystMethod);
                    // Name handling: if the text still equals the last proposal and the user never
                    // changed it, switching from Clip to Union replaces "ClipResult" with
                    // "UnionResult". If the text differs, for example the user typed "Roads", the
                    // flag is set and the name is kept from now on.
                    bool bNameChangedCopy = false;
                    if (String.Equals(m_strInitialName, m_textBoxResultDataset.Text))
                    {
                        if (m_bNameChanged)
                        {
                            bNameChangedCopy = true;
                        }
                        if (!bNameChangedCopy)
                        {
                            m_textBoxResultDataset.Text = InitializeResultDatasetName(m_currentOverlayAnalystMethod);
                        }
                    }
                    else
                    {
                        m_bNameChanged = true;
                    }
                    // Passing false keeps the previous source choice when the new method still
                    // accepts it.
                    InitializeSourceDataset(m_currentOverlayAnalystMethod, false);
                    // Runs after renaming so the new default name is checked against the result
                    // datasource and remembered as the new proposal.
                    InitializeResultDataset();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The as cast gives null for a non-vector dataset or no selection, which then
                // counts as no source dataset.
                DatasetVector selectedDataset = m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
                if (!ReferenceEquals(selectedDataset, m_currentSourceDataset))
                {
                    m_currentSourceDataset = selectedDataset;

                    // 源数据集被修改，字段属性列表也进行相应的修改，清空对应的保留字段
                    m_overlayAnalystParameter.SourceRetainedFields = new string[0];

                    // With a shared datasource, the overlay list must drop the new source dataset,
                    // and the previous overlay choice is kept if still present. With separate
                    // datasources, the overlay list is rebuilt with its first entry selected.
                    if (ReferenceEquals(m_currentSourceDatasource, m_currentOverlayDatasource))
                    {
                        InitializeOverlayDataset(false);
                    }
                    else
                    {
                        InitializeOverlayDataset(true);
                    }
                    // Tolerance limits follow the new source extent.
                    InitializeTolerance();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxOverlayDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DatasetVector selectedDataset = m_comboBoxOverlayDataset.SelectedDataset as DatasetVector;
                if (!ReferenceEquals(selectedDataset, m_currentOverlayDataset))
                {
                    m_currentOverlayDataset = selectedDataset;

                    // 叠加数据集被修改，字段属性列表也进行相应的修改，清空对应的保留字段
                    m_overlayAnalystParameter.OperationRetainedFields = new string[0];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Datasource selectedDatasource = m_comboBoxSourceDatasource.SelectedDatasource;
                if (!ReferenceEquals(m_currentSourceDatasource, selectedDatasource))
                {
                    m_currentSourceDatasource = selectedDatasource;
                    // A new source datasource means a full refill with the active dataset
                    // preferred over the previous choice.
                    InitializeSourceDataset(m_currentOverlayAnalystMethod, true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxOverlayDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Datasource selectedDatasource = m_comboBoxOverlayDatasource.SelectedDatasource;
                if (!ReferenceEquals(m_currentOverlayDatasource, selectedDatasource))
                {
                    m_currentOverlayDatasource = selectedDatasource;
                    // Rebuilds the overlay list and selects its first entry for the new
                    // datasource.
                    InitializeOverlayDataset(true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Datasource selectedDatasource = m_comboBoxResultDatasource.SelectedDatasource;
                if (!ReferenceEquals(m_currentResultDatasource, selectedDatasource))
                {
                    m_currentResultDatasource = selectedDatasource;
                    // The current name is re-checked against the new datasource and replaced by an
                    // available variant if it is taken there.
                    InitializeResultDataset();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Copies a typed tolerance into the parameters. An empty box is ignored; unparsable or
        /// negative text is replaced by the last accepted tolerance.
        /// </summary>
        private void m_textBoxTolerance_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_textBoxTolerance.Text.Equals(string.Empty))
                {
                    double tem = 0;
                    if (double.TryParse(m_textBoxTolerance.Text, out tem) && tem >= 0)
                    {
                        m_overlayAnalystParameter.Tolerance = tem;
                    }
                    else
                    {
                        m_textBoxTolerance.Value = m_overlayAnalystParameter.Tolerance;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查源数据集
        /// </summary>
        private bool CheckSourceDataset()
        {
            // Logs a message when no source dataset is selected and reports whether one is set; it
            // never throws.
            try
            {
                if (m_currentSourceDataset == null)
                {
                    // 源数据集为空
                    string strMsg = SpatialAnalystResources.String_OverlayAnalyst_LackSourceDataset;
                    Application.ActiveApplication.Output.Output(strMsg);
                }
            }
            catch
            { // 此处不给予异常处理
            }

            return m_currentSourceDataset != null;
        }

        /// <summary>
        /// 检查叠加数据集
        /// </summary>
        private bool CheckOverlayDataset()
        {
            // Same check for the overlay dataset, so the field dialog only opens with both inputs
            // present.
            try
            {
                if (m_currentOverlayDataset == null)
                {
                    // 叠加数据集为空
                    string strMsg = SpatialAnalystResources.String_OverlayAnalyst_LackOverlayDataset;
                    Application.ActiveApplication.Output.Output(strMsg);
                }
            }
            catch
            { // 此处不给予异常处理
            }

            return m_currentOverlayDataset != null;
        }

        /// <summary>
        /// 检查结果数据集名称
        /// </summary>
        private bool CheckResultDatasetName()
        {
            // Returns true only when a result datasource is selected and accepts the typed name; a
            // taken or unusable name shows a message box, and a missing datasource just returns
            // false.
            bool bRet = false;
            try
            {
                // 结果数据集名称可用
                string strDatasetName = m_textBoxResultDataset.Text;
                string strTitle = UI.CommonToolkit.GetMessageBoxTitle();
                if (m_currentResultDatasource != null)
                {
                    if (!m_currentResultDatasource.Datasets.IsAvailableDatasetName(strDatasetName))
                    {
                        // 结果数据集已存在，请指定新的数据集名称；
                        string strMsg = SpatialAnalystResources.String_ResultDatasetName_Illegal;

                        MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        bRet = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return bRet;
        }

        /// <summary>
        ///字段设置
        /// </summary>
        private void m_buttonFieldsSetting_Click(object sender, EventArgs e)
        {
            // Opens the field selection for the current source and overlay datasets. Only an OK
            // result writes both retained field lists; cancelling keeps the earlier choice.
            try
            {
                if (CheckSourceDataset() && CheckOverlayDataset())
                {
                    if (m_formOverlayAnalystFieldsSetting == null || m_formOverlayAnalystFieldsSetting.IsDisposed)
                    {
                        m_formOverlayAnalystFieldsSetting = new _FormOverlayAnalystFieldsSetting();
                    }
                    // The list is refreshed on every click because the datasets may have changed
                    // since the dialog was last shown.
                    m_formOverlayAnalystFieldsSetting.UpdateListView(m_currentSourceDataset, m_currentOverlayDataset);
                    if (m_formOverlayAnalystFieldsSetting.ShowDialog() == DialogResult.OK)
                    {
                        m_overlayAnalystParameter.SourceRetainedFields = m_formOverlayAnalystFieldsSetting.SelectedSourceFields;
                        m_overlayAnalystParameter.OperationRetainedFields = m_formOverlayAnalystFieldsSetting.SelectedOverlayFields;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取结果数据集
        /// </summary>
        private DatasetVector GetResultDataset()
        {
            // Creates the empty result dataset with the source dataset's geometry type and
            // encoding, so a line source produces a line result. The coordinate system is copied
            // only after creation succeeds. Any exception yields null, which DoAnalyst reports as
            // a creation failure.
            DatasetVector resultDataset = null;
            try
            {
                // 创建结果数据集之前已经做了合法性判断，这里不需要再进行判断
                DatasetVectorInfo datasetVectorInfo = new DatasetVectorInfo();
                datasetVectorInfo.Name = m_textBoxResultDataset.Text;
                datasetVectorInfo.Type = m_currentSourceDataset.Type; // 矢量数据集类型
                datasetVectorInfo.EncodeType = m_currentSourceDataset.EncodeType; // 压缩类型

                resultDataset = m_currentResultDatasource.Datasets.Create(datasetVectorInfo);
                if (resultDataset != null)
                {
                    resultDataset.PrjCoordSys = m_currentSourceDataset.PrjCoordSys;
                }
            }
            catch
            {
                resultDataset = null;
            }

            return resultDataset;
        }

        /// <summary>
        /// 执行分析
        /// </summary>
        OverlayeAnalystResult DoAnalyst()
        {
            // Runs on the progress form's work call: creates the result dataset, runs the selected
            // overlay with the current parameters, and writes start time, end time, outcome and
            // duration to the output window. It returns the outcome together with the result
            // dataset, which may exist even when the analysis failed, so that Analyse can delete
            // it.
            bool success = false;
            string strPrompt = string.Empty;
            string strMsg = string.Empty;
            DatasetVector resultDataset = null;

            // 事件加载需要放到创建结果报告前面，否则无法捕获中断抛出的异常
            try
            {
                resultDataset = GetResultDataset();
                if (resultDataset != null)
                {
                    // 开始计时
                    DateTime timeBegain = System.DateTime.Now;

                    strMsg = string.Format(SpatialAnalystResources.String_OverlayAnalyst_StartTime, System.DateTime.Now.ToString());
                    Application.ActiveApplication.Output.Output(strMsg);

                    // Stepped is reached through the type, so it is a static event; subscribing
                    // here and unsubscribing in finally keeps this control from staying attached
                    // after the run or after an exception.
                    SuperMap.Analyst.SpatialAnalyst.OverlayAnalyst.Stepped += OverlayAnalyst_Stepped;
                    switch (m_currentOverlayAnalystMethod)
                    {
                        case OverlayAnalystMethod.Clip:
                            success = SuperMap.Analyst.SpatialAnalyst.OverlayAnalyst.Clip(m_currentSourceDataset, m_currentOverlayDataset, resultDataset, m_overlayAnalystParameter);
                            break;
                        case OverlayAnalystMethod.Union:
                            success = SuperMap.Analyst.SpatialAnalyst.OverlayAnalyst.Union(m_currentSourceDataset, m_currentOverlayDataset, resultDataset, m_overlayAnalystParameter);
                            break;
                        case OverlayAnalystMethod.Erase:
                            success = SuperMap.Analyst.SpatialAnalyst.OverlayAnalyst.Erase(m_currentSourceDataset, m_currentOverlayDataset, resultDataset, m_overlayAnalystParameter);
                            break;
                        case OverlayAnalystMethod.Intersect:
                            success = SuperMap.Analyst.SpatialAnalyst.OverlayAnalyst.Intersect(m_currentSourceDataset, m_currentOverlayDataset, resultDataset, m_overlayAnalystParameter);
                            break;
                        case OverlayAnalystMethod.Identity:
                            success = SuperMap.Analyst.SpatialAnalyst.OverlayAnalyst.Identity(m_currentSourceDataset, m_currentOverlayDataset, resultDataset, m_overlayAnalystParameter);
                            break;
                        case OverlayAnalystMethod.XOR:
                            success = SuperMap.Analyst.SpatialAnalyst.OverlayAnalyst.XOR(m_currentSourceDataset, m_currentOverlayDataset, resultDataset, m_overlayAnalystParameter);
                            break;
                        case OverlayAnalystMethod.Update:
                            success = SuperMap.Analyst.SpatialAnalyst.OverlayAnalyst.Update(m_currentSourceDataset, m_currentOverlayDataset, resultDataset, m_overlayAnalystParameter);
                            break;
                        default:
                            success = false;
                            break;
                    }

                    // 结束计时
                    DateTime timeEnd = System.DateTime.Now;
                    strMsg = string.Format(SpatialAnalystResources.String_OverlayAnalyst_EndTime, System.DateTime.Now.ToString());
                    Application.ActiveApplication.Output.Output(strMsg);

                    if (success)
                    {
                        strMsg = SpatialAnalystResources.String_OverlayAnalyst_SuccessTip;
                    }
                    else
                    {
                        strMsg = SpatialAnalystResources.String_OverlayAnalyst_FailingTip;
                    }
                    Application.ActiveApplication.Output.Output(strMsg);
                    
                    // 用时
                    TimeSpan timeSpan = timeEnd - timeBegain;
                    string strCost = string.Format(SpatialAnalystResources.String_OverlayAnalyst_Cost, timeSpan.ToString());
                    Application.ActiveApplication.Output.Output(strCost);
                }
                else
                {
                    // 创建结果文件失败
                    strMsg = SpatialAnalystResources.String_ResultDataset_CreatFailing;
                    Application.ActiveApplication.Output.Output(strMsg);
                }
            }
            catch (Exception ex)
            {
                success = false;
                // The exception is logged together with the function identifier of the selected
                // method.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, m_funID);
            }
            finally
            {
                SuperMap.Analyst.SpatialAnalyst.OverlayAnalyst.Stepped -= OverlayAnalyst_Stepped;
            }


            // 请在分析结果中查看错误信息
            if (!success)
            {
                strMsg = SpatialAnalystResources.String_OverlayAnalyst_FailingTip;
                strPrompt = strMsg + strPrompt;
                Application.ActiveApplication.Output.Output(strPrompt);
            }
            return new OverlayeAnalystResult(success, resultDataset);
        }

        /// <summary>
        /// 叠加分析，覆盖当前面板的分析方法
        /// </summary>
        internal OverlayeAnalystResult Analyse()
        {
            // Public entry point for running the analysis. It shows a wait cursor, runs DoAnalyst
            // through a progress form titled with the parent's text, and then either removes the
            // failed result dataset or, on success and when comparison is checked, opens a
            // comparison map. It returns null when the progress form produced no result or an
            // exception occurred.
            OverlayeAnalystResult resultDataset = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                //叠加分析是否可以暂停
                this.m_progressForm = UI.CommonToolkit.CreateProgressForm<OverlayeAnalystResult>(Parent.Text, true);
                resultDataset = this.m_progressForm.DoWork(DoAnalyst);

                if (resultDataset != null)
                {
                    if (!resultDataset.Result)
                    {
                        if (resultDataset.Dataset != null)
                        {
                            try
                            {
                                // Messages produced while deleting the failed result are
                                // suppressed by a handler that cancels every output, and the
                                // handler is removed in finally so later output is unaffected.
                                Application.ActiveApplication.Output.Outputting += Output_Outputting;
                                resultDataset.Dataset.Datasource.Datasets.Delete(resultDataset.Dataset.Name);
                            }
                            catch
                            {
                                // 由于泛型尚不支持取消事件，此处为了屏蔽输出用的方法
                            }
                            finally
                            {
                                Application.ActiveApplication.Output.Outputting -= Output_Outputting;
                            }
                        }
                    }
                    else
                    {
                        // The comparison uses the current source and overlay fields, which are the
                        // inputs the analysis just read.
                        if (this.m_checkBoxResultComparison.Checked)
                        {
                            ResultComparison(m_currentSourceDataset, m_currentOverlayDataset, resultDataset.Dataset);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            return resultDataset;
        }


        /// <summary>
        /// 分析的进度条设置
        /// </summary>
        void OverlayAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            // Forwards each analysis step to the progress form and asks the analysis to stop when
            // the form is gone or the user cancelled.
            try
            {
                if (this.m_progressForm != null)
                {
                    this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }

                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消输出
        /// </summary>
        void Output_Outputting(object sender, OutputtingEventArgs e)
        {
            // Cancels every message while attached; Analyse attaches it only around the deletion
            // of a failed result.
            e.Cancel = true;
        }

        /// <summary>
        /// 输出消耗时间
        /// </summary>
        private string OutputCostTime(int nCostMinutes, int nCostSeconds, int nCostMilliseconds)
        {
            // Picks a duration format by the largest non-zero unit: (0, 0, 350) uses the
            // milliseconds text, (0, 12, 40) the seconds text, and (2, 0, 15) the
            // minutes-and-seconds text, where the milliseconds are dropped.
            string strRet = string.Empty;
            try
            {
                if (nCostMinutes == 0 && nCostSeconds == 0)
                {
                    strRet = string.Format(SpatialAnalystResources.String_OverlayAnalyst_CostMilliseconds, nCostMilliseconds.ToString());
                }
                else if (nCostMinutes == 0 && nCostSeconds != 0)
                {
                    strRet = string.Format(SpatialAnalystResources.String_OverlayAnalyst_CostSeconds, nCostSeconds.ToString());
                }
                else
                {
                    strRet = string.Format(SpatialAnalystResources.String_OverlayAnalyst_CostMinutesAndSeconds, nCostMinutes.ToString(), nCostSeconds.ToString());
                }
            }
            catch
            { // 此处不给予异常处理
            }
            return strRet;
        }

        /// <summary>
        /// 获取图层样式
        /// </summary>
        /// <returns></returns>
        private List<GeoStyle> GetLayerSettingStyle()
        {
            // Returns four styles in a fixed order: source, overlay, result and intersection area.
            // ResultComparison reads the first three by index. If building a style throws, the
            // list holds only the styles added before it.
            List<GeoStyle> listStyle = new List<GeoStyle>();
            try
            {
                // 源数据集
                GeoStyle sourceGeoStyle = new GeoStyle();
                sourceGeoStyle.FillForeColor = Color.FromArgb(233, 255, 190);
                sourceGeoStyle.FillSymbolID = 0;
                sourceGeoStyle.FillOpaqueRate = 50;
                sourceGeoStyle.LineWidth = 0.1;
                sourceGeoStyle.LineColor = Color.FromArgb(115, 115, 115);
                // The same size object is given to the source and result styles.
                Size2D size = new Size2D(2.4, 2.4);
                sourceGeoStyle.MarkerSize = size;
                listStyle.Add(sourceGeoStyle);

                // 叠加数据集
                GeoStyle overlayGeoStyle = new GeoStyle();
                overlayGeoStyle.FillForeColor = Color.FromArgb(151, 191, 242);
                overlayGeoStyle.FillSymbolID = 0;
                overlayGeoStyle.FillOpaqueRate = 50;
                overlayGeoStyle.LineWidth = 0.1;
                overlayGeoStyle.LineColor = Color.FromArgb(151, 191, 242);
                listStyle.Add(overlayGeoStyle);

                // 结果
                GeoStyle resultGeoStyle = new GeoStyle();
                resultGeoStyle.FillForeColor = Color.White;
                resultGeoStyle.FillSymbolID = 1;
                resultGeoStyle.FillOpaqueRate = 70;
                resultGeoStyle.LineWidth = 0.1;
                resultGeoStyle.LineColor = Color.Red;
                resultGeoStyle.MarkerSize = size;
                listStyle.Add(resultGeoStyle);

                // 相交区域
                GeoStyle comparisonGeoStyle = new GeoStyle();
                comparisonGeoStyle.FillForeColor = Color.Blue;
                comparisonGeoStyle.FillSymbolID = 3;
                comparisonGeoStyle.FillOpaqueRate = 50;
                comparisonGeoStyle.LineWidth = 0.1;
                comparisonGeoStyle.LineColor = Color.Blue;
                listStyle.Add(comparisonGeoStyle);
            }
            catch
            { // 此处不给予异常处理
            }
            return listStyle;
        }

        /// <summary>
        /// 结果对比
        /// </summary>
        /// <param name="sourceDataset">叠加分析原数据集</param>
        /// <param name="overlayDataset">叠加数据集</param>
        /// <param name="resultDataset">结果数据集</param>
        private void ResultComparison(DatasetVector sourceDataset, DatasetVector overlayDataset, DatasetVector resultDataset)
        {
            // Opens a new map window named after the result dataset and its datasource alias, adds
            // the source, overlay and result layers with their styles, and captions them. Nothing
            // is added if the window or its map control is missing.
            try
            {
                // 创建一个地图窗口
                IFormMap formMap = Application.ActiveApplication.CreateMapWindow();
                if (formMap != null && formMap.MapControl != null)
                {
                    (formMap as Form).Text = CommonToolkit.MapWrap.GetAvailableMapName(string.Format("{0}@{1}", resultDataset.Name, resultDataset.Datasource.Alias), true);

                    // 将结果数据集添加到图层
                    List<GeoStyle> listStyle = new List<GeoStyle>();
                    // 叠加分析原数据集图层和叠加数据集图层图层样式
                    listStyle = GetLayerSettingStyle();

                    // One layer setting object is reused, with its style swapped before each Add.
                    LayerSettingVector layerSettingVector = new LayerSettingVector();
                    layerSettingVector.Style = listStyle[0];
                    formMap.MapControl.Map.Layers.Add(sourceDataset, layerSettingVector, true);

                    layerSettingVector.Style = listStyle[1];
                    formMap.MapControl.Map.Layers.Add(overlayDataset, layerSettingVector, true);

                    layerSettingVector.Style = listStyle[2];
                    formMap.MapControl.Map.Layers.Add(resultDataset, layerSettingVector, true);

                    // Captions are assigned in reverse of the order the layers were added: index 0
                    // gets the result caption and index 2 the source caption.
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                    layers[0].Caption = SpatialAnalystResources.String_OverlayAnalyst_ResultDataset;
                    layers[1].Caption = SpatialAnalystResources.String_OverlayAnalyst_OverlayDataset;
                    layers[2].Caption = SpatialAnalystResources.String_OverlayAnalyst_SourceDataset;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The name is validated against the result datasource only while the box has focus, so
        /// names written by code do not raise the error icon. The OK state is recomputed on every
        /// change.
        /// </summary>
        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textBoxResultDataset.Focused && m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    if (!m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(m_textBoxResultDataset.Text))
                    {
                        m_errorProvider.SetError(m_textBoxResultDataset, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                        m_errorProvider.SetIconAlignment(m_textBoxResultDataset, ErrorIconAlignment.MiddleLeft);
                    }
                    else
                    {
                        m_errorProvider.Clear();
                    }
                }

                m_bEnable = CheckButtonOKEnabled();
                if (ButtonOKEnableChanged != null)
                {
                    ButtonOKEnableChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// OK needs both a source and an overlay dataset. When a result datasource is selected, the
        /// typed name must also be available there; with no result datasource the name is not
        /// checked. Any exception leaves the result false.
        /// </summary>
        private bool CheckButtonOKEnabled()
        {
            bool enabled = false;

            try
            {
                enabled = m_currentSourceDataset != null && m_currentOverlayDataset != null;

                if (enabled && m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    enabled = m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(m_textBoxResultDataset.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return enabled;
        }
        #endregion
    }
}
