/*
 * A WinForms control edits the neighbour-search settings of an InterpolationParameter. Three radio
 * buttons pick the search mode, and each mode shows one of two pairs of boxes in the same screen
 * slots: either a radius and count pair, or two quad-tree point limits. Checking a radio switches
 * the labels and visible boxes and writes the mode and its defaults into the shared parameter.
 * Each box's TextChanged handler copies positive values into that same object. Every change raises
 * ParameterValidStateChanged, so a host can re-read ParameterValid.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Analyst.SpatialAnalyst;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Holds no copy of the settings. All edits go straight into the InterpolationParameter object
    /// given through Parameter.
    /// </summary>
    public class InterpolationSubControl : UIUserControl
    {
        private IContainer components;
        internal UIGroupBox m_groupBoxSearchMode;
        private TextBoxNumeric m_textBoxExpectedCount;
        private TextBoxNumeric m_textBoxSearchRadius;
        private UILabel m_labelExpectedCount;
        private UILabel m_labelSearchRadius;
        private UIRadioButton m_radioButtonSearchModeQuadTree;
        private UIRadioButton m_radioButtonSearchModeKdTreeFixedCount;
        private UIRadioButton m_radioButtonSearchModeKdTreeFixedRadius;
        private UILabel m_labelSearchMode;
        private TextBoxNumeric m_numericTextBoxMaxPointCountInNode;
        private TextBoxNumeric m_numericTextBoxMaxPointCountForInterpolation;
        /// <summary>
        /// Object supplied by the caller and changed in place by the radio and text handlers. The
        /// text handlers dereference it without a null check, inside their try blocks.
        /// </summary>
        private InterpolationParameter m_interpolationParameter;
        /// <summary>
        /// Raised after each box edit and each radio change, including a radio being unchecked, and
        /// after Parameter is replaced, even with null.
        /// </summary>
        public event EventHandler ParameterValidStateChanged;

        /// <summary>
        /// Without an algorithm type the quad-tree radio is treated as for Krig, so it stays
        /// visible. The radius starts at 0, which fails the KdTreeFixedRadius check in
        /// ParameterValid until a mode or a user supplies one.
        /// </summary>
        public InterpolationSubControl()
        {
            this.InitializeComponent();
            this.UpdataQuadTreeModeState(InterpolationAlgorithmType.Krig);
            this.m_textBoxSearchRadius.Value = 0.0;
            this.Load += new EventHandler(this.InterpolationSubControl_Load);
        }

        /// <summary>
        /// Same as the default constructor, except that the given algorithm type decides whether
        /// the quad-tree radio is shown.
        /// </summary>
        public InterpolationSubControl(InterpolationAlgorithmType type)
        {
            this.InitializeComponent();
            this.UpdataQuadTreeModeState(type);
            this.m_textBoxSearchRadius.Value = 0.0;
            this.Load += new EventHandler(this.InterpolationSubControl_Load);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once the control loads. After the captions are set, the quad-tree boxes are moved
        /// onto the positions of the radius and count boxes. The designer places them a few pixels
        /// apart, so without this step the two pairs would not line up when the radio handlers swap
        /// their visibility.
        /// </summary>
        private void InterpolationSubControl_Load(object sender, EventArgs e)
        {
            this.InitializeResources();
            this.m_numericTextBoxMaxPointCountForInterpolation.Location = this.m_textBoxSearchRadius.Location;
            this.m_numericTextBoxMaxPointCountInNode.Location = this.m_textBoxExpectedCount.Location;
        }

        /// <summary>
        /// If a resource lookup throws, only the stack trace goes to the application output, and
        /// the designer's English captions remain.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.m_groupBoxSearchMode.BackColor = System.Drawing.Color.Transparent;
                this.m_groupBoxSearchMode.Text = SpatialAnalystResources.String_InterpolationAnalyst_SearchModeSetting;
                this.m_labelSearchMode.Text = SpatialAnalystResources.String_InterpolationAnalyst_SearchMode;
                this.m_radioButtonSearchModeQuadTree.Text = SpatialAnalystResources.String_InterpolationAnalyst_SearchMode_QuadTree;
                this.m_radioButtonSearchModeKdTreeFixedRadius.Text = SpatialAnalystResources.String_InterpolationAnalyst_SearchMode_KdTreeFixedRadius;
                this.m_radioButtonSearchModeKdTreeFixedCount.Text = SpatialAnalystResources.String_InterpolationAnalyst_SearchMode_KdTreeFixedCount;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Designer layout. The English captions are placeholders that InitializeResources and the
        /// radio handlers replace. The three count boxes accept positive integers from 1 to
        /// int.MaxValue. The radius box has a minimum of 0 and no maximum set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxSearchMode = new UIGroupBox();
            this.m_numericTextBoxMaxPointCountInNode = new TextBoxNumeric();
            this.m_textBoxExpectedCount = new TextBoxNumeric();
            this.m_numericTextBoxMaxPointCountForInterpolation = new TextBoxNumeric();
            this.m_textBoxSearchRadius = new TextBoxNumeric();
            this.m_labelExpectedCount = new UILabel();
            this.m_labelSearchRadius = new UILabel();
            this.m_radioButtonSearchModeQuadTree = new UIRadioButton();
            this.m_radioButtonSearchModeKdTreeFixedCount = new UIRadioButton();
            this.m_radioButtonSearchModeKdTreeFixedRadius = new UIRadioButton();
            this.m_labelSearchMode = new UILabel();
            this.m_groupBoxSearchMode.SuspendLayout();
            base.SuspendLayout();
            this.m_groupBoxSearchMode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_groupBoxSearchMode.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSearchMode.Controls.Add(this.m_numericTextBoxMaxPointCountInNode);
            this.m_groupBoxSearchMode.Controls.Add(this.m_textBoxExpectedCount);
            this.m_groupBoxSearchMode.Controls.Add(this.m_numericTextBoxMaxPointCountForInterpolation);
            this.m_groupBoxSearchMode.Controls.Add(this.m_textBoxSearchRadius);
            this.m_groupBoxSearchMode.Controls.Add(this.m_labelExpectedCount);
            this.m_groupBoxSearchMode.Controls.Add(this.m_labelSearchRadius);
            this.m_groupBoxSearchMode.Controls.Add(this.m_radioButtonSearchModeQuadTree);
            this.m_groupBoxSearchMode.Controls.Add(this.m_radioButtonSearchModeKdTreeFixedCount);
            this.m_groupBoxSearchMode.Controls.Add(this.m_radioButtonSearchModeKdTreeFixedRadius);
            this.m_groupBoxSearchMode.Controls.Add(this.m_labelSearchMode);
            this.m_groupBoxSearchMode.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxSearchMode.Name = "m_groupBoxSearchMode";
            this.m_groupBoxSearchMode.Size = new System.Drawing.Size(0x20f, 0x63);
            this.m_groupBoxSearchMode.TabIndex = 0;
            this.m_groupBoxSearchMode.TabStop = false;
            this.m_groupBoxSearchMode.Text = "Search Mode Setting";
            this.m_numericTextBoxMaxPointCountInNode.DecimalDigits = 0x16;
            this.m_numericTextBoxMaxPointCountInNode.Location = new System.Drawing.Point(0x62, 0x3f);
            this.m_numericTextBoxMaxPointCountInNode.MaxValue = 2147483647.0;
            this.m_numericTextBoxMaxPointCountInNode.MinValue = 1.0;
            this.m_numericTextBoxMaxPointCountInNode.Name = "m_numericTextBoxMaxPointCountInNode";
            this.m_numericTextBoxMaxPointCountInNode.NeedLimitDecimalDigits = false;
            this.m_numericTextBoxMaxPointCountInNode.Size = new System.Drawing.Size(0x1a7, 0x15);
            this.m_numericTextBoxMaxPointCountInNode.TabIndex = 8;
            this.m_numericTextBoxMaxPointCountInNode.Text = "";
            this.m_numericTextBoxMaxPointCountInNode.TextAlign = HorizontalAlignment.Left;
            this.m_numericTextBoxMaxPointCountInNode.Value = 0.0;
            this.m_numericTextBoxMaxPointCountInNode.ValueType = TextBoxNumeric.NumericType.PInteger;
            this.m_numericTextBoxMaxPointCountInNode.TextChanged += new EventHandler(this.m_numericTextBoxMaxPointCountInNode_TextChanged);
            this.m_textBoxExpectedCount.DecimalDigits = 0x16;
            this.m_textBoxExpectedCount.Location = new System.Drawing.Point(0x5f, 0x45);
            this.m_textBoxExpectedCount.MaxValue = 2147483647.0;
            this.m_textBoxExpectedCount.MinValue = 1.0;
            this.m_textBoxExpectedCount.Name = "m_textBoxExpectedCount";
            this.m_textBoxExpectedCount.NeedLimitDecimalDigits = false;
            this.m_textBoxExpectedCount.Size = new System.Drawing.Size(0x1a7, 0x15);
            this.m_textBoxExpectedCount.TabIndex = 9;
            this.m_textBoxExpectedCount.Text = "";
            this.m_textBoxExpectedCount.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxExpectedCount.Value = 0.0;
            this.m_textBoxExpectedCount.ValueType = TextBoxNumeric.NumericType.PInteger;
            this.m_textBoxExpectedCount.TextChanged += new EventHandler(this.m_textBoxExpectedCount_TextChanged);
            this.m_numericTextBoxMaxPointCountForInterpolation.DecimalDigits = 0x16;
            this.m_numericTextBoxMaxPointCountForInterpolation.Location = new System.Drawing.Point(0x62, 0x24);
            this.m_numericTextBoxMaxPointCountForInterpolation.MaxValue = 2147483647.0;
            this.m_numericTextBoxMaxPointCountForInterpolation.MinValue = 1.0;
            this.m_numericTextBoxMaxPointCountForInterpolation.Name = "m_numericTextBoxMaxPointCountForInterpolation";
            this.m_numericTextBoxMaxPointCountForInterpolation.NeedLimitDecimalDigits = false;
            this.m_numericTextBoxMaxPointCountForInterpolation.Size = new System.Drawing.Size(0x1a8, 0x15);
            this.m_numericTextBoxMaxPointCountForInterpolation.TabIndex = 5;
            this.m_numericTextBoxMaxPointCountForInterpolation.Text = "";
            this.m_numericTextBoxMaxPointCountForInterpolation.TextAlign = HorizontalAlignment.Left;
            this.m_numericTextBoxMaxPointCountForInterpolation.Value = 0.0;
            this.m_numericTextBoxMaxPointCountForInterpolation.ValueType = TextBoxNumeric.NumericType.PInteger;
            this.m_numericTextBoxMaxPointCountForInterpolation.TextChanged += new EventHandler(this.m_numericTextBoxMaxPointCountForInterpolation_TextChanged);
            this.m_textBoxSearchRadius.DecimalDigits = 0x16;
            this.m_textBoxSearchRadius.Location = new System.Drawing.Point(0x5f, 0x2a);
            this.m_textBoxSearchRadius.MinValue = 0.0;
            this.m_textBoxSearchRadius.Name = "m_textBoxSearchRadius";
            this.m_textBoxSearchRadius.NeedLimitDecimalDigits = false;
            this.m_textBoxSearchRadius.Size = new System.Drawing.Size(0x1a8, 0x15);
            this.m_textBoxSearchRadius.TabIndex = 6;
            this.m_textBoxSearchRadius.Text = "";
            this.m_textBoxSearchRadius.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxSearchRadius.Value = 0.0;
            this.m_textBoxSearchRadius.TextChanged += new EventHandler(this.m_textBoxSearchRadius_TextChanged);
            this.m_labelExpectedCount.AutoSize = true;
            this.m_labelExpectedCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelExpectedCount.Location = new System.Drawing.Point(6, 0x48);
            this.m_labelExpectedCount.Name = "m_labelExpectedCount";
            this.m_labelExpectedCount.Size = new System.Drawing.Size(0x29, 12);
            this.m_labelExpectedCount.TabIndex = 7;
            this.m_labelExpectedCount.Text = "Count:";
            this.m_labelSearchRadius.AutoSize = true;
            this.m_labelSearchRadius.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSearchRadius.Location = new System.Drawing.Point(6, 0x2d);
            this.m_labelSearchRadius.Name = "m_labelSearchRadius";
            this.m_labelSearchRadius.Size = new System.Drawing.Size(0x2f, 12);
            this.m_labelSearchRadius.TabIndex = 4;
            this.m_labelSearchRadius.Text = "Radius:";
            this.m_radioButtonSearchModeQuadTree.AutoSize = true;
            this.m_radioButtonSearchModeQuadTree.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonSearchModeQuadTree.Location = new System.Drawing.Point(0x131, 0x16);
            this.m_radioButtonSearchModeQuadTree.Name = "m_radioButtonSearchModeQuadTree";
            this.m_radioButtonSearchModeQuadTree.Size = new System.Drawing.Size(0x47, 0x10);
            this.m_radioButtonSearchModeQuadTree.TabIndex = 3;
            this.m_radioButtonSearchModeQuadTree.TabStop = true;
            this.m_radioButtonSearchModeQuadTree.Text = "QuadTree";
            this.m_radioButtonSearchModeQuadTree.UseVisualStyleBackColor = false;
            this.m_radioButtonSearchModeQuadTree.CheckedChanged += new EventHandler(this.m_radioButtonSearchModeQuadTree_CheckedChanged);
            this.m_radioButtonSearchModeKdTreeFixedCount.AutoSize = true;
            this.m_radioButtonSearchModeKdTreeFixedCount.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonSearchModeKdTreeFixedCount.Location = new System.Drawing.Point(0x5f, 20);
            this.m_radioButtonSearchModeKdTreeFixedCount.Name = "m_radioButtonSearchModeKdTreeFixedCount";
            this.m_radioButtonSearchModeKdTreeFixedCount.Size = new System.Drawing.Size(0x77, 0x10);
            this.m_radioButtonSearchModeKdTreeFixedCount.TabIndex = 1;
            this.m_radioButtonSearchModeKdTreeFixedCount.TabStop = true;
            this.m_radioButtonSearchModeKdTreeFixedCount.Text = "KdTreeFixedCount";
            this.m_radioButtonSearchModeKdTreeFixedCount.UseVisualStyleBackColor = false;
            this.m_radioButtonSearchModeKdTreeFixedCount.CheckedChanged += new EventHandler(this.m_radioButtonSearchModeKdTreeFixedCount_CheckedChanged);
            this.m_radioButtonSearchModeKdTreeFixedRadius.AutoSize = true;
            this.m_radioButtonSearchModeKdTreeFixedRadius.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonSearchModeKdTreeFixedRadius.Location = new System.Drawing.Point(200, 20);
            this.m_radioButtonSearchModeKdTreeFixedRadius.Name = "m_radioButtonSearchModeKdTreeFixedRadius";
            this.m_radioButtonSearchModeKdTreeFixedRadius.Size = new System.Drawing.Size(0x7d, 0x10);
            this.m_radioButtonSearchModeKdTreeFixedRadius.TabIndex = 2;
            this.m_radioButtonSearchModeKdTreeFixedRadius.TabStop = true;
            this.m_radioButtonSearchModeKdTreeFixedRadius.Text = "KdTreeFixedRadius";
            this.m_radioButtonSearchModeKdTreeFixedRadius.UseVisualStyleBackColor = false;
            this.m_radioButtonSearchModeKdTreeFixedRadius.CheckedChanged += new EventHandler(this.m_radioButtonSearchModeKdTreeFixedRadius_CheckedChanged);
            this.m_labelSearchMode.AutoSize = true;
            this.m_labelSearchMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSearchMode.Location = new System.Drawing.Point(6, 0x16);
            this.m_labelSearchMode.Name = "m_labelSearchMode";
            this.m_labelSearchMode.Size = new System.Drawing.Size(0x4d, 12);
            this.m_labelSearchMode.TabIndex = 0;
            this.m_labelSearchMode.Text = "Search Mode:";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            base.Controls.Add(this.m_groupBoxSearchMode);
            base.Name = "InterpolationSubControl";
            base.Size = new System.Drawing.Size(0x215, 0x69);
            this.m_groupBoxSearchMode.ResumeLayout(false);
            this.m_groupBoxSearchMode.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Exposes the quad-tree radio itself, typed as the base RadioButton.
        /// </summary>
        public RadioButton RadioButtonSearchModeQuadTree
        {
            get
            {
                return this.m_radioButtonSearchModeQuadTree;
            }
        }

        /// <summary>
        /// The getter returns the live object, including every edit made through the boxes.
        /// </summary>
        public virtual InterpolationParameter Parameter
        {
            set
            {
                try
                {
                    // Assigning the object that is already held does nothing: no refresh and no
                    // event.
                    if (!ReferenceEquals(this.m_interpolationParameter, value))
                    {
                        this.m_interpolationParameter = value;
                        if (this.m_interpolationParameter != null)
                        {
                            // The stored values are read before a radio is checked, because the
                            // radio handlers write their defaults through to the parameter. The
                            // quad-tree values can be read only in quad-tree mode.
                            int maxPointCountForInterpolation = 0;
                            int maxPointCountInNode = 0;
                            if (this.m_interpolationParameter.SearchMode == SearchMode.QuadTree)
                            {
                                maxPointCountForInterpolation = this.m_interpolationParameter.MaxPointCountForInterpolation;
                                maxPointCountInNode = this.m_interpolationParameter.MaxPointCountInNode;
                            }
                            int expectedCount = this.m_interpolationParameter.ExpectedCount;
                            double searchRadius = this.m_interpolationParameter.SearchRadius;
                            // A mode with no case here leaves the radios as they are. A radio that
                            // is already checked raises no CheckedChanged, so its defaults, labels
                            // and box visibility are not reapplied.
                            switch (this.m_interpolationParameter.SearchMode)
                            {
                                case SearchMode.QuadTree:
                                    this.m_radioButtonSearchModeQuadTree.Checked = true;
                                    break;

                                case SearchMode.KdTreeFixedRadius:
                                    this.m_radioButtonSearchModeKdTreeFixedRadius.Checked = true;
                                    break;

                                case SearchMode.KdTreeFixedCount:
                                    this.m_radioButtonSearchModeKdTreeFixedCount.Checked = true;
                                    break;
                            }
                            // Runs after the radio is chosen. Hiding the quad-tree radio therefore
                            // neither unchecks it nor changes the parameter's mode.
                            this.UpdataQuadTreeModeState(this.m_interpolationParameter.Type);
                            // Puts the values read above back into the boxes of the active mode,
                            // replacing the radio's defaults. For example, a fixed-radius
                            // parameter with radius 250 and count 8 first gets the bounds-based
                            // radius and count 5, then shows 250 and 8 again.
                            if (this.m_interpolationParameter.SearchMode == SearchMode.QuadTree)
                            {
                                this.m_numericTextBoxMaxPointCountForInterpolation.Value = maxPointCountForInterpolation;
                                this.m_numericTextBoxMaxPointCountInNode.Value = maxPointCountInNode;
                            }
                            else
                            {
                                this.m_textBoxExpectedCount.Value = (double) expectedCount;
                                this.m_textBoxSearchRadius.Value = searchRadius;
                            }
                        }
                        if (this.ParameterValidStateChanged != null)
                        {
                            this.ParameterValidStateChanged(this, new EventArgs());
                        }
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
            }
            get
            {
                return this.m_interpolationParameter;
            }
        }

        /// <summary>
        /// Judges the boxes, not the parameter, and returns false when no parameter is set. Each
        /// mode checks only its own visible boxes. KdTreeFixedCount with radius 0 and count 12 is
        /// valid, while KdTreeFixedRadius with radius 0 is not.
        /// </summary>
        public virtual bool ParameterValid
        {
            get
            {
                bool valid = false;
                if (this.m_interpolationParameter != null)
                {
                    if (this.m_interpolationParameter.SearchMode == SearchMode.KdTreeFixedRadius)
                    {
                        valid = (this.m_textBoxSearchRadius.Value > 0.0) && (this.m_textBoxExpectedCount.Value > 0.0);
                    }
                    else if (this.m_interpolationParameter.SearchMode == SearchMode.QuadTree)
                    {
                        valid = (this.m_numericTextBoxMaxPointCountInNode.Value > 0.0) && (this.m_numericTextBoxMaxPointCountForInterpolation.Value > 0.0);
                    }
                    else
                    {
                        valid = this.m_textBoxExpectedCount.Value > 0.0;
                    }
                }
                return valid;
            }
        }

        /// <summary>
        /// IDW, RBF and Density hide the quad-tree radio, while Spline and Krig show it. Any other
        /// type leaves its visibility unchanged.
        /// </summary>
        private void UpdataQuadTreeModeState(InterpolationAlgorithmType type)
        {
            try
            {
                if (type == InterpolationAlgorithmType.IDW)
                {
                    this.m_radioButtonSearchModeQuadTree.Visible = false;
                }
                else if (type == InterpolationAlgorithmType.Spline)
                {
                    this.m_radioButtonSearchModeQuadTree.Visible = true;
                }
                else if (type == InterpolationAlgorithmType.Krig)
                {
                    this.m_radioButtonSearchModeQuadTree.Visible = true;
                }
                if (type == InterpolationAlgorithmType.RBF)
                {
                    this.m_radioButtonSearchModeQuadTree.Visible = false;
                }
                if (type == InterpolationAlgorithmType.Density)
                {
                    this.m_radioButtonSearchModeQuadTree.Visible = false;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Zero or empty input leaves the parameter's value unchanged, but the event still fires,
        /// so ParameterValid reports the box as invalid. The value is truncated to an int, so 20.9
        /// is stored as 20.
        /// </summary>
        private void m_numericTextBoxMaxPointCountForInterpolation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_numericTextBoxMaxPointCountForInterpolation.Value > 0.0)
                {
                    this.m_interpolationParameter.MaxPointCountForInterpolation = (int) this.m_numericTextBoxMaxPointCountForInterpolation.Value;
                }
                if (this.ParameterValidStateChanged != null)
                {
                    this.ParameterValidStateChanged(this, new EventArgs());
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same rule as the interpolation-count handler, applied to the per-node limit. Only
        /// positive values are copied into the parameter.
        /// </summary>
        private void m_numericTextBoxMaxPointCountInNode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_numericTextBoxMaxPointCountInNode.Value > 0.0)
                {
                    this.m_interpolationParameter.MaxPointCountInNode = (int) this.m_numericTextBoxMaxPointCountInNode.Value;
                }
                if (this.ParameterValidStateChanged != null)
                {
                    this.ParameterValidStateChanged(this, new EventArgs());
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Fixed-count mode relabels the radius box as a maximum radius, resets it to 0, and sets
        /// the count to 12 within 1 to int.MaxValue. The radios share one group, so the quad-tree
        /// radio reads unchecked here. That shows the radius and count pair and hides the quad-tree
        /// boxes.
        /// </summary>
        private void m_radioButtonSearchModeKdTreeFixedCount_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_radioButtonSearchModeKdTreeFixedCount.Checked && (this.m_interpolationParameter != null))
            {
                this.m_interpolationParameter.SearchMode = SearchMode.KdTreeFixedCount;
                this.m_labelSearchRadius.Text = SpatialAnalystResources.String_InterpolationAnalyst_MaxSearchRadius;
                this.m_labelExpectedCount.Text = SpatialAnalystResources.String_InterpolationAnalyst_ExpectedCount;
                // Setting Value directly does not apply this mode's limits. The count range is
                // widened only after 12 is written, which matters when leaving fixed-radius mode,
                // where the maximum was 12.
                this.m_textBoxSearchRadius.Value = 0.0;
                this.m_textBoxExpectedCount.Value = 12.0;
                this.m_textBoxExpectedCount.MinValue = 1.0;
                this.m_textBoxExpectedCount.MaxValue = 2147483647.0;
                this.m_textBoxSearchRadius.Visible = !this.m_radioButtonSearchModeQuadTree.Checked;
                this.m_textBoxExpectedCount.Visible = !this.m_radioButtonSearchModeQuadTree.Checked;
                this.m_numericTextBoxMaxPointCountForInterpolation.Visible = this.m_radioButtonSearchModeQuadTree.Checked;
                this.m_numericTextBoxMaxPointCountInNode.Visible = this.m_radioButtonSearchModeQuadTree.Checked;
            }
            if (this.ParameterValidStateChanged != null)
            {
                this.ParameterValidStateChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Fixed-radius mode sets the count to 5 and limits it to 2 through 12. The radius defaults
        /// to a fifth of the bounds' shorter side, truncated to an integer.
        /// </summary>
        private void m_radioButtonSearchModeKdTreeFixedRadius_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_radioButtonSearchModeKdTreeFixedRadius.Checked && (this.m_interpolationParameter != null))
            {
                this.m_interpolationParameter.SearchMode = SearchMode.KdTreeFixedRadius;
                this.m_labelSearchRadius.Text = SpatialAnalystResources.String_InterpolationAnalyst_SearchRadius;
                this.m_labelExpectedCount.Text = SpatialAnalystResources.String_InterpolationAnalyst_MinExpectedCount;
                // Example: bounds of 1000 × 640 give min 640, then 640 / 5 = 128, so the radius is
                // 128. Bounds of 3 × 4 give 0.6, truncated to 0, which leaves ParameterValid false
                // until a radius is typed.
                double shorterSide = Math.Min(this.m_interpolationParameter.Bounds.Width, this.m_interpolationParameter.Bounds.Height);
                this.m_textBoxSearchRadius.Value = (int) (shorterSide / 5.0);
                this.m_textBoxExpectedCount.Value = 5.0;
                this.m_textBoxExpectedCount.MinValue = 2.0;
                this.m_textBoxExpectedCount.MaxValue = 12.0;
                this.m_textBoxSearchRadius.Visible = !this.m_radioButtonSearchModeQuadTree.Checked;
                this.m_textBoxExpectedCount.Visible = !this.m_radioButtonSearchModeQuadTree.Checked;
                this.m_numericTextBoxMaxPointCountForInterpolation.Visible = this.m_radioButtonSearchModeQuadTree.Checked;
                this.m_numericTextBoxMaxPointCountInNode.Visible = this.m_radioButtonSearchModeQuadTree.Checked;
            }
            if (this.ParameterValidStateChanged != null)
            {
                this.ParameterValidStateChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Quad-tree mode reuses the radius and count labels for the quad-tree captions. It
        /// defaults to 20 interpolation points with a minimum of 4 and 5 points per node with a
        /// minimum of 1. It shows the quad-tree boxes and hides the radius and count pair, which
        /// sit in the same slots after Load.
        /// </summary>
        private void m_radioButtonSearchModeQuadTree_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_radioButtonSearchModeQuadTree.Checked && (this.m_interpolationParameter != null))
            {
                this.m_interpolationParameter.SearchMode = SearchMode.QuadTree;
                this.m_labelSearchRadius.Text = SpatialAnalystResources.String_InterpolationAnalyst_QuadTree_Max_IntePolate_Point;
                this.m_labelExpectedCount.Text = SpatialAnalystResources.String_InterpolationAnalyst_QuadTree_MaxPoint_InBlock;
                this.m_numericTextBoxMaxPointCountForInterpolation.Value = 20.0;
                this.m_numericTextBoxMaxPointCountForInterpolation.MinValue = 4.0;
                this.m_numericTextBoxMaxPointCountInNode.Value = 5.0;
                this.m_numericTextBoxMaxPointCountInNode.MinValue = 1.0;
                this.m_textBoxSearchRadius.Visible = !this.m_radioButtonSearchModeQuadTree.Checked;
                this.m_textBoxExpectedCount.Visible = !this.m_radioButtonSearchModeQuadTree.Checked;
                this.m_numericTextBoxMaxPointCountForInterpolation.Visible = this.m_radioButtonSearchModeQuadTree.Checked;
                this.m_numericTextBoxMaxPointCountInNode.Visible = this.m_radioButtonSearchModeQuadTree.Checked;
            }
            if (this.ParameterValidStateChanged != null)
            {
                this.ParameterValidStateChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Only positive counts are copied, truncated to int. Because this box serves both kd-tree
        /// modes, its value goes to ExpectedCount whichever of those modes is active.
        /// </summary>
        private void m_textBoxExpectedCount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxExpectedCount.Value > 0.0)
                {
                    this.m_interpolationParameter.ExpectedCount = (int) this.m_textBoxExpectedCount.Value;
                }
                if (this.ParameterValidStateChanged != null)
                {
                    this.ParameterValidStateChanged(this, new EventArgs());
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Unlike the count handlers, the radius is copied as a double without truncation. A radius
        /// of 0 is never written, so the parameter keeps its previous radius while the box shows 0.
        /// </summary>
        private void m_textBoxSearchRadius_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxSearchRadius.Value > 0.0)
                {
                    this.m_interpolationParameter.SearchRadius = this.m_textBoxSearchRadius.Value;
                }
                if (this.ParameterValidStateChanged != null)
                {
                    this.ParameterValidStateChanged(this, new EventArgs());
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
