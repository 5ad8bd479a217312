/*
 * Binds a WinForms panel to a list of flood analysis instances: colour scheme, opacity, visible
 * altitude range, total time, speed, looping and a play slider. Control events write user edits
 * into the instances. Playback, the slider and the current altitude work through instance 0 alone.
 * The m_isFocus flag is shared by the change handlers: code that fills controls lowers it, so the
 * change events this raises do not write back into the instances. UpdateData shows nothing until
 * AnalystInstances has been set, and the CurrentTime setter indexes m_instances[0] without a
 * check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.Desktop.UI;
namespace SuperMap.Desktop 
{
    /// <summary>
    /// Derives from RealspaceSpatialAnalystControl and overrides its AnalystInstances and
    /// UpdateData members. InitializeComponent builds the panel, and InitializeControl then sets
    /// the real value ranges.
    /// </summary>
    internal class FloodAnalystControl : RealspaceSpatialAnalystControl
    {
        #region 成员变量

        /// <summary>
        /// Holds the components registered with it, such as the play toolstrip, so Dispose can
        /// release them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxParamSetting;
        private SuperMap.Desktop.UI.ComboBoxColorScheme m_comboBoxColorTable;
        private SuperMap.Desktop.UI.UILabel m_labelColorTable;
        private SuperMap.Desktop.UI.UILabel m_labelOpacity;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_textBoxOpacity;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPlaySetting;
        private SuperMap.Desktop.UI.UILabel m_labelSpeed;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSpeed;
        private SuperMap.Desktop.UI.UILabel m_labelTotalTime;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTotalTime;
        private SuperMap.Desktop.UI.UILabel m_labelMaxAltitude;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMaxAltitude;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMinAltitude;
        private SuperMap.Desktop.UI.UILabel m_labelMinAltitude;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBorder;
        private SuperMap.Desktop.UI.UILabel m_labelPlayInfo;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStripPlay;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonPlay;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonStop;
        /// <summary>
        /// Playback position in seconds; its range becomes 0 to the total time each time the
        /// TotalTime setter runs.
        /// </summary>
        private SuperMap.Desktop.UI.TrackBarSliderBase m_trackBarPlay;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsPlayCycle;
        /// <summary>
        /// Current flood altitude. It is checked against instance 0's visible range through
        /// m_errorProvider instead of a TextBoxNumeric error type.
        /// </summary>
        private NumericUpDown m_numericUpDownCurrentAltitude;
        private SuperMap.Desktop.UI.UILabel m_labelCurretAltitude;
        /// <summary>
        /// Carries the out-of-range message for the current altitude box. CheckPlayEnabled treats
        /// any non-empty message there as an error.
        /// </summary>
        private ErrorProvider m_errorProvider;
        /// <summary>
        /// Typed view of the same instances handed to the base class. Element 0 drives playback,
        /// the slider and the current altitude.
        /// </summary>
        private List<FloodInstance> m_instances;
        /// <summary>
        /// Guard read by each value-change handler. While it is false, control changes come from
        /// code and are not written back to the instances. Setters and UpdateData lower it around
        /// their assignments and raise it again afterwards.
        /// </summary>
        private bool m_isFocus;
        /// <summary>
        /// Formatted total time, used as the second argument of the play info label. It stays null
        /// until TotalTime is set, and string.Format renders null as empty.
        /// </summary>
        private string m_totalTime;
        /// <summary>
        /// Formatted playback position, used as the first argument of the play info label, next to
        /// m_totalTime.
        /// </summary>
        private string m_currentTime;
        #endregion

        #region 窗体代码
        /// <summary>
        /// Releases the designer container only when disposing explicitly, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three group boxes, lays out their controls and wires the change and click
        /// events to their handlers. InitializeControl replaces several ranges set here; for
        /// example, opacity goes from the full int range to 0..100.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloodAnalystControl));
            this.m_groupBoxParamSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelOpacity = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxOpacity = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_comboBoxColorTable = new SuperMap.Desktop.UI.ComboBoxColorScheme();
            this.m_labelColorTable = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxPlaySetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_numericUpDownCurrentAltitude = new System.Windows.Forms.NumericUpDown();
            this.m_labelCurretAltitude = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxIsPlayCycle = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelSpeed = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxSpeed = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelTotalTime = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTotalTime = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMaxAltitude = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMaxAltitude = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxMinAltitude = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMinAltitude = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxBorder = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_toolStripPlay = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonPlay = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonStop = new System.Windows.Forms.ToolStripButton();
            this.m_labelPlayInfo = new SuperMap.Desktop.UI.UILabel();
            this.m_trackBarPlay = new SuperMap.Desktop.UI.TrackBarSliderBase();
            this.m_groupBoxParamSetting.SuspendLayout();
            this.m_groupBoxPlaySetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownCurrentAltitude)).BeginInit();
            this.m_groupBoxBorder.SuspendLayout();
            this.m_toolStripPlay.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxParamSetting
            // 
            this.m_groupBoxParamSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.m_groupBoxParamSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelOpacity);
            this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxOpacity);
            this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxColorTable);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelColorTable);
            this.m_groupBoxParamSetting.Location = new System.Drawing.Point(4, 4);
            this.m_groupBoxParamSetting.Name = "m_groupBoxParamSetting";
            this.m_groupBoxParamSetting.Size = new System.Drawing.Size(322, 74);
            this.m_groupBoxParamSetting.TabIndex = 0;
            this.m_groupBoxParamSetting.TabStop = false;
            this.m_groupBoxParamSetting.Text = "ParamSetting";
            // 
            // m_labelOpacity
            // 
            this.m_labelOpacity.AutoSize = true;
            this.m_labelOpacity.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOpacity.Location = new System.Drawing.Point(10, 49);
            this.m_labelOpacity.Name = "m_labelOpacity";
            this.m_labelOpacity.Size = new System.Drawing.Size(53, 12);
            this.m_labelOpacity.TabIndex = 2;
            this.m_labelOpacity.Text = "Opacity:";
            // 
            // m_textBoxOpacity
            // 
            this.m_textBoxOpacity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxOpacity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxOpacity.Increment = 1;
            this.m_textBoxOpacity.Location = new System.Drawing.Point(111, 46);
            this.m_textBoxOpacity.MaxValue = 2147483647;
            this.m_textBoxOpacity.MinValue = -2147483648;
            this.m_textBoxOpacity.Name = "m_textBoxOpacity";
            this.m_textBoxOpacity.ReadOnly = false;
            this.m_textBoxOpacity.Size = new System.Drawing.Size(205, 21);
            this.m_textBoxOpacity.TabIndex = 3;
            this.m_textBoxOpacity.Value = 0;
            this.m_textBoxOpacity.TextChanged += new System.EventHandler(this.m_textBoxOpacity_TextChanged);
            // 
            // m_comboBoxColorTable
            // 
            this.m_comboBoxColorTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxColorTable.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxColorTable.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxColorTable.DropDownHeight = 200;
            this.m_comboBoxColorTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxColorTable.FormattingEnabled = true;
            this.m_comboBoxColorTable.IntegralHeight = false;
            this.m_comboBoxColorTable.Location = new System.Drawing.Point(111, 20);
            this.m_comboBoxColorTable.MaxDropDownItems = 22;
            this.m_comboBoxColorTable.Name = "m_comboBoxColorTable";
            this.m_comboBoxColorTable.Size = new System.Drawing.Size(205, 22);
            this.m_comboBoxColorTable.TabIndex = 1;
            this.m_comboBoxColorTable.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxColorTable_SelectedIndexChanged);
            // 
            // m_labelColorTable
            // 
            this.m_labelColorTable.AutoSize = true;
            this.m_labelColorTable.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColorTable.Location = new System.Drawing.Point(10, 23);
            this.m_labelColorTable.Name = "m_labelColorTable";
            this.m_labelColorTable.Size = new System.Drawing.Size(71, 12);
            this.m_labelColorTable.TabIndex = 0;
            this.m_labelColorTable.Text = "ColorTable:";
            // 
            // m_groupBoxPlaySetting
            // 
            this.m_groupBoxPlaySetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPlaySetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPlaySetting.Controls.Add(this.m_numericUpDownCurrentAltitude);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_labelCurretAltitude);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_checkBoxIsPlayCycle);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_labelSpeed);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_textBoxSpeed);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_labelTotalTime);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_textBoxTotalTime);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_labelMaxAltitude);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_textBoxMaxAltitude);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_textBoxMinAltitude);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_labelMinAltitude);
            this.m_groupBoxPlaySetting.Location = new System.Drawing.Point(4, 84);
            this.m_groupBoxPlaySetting.Name = "m_groupBoxPlaySetting";
            this.m_groupBoxPlaySetting.Size = new System.Drawing.Size(322, 181);
            this.m_groupBoxPlaySetting.TabIndex = 1;
            this.m_groupBoxPlaySetting.TabStop = false;
            this.m_groupBoxPlaySetting.Text = "PlaySetting";
            // 
            // m_numericUpDownCurrentAltitude
            // 
            this.m_numericUpDownCurrentAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownCurrentAltitude.Location = new System.Drawing.Point(111, 20);
            this.m_numericUpDownCurrentAltitude.Name = "m_numericUpDownCurrentAltitude";
            this.m_numericUpDownCurrentAltitude.Size = new System.Drawing.Size(205, 21);
            this.m_numericUpDownCurrentAltitude.TabIndex = 1;
            this.m_numericUpDownCurrentAltitude.TextChanged += new System.EventHandler(this.m_numericUpDownCurrentAltitude_TextChanged);
            // 
            // m_labelCurretAltitude
            // 
            this.m_labelCurretAltitude.AutoSize = true;
            this.m_labelCurretAltitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCurretAltitude.Location = new System.Drawing.Point(10, 23);
            this.m_labelCurretAltitude.Name = "m_labelCurretAltitude";
            this.m_labelCurretAltitude.Size = new System.Drawing.Size(95, 12);
            this.m_labelCurretAltitude.TabIndex = 0;
            this.m_labelCurretAltitude.Text = "CurretAltitude:";
            // 
            // m_checkBoxIsPlayCycle
            // 
            this.m_checkBoxIsPlayCycle.AutoSize = true;
            this.m_checkBoxIsPlayCycle.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsPlayCycle.Location = new System.Drawing.Point(12, 155);
            this.m_checkBoxIsPlayCycle.Name = "m_checkBoxIsPlayCycle";
            this.m_checkBoxIsPlayCycle.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxIsPlayCycle.TabIndex = 10;
            this.m_checkBoxIsPlayCycle.Text = "IsPlayCycle";
            this.m_checkBoxIsPlayCycle.UseVisualStyleBackColor = true;
            this.m_checkBoxIsPlayCycle.CheckedChanged += new System.EventHandler(this.m_checkBoxIsPlayCycle_CheckedChanged);
            this.m_checkBoxIsPlayCycle.CheckStateChanged += new System.EventHandler(this.m_checkBoxIsPlayCycle_CheckStateChanged);
            // 
            // m_labelSpeed
            // 
            this.m_labelSpeed.AutoSize = true;
            this.m_labelSpeed.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSpeed.Location = new System.Drawing.Point(10, 131);
            this.m_labelSpeed.Name = "m_labelSpeed";
            this.m_labelSpeed.Size = new System.Drawing.Size(41, 12);
            this.m_labelSpeed.TabIndex = 8;
            this.m_labelSpeed.Text = "Speed:";
            // 
            // m_textBoxSpeed
            // 
            this.m_textBoxSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSpeed.DecimalDigits = 22;
            this.m_textBoxSpeed.Location = new System.Drawing.Point(111, 128);
            this.m_textBoxSpeed.Name = "m_textBoxSpeed";
            this.m_textBoxSpeed.Size = new System.Drawing.Size(205, 21);
            this.m_textBoxSpeed.TabIndex = 9;
            this.m_textBoxSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSpeed.Value = 0D;
            this.m_textBoxSpeed.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxSpeed_ValueChanged);
            // 
            // m_labelTotalTime
            // 
            this.m_labelTotalTime.AutoSize = true;
            this.m_labelTotalTime.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTotalTime.Location = new System.Drawing.Point(10, 104);
            this.m_labelTotalTime.Name = "m_labelTotalTime";
            this.m_labelTotalTime.Size = new System.Drawing.Size(65, 12);
            this.m_labelTotalTime.TabIndex = 6;
            this.m_labelTotalTime.Text = "TotalTime:";
            // 
            // m_textBoxTotalTime
            // 
            this.m_textBoxTotalTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTotalTime.DecimalDigits = 22;
            this.m_textBoxTotalTime.Location = new System.Drawing.Point(111, 101);
            this.m_textBoxTotalTime.Name = "m_textBoxTotalTime";
            this.m_textBoxTotalTime.Size = new System.Drawing.Size(205, 21);
            this.m_textBoxTotalTime.TabIndex = 7;
            this.m_textBoxTotalTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTotalTime.Value = 0D;
            this.m_textBoxTotalTime.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxTotalTime_ValueChanged);
            // 
            // m_labelMaxAltitude
            // 
            this.m_labelMaxAltitude.AutoSize = true;
            this.m_labelMaxAltitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxAltitude.Location = new System.Drawing.Point(10, 77);
            this.m_labelMaxAltitude.Name = "m_labelMaxAltitude";
            this.m_labelMaxAltitude.Size = new System.Drawing.Size(77, 12);
            this.m_labelMaxAltitude.TabIndex = 4;
            this.m_labelMaxAltitude.Text = "MaxAltitude:";
            // 
            // m_textBoxMaxAltitude
            // 
            this.m_textBoxMaxAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMaxAltitude.DecimalDigits = 22;
            this.m_textBoxMaxAltitude.Location = new System.Drawing.Point(111, 74);
            this.m_textBoxMaxAltitude.Name = "m_textBoxMaxAltitude";
            this.m_textBoxMaxAltitude.Size = new System.Drawing.Size(205, 21);
            this.m_textBoxMaxAltitude.TabIndex = 5;
            this.m_textBoxMaxAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMaxAltitude.Value = 0D;
            this.m_textBoxMaxAltitude.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxMaxAltitude_ValueChanged);
            // 
            // m_textBoxMinAltitude
            // 
            this.m_textBoxMinAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMinAltitude.DecimalDigits = 22;
            this.m_textBoxMinAltitude.Location = new System.Drawing.Point(111, 47);
            this.m_textBoxMinAltitude.Name = "m_textBoxMinAltitude";
            this.m_textBoxMinAltitude.Size = new System.Drawing.Size(205, 21);
            this.m_textBoxMinAltitude.TabIndex = 3;
            this.m_textBoxMinAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMinAltitude.Value = 0D;
            this.m_textBoxMinAltitude.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxMinAltitude_ValueChanged);
            // 
            // m_labelMinAltitude
            // 
            this.m_labelMinAltitude.AutoSize = true;
            this.m_labelMinAltitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinAltitude.Location = new System.Drawing.Point(10, 50);
            this.m_labelMinAltitude.Name = "m_labelMinAltitude";
            this.m_labelMinAltitude.Size = new System.Drawing.Size(77, 12);
            this.m_labelMinAltitude.TabIndex = 2;
            this.m_labelMinAltitude.Text = "MinAltitude:";
            // 
            // m_groupBoxBorder
            // 
            this.m_groupBoxBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxBorder.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBorder.Controls.Add(this.m_toolStripPlay);
            this.m_groupBoxBorder.Controls.Add(this.m_labelPlayInfo);
            this.m_groupBoxBorder.Controls.Add(this.m_trackBarPlay);
            this.m_groupBoxBorder.Location = new System.Drawing.Point(4, 271);
            this.m_groupBoxBorder.Name = "m_groupBoxBorder";
            this.m_groupBoxBorder.Size = new System.Drawing.Size(322, 69);
            this.m_groupBoxBorder.TabIndex = 2;
            this.m_groupBoxBorder.TabStop = false;
            // 
            // m_toolStripPlay
            // 
            this.m_toolStripPlay.AutoSize = false;
            this.m_toolStripPlay.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStripPlay.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripPlay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonPlay,
            this.m_toolStripButtonStop});
            this.m_toolStripPlay.Location = new System.Drawing.Point(123, 41);
            this.m_toolStripPlay.Name = "m_toolStripPlay";
            this.m_toolStripPlay.Size = new System.Drawing.Size(49, 25);
            this.m_toolStripPlay.TabIndex = 2;
            this.m_toolStripPlay.Text = "toolStrip1";
            // 
            // m_toolStripButtonPlay
            // 
            this.m_toolStripButtonPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonPlay.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonPlay.Image")));
            this.m_toolStripButtonPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonPlay.Name = "m_toolStripButtonPlay";
            this.m_toolStripButtonPlay.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonPlay.Text = "toolStripButton1";
            this.m_toolStripButtonPlay.Click += new System.EventHandler(this.m_toolStripButtonPlay_Click);
            // 
            // m_toolStripButtonStop
            // 
            this.m_toolStripButtonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonStop.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonStop.Image")));
            this.m_toolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonStop.Name = "m_toolStripButtonStop";
            this.m_toolStripButtonStop.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonStop.Text = "toolStripButton2";
            this.m_toolStripButtonStop.Click += new System.EventHandler(this.m_toolStripButtonStop_Click);
            // 
            // m_labelPlayInfo
            // 
            this.m_labelPlayInfo.AutoSize = true;
            this.m_labelPlayInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPlayInfo.Location = new System.Drawing.Point(10, 47);
            this.m_labelPlayInfo.Name = "m_labelPlayInfo";
            this.m_labelPlayInfo.Size = new System.Drawing.Size(71, 12);
            this.m_labelPlayInfo.TabIndex = 1;
            this.m_labelPlayInfo.Text = "00:00/00:00";
            // 
            // m_trackBarPlay
            // 
            this.m_trackBarPlay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_trackBarPlay.Location = new System.Drawing.Point(12, 8);
            this.m_trackBarPlay.MaxValue = 100D;
            this.m_trackBarPlay.MinValue = 0D;
            this.m_trackBarPlay.Name = "m_trackBarPlay";
            this.m_trackBarPlay.Size = new System.Drawing.Size(304, 45);
            this.m_trackBarPlay.TabIndex = 0;
            this.m_trackBarPlay.Value = 0D;
            this.m_trackBarPlay.ValueChanged += new System.EventHandler(this.m_trackBarPlay_ValueChanged);
            // 
            // FloodAnalystControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_groupBoxBorder);
            this.Controls.Add(this.m_groupBoxPlaySetting);
            this.Controls.Add(this.m_groupBoxParamSetting);
            this.Name = "FloodAnalystControl";
            this.Size = new System.Drawing.Size(329, 405);
            this.SizeChanged += new System.EventHandler(this.FloodAnalystControl_SizeChanged);
            this.m_groupBoxParamSetting.ResumeLayout(false);
            this.m_groupBoxParamSetting.PerformLayout();
            this.m_groupBoxPlaySetting.ResumeLayout(false);
            this.m_groupBoxPlaySetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownCurrentAltitude)).EndInit();
            this.m_groupBoxBorder.ResumeLayout(false);
            this.m_groupBoxBorder.PerformLayout();
            this.m_toolStripPlay.ResumeLayout(false);
            this.m_toolStripPlay.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Order matters: the controls must exist before resources fill their texts and before
        /// InitializeControl sets their ranges. m_isFocus starts false, so any change events raised
        /// during construction are ignored.
        /// </summary>
        public FloodAnalystControl()
        {
            this.InitializeComponent();
            m_errorProvider = new ErrorProvider();
            this.InitializeResources();
            this.InitializeControl();
        }
        #endregion

        #region 字段
        /// <summary>
        /// 获取或设置分析实例集合
        /// </summary>
        public override List<RealspaceAnalystInstance> AnalystInstances
        {
            get
            {
                return base.AnalystInstances;
            }
            // Keeps a typed copy of the list next to the base list. The as cast turns any entry
            // that is not a FloodInstance into a null slot instead of throwing. value must not be
            // null, because the foreach would throw before the base list is updated.
            set
            {
                m_instances = new List<FloodInstance>();
                foreach (RealspaceAnalystInstance instance in value)
                {
                    m_instances.Add(instance as FloodInstance);
                }
                base.AnalystInstances = value;
            }
        }

        /// <summary>
        /// 设置动画播放的总时长
        /// </summary>
        public double TotalTime
        {
            // Refreshes the label text, sets the slider range to 0..value seconds and mirrors
            // value into the total time box. Example: 125 gives "02:05" and a slider range of 0 to
            // 125.
            set
            {
                m_totalTime = GetDateTimeFromSecond(value);
                m_labelPlayInfo.Text = string.Format(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_PlayInfo, m_currentTime, m_totalTime);
                m_trackBarPlay.MinValue = 0;
                m_trackBarPlay.MaxValue = value;
                m_textBoxTotalTime.Value = value;
            }
        }

        /// <summary>
        /// 设置动画当前播放时间
        /// </summary>
        public double CurrentTime
        {
            // Takes a playback position in seconds. It lowers m_isFocus so moving the slider here
            // does not seek the instance back. m_instances must hold at least one element.
            set
            {
                this.m_isFocus = false;
                m_currentTime = GetDateTimeFromSecond(value);
                m_labelPlayInfo.Text = string.Format(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_PlayInfo, m_currentTime, m_totalTime);
                m_trackBarPlay.Value = value;
                // Stop stays enabled until the position equals instance 0's TotalTime exactly, and
                // the settings groups are locked while instance 0 reports it is playing.
                m_toolStripButtonStop.Enabled = value != this.m_instances[0].TotalTime;
                m_groupBoxPlaySetting.Enabled = !m_instances[0].IsPlaying;
                m_groupBoxParamSetting.Enabled = !m_instances[0].IsPlaying;
                this.m_trackBarPlay.Enabled = value == m_instances[0].TotalTime;
                // At the end of a non-looping run the play button returns to its Play state, so
                // the next click calls Play rather than Pause.
                if (!m_instances[0].IsCyslePlay && value == m_instances[0].TotalTime)
                {
                    this.m_toolStripButtonPlay.ToolTipText = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Play;
                    this.m_toolStripButtonPlay.Image = Properties.SpatialAnalystResources.Image_Play_16;
                }
                this.m_isFocus = true;
            }
        }

        /// <summary>
        /// 设置动画的速度
        /// </summary>
        public double Speed
        {
            set
            {
                // Only updates the text box. Instances receive a speed only through
                // m_textBoxSpeed_ValueChanged, and only while m_isFocus is true.
                m_textBoxSpeed.Value = value;
            }
        }

        /// <summary>
        /// 设置当前淹没高度
        /// </summary>
        public double CurrentAltitude
        {
            set
            {
                // Lowers m_isFocus so the numeric box's TextChanged handler neither writes the
                // value back to instance 0 nor moves the slider. The value must lie within the int
                // range set in InitializeControl, or NumericUpDown throws.
                this.m_isFocus = false;
                m_numericUpDownCurrentAltitude.Value = Convert.ToDecimal(value);
                this.m_isFocus = true;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化页面资源
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer's placeholder texts and images with localized resources. The
            // Play tooltip set here is also the state marker that m_toolStripButtonPlay_Click
            // compares against.
            try
            {
                //初始化资源
                this.m_groupBoxParamSetting.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_ParamSetting;
                this.m_labelColorTable.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContourMap_Label_ColorTable;
                this.m_labelOpacity.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContourMap_Label_Opacity;
                this.m_groupBoxPlaySetting.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_GroupBox_PlaySetting;
                this.m_labelCurretAltitude.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_CurrentAltitude;
                this.m_labelMinAltitude.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_MinVisibleAltitude;
                this.m_labelMaxAltitude.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_MaxVisibleAltitude;
                this.m_labelTotalTime.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_TotalTime;
                this.m_labelSpeed.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_Speed;
                this.m_checkBoxIsPlayCycle.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_CheckBox_PlayLoop;
                m_toolStripButtonPlay.ToolTipText = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Play;
                m_toolStripButtonStop.ToolTipText = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Stop;
                m_toolStripButtonPlay.Image = Properties.SpatialAnalystResources.Image_Play_16;
                m_toolStripButtonStop.Image = Properties.SpatialAnalystResources.Image_Stop_16;
            }
            catch (Exception ex)
            {
                // Failures are only logged as a stack trace; texts after the failing line keep
                // their designer values.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化页面控件的取值范围
        /// </summary>
        private void InitializeControl()
        {
            try
            {
                // Speed gets a lower bound of 0 and total time a lower bound of 1, each with its
                // own RangeType. The altitude boxes get MinToMax, and their bounds are filled from
                // each other later, in UpdateData and in the min and max handlers.
                this.m_textBoxOpacity.MinValue = 0;
                this.m_textBoxOpacity.MaxValue = 100;
                this.m_textBoxMinAltitude.RangeType = RangeType.MinToMax;
                this.m_textBoxMaxAltitude.RangeType = RangeType.MinToMax;
                this.m_textBoxSpeed.MinValue = 0;
                this.m_textBoxSpeed.RangeType = RangeType.MoreThanMin;
                this.m_textBoxTotalTime.MinValue = 1;
                this.m_textBoxTotalTime.RangeType = RangeType.MoreThanOrEqualMin;
                // The current altitude box spans the whole int range, so a stored altitude outside
                // the visible range can still be shown. m_errorProvider flags such a value instead
                // of clamping it.
                this.m_numericUpDownCurrentAltitude.Minimum = Convert.ToDecimal(int.MinValue);
                this.m_numericUpDownCurrentAltitude.Maximum = Convert.ToDecimal(int.MaxValue);
                this.m_numericUpDownCurrentAltitude.Increment = 1;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将sconds转换成时间格式
        /// </summary>
        /// <param name="sconds"></param>
        /// <returns></returns>
        private string GetDateTimeFromSecond(double sconds)
        {
            // Adds the seconds to DateTime's zero value and formats the time of day. Example: 75
            // gives 00:01:15, shown as "01:15"; 3725 is shown as "01:02:05". Fractions and whole
            // days are dropped, so 75.9 shows "01:15" and 90000 shows "01:00:00". Negative input
            // throws inside the try and returns the default "00:00".
            string result = "00:00";
            try
            {
                DateTime date = new DateTime();
                date = date.AddSeconds(sconds);
                if (date.Hour == 0)
                {
                    result = date.ToString("mm:ss");
                }
                else
                {
                    result = date.ToString("HH:mm:ss");
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 获取错误提示信息
        /// </summary>
        /// <param name="errorType"></param>
        /// <returns></returns>
        private string GetErrorInfo(TextBoxNumeric.ErrorType errorType)
        {
            // Builds the tooltip for the current altitude box. It joins a heading with the reason,
            // a blank line, then the number type, the numeric box's decimal places and instance
            // 0's range [MinVisibleAltitude,MaxVisibleAltitude]. Error types other than
            // MoreThanMax and LessThanMin return an empty string.
            string errInfo = string.Empty;
            try
            {
                string enter = "\r\n";
                string strType = string.Format(UI.Properties.ControlsResources.String_NumberType, UI.Properties.ControlsResources.String_NumberType_Double) + enter;
                string strDeci = string.Format(UI.Properties.ControlsResources.String_DecimalPlaces, this.m_numericUpDownCurrentAltitude.DecimalPlaces) + enter;
                string strRange = UI.Properties.ControlsResources.String_NumberRange + "[" + this.m_instances[0].MinVisibleAltitude + "," + this.m_instances[0].MaxVisibleAltitude + "]";
                string strTotal = strType + strDeci + strRange;
                if (errorType == TextBoxNumeric.ErrorType.MoreThanMax)
                {
                    errInfo = UI.Properties.ControlsResources.String_ToolTip + UI.Properties.ControlsResources.String_MoreThanMax + enter + enter + strTotal;
                }
                else if (errorType == TextBoxNumeric.ErrorType.LessThanMin)
                {
                    errInfo = UI.Properties.ControlsResources.String_ToolTip + UI.Properties.ControlsResources.String_LessThanMin + enter + enter + strTotal;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return errInfo;
        }

        /// <summary>
        /// 判断播放控件是否可用
        /// </summary>
        private void CheckPlayEnabled()
        {
            try
            {
                // Enables the slider and play buttons only when all four numeric text boxes report
                // ErrorType.None and the current altitude box has no error message. A single
                // failing field disables the whole group.
                if (this.m_textBoxMinAltitude.CurrentErrorType == TextBoxNumeric.ErrorType.None
                        && this.m_textBoxMaxAltitude.CurrentErrorType == TextBoxNumeric.ErrorType.None
                        && this.m_textBoxTotalTime.CurrentErrorType == TextBoxNumeric.ErrorType.None
                        && this.m_textBoxSpeed.CurrentErrorType == TextBoxNumeric.ErrorType.None
                        && string.IsNullOrEmpty(this.m_errorProvider.GetError(m_numericUpDownCurrentAltitude)))
                {
                    this.m_groupBoxBorder.Enabled = true;
                }
                else
                {
                    this.m_groupBoxBorder.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新页面数据
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                // Lowers m_isFocus for the whole refresh so assigning control values does not feed
                // back into the instances. The finally block raises it again, even after an
                // exception.
                this.m_isFocus = false;
                if (m_instances != null && m_instances.Count > 0)
                {
                    FloodInstance firstInstance = m_instances[0];
                    // Nothing is shown until instance 0 has a ContourMap.
                    if (firstInstance.ContourMap != null)
                    {
                        // 判断和第一条分析实例的数据是否相同
                        bool isCommonColorTable = true;
                        bool isCommonOpacity = true;
                        bool isCommonIsPlayCycle = true;
                        // Starts at index 1 because every other instance is compared with instance
                        // 0. Each flag turns false at the first mismatch and stays false. The
                        // other instances' values are read through GetProperty.
                        for (int iIndex = 1; iIndex < m_instances.Count; iIndex++)
                        {
                            if (!firstInstance.ColorSchemeName.Equals(this.GetProperty(m_instances[iIndex], "ColorSchemeName")))
                            {
                                if (isCommonColorTable)
                                {
                                    isCommonColorTable = false;
                                }
                            }
                            if (!firstInstance.Opacity.Equals(this.GetProperty(m_instances[iIndex], "Opacity")))
                            {
                                if (isCommonOpacity)
                                {
                                    isCommonOpacity = false;
                                }
                            }
                            if (!firstInstance.IsCyslePlay.Equals(this.GetProperty(m_instances[iIndex], "IsCyslePlay")))
                            {
                                if (isCommonIsPlayCycle)
                                {
                                    isCommonIsPlayCycle = false;
                                }
                            }
                        }

                        //显示第一条分析实例的数据
                        if (isCommonColorTable)
                        {
                            this.m_comboBoxColorTable.SelectedIndex = SuperMap.Desktop.UI.ColorSchemeManager.Manager.GetColorSchemeIndexByName(firstInstance.ColorSchemeName);
                        }
                        else
                        {
                            // Index -1 leaves the combo blank when the instances use different
                            // colour schemes.
                            this.m_comboBoxColorTable.SelectedIndex = -1;
                        }
                        if (isCommonOpacity)
                        {
                            // The box shows the complement of the instance opacity, truncated: an
                            // opacity of 25.6 shows 75. m_textBoxOpacity_TextChanged applies the
                            // same 100-minus conversion in reverse.
                            this.m_textBoxOpacity.Value = 100 - (int)firstInstance.Opacity;
                        }
                        else
                        {
                            // An empty box marks opacities that differ between instances.
                            this.m_textBoxOpacity.Text = string.Empty;
                        }
                        if (isCommonIsPlayCycle)
                        {
                            if (firstInstance.IsCyslePlay)
                            {
                                this.m_checkBoxIsPlayCycle.CheckState = CheckState.Checked;
                            }
                            else
                            {
                                this.m_checkBoxIsPlayCycle.CheckState = CheckState.Unchecked;
                            }
                        }
                        else
                        {
                            // Indeterminate marks instances whose looping settings differ.
                            m_checkBoxIsPlayCycle.CheckState = CheckState.Indeterminate;
                        }
                        if (m_instances.Count > 1)
                        {
                            // With several instances the play settings and playback groups are
                            // disabled, and their boxes are not refreshed.
                            this.m_groupBoxPlaySetting.Enabled = false;
                            this.m_groupBoxBorder.Enabled = false;
                        }
                        else if (m_instances.Count == 1)
                        {
                            this.m_groupBoxPlaySetting.Enabled = true;
                            this.m_groupBoxBorder.Enabled = true;
                            // The order keeps the linked bounds consistent. The min box is filled
                            // first and becomes the max box's lower bound before the max value is
                            // written; the max value then caps the min box.
                            this.m_textBoxMinAltitude.Value = firstInstance.MinVisibleAltitude;
                            this.m_textBoxMaxAltitude.MinValue = m_textBoxMinAltitude.Value;
                            this.m_textBoxMaxAltitude.Value = firstInstance.MaxVisibleAltitude;
                            this.m_textBoxMinAltitude.MaxValue = m_textBoxMaxAltitude.Value;
                            this.m_textBoxTotalTime.Value = firstInstance.TotalTime;
                            this.m_textBoxSpeed.Value = firstInstance.Speed;
                            // The current altitude may lie outside the visible range. It is still
                            // shown, and the same range check as the TextChanged handler sets or
                            // clears its error message.
                            m_numericUpDownCurrentAltitude.Value = Convert.ToDecimal(firstInstance.CurrentVisibleAltitude);
                            if (m_numericUpDownCurrentAltitude.Value < Convert.ToDecimal(firstInstance.MinVisibleAltitude))
                            {
                                string errInfo = this.GetErrorInfo(TextBoxNumeric.ErrorType.LessThanMin);
                                m_errorProvider.SetIconAlignment(m_numericUpDownCurrentAltitude, ErrorIconAlignment.MiddleLeft);
                                m_errorProvider.SetError(m_numericUpDownCurrentAltitude, errInfo);
                            }
                            else if (m_numericUpDownCurrentAltitude.Value > Convert.ToDecimal(firstInstance.MaxVisibleAltitude))
                            {
                                string errInfo = this.GetErrorInfo(TextBoxNumeric.ErrorType.MoreThanMax);
                                this.m_errorProvider.SetIconAlignment(m_numericUpDownCurrentAltitude, ErrorIconAlignment.MiddleLeft);
                                m_errorProvider.SetError(m_numericUpDownCurrentAltitude, errInfo);
                            }
                            else
                            {
                                m_errorProvider.Clear();
                            }
                            // Uses the TotalTime setter so the label and the slider range are set
                            // before the slider position is assigned.
                            this.TotalTime = firstInstance.TotalTime;
                            this.m_trackBarPlay.Value = firstInstance.CurrentTime;
                            this.m_currentTime = GetDateTimeFromSecond(this.m_trackBarPlay.Value);
                            this.m_labelPlayInfo.Text = string.Format(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_PlayInfo, m_currentTime, m_totalTime);
                        }
                        // Runs after the boxes are filled, so their current error types decide
                        // whether playback is enabled.
                        this.CheckPlayEnabled();
                    }
                }
                // The play button is reset to its Play state on every refresh, even when no
                // instances are set.
                this.m_toolStripButtonPlay.ToolTipText = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Play;
                this.m_toolStripButtonPlay.Image = Properties.SpatialAnalystResources.Image_Play_16;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.m_isFocus = true;
            }
        }

        /// <summary>
        /// 联动时修改最小和最大可见高度
        /// </summary>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        public void UpdateMinAndMaxValue(double minValue, double maxValue)
        {
            // Writes linked altitude values into the boxes with m_isFocus lowered, so the min and
            // max handlers do not push them back to the instances. The boxes' MinValue and
            // MaxValue bounds are left unchanged.
            this.m_isFocus = false;
            try
            {
                this.m_textBoxMinAltitude.Value = minValue;
                this.m_textBoxMaxAltitude.Value = maxValue;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.m_isFocus = true;
            }
        }

        /// <summary>
        /// 设置播放按钮状态为暂停状态
        /// </summary>
        public void SetToolButtonPlay()
        {
            try
            {
                // Puts the button in its Pause state, so the next click calls Pause on instance 0.
                this.m_toolStripButtonPlay.ToolTipText = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Pause;
                this.m_toolStripButtonPlay.Image = Properties.SpatialAnalystResources.Image_Pause_16;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 事件
        private void FloodAnalystControl_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the 49-pixel toolstrip roughly centred in the border group: a group width
                // of 322 puts it at x = 138.
                this.m_toolStripPlay.Location = new System.Drawing.Point(this.m_groupBoxBorder.Width / 2 - 23, this.m_toolStripPlay.Location.Y);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 播放按钮事件
        /// </summary>      
        private void m_toolStripButtonPlay_Click(object sender, EventArgs e)
        {
            try
            {
                // The tooltip text holds the play state. Play means the click starts instance 0
                // and flips the button to Pause; Pause means the click pauses instance 0 and flips
                // it back. Any other tooltip makes the click do nothing.
                if (this.m_toolStripButtonPlay.ToolTipText.Equals(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Play))
                {
                    m_instances[0].Play();
                    this.m_toolStripButtonPlay.ToolTipText = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Pause;
                    this.m_toolStripButtonPlay.Image = Properties.SpatialAnalystResources.Image_Pause_16;
                }
                else if (this.m_toolStripButtonPlay.ToolTipText.Equals(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Pause))
                {
                    m_instances[0].Pause();
                    this.m_toolStripButtonPlay.ToolTipText = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Play;
                    this.m_toolStripButtonPlay.Image = Properties.SpatialAnalystResources.Image_Play_16;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 停止按钮事件
        /// </summary>
        private void m_toolStripButtonStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops instance 0, resets the button to Play and unlocks the settings groups that
                // the CurrentTime setter locks during playback.
                this.m_instances[0].Stop();
                this.m_toolStripButtonPlay.ToolTipText = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ToolButton_Play;
                this.m_toolStripButtonPlay.Image = Properties.SpatialAnalystResources.Image_Play_16;
                this.m_groupBoxPlaySetting.Enabled = true;
                this.m_groupBoxParamSetting.Enabled = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当前淹没高度值改变
        /// </summary>
        private void m_numericUpDownCurrentAltitude_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips changes made by code. An out-of-range value is still written to instance 0
                // but flagged, and the slider stays where it is. Only an in-range value on a live
                // instance clears the error and seeks the slider.
                if (this.m_isFocus && null != this.m_instances && this.m_instances.Count > 0)
                {
                    //不在数值范围内
                    if (m_numericUpDownCurrentAltitude.Value < Convert.ToDecimal(this.m_instances[0].MinVisibleAltitude))
                    {
                        string errInfo = this.GetErrorInfo(TextBoxNumeric.ErrorType.LessThanMin);
                        m_errorProvider.SetIconAlignment(m_numericUpDownCurrentAltitude, ErrorIconAlignment.MiddleLeft);
                        m_errorProvider.SetError(m_numericUpDownCurrentAltitude, errInfo);
                        m_instances[0].CurrentVisibleAltitude = (double)m_numericUpDownCurrentAltitude.Value;
                    }
                    else if (m_numericUpDownCurrentAltitude.Value > Convert.ToDecimal(this.m_instances[0].MaxVisibleAltitude))
                    {
                        string errInfo = this.GetErrorInfo(TextBoxNumeric.ErrorType.MoreThanMax);
                        this.m_errorProvider.SetIconAlignment(m_numericUpDownCurrentAltitude, ErrorIconAlignment.MiddleLeft);
                        m_errorProvider.SetError(m_numericUpDownCurrentAltitude, errInfo);
                        m_instances[0].CurrentVisibleAltitude = (double)m_numericUpDownCurrentAltitude.Value;
                    }
                    else if (!m_instances[0].IsDisposed)
                    {
                        m_errorProvider.Clear();
                        m_instances[0].CurrentVisibleAltitude = (double)m_numericUpDownCurrentAltitude.Value;
                        // The slider position in seconds is the altitude rise divided by speed: a
                        // min of 10, a current altitude of 40 and a speed of 5 give 6.
                        m_trackBarPlay.Value = (m_instances[0].CurrentVisibleAltitude - m_instances[0].MinVisibleAltitude) * 1.0 / m_instances[0].Speed;
                    }
                    // Re-evaluated because the error message just set or cleared decides whether
                    // playback is allowed.
                    this.CheckPlayEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当前淹没高度改变
        /// </summary>
        private void m_numericUpDownCurrentAltitude_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus && null != this.m_instances && this.m_instances.Count > 0 && !m_instances[0].IsDisposed)
                {
                    // Routes the new altitude through the CurrentTime setter, which refreshes the
                    // label, the slider and the button states with m_isFocus lowered.
                    m_instances[0].CurrentVisibleAltitude = (double)m_numericUpDownCurrentAltitude.Value;
                    this.CurrentTime = (m_instances[0].CurrentVisibleAltitude - m_instances[0].MinVisibleAltitude) * 1.0 / m_instances[0].Speed;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 最小可见高度改变时修改最大可见高度的最小值
        /// </summary>
        private void m_textBoxMinAltitude_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Acts only on a valid min value entered while m_isFocus is true. The new min
                // becomes the max box's lower bound. Each live instance then gets the min, the max
                // if that box is valid and the value differs, and the current altitude only when
                // its box shows no error.
                if (this.m_isFocus && null != this.m_instances && this.m_instances.Count > 0 && this.m_textBoxMinAltitude.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                {
                    this.m_textBoxMaxAltitude.MinValue = this.m_textBoxMinAltitude.Value;

                    //修改所有淹没分析实例的属性
                    for (int iIndex = 0; iIndex < this.m_instances.Count; iIndex++)
                    {
                        if (!this.m_instances[iIndex].IsDisposed)
                        {
                            this.m_instances[iIndex].MinVisibleAltitude = this.m_textBoxMinAltitude.Value;

                            if (this.m_textBoxMaxAltitude.CurrentErrorType == TextBoxNumeric.ErrorType.None
                                && this.m_instances[iIndex].MaxVisibleAltitude != this.m_textBoxMaxAltitude.Value)
                            {
                                this.m_instances[iIndex].MaxVisibleAltitude = this.m_textBoxMaxAltitude.Value;
                            }

                            //当前淹没高度设置为有效数据时才能设置为实际值
                            if (string.IsNullOrEmpty(this.m_errorProvider.GetError(m_numericUpDownCurrentAltitude)))
                            {
                                this.m_instances[iIndex].CurrentVisibleAltitude = (double)m_numericUpDownCurrentAltitude.Value;
                            }
                            // The slider is recomputed from instance 0 on each pass, whichever
                            // instance the loop is on.
                            this.m_trackBarPlay.Value = (m_instances[0].CurrentVisibleAltitude - m_instances[0].MinVisibleAltitude) * 1.0 / m_instances[0].Speed;
                        }
                    }
                    // Calling the TextChanged handler directly re-checks the current altitude
                    // against the new range and updates its error message; that handler does not
                    // use its sender or event arguments.
                    this.m_numericUpDownCurrentAltitude_TextChanged(null, null);
                    this.CheckPlayEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 最大可见高度改变时修改最小可见高度的最大值
        /// </summary>
        private void m_textBoxMaxAltitude_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirror of the min handler. The new max caps the min box, and each live instance
                // takes the max, the min when it is valid and differs, and the current altitude
                // when its box has no error.
                if (this.m_isFocus && null != this.m_instances && this.m_instances.Count > 0 && this.m_textBoxMaxAltitude.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                {
                    this.m_textBoxMinAltitude.MaxValue = this.m_textBoxMaxAltitude.Value;

                    //修改所有淹没分析实例的属性
                    for (int iIndex = 0; iIndex < this.m_instances.Count; iIndex++)
                    {
                        if (!this.m_instances[iIndex].IsDisposed)
                        {
                            this.m_instances[iIndex].MaxVisibleAltitude = this.m_textBoxMaxAltitude.Value;

                            if (this.m_textBoxMinAltitude.CurrentErrorType == TextBoxNumeric.ErrorType.None
                                && this.m_instances[iIndex].MinVisibleAltitude != this.m_textBoxMinAltitude.Value)
                            {
                                this.m_instances[iIndex].MinVisibleAltitude = this.m_textBoxMinAltitude.Value;
                            }

                            //当前淹没高度设置为有效数据时才能设置为实际值
                            if (string.IsNullOrEmpty(this.m_errorProvider.GetError(m_numericUpDownCurrentAltitude)))
                            {
                                this.m_instances[iIndex].CurrentVisibleAltitude = (double)m_numericUpDownCurrentAltitude.Value;
                            }
                            this.m_trackBarPlay.Value = (m_instances[0].CurrentVisibleAltitude - m_instances[0].MinVisibleAltitude) * 1.0 / m_instances[0].Speed;
                        }
                    }
                    // Re-checks the current altitude against the changed range before deciding
                    // whether playback is enabled.
                    this.m_numericUpDownCurrentAltitude_TextChanged(null, null);
                    this.CheckPlayEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 总时长改变
        /// </summary>
        private void m_textBoxTotalTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Values are truncated to whole seconds, so 12.7 becomes 12 for both the display
                // and each live instance. The TotalTime setter also resets the slider range.
                if (this.m_isFocus && this.m_textBoxTotalTime.CurrentErrorType == TextBoxNumeric.ErrorType.None
                    && null != this.m_instances
                    && this.m_instances.Count > 0)
                {
                    for (int iIndex = 0; iIndex < this.m_instances.Count; iIndex++)
                    {
                        if (!this.m_instances[iIndex].IsDisposed)
                        {
                            this.TotalTime = (int)this.m_textBoxTotalTime.Value;
                            this.m_instances[iIndex].TotalTime = (int)this.m_textBoxTotalTime.Value;
                        }
                    }
                    this.CheckPlayEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 速度改变
        /// </summary>
        private void m_textBoxSpeed_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Applies a valid speed to each live instance. The slider formula in the altitude
                // and range handlers divides by this value.
                if (this.m_isFocus && this.m_textBoxSpeed.CurrentErrorType == TextBoxNumeric.ErrorType.None
                    && null != this.m_instances
                    && this.m_instances.Count > 0)
                {
                    for (int iIndex = 0; iIndex < this.m_instances.Count; iIndex++)
                    {
                        if (!this.m_instances[iIndex].IsDisposed)
                        {
                            this.m_instances[iIndex].Speed = this.m_textBoxSpeed.Value;
                        }
                    }
                    this.CheckPlayEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 循环播放选择框Checked改变
        /// </summary>
        private void m_checkBoxIsPlayCycle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both looping handlers write IsCyslePlay to every live instance. They differ only
                // for Indeterminate, where Checked is true but CheckState == Checked is false.
                if (this.m_isFocus && (null != this.m_instances) && this.m_instances.Count > 0)
                {
                    for (int iIndex = 0; iIndex < this.m_instances.Count; iIndex++)
                    {
                        if (!this.m_instances[iIndex].IsDisposed)
                        {
                            this.m_instances[iIndex].IsCyslePlay = m_checkBoxIsPlayCycle.Checked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 循环播放选择框CheckStateChanged改变
        /// </summary>
        private void m_checkBoxIsPlayCycle_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Here an Indeterminate state is written as false.
                if (this.m_isFocus && (null != this.m_instances) && this.m_instances.Count > 0)
                {
                    for (int iIndex = 0; iIndex < this.m_instances.Count; iIndex++)
                    {
                        if (!this.m_instances[iIndex].IsDisposed)
                        {
                            this.m_instances[iIndex].IsCyslePlay = m_checkBoxIsPlayCycle.CheckState == CheckState.Checked;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 颜色表SelectedIndexChanged
        /// </summary>
        private void m_comboBoxColorTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each live instance gets the selected scheme's name and a colour table built by
                // instance 0 over instance 0's visible altitude range, and its contour map is then
                // rebuilt. UpdateData sets SelectedIndex, including -1, only with m_isFocus
                // lowered, so this handler does not run for those assignments.
                if (this.m_isFocus && (null != this.m_instances) && this.m_instances.Count > 0)
                {
                    for (int iIndex = 0; iIndex < this.m_instances.Count; iIndex++)
                    {
                        if (!this.m_instances[iIndex].IsDisposed)
                        {
                            this.m_instances[iIndex].ColorSchemeName = this.m_comboBoxColorTable.SelectedColorScheme.Name;
                            this.m_instances[iIndex].ContourMap.ColorDictTable = this.m_instances[0].InitializeColorTableDic(this.m_comboBoxColorTable.SelectedColorScheme,
                                this.m_instances[0].MinVisibleAltitude, this.m_instances[0].MaxVisibleAltitude);
                            this.m_instances[iIndex].ContourMap.Build();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 透明度改变时
        /// </summary>
        private void m_textBoxOpacity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Converts the displayed value back: a box value of 75 stores 25 as the instance
                // opacity. Each contour map is then rebuilt.
                if (this.m_isFocus)
                {
                    for (int iIndex = 0; iIndex < this.m_instances.Count; iIndex++)
                    {
                        this.m_instances[iIndex].Opacity = 100 - this.m_textBoxOpacity.Value;
                        this.m_instances[iIndex].ContourMap.Build();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 动画播放滑块改变
        /// </summary>
        private void m_trackBarPlay_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only user moves seek. m_isFocus is lowered while instance 0 moves to the slider
                // time and the label is refreshed. The numeric box then takes the altitude that
                // the instance reports, and with m_isFocus lowered the box's TextChanged handler
                // does not seek back.
                if (this.m_isFocus)
                {
                    this.m_isFocus = false;
                    this.m_instances[0].CurrentTime = this.m_trackBarPlay.Value;
                    this.m_currentTime = GetDateTimeFromSecond(this.m_trackBarPlay.Value);
                    this.m_labelPlayInfo.Text = string.Format(Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_PlayInfo, m_currentTime, m_totalTime);
                    this.m_numericUpDownCurrentAltitude.Value = (decimal)this.m_instances[0].CurrentVisibleAltitude;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Raised in finally so an exception while seeking does not leave the change
                // handlers switched off.
                this.m_isFocus = true;
            }
        }
        #endregion
    }
}
