using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
namespace SuperMap.Desktop
{
    partial class ControlProcessOverlayRouteEvents
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private SuperMap.Desktop.UI.UILabel m_LabelReslutDatasource;
        private SuperMap.Desktop.UI.UITabControl m_tabControlOverlayEventTable;
        private SuperMap.Desktop.UI.UITabPage m_tabPageInputEvent;
        private _RouteEventsParameterControl m_InputEventsParameter;
        private SuperMap.Desktop.UI.UITabPage m_tabPageOverlayEvent;
        private _RouteEventsParameterControl m_OverlayEventsParameter;
        private _RouteEventsResultParamControl m_ResultEventsParameter;
        private SuperMap.Desktop.UI.UILabel m_LabelResultDataset;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxTolerance;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_TextBoxResultDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelOverlayType;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxResultData;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_ComboBoxResultDatasource;
        private SuperMap.Desktop.UI.UIComboBox m_ComboBoxOverlayType;
        private SuperMap.Desktop.UI.UILabel m_LabelTolerance;
        private SuperMap.Desktop.UI.UICheckBox m_CheckBoxRemoveZoreLengthEvents;
        private SuperMap.Desktop.UI.UICheckBox m_CheckBoxKeepField;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOverLaySetting;

        /// <summary>
        /// Disposes the designer container, which owns the two tab pages built with it, then lets
        /// the base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is null until InitializeComponent runs, and is disposed only on an
            // explicit Dispose call, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. Every label text set here is overwritten by Initialize from
        /// resources, so edit the resource strings, not these literals.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_LabelReslutDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_tabControlOverlayEventTable = new SuperMap.Desktop.UI.UITabControl();
            this.m_tabPageInputEvent = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_InputEventsParameter = new _RouteEventsParameterControl();
            this.m_tabPageOverlayEvent = new SuperMap.Desktop.UI.UITabPage(this.components);
            this.m_OverlayEventsParameter = new _RouteEventsParameterControl();
            this.m_LabelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_TextBoxTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_TextBoxResultDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_LabelOverlayType = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_ComboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_ResultEventsParameter = new _RouteEventsResultParamControl();
            this.m_ComboBoxOverlayType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_LabelTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_CheckBoxRemoveZoreLengthEvents = new SuperMap.Desktop.UI.UICheckBox();
            this.m_CheckBoxKeepField = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxOverLaySetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_tabControlOverlayEventTable.SuspendLayout();
            this.m_tabPageInputEvent.SuspendLayout();
            this.m_tabPageOverlayEvent.SuspendLayout();
            this.m_GroupBoxResultData.SuspendLayout();
            this.m_groupBoxOverLaySetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_LabelReslutDatasource
            // 
            this.m_LabelReslutDatasource.AutoSize = true;
            this.m_LabelReslutDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelReslutDatasource.Location = new System.Drawing.Point(6, 108);
            this.m_LabelReslutDatasource.Name = "m_LabelReslutDatasource";
            this.m_LabelReslutDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelReslutDatasource.TabIndex = 1;
            this.m_LabelReslutDatasource.Text = "Datasource:";
            // 
            // m_tabControlOverlayEventTable
            // 
            this.m_tabControlOverlayEventTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_tabControlOverlayEventTable.Controls.Add(this.m_tabPageInputEvent);
            this.m_tabControlOverlayEventTable.Controls.Add(this.m_tabPageOverlayEvent);
            this.m_tabControlOverlayEventTable.HotTrack = true;
            this.m_tabControlOverlayEventTable.Location = new System.Drawing.Point(12, 6);
            this.m_tabControlOverlayEventTable.Name = "m_tabControlOverlayEventTable";
            this.m_tabControlOverlayEventTable.SelectedIndex = 0;
            this.m_tabControlOverlayEventTable.Size = new System.Drawing.Size(308, 209);
            this.m_tabControlOverlayEventTable.TabIndex = 0;
            // 
            // m_tabPageInputEvent
            // 
            this.m_tabPageInputEvent.Controls.Add(this.m_InputEventsParameter);
            this.m_tabPageInputEvent.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageInputEvent.Name = "m_tabPageInputEvent";
            this.m_tabPageInputEvent.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageInputEvent.Size = new System.Drawing.Size(300, 178);
            this.m_tabPageInputEvent.TabIndex = 0;
            this.m_tabPageInputEvent.Text = "InputEvent";
            this.m_tabPageInputEvent.UseVisualStyleBackColor = true;
            // 
            // m_InputEventsParameter
            // 
            this.m_InputEventsParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_InputEventsParameter.Location = new System.Drawing.Point(3, 3);
            this.m_InputEventsParameter.Name = "m_InputEventsParameter";
            this.m_InputEventsParameter.Size = new System.Drawing.Size(294, 172);
            this.m_InputEventsParameter.TabIndex = 0;
            // 
            // m_tabPageOverlayEvent
            // 
            this.m_tabPageOverlayEvent.Controls.Add(this.m_OverlayEventsParameter);
            this.m_tabPageOverlayEvent.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageOverlayEvent.Name = "m_tabPageOverlayEvent";
            this.m_tabPageOverlayEvent.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageOverlayEvent.Size = new System.Drawing.Size(300, 178);
            this.m_tabPageOverlayEvent.TabIndex = 1;
            this.m_tabPageOverlayEvent.Text = "OverlayEvent";
            this.m_tabPageOverlayEvent.UseVisualStyleBackColor = true;
            // 
            // m_OverlayEventsParameter
            // 
            this.m_OverlayEventsParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_OverlayEventsParameter.Location = new System.Drawing.Point(3, 3);
            this.m_OverlayEventsParameter.Name = "m_OverlayEventsParameter";
            this.m_OverlayEventsParameter.Size = new System.Drawing.Size(294, 172);
            this.m_OverlayEventsParameter.TabIndex = 0;
            // 
            // m_LabelResultDataset
            // 
            this.m_LabelResultDataset.AutoSize = true;
            this.m_LabelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelResultDataset.Location = new System.Drawing.Point(6, 135);
            this.m_LabelResultDataset.Name = "m_LabelResultDataset";
            this.m_LabelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelResultDataset.TabIndex = 3;
            this.m_LabelResultDataset.Text = "Dataset:";
            // 
            // m_TextBoxTolerance
            // 
            this.m_TextBoxTolerance.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_TextBoxTolerance.DecimalDigits = 22;
            this.m_TextBoxTolerance.Location = new System.Drawing.Point(125, 46);
            this.m_TextBoxTolerance.Name = "m_TextBoxTolerance";
            this.m_TextBoxTolerance.Size = new System.Drawing.Size(170, 21);
            this.m_TextBoxTolerance.TabIndex = 3;
            this.m_TextBoxTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_TextBoxTolerance.Value = 0D;
            // 
            // m_TextBoxResultDataset
            // 
            this.m_TextBoxResultDataset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_TextBoxResultDataset.ComboboxDatasource = null;
            this.m_TextBoxResultDataset.Datasoruce = null;
            this.m_TextBoxResultDataset.Location = new System.Drawing.Point(125, 131);
            this.m_TextBoxResultDataset.Name = "m_TextBoxResultDataset";
            this.m_TextBoxResultDataset.Size = new System.Drawing.Size(170, 21);
            this.m_TextBoxResultDataset.TabIndex = 4;
            // 
            // m_LabelOverlayType
            // 
            this.m_LabelOverlayType.AutoSize = true;
            this.m_LabelOverlayType.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelOverlayType.Location = new System.Drawing.Point(6, 23);
            this.m_LabelOverlayType.Name = "m_LabelOverlayType";
            this.m_LabelOverlayType.Size = new System.Drawing.Size(77, 12);
            this.m_LabelOverlayType.TabIndex = 5;
            this.m_LabelOverlayType.Text = "OverlayType:";
            // 
            // m_GroupBoxResultData
            // 
            this.m_GroupBoxResultData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_GroupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxResultData.Controls.Add(this.m_ComboBoxResultDatasource);
            this.m_GroupBoxResultData.Controls.Add(this.m_ResultEventsParameter);
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelReslutDatasource);
            this.m_GroupBoxResultData.Controls.Add(this.m_LabelResultDataset);
            this.m_GroupBoxResultData.Controls.Add(this.m_TextBoxResultDataset);
            this.m_GroupBoxResultData.Location = new System.Drawing.Point(16, 343);
            this.m_GroupBoxResultData.Name = "m_GroupBoxResultData";
            this.m_GroupBoxResultData.Size = new System.Drawing.Size(301, 162);
            this.m_GroupBoxResultData.TabIndex = 2;
            this.m_GroupBoxResultData.TabStop = false;
            this.m_GroupBoxResultData.Text = "Result Data";
            // 
            // m_ComboBoxResultDatasource
            // 
            this.m_ComboBoxResultDatasource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_ComboBoxResultDatasource.AutoDropDownHeight = false;
            this.m_ComboBoxResultDatasource.AutoDropDownWidth = false;
            this.m_ComboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxResultDatasource.FormattingEnabled = true;
            this.m_ComboBoxResultDatasource.IncludeReadOnly = false;
            this.m_ComboBoxResultDatasource.Information = "";
            this.m_ComboBoxResultDatasource.Location = new System.Drawing.Point(125, 103);
            this.m_ComboBoxResultDatasource.Name = "m_ComboBoxResultDatasource";
            this.m_ComboBoxResultDatasource.Size = new System.Drawing.Size(170, 22);
            this.m_ComboBoxResultDatasource.TabIndex = 2;
            this.m_ComboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_ResultEventsParameter
            // 
            this.m_ResultEventsParameter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_ResultEventsParameter.Location = new System.Drawing.Point(3, 9);
            this.m_ResultEventsParameter.Name = "m_ResultEventsParameter";
            this.m_ResultEventsParameter.Size = new System.Drawing.Size(301, 95);
            this.m_ResultEventsParameter.TabIndex = 0;
            // 
            // m_ComboBoxOverlayType
            // 
            this.m_ComboBoxOverlayType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_ComboBoxOverlayType.AutoDropDownHeight = false;
            this.m_ComboBoxOverlayType.AutoDropDownWidth = false;
            this.m_ComboBoxOverlayType.BackColor = System.Drawing.SystemColors.Control;
            this.m_ComboBoxOverlayType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_ComboBoxOverlayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxOverlayType.FormattingEnabled = true;
            this.m_ComboBoxOverlayType.Information = "";
            this.m_ComboBoxOverlayType.Location = new System.Drawing.Point(125, 20);
            this.m_ComboBoxOverlayType.Name = "m_ComboBoxOverlayType";
            this.m_ComboBoxOverlayType.Size = new System.Drawing.Size(170, 22);
            this.m_ComboBoxOverlayType.TabIndex = 2;
            this.m_ComboBoxOverlayType.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxOverlayType_SelectedIndexChanged);
            // 
            // m_LabelTolerance
            // 
            this.m_LabelTolerance.AutoSize = true;
            this.m_LabelTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTolerance.Location = new System.Drawing.Point(6, 49);
            this.m_LabelTolerance.Name = "m_LabelTolerance";
            this.m_LabelTolerance.Size = new System.Drawing.Size(65, 12);
            this.m_LabelTolerance.TabIndex = 5;
            this.m_LabelTolerance.Text = "Tolerance:";
            // 
            // m_CheckBoxRemoveZoreLengthEvents
            // 
            this.m_CheckBoxRemoveZoreLengthEvents.AutoSize = true;
            this.m_CheckBoxRemoveZoreLengthEvents.BackColor = System.Drawing.Color.Transparent;
            this.m_CheckBoxRemoveZoreLengthEvents.Checked = true;
            this.m_CheckBoxRemoveZoreLengthEvents.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_CheckBoxRemoveZoreLengthEvents.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_CheckBoxRemoveZoreLengthEvents.InformationText = "";
            this.m_CheckBoxRemoveZoreLengthEvents.Location = new System.Drawing.Point(8, 73);
            this.m_CheckBoxRemoveZoreLengthEvents.Name = "m_CheckBoxRemoveZoreLengthEvents";
            this.m_CheckBoxRemoveZoreLengthEvents.Size = new System.Drawing.Size(156, 16);
            this.m_CheckBoxRemoveZoreLengthEvents.TabIndex = 5;
            this.m_CheckBoxRemoveZoreLengthEvents.Text = "RemoveZoreLengthEvents";
            this.m_CheckBoxRemoveZoreLengthEvents.UseVisualStyleBackColor = true;
            // 
            // m_CheckBoxKeepField
            // 
            this.m_CheckBoxKeepField.AutoSize = true;
            this.m_CheckBoxKeepField.BackColor = System.Drawing.Color.Transparent;
            this.m_CheckBoxKeepField.Checked = true;
            this.m_CheckBoxKeepField.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_CheckBoxKeepField.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_CheckBoxKeepField.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_CheckBoxKeepField.InformationText = "";
            this.m_CheckBoxKeepField.Location = new System.Drawing.Point(8, 95);
            this.m_CheckBoxKeepField.Name = "m_CheckBoxKeepField";
            this.m_CheckBoxKeepField.Size = new System.Drawing.Size(78, 16);
            this.m_CheckBoxKeepField.TabIndex = 4;
            this.m_CheckBoxKeepField.Text = "KeepField";
            this.m_CheckBoxKeepField.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxOverLaySetting
            // 
            this.m_groupBoxOverLaySetting.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_groupBoxOverLaySetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOverLaySetting.Controls.Add(this.m_LabelOverlayType);
            this.m_groupBoxOverLaySetting.Controls.Add(this.m_ComboBoxOverlayType);
            this.m_groupBoxOverLaySetting.Controls.Add(this.m_LabelTolerance);
            this.m_groupBoxOverLaySetting.Controls.Add(this.m_TextBoxTolerance);
            this.m_groupBoxOverLaySetting.Controls.Add(this.m_CheckBoxRemoveZoreLengthEvents);
            this.m_groupBoxOverLaySetting.Controls.Add(this.m_CheckBoxKeepField);
            this.m_groupBoxOverLaySetting.Location = new System.Drawing.Point(16, 221);
            this.m_groupBoxOverLaySetting.Name = "m_groupBoxOverLaySetting";
            this.m_groupBoxOverLaySetting.Size = new System.Drawing.Size(301, 116);
            this.m_groupBoxOverLaySetting.TabIndex = 1;
            this.m_groupBoxOverLaySetting.TabStop = false;
            this.m_groupBoxOverLaySetting.Text = "OverlaySetting";
            // 
            // ControlProcessOverlayRouteEvents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tabControlOverlayEventTable);
            this.Controls.Add(this.m_GroupBoxResultData);
            this.Controls.Add(this.m_groupBoxOverLaySetting);
            this.Name = "ControlProcessOverlayRouteEvents";
            this.Size = new System.Drawing.Size(330, 514);
            this.Load += new System.EventHandler(this._FormOverlayRouteEvents_Load);
            this.m_tabControlOverlayEventTable.ResumeLayout(false);
            this.m_tabPageInputEvent.ResumeLayout(false);
            this.m_tabPageOverlayEvent.ResumeLayout(false);
            this.m_GroupBoxResultData.ResumeLayout(false);
            this.m_GroupBoxResultData.PerformLayout();
            this.m_groupBoxOverLaySetting.ResumeLayout(false);
            this.m_groupBoxOverLaySetting.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
