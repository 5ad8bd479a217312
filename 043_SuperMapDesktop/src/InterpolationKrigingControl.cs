/*
 * Edits the kriging settings of an interpolation by keeping the Range, Sill, Nugget, Rotation,
 * Mean, Exponent and VariogramMode inputs in step with an InterpolationKrigingParameter held by
 * the base control. Setting Parameter or ParameterKriging copies the parameter's values into the
 * inputs, and UpdateControl then shows or enables Mean or Exponent according to the kriging type.
 * Each input's change handler writes its value back into that same parameter object, and most of
 * them then raise ParameterValidStateChanged so listeners can re-check the parameter. The combo
 * boxes are filled in the constructor, before any parameter is assigned, and the change handlers
 * do nothing while ParameterKriging is null. The dataset and field passed to
 * InitializeDefaultValue are only used to open the histogram dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop;
using InterpolationAlgorithmType = SuperMap.Analyst.SpatialAnalyst.InterpolationAlgorithmType;
using SearchMode = SuperMap.Analyst.SpatialAnalyst.SearchMode;
using VariogramMode = SuperMap.Analyst.SpatialAnalyst.VariogramMode;

namespace SuperMap.Desktop
{
    /// <summary>
    /// KrigingInterpolation参数控制面板
    /// </summary>
    partial class InterpolationKrigingControl : InterpolationSubControl
    {
        #region 变量

        /// <summary>
        /// Point dataset handed to the histogram dialog; it stays null until InitializeDefaultValue
        /// is called.
        /// </summary>
        private DatasetVector m_currentDatasetPoint;
        /// <summary>
        /// Name of the field whose values the histogram dialog shows; it is stored together with
        /// m_currentDatasetPoint and is null until InitializeDefaultValue runs.
        /// </summary>
        private string m_currentFieldName;

        #endregion


        #region 事件
        /// <summary>
        /// 参数有效更改事件
        /// </summary>
        public event  EventHandler ParameterValidStateChanged;  
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public InterpolationKrigingControl()
            : base(InterpolationAlgorithmType.KRIGING)
        {
            // Designer controls must exist before the combo boxes below can be filled.
            InitializeComponent();
            // Filling the combo box selects an item, which raises SelectedIndexChanged; at this
            // point the handler only writes into ParameterKriging if that is already non-null.
            InitializeVariogramMode();
            InitializeExponent();
            // The localized texts and the quad-tree handler are attached on Load rather than here,
            // so they run once the control is about to be shown.
            this.Load += new EventHandler(InterpolationKrigingControl_Load);
        }
        #endregion
        #region 窗体的事件

        private void InterpolationKrigingControl_Load(object sender, EventArgs e)
        {
            // Sets the localized texts and moves the Exponent input onto the Mean input's
            // position.
            InitializeResources();
            // Validate stays hidden even though the designer creates it.
            m_buttonValidate.Visible = false;
            // RadioButtonSearchModeQuadTree comes from the base control; with quad-tree search
            // checked, Rotation is disabled, which matches the handlers ignoring Angle in QUADTREE
            // mode.
            this.RadioButtonSearchModeQuadTree.CheckedChanged += new EventHandler(RadioButtonSearchModeQuadTree_CheckedChanged);
        }
        #endregion
        #region 控件的初始化

        /// <summary>
        /// 初始化控件资源资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                m_buttonVarioGram.Visible = false;
                // Exponent and Mean share one slot; UpdateControl makes exactly one of the pair
                // visible depending on the kriging type.
                m_labelExponent.Location = m_labelMean.Location;
                m_comboBoxExponent.Location = m_textBoxMean.Location;
                m_groupBoxRestParameter.BackColor = Color.Transparent;
                this.m_groupBoxRestParameter.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_InterpolationAnalyst_OtherParameters;
                this.m_labelVariogramMode.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_InterpolationAnalyst_VariogramMode;
                this.m_labelRotation.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_InterpolationAnalyst_Rotation;
                this.m_labelMean.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_InterpolationAnalyst_Mean;
                this.m_labelExponent.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_InterpolationAnalyst_Exponent;
                this.m_labelSill.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_InterpolationAnalyst_Sill;
                this.m_labelRange.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_InterpolationAnalyst_Range;
                this.m_labelNugget.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_InterpolationAnalyst_Nugget;
                this.m_buttonVarioGram.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_InterpolationAnalyst_VarioGram;
                this.m_buttonStatistics.Visible = true;
                this.m_buttonStatistics.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_GraphHistogram;
                this.m_buttonValidate.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_InterpolationAnalyst_Validate;
                
            }
            catch (Exception ex)
            {
                // Any failure while applying resources is only logged as a stack trace to the
                // application output; the labels keep their designer texts.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }
        /// <summary>
        /// 参数列表初始化
        /// </summary>
        public void InitializeDefaultValue(DatasetVector datasetPoint, string filedName)
        {
            // No check is made here; a null dataset or field is passed on as-is when the histogram
            // dialog is opened.
            m_currentDatasetPoint = datasetPoint;
            m_currentFieldName = filedName;
        } 
        #endregion
        #region 重写父类的方法

        /// <summary>
        /// 参数信息
        /// </summary>
        /// <value>The parameter.</value>
        public override InterpolationParameter Parameter
        {
            get
            {
                return base.Parameter;
            }
            set
            {
                // A parameter that is not an InterpolationKrigingParameter becomes null through
                // the "as" cast, so base.Parameter is set to null.
                this.ParameterKriging = value as InterpolationKrigingParameter;
                // Visibility is refreshed only through this setter; assigning ParameterKriging
                // directly updates the values but not which of Mean and Exponent is shown.
                this.UpdateControl();
            }
        }
        /// <summary>
        ///  KrigingInterpolation参数信息
        /// </summary>
        /// <value>The parameter kriging.</value>
        public InterpolationKrigingParameter ParameterKriging
        {
            get
            {
                return base.Parameter as InterpolationKrigingParameter;
            }
            set
            {
                try
                {
                    // The base parameter is stored before the inputs are filled, so any change
                    // events raised by these assignments find ParameterKriging set and write the
                    // same values back into it.
                    base.Parameter = value;
                    if (this.ParameterKriging != null)
                    {
                        this.m_textBoxRange.Value = ParameterKriging.Range;
                        m_textBoxSill.Value = ParameterKriging.Sill;
                        m_textBoxNugget.Value = ParameterKriging.Nugget;
                        // Angle has no meaning for quad-tree search, so Rotation keeps its
                        // previous value in that mode, just as m_textBoxRotation_TextChanged skips
                        // Angle then.
                        if (ParameterKriging.SearchMode != SearchMode.QUADTREE)
                        {
                            this.m_textBoxRotation.Value = ParameterKriging.Angle;
                        }

                        // Only simple kriging uses a known mean; for any other type the box shows
                        // 0 and m_textBoxMean_TextChanged does not copy it back.
                        if (this.ParameterKriging.Type == InterpolationAlgorithmType.SIMPLEKRIGING)
                        {
                            this.m_textBoxMean.Value = ParameterKriging.Mean;
                        }
                        else
                        {
                            this.m_textBoxMean.Value = 0;
                        }
                        if (this.ParameterKriging.Type == InterpolationAlgorithmType.UNIVERSALKRIGING)
                        {
                            // The indices follow the item order set in InitializeExponent: ONE is
                            // index 0, any other exponent maps to index 1 (TWO).
                            if (this.ParameterKriging.Exponent == SuperMap.Analyst.SpatialAnalyst.Exponent.ONE)
                            {
                                this.m_comboBoxExponent.SelectedIndex = 0;
                            }
                            else
                            {
                                this.m_comboBoxExponent.SelectedIndex = 1;
                            }
                        }

                        // The indices follow the item order in InitializeVariogramMode:
                        // EXPONENTIAL 0, GAUSSIAN 1, and any other mode falls to 2, SPHERICAL.
                        // Reordering those items requires changing these indices too.
                        if (this.ParameterKriging.VariogramMode == SuperMap.Analyst.SpatialAnalyst.VariogramMode.EXPONENTIAL)
                        {
                            this.m_comboBoxVariogramMode.SelectedIndex = 0;
                        }
                        else if (this.ParameterKriging.VariogramMode == SuperMap.Analyst.SpatialAnalyst.VariogramMode.GAUSSIAN)
                        {
                            this.m_comboBoxVariogramMode.SelectedIndex = 1;
                        }
                        else
                        {
                            this.m_comboBoxVariogramMode.SelectedIndex = 2;
                        }

                    }
                }
                catch (Exception ex)
                {
                    // A failure here is only logged, so the inputs may be left partly updated.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

            }
        } 
        #endregion
        #region 控件的状态更新

        /// <summary>
        /// 更新控件状态
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                // Universal kriging shows Exponent in place of Mean; for example a SIMPLEKRIGING
                // parameter shows Mean enabled, a UNIVERSALKRIGING one shows only Exponent, and
                // any other type shows Mean disabled.
                this.m_labelMean.Visible = !(this.ParameterKriging.Type == InterpolationAlgorithmType.UNIVERSALKRIGING);
                this.m_textBoxMean.Visible = !(this.ParameterKriging.Type == InterpolationAlgorithmType.UNIVERSALKRIGING);
                this.m_labelExponent.Visible = this.ParameterKriging.Type == InterpolationAlgorithmType.UNIVERSALKRIGING;
                this.m_comboBoxExponent.Visible = this.ParameterKriging.Type == InterpolationAlgorithmType.UNIVERSALKRIGING;
                // Mean may be visible yet disabled: it is editable only for simple kriging.
                this.m_textBoxMean.Enabled = (this.ParameterKriging.Type == InterpolationAlgorithmType.SIMPLEKRIGING);
            }
            catch
            {

            }
        }
        #endregion
        #region 控件动态绑定的初始化

        /// <summary>
        /// 绑定VariogramMode枚举类型
        /// </summary>
        private void InitializeVariogramMode()
        {
            try
            {
                // Clearing first keeps the list at exactly three items if this runs again.
                this.m_comboBoxVariogramMode.Items.Clear();
                SuperMap.Desktop.UI.ComboBoxItem item;
                item = new SuperMap.Desktop.UI.ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.VariogramMode.EXPONENTIAL, SuperMap.Desktop.Properties.SpatialAnalystResources.String_InterpolationAnalyst_VariogramMode_Exponential);
                this.m_comboBoxVariogramMode.Items.Add(item);
                item = new SuperMap.Desktop.UI.ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.VariogramMode.GAUSSIAN, SuperMap.Desktop.Properties.SpatialAnalystResources.String_InterpolationAnalyst_VariogramMode_Gaussian);
                this.m_comboBoxVariogramMode.Items.Add(item);
                item = new SuperMap.Desktop.UI.ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.VariogramMode.SPHERICAL, SuperMap.Desktop.Properties.SpatialAnalystResources.String_InterpolationAnalyst_VariogramMode_Spherical);
                this.m_comboBoxVariogramMode.Items.Add(item);

                // Index 2 is SPHERICAL, the default shown before any parameter is assigned.
                this.m_comboBoxVariogramMode.SelectedIndex = 2;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeExponent()
        {
            try
            {
                // Clearing first keeps the list at exactly two items; their order is relied on by
                // the ParameterKriging setter.
                this.m_comboBoxExponent.Items.Clear();

                SuperMap.Desktop.UI.ComboBoxItem item;
                item = new SuperMap.Desktop.UI.ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.Exponent.ONE, "1");
                this.m_comboBoxExponent.Items.Add(item);
                item = new SuperMap.Desktop.UI.ComboBoxItem(SuperMap.Analyst.SpatialAnalyst.Exponent.TWO, "2");
                this.m_comboBoxExponent.Items.Add(item);
                // Index 0 (ONE) is the default until a universal kriging parameter selects
                // otherwise.
                this.m_comboBoxExponent.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        } 
        #endregion
        #region radioButton和comboBox的事件

        private void RadioButtonSearchModeQuadTree_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Rotation is enabled exactly when quad-tree search is not checked.
                m_textBoxRotation.Enabled = !this.RadioButtonSearchModeQuadTree.Checked;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxVariogramMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                {
                    if (this.ParameterKriging != null)
                    {

                        // With no selection SelectedItem is null and the next line throws, which
                        // the catch below only logs.
                        SuperMap.Desktop.UI.ComboBoxItem comboBoxItem = this.m_comboBoxVariogramMode.SelectedItem as SuperMap.Desktop.UI.ComboBoxItem;
                        // The item's Data holds a VariogramMode because InitializeVariogramMode
                        // stores one in each item; unlike the other handlers, this one raises no
                        // ParameterValidStateChanged.
                        ParameterKriging.VariogramMode = (VariogramMode)comboBoxItem.Data;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void m_textBoxRotation_TextChanged(object sender, EventArgs e)
        {
            try
            {
              
                    if (ParameterKriging != null)
                    {
                        // The box text is ignored in quad-tree mode, so Angle keeps its last value
                        // there.
                        if (ParameterKriging.SearchMode != SearchMode.QUADTREE)
                        {
                            // Value comes from the numeric box, which the designer limits to
                            // 0–360.
                            ParameterKriging.Angle = m_textBoxRotation.Value;
                            if (ParameterValidStateChanged != null)
                            {
                                ParameterValidStateChanged(this, new EventArgs());
                            }
                        }
                    }
                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void m_textBoxMean_TextChanged(object sender, EventArgs e)
        {
            try
            {
              
                    if (ParameterKriging != null)
                    {
                        // For any type other than simple kriging, typing into Mean changes neither
                        // the parameter nor listeners.
                        if (ParameterKriging.Type == InterpolationAlgorithmType.SIMPLEKRIGING)
                        {
                            ParameterKriging.Mean = m_textBoxMean.Value;
                            if (ParameterValidStateChanged != null)
                            {
                                ParameterValidStateChanged(this, new EventArgs());
                            }
                        }
                    }
                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxExponent_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                {
                    if (this.ParameterKriging != null)
                    {

                        // Data holds an Exponent because InitializeExponent stores one in each
                        // item.
                        SuperMap.Desktop.UI.ComboBoxItem comboBoxItem = this.m_comboBoxExponent.SelectedItem as SuperMap.Desktop.UI.ComboBoxItem;
                        ParameterKriging.Exponent = (Exponent)comboBoxItem.Data;
                        if (this.ParameterValidStateChanged != null)
                        {
                            this.ParameterValidStateChanged(this, new EventArgs());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void m_textBoxRange_TextChanged(object sender, EventArgs e)
        {
            try
            {
               
                    if (ParameterKriging != null)
                    {
                        // Range, Sill and Nugget are copied on every text change, whatever the
                        // kriging type or search mode.
                        ParameterKriging.Range = m_textBoxRange.Value;
                        if (ParameterValidStateChanged != null)
                        {
                            ParameterValidStateChanged(this, new EventArgs());
                        }
                    }
                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void m_textBoxSill_TextChanged(object sender, EventArgs e)
        {
            try
            {
              
                    if (ParameterKriging != null)
                    {
                        // Copied on every edit; listeners are told after each assignment so they
                        // can re-check the whole parameter.
                        ParameterKriging.Sill = m_textBoxSill.Value;
                        if (ParameterValidStateChanged != null)
                        {
                            ParameterValidStateChanged(this, new EventArgs());
                        }
                    }
                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxNugget_TextChanged(object sender, EventArgs e)
        {
            try
            {
               
                    if (ParameterKriging != null)
                    {
                        // Copied on every edit and followed by ParameterValidStateChanged.
                        ParameterKriging.Nugget = m_textBoxNugget.Value;
                        if (ParameterValidStateChanged != null)
                        {
                            ParameterValidStateChanged(this, new EventArgs());
                        }
                    }
                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        private void m_buttonStatistics_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the dataset and field given to InitializeDefaultValue; ShowDialog blocks
                // until the histogram dialog is closed.
                _FormGraphHistogram form = new _FormGraphHistogram(this.m_currentDatasetPoint, m_currentFieldName);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any failure building or showing the dialog is written to the application output.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonValidate_Click(object sender, EventArgs e)
        {
        }

        private void m_buttonVarioGram_Click(object sender, EventArgs e)
        {
        }





    }
}
