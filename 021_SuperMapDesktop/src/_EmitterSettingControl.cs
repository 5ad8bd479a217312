/*
 * A two-tab WinForms control that shows and edits the settings of a ParticleEmitter. Assigning
 * Emitter or IsEditable calls UpdateProperty, which copies the emitter's values into the inputs
 * and then sets whether they are enabled. Each change handler writes back to the emitter only
 * while its own control has focus, then sets the parent manager's IsModified flag. The focus check
 * stops the values that UpdateProperty pushes into the controls from being written straight back
 * to the emitter. Exceptions in the handlers and update methods are caught, and their stack traces
 * are sent to the application output as errors.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public class _EmitterSettingControl : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// Upper limit of the density box when the emitter type is Region, applied by
        /// ResetParticleDensityTextBox.
        /// </summary>
        private const double m_maxRegionParticleDensity = 5000;
        /// <summary>
        /// Upper limit of the density box for every other emitter type and when no emitter is set;
        /// InitializeComponent also starts the box with this limit.
        /// </summary>
        private const double m_maxPointParticleDensity = 2000;

        #region "#控件创建代码"

        /// <summary>
        /// Holds the components passed to both tab pages; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, not from a finalizer, then
        /// lets the base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tab pages, sets the first layout and hooks the range bar, offset array
        /// and colour button events. The wide int limits on the direction and angle inputs are
        /// narrowed in the Load handler. The "1 :" headers of the offset array are replaced with
        /// X:, Y:, Z: by InitializeResources. Layout is suspended while children are added and
        /// resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.m_uiTabControlEmitter = new SuperMap.Desktop.UI.UITabControl();
            this.m_tabPageEmitter = new SuperMap.Desktop.UI.UITabPage(components);
            this.m_doubleSliderTrackBarEmitterRepeatTime = new SuperMap.Desktop.UI.RangeBar();
            this.m_doubleSliderTrackBarEmitterLifeTime = new SuperMap.Desktop.UI.RangeBar();
            this.m_doubleSliderTrackBarParticleSpeed = new SuperMap.Desktop.UI.RangeBar();
            this.m_uiTextBoxNumericArrayOffsetToCenter = new SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray();
            this.m_numericTextBoxParticleDensity = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_uiLabelEmitterDirection = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelOffsetToCenter = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelEmitterRepeatTime = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelEmitterLifeTime = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelParticleSpeed = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelParticleDensity = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxEmitterDirection = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_uiTrackBarTextBoxDirectionZ = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_uiLabelDirectionX = new SuperMap.Desktop.UI.UILabel();
            this.m_uiTrackBarTextBoxDirectionY = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_uiLabelDirectionY = new SuperMap.Desktop.UI.UILabel();
            this.m_uiTrackBarTextBoxDirectionX = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_uiLabelDirectionZ = new SuperMap.Desktop.UI.UILabel();
            this.m_tabPageParticle = new SuperMap.Desktop.UI.UITabPage(components);
            this.m_uiTrackBarTextBoxOffsetAngle = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_doubleSliderTrackBarParticleLifeTime = new SuperMap.Desktop.UI.RangeBar();
            this.m_colorButtonColorRangeEnd = new SuperMap.Desktop.UI.ColorButton();
            this.m_uiLabelColorRangeEnd = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonColorRangeStart = new SuperMap.Desktop.UI.ColorButton();
            this.m_uiLabelColorRangeStart = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelParticleLifeTime = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelOffsetAngle = new SuperMap.Desktop.UI.UILabel();
            this.m_uiTabControlEmitter.SuspendLayout();
            this.m_tabPageEmitter.SuspendLayout();
            this.m_groupBoxEmitterDirection.SuspendLayout();
            this.m_tabPageParticle.SuspendLayout();
            this.SuspendLayout();
            //
            //m_uiTabControlEmitter
            //
            this.m_uiTabControlEmitter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.m_uiTabControlEmitter.Controls.Add(this.m_tabPageEmitter);
            this.m_uiTabControlEmitter.Controls.Add(this.m_tabPageParticle);
            this.m_uiTabControlEmitter.HotTrack = true;
            this.m_uiTabControlEmitter.Location = new System.Drawing.Point(0, 0);
            this.m_uiTabControlEmitter.Name = "m_uiTabControlEmitter";
            this.m_uiTabControlEmitter.SelectedIndex = 0;
            this.m_uiTabControlEmitter.Size = new System.Drawing.Size(274, 308);
            this.m_uiTabControlEmitter.TabIndex = 0;
            //
            //m_tabPageEmitter
            //
            this.m_tabPageEmitter.AutoScroll = true;
            this.m_tabPageEmitter.Controls.Add(this.m_doubleSliderTrackBarEmitterRepeatTime);
            this.m_tabPageEmitter.Controls.Add(this.m_doubleSliderTrackBarEmitterLifeTime);
            this.m_tabPageEmitter.Controls.Add(this.m_doubleSliderTrackBarParticleSpeed);
            this.m_tabPageEmitter.Controls.Add(this.m_uiTextBoxNumericArrayOffsetToCenter);
            this.m_tabPageEmitter.Controls.Add(this.m_numericTextBoxParticleDensity);
            this.m_tabPageEmitter.Controls.Add(this.m_uiLabelEmitterDirection);
            this.m_tabPageEmitter.Controls.Add(this.m_uiLabelOffsetToCenter);
            this.m_tabPageEmitter.Controls.Add(this.m_uiLabelEmitterRepeatTime);
            this.m_tabPageEmitter.Controls.Add(this.m_uiLabelEmitterLifeTime);
            this.m_tabPageEmitter.Controls.Add(this.m_uiLabelParticleSpeed);
            this.m_tabPageEmitter.Controls.Add(this.m_uiLabelParticleDensity);
            this.m_tabPageEmitter.Controls.Add(this.m_groupBoxEmitterDirection);
            this.m_tabPageEmitter.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageEmitter.Name = "m_tabPageEmitter";
            this.m_tabPageEmitter.Size = new System.Drawing.Size(266, 277);
            this.m_tabPageEmitter.TabIndex = 0;
            this.m_tabPageEmitter.Text = "Emitter";
            //
            //m_doubleSliderTrackBarEmitterRepeatTime
            //
            this.m_doubleSliderTrackBarEmitterRepeatTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_doubleSliderTrackBarEmitterRepeatTime.DecimalDigits = 1;
            this.m_doubleSliderTrackBarEmitterRepeatTime.Increment = 1;
            this.m_doubleSliderTrackBarEmitterRepeatTime.Location = new System.Drawing.Point(92, 240);
            this.m_doubleSliderTrackBarEmitterRepeatTime.BeginValue = 0;
            this.m_doubleSliderTrackBarEmitterRepeatTime.Maximum = 20;
            this.m_doubleSliderTrackBarEmitterRepeatTime.Minimum = 0;
            this.m_doubleSliderTrackBarEmitterRepeatTime.Name = "m_doubleSliderTrackBarEmitterRepeatTime";
            this.m_doubleSliderTrackBarEmitterRepeatTime.DetailButtonWidth = 65;
            this.m_doubleSliderTrackBarEmitterRepeatTime.EndValue = 0;
            this.m_doubleSliderTrackBarEmitterRepeatTime.Size = new System.Drawing.Size(167, 23);
            this.m_doubleSliderTrackBarEmitterRepeatTime.TabIndex = 11;
            this.m_doubleSliderTrackBarEmitterRepeatTime.RangeChanged += new SuperMap.Desktop.UI.RangeBar.RangeChangedEventHandler(m_doubleSliderTrackBarEmitterRepeatTime_RangeChanged);
            //
            //m_doubleSliderTrackBarEmitterLifeTime
            //
            this.m_doubleSliderTrackBarEmitterLifeTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_doubleSliderTrackBarEmitterLifeTime.DecimalDigits = 1;
            this.m_doubleSliderTrackBarEmitterLifeTime.Increment = 1;
            this.m_doubleSliderTrackBarEmitterLifeTime.Location = new System.Drawing.Point(92, 208);
            this.m_doubleSliderTrackBarEmitterLifeTime.BeginValue = 0;
            this.m_doubleSliderTrackBarEmitterLifeTime.Maximum = 20;
            this.m_doubleSliderTrackBarEmitterLifeTime.Minimum = 0;
            this.m_doubleSliderTrackBarEmitterLifeTime.Name = "m_doubleSliderTrackBarEmitterLifeTime";
            this.m_doubleSliderTrackBarEmitterLifeTime.DetailButtonWidth = 65;
            this.m_doubleSliderTrackBarEmitterLifeTime.EndValue = 0;
            this.m_doubleSliderTrackBarEmitterLifeTime.Size = new System.Drawing.Size(167, 23);
            this.m_doubleSliderTrackBarEmitterLifeTime.TabIndex = 9;
            this.m_doubleSliderTrackBarEmitterLifeTime.RangeChanged += new SuperMap.Desktop.UI.RangeBar.RangeChangedEventHandler(m_doubleSliderTrackBarEmitterLifeTime_RangeChanged);
            //
            //m_doubleSliderTrackBarParticleSpeed
            //
            this.m_doubleSliderTrackBarParticleSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_doubleSliderTrackBarParticleSpeed.Increment = 1;
            this.m_doubleSliderTrackBarParticleSpeed.Location = new System.Drawing.Point(92, 37);
            this.m_doubleSliderTrackBarParticleSpeed.BeginValue = 0;
            this.m_doubleSliderTrackBarParticleSpeed.Maximum = 300;
            this.m_doubleSliderTrackBarParticleSpeed.Minimum = 0;
            this.m_doubleSliderTrackBarParticleSpeed.Name = "m_doubleSliderTrackBarParticleSpeed";
            this.m_doubleSliderTrackBarParticleSpeed.DetailButtonWidth = 65;
            this.m_doubleSliderTrackBarParticleSpeed.EndValue = 0;
            this.m_doubleSliderTrackBarParticleSpeed.Size = new System.Drawing.Size(167, 23);
            this.m_doubleSliderTrackBarParticleSpeed.TabIndex = 3;
            this.m_doubleSliderTrackBarParticleSpeed.RangeChanged += new SuperMap.Desktop.UI.RangeBar.RangeChangedEventHandler(m_doubleSliderTrackBarParticleSpeed_RangeChanged);
            //
            //m_uiTextBoxNumericArrayOffsetToCenter
            //
            this.m_uiTextBoxNumericArrayOffsetToCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTextBoxNumericArrayOffsetToCenter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTextBoxNumericArrayOffsetToCenter.Headers = new string[] { "1 :", "1 :", "1 :"};
            this.m_uiTextBoxNumericArrayOffsetToCenter.ItemCount = 3;
            this.m_uiTextBoxNumericArrayOffsetToCenter.Location = new System.Drawing.Point(92, 178);
            this.m_uiTextBoxNumericArrayOffsetToCenter.MaxValue = System.Convert.ToDouble(double.MaxValue);
            this.m_uiTextBoxNumericArrayOffsetToCenter.MinValue = System.Convert.ToDouble(double.MinValue);
            this.m_uiTextBoxNumericArrayOffsetToCenter.Name = "m_uiTextBoxNumericArrayOffsetToCenter";
            this.m_uiTextBoxNumericArrayOffsetToCenter.Size = new System.Drawing.Size(167, 21);
            this.m_uiTextBoxNumericArrayOffsetToCenter.TabIndex = 7;
            this.m_uiTextBoxNumericArrayOffsetToCenter.Values = new object[] { 0.0, 0.0, 0.0};
            this.m_uiTextBoxNumericArrayOffsetToCenter.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray.ValueChangedEventHandler(m_uiTextBoxNumericArrayOffsetToCenter_ValueChanged);
            //
            //m_numericTextBoxParticleDensity
            //
            this.m_numericTextBoxParticleDensity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxParticleDensity.DecimalDigits = 17;
            this.m_numericTextBoxParticleDensity.Location = new System.Drawing.Point(92, 7);
            this.m_numericTextBoxParticleDensity.MaxValue = m_maxPointParticleDensity;
            this.m_numericTextBoxParticleDensity.MinValue = 0;
            this.m_numericTextBoxParticleDensity.Name = "m_numericTextBoxParticleDensity";
            this.m_numericTextBoxParticleDensity.Size = new System.Drawing.Size(167, 21);
            this.m_numericTextBoxParticleDensity.TabIndex = 1;
            this.m_numericTextBoxParticleDensity.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxParticleDensity.Value = 0;
            this.m_numericTextBoxParticleDensity.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Integer;
            //
            //m_uiLabelEmitterDirection
            //
            this.m_uiLabelEmitterDirection.AutoSize = true;
            this.m_uiLabelEmitterDirection.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelEmitterDirection.Location = new System.Drawing.Point(12, 66);
            this.m_uiLabelEmitterDirection.Name = "m_uiLabelEmitterDirection";
            this.m_uiLabelEmitterDirection.Size = new System.Drawing.Size(101, 12);
            this.m_uiLabelEmitterDirection.TabIndex = 4;
            this.m_uiLabelEmitterDirection.Text = "EmitterDirection";
            //
            //m_uiLabelOffsetToCenter
            //
            this.m_uiLabelOffsetToCenter.AutoSize = true;
            this.m_uiLabelOffsetToCenter.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelOffsetToCenter.Location = new System.Drawing.Point(12, 181);
            this.m_uiLabelOffsetToCenter.Name = "m_uiLabelOffsetToCenter";
            this.m_uiLabelOffsetToCenter.Size = new System.Drawing.Size(47, 12);
            this.m_uiLabelOffsetToCenter.TabIndex = 6;
            this.m_uiLabelOffsetToCenter.Text = "Offset:";
            //
            //m_uiLabelEmitterRepeatTime
            //
            this.m_uiLabelEmitterRepeatTime.AutoSize = true;
            this.m_uiLabelEmitterRepeatTime.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelEmitterRepeatTime.Location = new System.Drawing.Point(12, 245);
            this.m_uiLabelEmitterRepeatTime.Name = "m_uiLabelEmitterRepeatTime";
            this.m_uiLabelEmitterRepeatTime.Size = new System.Drawing.Size(71, 12);
            this.m_uiLabelEmitterRepeatTime.TabIndex = 10;
            this.m_uiLabelEmitterRepeatTime.Text = "RepeatTime:";
            //
            //m_uiLabelEmitterLifeTime
            //
            this.m_uiLabelEmitterLifeTime.AutoSize = true;
            this.m_uiLabelEmitterLifeTime.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelEmitterLifeTime.Location = new System.Drawing.Point(12, 213);
            this.m_uiLabelEmitterLifeTime.Name = "m_uiLabelEmitterLifeTime";
            this.m_uiLabelEmitterLifeTime.Size = new System.Drawing.Size(59, 12);
            this.m_uiLabelEmitterLifeTime.TabIndex = 8;
            this.m_uiLabelEmitterLifeTime.Text = "LifeTime:";
            //
            //m_uiLabelParticleSpeed
            //
            this.m_uiLabelParticleSpeed.AutoSize = true;
            this.m_uiLabelParticleSpeed.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelParticleSpeed.Location = new System.Drawing.Point(12, 41);
            this.m_uiLabelParticleSpeed.Name = "m_uiLabelParticleSpeed";
            this.m_uiLabelParticleSpeed.Size = new System.Drawing.Size(89, 12);
            this.m_uiLabelParticleSpeed.TabIndex = 2;
            this.m_uiLabelParticleSpeed.Text = "ParticleSpeed:";
            //
            //m_uiLabelParticleDensity
            //
            this.m_uiLabelParticleDensity.AutoSize = true;
            this.m_uiLabelParticleDensity.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelParticleDensity.Location = new System.Drawing.Point(12, 11);
            this.m_uiLabelParticleDensity.Name = "m_uiLabelParticleDensity";
            this.m_uiLabelParticleDensity.Size = new System.Drawing.Size(53, 12);
            this.m_uiLabelParticleDensity.TabIndex = 0;
            this.m_uiLabelParticleDensity.Text = "Density:";
            //
            //m_groupBoxEmitterDirection
            //
            this.m_groupBoxEmitterDirection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxEmitterDirection.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxEmitterDirection.Controls.Add(this.m_uiTrackBarTextBoxDirectionZ);
            this.m_groupBoxEmitterDirection.Controls.Add(this.m_uiLabelDirectionX);
            this.m_groupBoxEmitterDirection.Controls.Add(this.m_uiTrackBarTextBoxDirectionY);
            this.m_groupBoxEmitterDirection.Controls.Add(this.m_uiLabelDirectionY);
            this.m_groupBoxEmitterDirection.Controls.Add(this.m_uiTrackBarTextBoxDirectionX);
            this.m_groupBoxEmitterDirection.Controls.Add(this.m_uiLabelDirectionZ);
            this.m_groupBoxEmitterDirection.Location = new System.Drawing.Point(8, 66);
            this.m_groupBoxEmitterDirection.Name = "m_groupBoxEmitterDirection";
            this.m_groupBoxEmitterDirection.Size = new System.Drawing.Size(251, 103);
            this.m_groupBoxEmitterDirection.TabIndex = 5;
            this.m_groupBoxEmitterDirection.TabStop = false;
            //
            //m_uiTrackBarTextBoxDirectionZ
            //
            this.m_uiTrackBarTextBoxDirectionZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxDirectionZ.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxDirectionZ.Increment = 1;
            this.m_uiTrackBarTextBoxDirectionZ.Location = new System.Drawing.Point(83, 74);
            this.m_uiTrackBarTextBoxDirectionZ.MaxValue = Convert.ToInt32(int.MaxValue);
            this.m_uiTrackBarTextBoxDirectionZ.MinValue = Convert.ToInt32(int.MinValue);
            this.m_uiTrackBarTextBoxDirectionZ.Name = "m_uiTrackBarTextBoxDirectionZ";
            this.m_uiTrackBarTextBoxDirectionZ.ReadOnly = false;
            this.m_uiTrackBarTextBoxDirectionZ.Size = new System.Drawing.Size(162, 21);
            this.m_uiTrackBarTextBoxDirectionZ.TabIndex = 5;
            this.m_uiTrackBarTextBoxDirectionZ.Value = 0;
            //
            //m_uiLabelDirectionX
            //
            this.m_uiLabelDirectionX.AutoSize = true;
            this.m_uiLabelDirectionX.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelDirectionX.Location = new System.Drawing.Point(7, 24);
            this.m_uiLabelDirectionX.Name = "m_uiLabelDirectionX";
            this.m_uiLabelDirectionX.Size = new System.Drawing.Size(71, 12);
            this.m_uiLabelDirectionX.TabIndex = 0;
            this.m_uiLabelDirectionX.Text = "DirectionX:";
            //
            //m_uiTrackBarTextBoxDirectionY
            //
            this.m_uiTrackBarTextBoxDirectionY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxDirectionY.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxDirectionY.Increment = 1;
            this.m_uiTrackBarTextBoxDirectionY.Location = new System.Drawing.Point(83, 47);
            this.m_uiTrackBarTextBoxDirectionY.MaxValue = Convert.ToInt32(int.MaxValue);
            this.m_uiTrackBarTextBoxDirectionY.MinValue = Convert.ToInt32(int.MinValue);
            this.m_uiTrackBarTextBoxDirectionY.Name = "m_uiTrackBarTextBoxDirectionY";
            this.m_uiTrackBarTextBoxDirectionY.ReadOnly = false;
            this.m_uiTrackBarTextBoxDirectionY.Size = new System.Drawing.Size(162, 21);
            this.m_uiTrackBarTextBoxDirectionY.TabIndex = 3;
            this.m_uiTrackBarTextBoxDirectionY.Value = 0;
            //
            //m_uiLabelDirectionY
            //
            this.m_uiLabelDirectionY.AutoSize = true;
            this.m_uiLabelDirectionY.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelDirectionY.Location = new System.Drawing.Point(7, 51);
            this.m_uiLabelDirectionY.Name = "m_uiLabelDirectionY";
            this.m_uiLabelDirectionY.Size = new System.Drawing.Size(71, 12);
            this.m_uiLabelDirectionY.TabIndex = 2;
            this.m_uiLabelDirectionY.Text = "DirectionY:";
            //
            //m_uiTrackBarTextBoxDirectionX
            //
            this.m_uiTrackBarTextBoxDirectionX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxDirectionX.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxDirectionX.Increment = 1;
            this.m_uiTrackBarTextBoxDirectionX.Location = new System.Drawing.Point(83, 20);
            this.m_uiTrackBarTextBoxDirectionX.MaxValue = Convert.ToInt32(int.MaxValue);
            this.m_uiTrackBarTextBoxDirectionX.MinValue = Convert.ToInt32(int.MinValue);
            this.m_uiTrackBarTextBoxDirectionX.Name = "m_uiTrackBarTextBoxDirectionX";
            this.m_uiTrackBarTextBoxDirectionX.ReadOnly = false;
            this.m_uiTrackBarTextBoxDirectionX.Size = new System.Drawing.Size(162, 21);
            this.m_uiTrackBarTextBoxDirectionX.TabIndex = 1;
            this.m_uiTrackBarTextBoxDirectionX.Value = 0;
            //
            //m_uiLabelDirectionZ
            //
            this.m_uiLabelDirectionZ.AutoSize = true;
            this.m_uiLabelDirectionZ.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelDirectionZ.Location = new System.Drawing.Point(7, 78);
            this.m_uiLabelDirectionZ.Name = "m_uiLabelDirectionZ";
            this.m_uiLabelDirectionZ.Size = new System.Drawing.Size(71, 12);
            this.m_uiLabelDirectionZ.TabIndex = 4;
            this.m_uiLabelDirectionZ.Text = "DirectionZ:";
            //
            //m_tabPageParticle
            //
            this.m_tabPageParticle.AutoScroll = true;
            this.m_tabPageParticle.Controls.Add(this.m_uiTrackBarTextBoxOffsetAngle);
            this.m_tabPageParticle.Controls.Add(this.m_doubleSliderTrackBarParticleLifeTime);
            this.m_tabPageParticle.Controls.Add(this.m_colorButtonColorRangeEnd);
            this.m_tabPageParticle.Controls.Add(this.m_uiLabelColorRangeEnd);
            this.m_tabPageParticle.Controls.Add(this.m_colorButtonColorRangeStart);
            this.m_tabPageParticle.Controls.Add(this.m_uiLabelColorRangeStart);
            this.m_tabPageParticle.Controls.Add(this.m_uiLabelParticleLifeTime);
            this.m_tabPageParticle.Controls.Add(this.m_uiLabelOffsetAngle);
            this.m_tabPageParticle.Location = new System.Drawing.Point(4, 27);
            this.m_tabPageParticle.Name = "m_tabPageParticle";
            this.m_tabPageParticle.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageParticle.Size = new System.Drawing.Size(266, 277);
            this.m_tabPageParticle.TabIndex = 1;
            this.m_tabPageParticle.Text = "Particle";
            //
            //m_uiTrackBarTextBoxOffsetAngle
            //
            this.m_uiTrackBarTextBoxOffsetAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTrackBarTextBoxOffsetAngle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTrackBarTextBoxOffsetAngle.Increment = 1;
            this.m_uiTrackBarTextBoxOffsetAngle.Location = new System.Drawing.Point(92, 7);
            this.m_uiTrackBarTextBoxOffsetAngle.MaxValue = Convert.ToInt32(int.MaxValue);
            this.m_uiTrackBarTextBoxOffsetAngle.MinValue = Convert.ToInt32(int.MinValue);
            this.m_uiTrackBarTextBoxOffsetAngle.Name = "m_uiTrackBarTextBoxOffsetAngle";
            this.m_uiTrackBarTextBoxOffsetAngle.ReadOnly = false;
            this.m_uiTrackBarTextBoxOffsetAngle.Size = new System.Drawing.Size(167, 21);
            this.m_uiTrackBarTextBoxOffsetAngle.TabIndex = 1;
            this.m_uiTrackBarTextBoxOffsetAngle.Value = 0;
            //
            //m_doubleSliderTrackBarParticleLifeTime
            //
            this.m_doubleSliderTrackBarParticleLifeTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_doubleSliderTrackBarParticleLifeTime.DecimalDigits = 1;
            this.m_doubleSliderTrackBarParticleLifeTime.Increment = 1;
            this.m_doubleSliderTrackBarParticleLifeTime.Location = new System.Drawing.Point(92, 92);
            this.m_doubleSliderTrackBarParticleLifeTime.BeginValue = 5;
            this.m_doubleSliderTrackBarParticleLifeTime.Maximum = 20;
            this.m_doubleSliderTrackBarParticleLifeTime.Minimum = 0;
            this.m_doubleSliderTrackBarParticleLifeTime.Name = "m_doubleSliderTrackBarParticleLifeTime";
            this.m_doubleSliderTrackBarParticleLifeTime.DetailButtonWidth = 65;
            this.m_doubleSliderTrackBarParticleLifeTime.EndValue = 5;
            this.m_doubleSliderTrackBarParticleLifeTime.Size = new System.Drawing.Size(167, 23);
            this.m_doubleSliderTrackBarParticleLifeTime.TabIndex = 7;
            this.m_doubleSliderTrackBarParticleLifeTime.RangeChanged += new SuperMap.Desktop.UI.RangeBar.RangeChangedEventHandler(m_doubleSliderTrackBarParticleLifeTime_RangeChanged);
            //
            //m_colorButtonColorRangeEnd
            //
            this.m_colorButtonColorRangeEnd.AlphaEnabled = false;
            this.m_colorButtonColorRangeEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonColorRangeEnd.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonColorRangeEnd.Location = new System.Drawing.Point(92, 63);
            this.m_colorButtonColorRangeEnd.Name = "m_colorButtonColorRangeEnd";
            this.m_colorButtonColorRangeEnd.ShowOtherColor = false;
            this.m_colorButtonColorRangeEnd.Size = new System.Drawing.Size(167, 23);
            this.m_colorButtonColorRangeEnd.TabIndex = 5;
            this.m_colorButtonColorRangeEnd.UseVisualStyleBackColor = true;
            this.m_colorButtonColorRangeEnd.ColorChanged += new EventHandler(m_colorButtonColorRangeEnd_ColorChanged);
            this.m_colorButtonColorRangeEnd.ColorChangeContinuing += new EventHandler(m_colorButtonColorRangeEnd_ColorChangeContinuing);
            //
            //m_uiLabelColorRangeEnd
            //
            this.m_uiLabelColorRangeEnd.AutoSize = true;
            this.m_uiLabelColorRangeEnd.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelColorRangeEnd.Location = new System.Drawing.Point(10, 68);
            this.m_uiLabelColorRangeEnd.Name = "m_uiLabelColorRangeEnd";
            this.m_uiLabelColorRangeEnd.Size = new System.Drawing.Size(89, 12);
            this.m_uiLabelColorRangeEnd.TabIndex = 4;
            this.m_uiLabelColorRangeEnd.Text = "ColorRangeEnd:";
            //
            //m_colorButtonColorRangeStart
            //
            this.m_colorButtonColorRangeStart.AlphaEnabled = false;
            this.m_colorButtonColorRangeStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonColorRangeStart.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonColorRangeStart.Location = new System.Drawing.Point(92, 34);
            this.m_colorButtonColorRangeStart.Name = "m_colorButtonColorRangeStart";
            this.m_colorButtonColorRangeStart.ShowOtherColor = false;
            this.m_colorButtonColorRangeStart.Size = new System.Drawing.Size(167, 23);
            this.m_colorButtonColorRangeStart.TabIndex = 3;
            this.m_colorButtonColorRangeStart.UseVisualStyleBackColor = true;
            this.m_colorButtonColorRangeStart.ColorChanged += new EventHandler(m_colorButtonColorRangeStart_ColorChanged);
            this.m_colorButtonColorRangeStart.ColorChangeContinuing += new EventHandler(m_colorButtonColorRangeStart_ColorChangeContinuing);
            //
            //m_uiLabelColorRangeStart
            //
            this.m_uiLabelColorRangeStart.AutoSize = true;
            this.m_uiLabelColorRangeStart.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelColorRangeStart.Location = new System.Drawing.Point(10, 40);
            this.m_uiLabelColorRangeStart.Name = "m_uiLabelColorRangeStart";
            this.m_uiLabelColorRangeStart.Size = new System.Drawing.Size(101, 12);
            this.m_uiLabelColorRangeStart.TabIndex = 2;
            this.m_uiLabelColorRangeStart.Text = "ColorRangeStart:";
            //
            //m_uiLabelParticleLifeTime
            //
            this.m_uiLabelParticleLifeTime.AutoSize = true;
            this.m_uiLabelParticleLifeTime.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelParticleLifeTime.Location = new System.Drawing.Point(10, 97);
            this.m_uiLabelParticleLifeTime.Name = "m_uiLabelParticleLifeTime";
            this.m_uiLabelParticleLifeTime.Size = new System.Drawing.Size(107, 12);
            this.m_uiLabelParticleLifeTime.TabIndex = 6;
            this.m_uiLabelParticleLifeTime.Text = "ParticleLifeTime:";
            //
            //m_uiLabelOffsetAngle
            //
            this.m_uiLabelOffsetAngle.AutoSize = true;
            this.m_uiLabelOffsetAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelOffsetAngle.Location = new System.Drawing.Point(10, 11);
            this.m_uiLabelOffsetAngle.Name = "m_uiLabelOffsetAngle";
            this.m_uiLabelOffsetAngle.Size = new System.Drawing.Size(77, 12);
            this.m_uiLabelOffsetAngle.TabIndex = 0;
            this.m_uiLabelOffsetAngle.Text = "OffsetAngle:";
            //
            //_EmitterSettingControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_uiTabControlEmitter);
            this.Name = "_EmitterSettingControl";
            this.Size = new System.Drawing.Size(274, 308);
            this.Load += new EventHandler(_EmitterSettingControl_Load);
            this.m_uiTabControlEmitter.ResumeLayout(false);
            this.m_tabPageEmitter.ResumeLayout(false);
            this.m_tabPageEmitter.PerformLayout();
            this.m_groupBoxEmitterDirection.ResumeLayout(false);
            this.m_groupBoxEmitterDirection.PerformLayout();
            this.m_tabPageParticle.ResumeLayout(false);
            this.m_tabPageParticle.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private UI.UITabControl m_uiTabControlEmitter;
        private UI.UITabPage m_tabPageParticle;
        private UI.ColorButton m_colorButtonColorRangeEnd;
        private UI.ColorButton m_colorButtonColorRangeStart;
        private UI.UILabel m_uiLabelColorRangeStart;
        private UI.UILabel m_uiLabelColorRangeEnd;
        private UI.UILabel m_uiLabelOffsetAngle;
        private UI.UITabPage m_tabPageEmitter;
        private UI.TextBoxNumeric m_numericTextBoxParticleDensity;
        private UI.UILabel m_uiLabelOffsetToCenter;
        private UI.UILabel m_uiLabelEmitterRepeatTime;
        private UI.UILabel m_uiLabelEmitterLifeTime;
        private UI.UILabel m_uiLabelDirectionX;
        private UI.UILabel m_uiLabelParticleSpeed;
        private UI.UILabel m_uiLabelParticleDensity;
        private UI.UILabel m_uiLabelParticleLifeTime;
        private UI.TextBoxNumericWithHeaderArray m_uiTextBoxNumericArrayOffsetToCenter;
        private UI.RangeBar m_doubleSliderTrackBarParticleSpeed;
        private UI.RangeBar m_doubleSliderTrackBarEmitterRepeatTime;
        private UI.RangeBar m_doubleSliderTrackBarEmitterLifeTime;
        private UI.RangeBar m_doubleSliderTrackBarParticleLifeTime;
        private UI.UITrackBarTextBox m_uiTrackBarTextBoxDirectionZ;
        private UI.UITrackBarTextBox m_uiTrackBarTextBoxDirectionY;
        private UI.UITrackBarTextBox m_uiTrackBarTextBoxDirectionX;
        private UI.UILabel m_uiLabelDirectionZ;
        private UI.UILabel m_uiLabelDirectionY;
        private UI.UITrackBarTextBox m_uiTrackBarTextBoxOffsetAngle;
        private UI.UIGroupBox m_groupBoxEmitterDirection;
        private UI.UILabel m_uiLabelEmitterDirection;
        /// <summary>
        /// Manager whose IsModified flag each successful edit sets. It also provides the static
        /// PointToAngles used in UpdateProperty.
        /// </summary>
        private UI.ParticlePropertiesManager m_parent;
        /// <summary>
        /// Emitter being edited. It stays null until the Emitter property is assigned. Every change
        /// handler dereferences it without a check, so an edit made before assignment ends in the
        /// catch block and is only logged.
        /// </summary>
        private ParticleEmitter m_emitter;
        /// <summary>
        /// Decides whether the twelve input controls are enabled. It takes effect only when
        /// EnableEmitterSetting runs.
        /// </summary>
        private bool m_isEditable;

        /// <summary>
        /// Assigning a non-null emitter refreshes every control from it. Assigning null stores null
        /// but leaves the controls showing the previous values and enabled state.
        /// </summary>
        public ParticleEmitter Emitter
        {
            get
            {
                return this.m_emitter;
            }
            set
            {
                this.m_emitter = value;
                if (this.m_emitter != null) {
                    this.UpdateProperty();
                }
            }
        }

        /// <summary>
        /// The setter always calls UpdateProperty. With a null emitter this only reapplies the
        /// enabled state; otherwise the values are reloaded as well.
        /// </summary>
        public bool IsEditable
        {
            get { return this.m_isEditable; }
            set
            {
                this.m_isEditable = value;
                this.UpdateProperty();
            }
        }

        /// <summary>
        /// Stores the flag without calling UpdateProperty. The enabled state is therefore not
        /// applied until Emitter or IsEditable is assigned.
        /// </summary>
        public _EmitterSettingControl(UI.ParticlePropertiesManager parent, bool isEditable)
        {
            InitializeComponent();
            m_parent = parent;
            this.m_isEditable = isEditable;
        }

        /// <summary>
        /// Narrows the direction inputs to -100..100, which the handlers scale to -1.0..1.0, and
        /// the offset angle to 0..180. It then loads the localized text. The TextChanged handlers
        /// for density, direction and angle are attached only after that.
        /// </summary>
        private void _EmitterSettingControl_Load(object sender, EventArgs e)
        {
            try {
                this.m_uiTrackBarTextBoxDirectionX.MinValue = -100;
                this.m_uiTrackBarTextBoxDirectionX.MaxValue = 100;
                this.m_uiTrackBarTextBoxDirectionY.MinValue = -100;
                this.m_uiTrackBarTextBoxDirectionY.MaxValue = 100;
                this.m_uiTrackBarTextBoxDirectionZ.MinValue = -100;
                this.m_uiTrackBarTextBoxDirectionZ.MaxValue = 100;
                this.m_uiTrackBarTextBoxOffsetAngle.MinValue = 0;
                this.m_uiTrackBarTextBoxOffsetAngle.MaxValue = 180;

                this.InitializeResources();

                this.m_numericTextBoxParticleDensity.TextChanged += new EventHandler(m_uiTrackBarTextBoxParticleDensity_TextChanged);
                this.m_uiTrackBarTextBoxDirectionX.TextChanged += new EventHandler(m_uiTrackBarTextBoxDirectionX_TextChanged);
                this.m_uiTrackBarTextBoxDirectionY.TextChanged += new EventHandler(m_uiTrackBarTextBoxDirectionY_TextChanged);
                this.m_uiTrackBarTextBoxDirectionZ.TextChanged += new EventHandler(m_uiTrackBarTextBoxDirectionZ_TextChanged);
                this.m_uiTrackBarTextBoxOffsetAngle.TextChanged += new System.EventHandler(m_uiTrackBarTextBoxOffsetAngle_TextChanged);
            } catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// Chooses the density cap from the emitter type. For example, a Region emitter gets 5000,
        /// while a non-Region emitter, or no emitter at all, gets 2000. UpdateProperty calls this
        /// before writing EmissionRate, so the cap for the current emitter is already in place when
        /// its rate is shown.
        /// </summary>
        private void ResetParticleDensityTextBox()
        {
            m_numericTextBoxParticleDensity.MinValue = 0;

            double maxValue = m_maxPointParticleDensity;
            if (m_emitter != null && m_emitter.EmitterType == SuperMap.Data.EmitterType.Region) {
                maxValue = m_maxRegionParticleDensity;
            }
            m_numericTextBoxParticleDensity.MaxValue = maxValue;
        }

        /// <summary>
        /// Replaces the designer text of the tabs and labels with resource strings and names the
        /// three offset fields X:, Y:, Z:.
        /// </summary>
        private void InitializeResources()
        {
            this.m_tabPageEmitter.Text = Properties.RealspaceViewResources.String_TabItem_ParticleEmitter;
            this.m_tabPageParticle.Text = Properties.RealspaceViewResources.String_TabItem_ParticleMoving;
            this.m_uiLabelParticleDensity.Text = Properties.RealspaceViewResources.String_Emitter_EmissionRate;
            this.m_uiLabelParticleSpeed.Text = Properties.RealspaceViewResources.String_Emitter_ParticleSpeed;
            this.m_uiLabelEmitterDirection.Text = Properties.RealspaceViewResources.String_GroupBoxEmitterDirection;
            this.m_uiLabelDirectionX.Text = Properties.RealspaceViewResources.String_LabelDirectionX;
            this.m_uiLabelDirectionY.Text = Properties.RealspaceViewResources.String_LabelDirectionY;
            this.m_uiLabelDirectionZ.Text = Properties.RealspaceViewResources.String_LabelDirectionZ;
            this.m_uiLabelOffsetToCenter.Text = Properties.RealspaceViewResources.String_Emitter_OffsetToCenter;
            this.m_uiLabelEmitterLifeTime.Text = Properties.RealspaceViewResources.String_Emitter_LifeTime;
            this.m_uiLabelEmitterRepeatTime.Text = Properties.RealspaceViewResources.String_Emitter_EmitterRepeatTime;
            this.m_uiLabelOffsetAngle.Text = Properties.RealspaceViewResources.String_Emitter_OffsetAngle;
            this.m_uiLabelColorRangeStart.Text = Properties.RealspaceViewResources.String_Emitter_ColorRangeStart;
            this.m_uiLabelColorRangeEnd.Text = Properties.RealspaceViewResources.String_Emitter_ColorRangeEnd;
            this.m_uiLabelParticleLifeTime.Text = Properties.RealspaceViewResources.String_Emitter_ParticleLifeTime;
            this.m_uiTextBoxNumericArrayOffsetToCenter.Headers = new string[] { "X:", "Y:", "Z:"};
        }


        /// <summary>
        /// Truncates the box's numeric value to int for EmissionRate. The Focused guard ignores
        /// text changes that UpdateProperty makes.
        /// </summary>
        private void m_uiTrackBarTextBoxParticleDensity_TextChanged(object sender, EventArgs e)
        {
            try {
                if (this.m_numericTextBoxParticleDensity.Focused) {
                    this.m_emitter.EmissionRate = (int)this.m_numericTextBoxParticleDensity.Value;
                    this.m_parent.IsModified = true;
                }
            } catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// Copies the slider's begin and end values to the emitter's minimum and maximum particle
        /// speed; the designer limits this slider to 0..300.
        /// </summary>
        private void m_doubleSliderTrackBarParticleSpeed_RangeChanged(object sender, EventArgs e)
        {
            try {
                if (this.m_doubleSliderTrackBarParticleSpeed.Focused) {
                    this.m_emitter.MinParticleSpeed = this.m_doubleSliderTrackBarParticleSpeed.BeginValue;
                    this.m_emitter.MaxParticleSpeed = this.m_doubleSliderTrackBarParticleSpeed.EndValue;
                    this.m_parent.IsModified = true;
                }
            } catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// Converts the slider value to a direction component by dividing by 100. For example, 50
        /// becomes 0.5. The Y and Z values are taken from the emitter's current Direction, and a
        /// new Point3D is assigned in place of the old one.
        /// </summary>
        void m_uiTrackBarTextBoxDirectionX_TextChanged(object sender, System.EventArgs e)
        {
            try {
                if (this.m_uiTrackBarTextBoxDirectionX.Focused) {
                    this.m_emitter.Direction = new Point3D(this.m_uiTrackBarTextBoxDirectionX.Value / 100.0, this.m_emitter.Direction.Y, this.m_emitter.Direction.Z);
                    this.m_parent.IsModified = true;
                }
            } catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// Same scaling as the X handler, applied to Y, keeping the current X and Z.
        /// </summary>
        void m_uiTrackBarTextBoxDirectionY_TextChanged(object sender, System.EventArgs e)
        {
            try {
                if (this.m_uiTrackBarTextBoxDirectionY.Focused) {
                    this.m_emitter.Direction = new Point3D(this.m_emitter.Direction.X, this.m_uiTrackBarTextBoxDirectionY.Value / 100.0, this.m_emitter.Direction.Z);
                    this.m_parent.IsModified = true;
                }
            } catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// Same scaling as the X handler, applied to Z, keeping the current X and Y.
        /// </summary>
        void m_uiTrackBarTextBoxDirectionZ_TextChanged(object sender, System.EventArgs e)
        {
            try {
                if (this.m_uiTrackBarTextBoxDirectionZ.Focused) {
                    this.m_emitter.Direction = new Point3D(this.m_emitter.Direction.X, this.m_emitter.Direction.Y, this.m_uiTrackBarTextBoxDirectionZ.Value / 100.0);
                    this.m_parent.IsModified = true;
                }
            } catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        private void m_uiTextBoxNumericArrayOffsetToCenter_ValueChanged(object sender, UI.TextBoxNumericWithHeaderArray.ValueChangedEventHandlerEventArgs e)
        {
            try {
                if (this.m_uiTextBoxNumericArrayOffsetToCenter.Focused) {
                    this.m_emitter.OffsetToCenter = new Point3D(Convert.ToDouble(this.m_uiTextBoxNumericArrayOffsetToCenter.Values[0]), Convert.ToDouble(this.m_uiTextBoxNumericArrayOffsetToCenter.Values[1]), Convert.ToDouble(this.m_uiTextBoxNumericArrayOffsetToCenter.Values[2]));
                    this.m_parent.IsModified = true;
                }
            } catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// Copies the range bar's begin and end values to the emitter's minimum and maximum
        /// lifetime; the designer range is 0..20.
        /// </summary>
        private void m_doubleSliderTrackBarEmitterLifeTime_RangeChanged(object sender, EventArgs e)
        {
            try {
                if (this.m_doubleSliderTrackBarEmitterLifeTime.Focused) {
                    this.m_emitter.MinEmitterLifeTime = this.m_doubleSliderTrackBarEmitterLifeTime.BeginValue;
                    this.m_emitter.MaxEmitterLifeTime = this.m_doubleSliderTrackBarEmitterLifeTime.EndValue;
                    this.m_parent.IsModified = true;
                }
            } catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// Copies the range bar's begin and end values to the emitter's minimum and maximum repeat
        /// time, also limited to 0..20 by the designer.
        /// </summary>
        private void m_doubleSliderTrackBarEmitterRepeatTime_RangeChanged(object sender, EventArgs e)
        {
            try {
                if (this.m_doubleSliderTrackBarEmitterRepeatTime.Focused) {
                    this.m_emitter.MinEmitterRepeatTime = this.m_doubleSliderTrackBarEmitterRepeatTime.BeginValue;
                    this.m_emitter.MaxEmitterRepeatTime = this.m_doubleSliderTrackBarEmitterRepeatTime.EndValue;
                    this.m_parent.IsModified = true;
                }
            } catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// Passes the angle value to OffsetAngle without scaling, within the 0..180 range set in
        /// Load.
        /// </summary>
        private void m_uiTrackBarTextBoxOffsetAngle_TextChanged(object sender, EventArgs e)
        {
            try {
                if (this.m_uiTrackBarTextBoxOffsetAngle.Focused) {
                    this.m_emitter.OffsetAngle = this.m_uiTrackBarTextBoxOffsetAngle.Value;
                    this.m_parent.IsModified = true;
                }
            } catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// Forwards the in-progress colour change to the ColorChanged handler with null arguments.
        /// The emitter is therefore updated while the colour is still being picked, under the same
        /// focus check.
        /// </summary>
        private void m_colorButtonColorRangeStart_ColorChangeContinuing(object sender, EventArgs e)
        {
            m_colorButtonColorRangeStart_ColorChanged(null, null);
        }

        /// <summary>
        /// Writes the start colour only when the button has focus, so the colour UpdateProperty
        /// assigns is not sent back.
        /// </summary>
        private void m_colorButtonColorRangeStart_ColorChanged(object sender, EventArgs e)
        {
            try {
                if (this.m_colorButtonColorRangeStart.Focused) {
                    this.m_emitter.ColorRangeStart = this.m_colorButtonColorRangeStart.Color;
                    this.m_parent.IsModified = true;
                }
            } catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// Forwards the in-progress colour change to the ColorChanged handler, the same way as the
        /// start-colour handler.
        /// </summary>
        private void m_colorButtonColorRangeEnd_ColorChangeContinuing(object sender, EventArgs e)
        {
            m_colorButtonColorRangeEnd_ColorChanged(null, null);
        }

        /// <summary>
        /// Writes the end colour under the same focus rule as the start colour.
        /// </summary>
        private void m_colorButtonColorRangeEnd_ColorChanged(object sender, EventArgs e)
        {
            try {
                if (this.m_colorButtonColorRangeEnd.Focused) {
                    this.m_emitter.ColorRangeEnd = this.m_colorButtonColorRangeEnd.Color;
                    this.m_parent.IsModified = true;
                }
            } catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// Copies the range bar's begin and end values to the emitter's minimum and maximum
        /// particle lifetime; the designer starts both values at 5.
        /// </summary>
        private void m_doubleSliderTrackBarParticleLifeTime_RangeChanged(object sender, EventArgs e)
        {
            try {
                if (this.m_doubleSliderTrackBarParticleLifeTime.Focused) {
                    this.m_emitter.MinParticleLifeTime = this.m_doubleSliderTrackBarParticleLifeTime.BeginValue;
                    this.m_emitter.MaxParticleLifeTime = this.m_doubleSliderTrackBarParticleLifeTime.EndValue;
                    this.m_parent.IsModified = true;
                }
            } catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// Pushes every emitter value into its control, and then always calls EnableEmitterSetting,
        /// even when the emitter is null. The density cap is reset before the density value is
        /// written. Direction components are multiplied by 100 and rounded to int to suit the
        /// -100..100 inputs; for example, 0.257 becomes 25.7 and then 26. The offset angle is
        /// rounded the same way without scaling. The colour buttons are refreshed after their Color
        /// is set so they repaint.
        /// </summary>
        private void UpdateProperty()
        {
            try {
                if (this.m_emitter != null) {
                    this.ResetParticleDensityTextBox();

                    this.m_numericTextBoxParticleDensity.Value = this.m_emitter.EmissionRate;
                    this.m_doubleSliderTrackBarParticleSpeed.SetSliderValue(this.m_emitter.MinParticleSpeed, this.m_emitter.MaxParticleSpeed);
                    UI.ParticlePropertiesManager.PointToAngles(this.m_emitter.Direction);
                    this.m_uiTrackBarTextBoxDirectionX.Value = Convert.ToInt32(Math.Round(this.m_emitter.Direction.X * 100));
                    this.m_uiTrackBarTextBoxDirectionY.Value = Convert.ToInt32(Math.Round(this.m_emitter.Direction.Y * 100));
                    this.m_uiTrackBarTextBoxDirectionZ.Value = Convert.ToInt32(Math.Round(this.m_emitter.Direction.Z * 100));
                    this.m_uiTextBoxNumericArrayOffsetToCenter.Values = new object[] { this.m_emitter.OffsetToCenter.X, this.m_emitter.OffsetToCenter.Y, this.m_emitter.OffsetToCenter.Z};
                    this.m_doubleSliderTrackBarEmitterLifeTime.SetSliderValue(this.m_emitter.MinEmitterLifeTime, this.m_emitter.MaxEmitterLifeTime);
                    this.m_doubleSliderTrackBarEmitterRepeatTime.SetSliderValue(this.m_emitter.MinEmitterRepeatTime, this.m_emitter.MaxEmitterRepeatTime);
                    this.m_uiTrackBarTextBoxOffsetAngle.Value = Convert.ToInt32(Math.Round(this.m_emitter.OffsetAngle));
                    this.m_colorButtonColorRangeStart.Color = this.m_emitter.ColorRangeStart;
                    this.m_colorButtonColorRangeStart.Refresh();
                    this.m_colorButtonColorRangeEnd.Color = this.m_emitter.ColorRangeEnd;
                    this.m_colorButtonColorRangeEnd.Refresh();
                    this.m_doubleSliderTrackBarParticleLifeTime.SetSliderValue(this.m_emitter.MinParticleLifeTime, this.m_emitter.MaxParticleLifeTime);
                }
                this.EnableEmitterSetting();
            } catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// Sets every input control's Enabled to the IsEditable value, leaving the labels and tabs
        /// unchanged. Handlers therefore cannot fire from user input while editing is off.
        /// </summary>
        private void EnableEmitterSetting()
        {
            try {
                this.m_numericTextBoxParticleDensity.Enabled = this.m_isEditable;
                this.m_colorButtonColorRangeEnd.Enabled = this.m_isEditable;
                this.m_colorButtonColorRangeStart.Enabled = this.m_isEditable;
                this.m_uiTextBoxNumericArrayOffsetToCenter.Enabled = this.m_isEditable;
                this.m_doubleSliderTrackBarParticleSpeed.Enabled = this.m_isEditable;
                this.m_doubleSliderTrackBarEmitterRepeatTime.Enabled = this.m_isEditable;
                this.m_doubleSliderTrackBarEmitterLifeTime.Enabled = this.m_isEditable;
                this.m_doubleSliderTrackBarParticleLifeTime.Enabled = this.m_isEditable;
                this.m_uiTrackBarTextBoxDirectionZ.Enabled = this.m_isEditable;
                this.m_uiTrackBarTextBoxDirectionY.Enabled = this.m_isEditable;
                this.m_uiTrackBarTextBoxDirectionX.Enabled = this.m_isEditable;
                this.m_uiTrackBarTextBoxOffsetAngle.Enabled = this.m_isEditable;
            } catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }
    }
}
