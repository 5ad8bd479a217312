/*
 * Edits the expression, opacity, font scale and text style of a 3D label theme on a scene layer
 * through a combo box, two numeric boxes and a text style picker. Callers set DatasetVector,
 * Layer3DDataset and FormScene, then Theme3DLabel, whose setter fills the controls from the theme
 * via UpdateControl while m_bUpdateValue holds back the change handlers. Each user edit writes
 * into the theme object and then either calls UpdateTheme3D at once, when
 * GlobalParameters.ThemeInstantRefresh is on, or sets the NeedUpDataTheme flag for a later
 * refresh. UpdateTheme3D pushes the edited values and the picker's billboard mode and anchor point
 * onto the layer, updates its data and refreshes the scene.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Opacity is shown to the user as 100 minus the theme's OpaqueRate, so a box value of 30
	/// stores 70; every conversion between the box and the theme applies that same subtraction.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "SplitContainerCoupling")]
    internal class _ControlTheme3DLabelProperty : UIUserControl
	{
        #region 私有数据成员
		/// <summary>
		/// Shows range or parse errors beside the numeric boxes; cleared on valid input and
		/// whenever a numeric box loses focus.
		/// </summary>
		private ErrorProvider m_errorProvider;
		/// <summary>
		/// True only while UpdateControl loads the theme into the controls, so the handlers those
		/// assignments trigger don't write the loaded values back or refresh the layer; lowered
		/// again in UpdateControl's finally block.
		/// </summary>
		private bool m_bUpdateValue;
		private DatasetVector m_datasetVector;
		/// <summary>
		/// Theme object that the handlers edit; the handlers read it directly, so it must be set
		/// before the user edits anything.
		/// </summary>
		private Theme3DLabel m_themeLabel3D;
		private IFormScene m_formScene;
		private Layer3DDataset m_layer3DDataset;
		/// <summary>
		/// Set when an edit is made with instant refresh off, meaning the layer is out of date;
		/// UpdateTheme3D clears it after a successful refresh.
		/// </summary>
		private bool m_IsNeedUpDataTheme;

        private IContainer components;
        private UIComboBox m_comboBoxExpression;
        private UILabel m_labelExpression;
        private TextStylePicker m_textStylePicker;
        private NumericUpDown m_numericUpDownOpaqueRate;
        private NumericUpDown m_numericUpDownFontScale;
        private UILabel m_labelFontScale;
        private UILabel m_labelOpaqueRate;
        #endregion

        #region 构造函数
        public _ControlTheme3DLabelProperty()
        {
            // InitializeComponent must run first because InitializeResources and the event hookups
            // below use the controls it creates.
            InitializeComponent();
            this.InitializeResources();

            m_errorProvider = new ErrorProvider();
            m_bUpdateValue = false;

            // TextChanged and LostFocus are hooked here, while ValueChanged and the combo box
            // events are hooked inside InitializeComponent.
            this.m_textStylePicker.TextStyleChanged += new TextStyleChangedEventHandler(m_textStylePicker_TextStyleChanged);
            this.m_numericUpDownOpaqueRate.TextChanged += new EventHandler(m_numericUpDownOpaqueRate_TextChanged);
            this.m_numericUpDownFontScale.TextChanged += new EventHandler(m_numericUpDownFontScale_TextChanged);
            this.m_numericUpDownOpaqueRate.LostFocus += new EventHandler(NumericUpDown_LostFocus);
            this.m_numericUpDownFontScale.LostFocus += new EventHandler(NumericUpDown_LostFocus);

            this.m_formScene = null;
            this.m_themeLabel3D = null;
            this.m_datasetVector = null;

            // 设置字体缩放的最大值
            this.m_numericUpDownFontScale.Maximum = new decimal(new int[] { -1, -1, -1, 0 });
        }

        #endregion

        #region
        /// <summary>
        /// Handles typing in the font scale box, only while it has focus, so programmatic text
        /// changes are ignored; a negative value shows the range error and unparsable text shows
        /// the exception message, and in both cases nothing is applied.
        /// </summary>
        private void m_numericUpDownFontScale_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_numericUpDownFontScale.Focused)
                {
                    try
                    {
                        double fontScale = Convert.ToDouble(m_numericUpDownFontScale.Text);
                        if (fontScale >= 0)
                        {
                            m_errorProvider.Clear();

                            // Skipped during UpdateControl so loading the theme doesn't count as
                            // an edit.
                            if (!m_bUpdateValue)
                            {
                                double i = Convert.ToDouble(fontScale);

                                // Writes and refreshes only when Toolkit.IsZero does not report
                                // the difference as zero, so typing that leaves the scale
                                // unchanged triggers no refresh.
                                if (!Toolkit.IsZero(m_themeLabel3D.UniformStyle.FontScale - i))
                                {
                                    m_themeLabel3D.UniformStyle.FontScale = i;

                                    // With instant refresh on, the layer updates now; otherwise
                                    // the flag records the pending change for the owner.
                                    if (GlobalParameters.ThemeInstantRefresh)
                                    {
                                        UpdateTheme3D();
                                    }
                                    else
                                    {
                                        m_IsNeedUpDataTheme = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            m_errorProvider.SetIconAlignment(m_numericUpDownFontScale, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                            m_errorProvider.SetError(m_numericUpDownFontScale, RealspaceViewResources.String_Error_FontScaleValueRange);
                        }
                    }
                    catch(Exception ex)
                    {
                        m_errorProvider.SetIconAlignment(m_numericUpDownFontScale, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                        m_errorProvider.SetError(m_numericUpDownFontScale, ex.Message);
                    }
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same pattern as the font scale handler, but the valid range is 0 to 100 and the stored
        /// value is inverted: typing 30 stores OpaqueRate 70.
        /// </summary>
        private void m_numericUpDownOpaqueRate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_numericUpDownOpaqueRate.Focused)
                {
                    try
                    {
                        double opaqueRate = Convert.ToDouble(m_numericUpDownOpaqueRate.Text);
                        if (opaqueRate >= 0 && opaqueRate <= 100)
                        {
                            m_errorProvider.Clear();

                            if (!m_bUpdateValue)
                            {
                                // The cast truncates, so 30.7 becomes 30 and stores 70.
                                int i = 100 - (int)opaqueRate;

                                if (m_themeLabel3D.UniformStyle.OpaqueRate != i)
                                {
                                    m_themeLabel3D.UniformStyle.OpaqueRate = i;

                                    if (GlobalParameters.ThemeInstantRefresh)
                                    {
                                        UpdateTheme3D();
                                    }
                                    else
                                    {
                                        m_IsNeedUpDataTheme = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            m_errorProvider.SetIconAlignment(m_numericUpDownOpaqueRate, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                            m_errorProvider.SetError(m_numericUpDownOpaqueRate, RealspaceViewResources.String_Error_OpaqueRateValueRange);
                        }
                    }
                    catch(Exception ex)
                    {
                        m_errorProvider.SetIconAlignment(m_numericUpDownOpaqueRate, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                        m_errorProvider.SetError(m_numericUpDownOpaqueRate, ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更改透明度和字体缩放时，设值失败后无法再次设值问题解决
        /// </summary>
        private void NumericUpDown_LostFocus(object sender, EventArgs e)
        {
            // When the user has left the box empty, puts the box's current Value back as text so
            // it shows a number again and the next typed value is parsed; any error icon from the
            // typed text is cleared as well.
            try
            {
                m_errorProvider.Clear();
                NumericUpDown numericUpDown = sender as NumericUpDown;
                if (numericUpDown.Text.Length == 0)
                {
                    numericUpDown.Text = numericUpDown.Value.ToString();
                }
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Picker changes are not copied here; UpdateTheme3D reads the picker's style directly, so
        /// this handler only triggers or schedules the refresh.
        /// </summary>
        private void m_textStylePicker_TextStyleChanged(object sender, TextStyleChangedEventArgs e)
        {
            try
            {
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    UpdateTheme3D();
                }
                else
                {
                    m_IsNeedUpDataTheme = true;
                }
            }
            catch
            {
            }
        }

        private void m_ThemeLabel3DUniformStyleManager_UniformStyleChanged(object sender, EventArgs e)
        {
            try
            {
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    UpdateTheme3D();
                }
                else
                {
                    m_IsNeedUpDataTheme = true;
                }
            }
            catch
            {
            }
        }

        #region 本地化处理
        /// <summary>
        /// 初始化资源，如果是系统资源，进行本地化
        /// </summary>
        private void InitializeResources()
		{
            // Replaces the designer's English label texts with localized resources; a failure is
            // logged and the labels keep their designer text.
            try
			{
                this.m_labelExpression.Text = RealspaceViewResources.String_ControlThemeLabel3DProperty_labelExpression;
                this.m_labelOpaqueRate.Text = RealspaceViewResources.String_Label_Opacity;
                this.m_labelFontScale.Text = RealspaceViewResources.String_Theme3DLabelUniformStyleManager_labelFontScale; 
			}
			catch(Exception exception)
			{
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}
        #endregion 

        #region 成员属性及方法
        /// <summary>
        /// 设置对象
        /// </summary>
        public DatasetVector DatasetVector
        {
            get
            {
                return m_datasetVector;
            }

            set
            {
                // Only stored; UpdateControl lists its fields and the SQL dialog uses it, so set
                // it before Theme3DLabel.
                m_datasetVector = value;
            }
        }

        /// <summary>
        /// 刷新3D专题图
        /// </summary>
        public void UpdateTheme3D()
        {
            // Requires Layer3DDataset with a vector setting and a 3D label theme, plus FormScene;
            // any exception is logged and leaves NeedUpDataTheme unchanged.
            try
            {
                // Ground placement in the picker maps to BBS_Ground, anything else to BBS_XYPlane;
                // UpdateControl maps back the same way.
                GeoStyle3D geo3D = (m_layer3DDataset.AdditionalSetting as Layer3DSettingVector).Style;

                if (this.m_textStylePicker.IsSelectedGround)
                {
                    geo3D.MarkerBillboardMode = MarkerBillboardMode.BBS_Ground;
                }
                else
                {
                    geo3D.MarkerBillboardMode = MarkerBillboardMode.BBS_XYPlane;
                }
                geo3D.MarkerAnchorPoint = this.m_textStylePicker.AnchorPoint;

                // The layer's own theme receives the values: the expression from m_themeLabel3D,
                // opacity from the numeric box inverted (box 30 gives 70), fixed size from the
                // picker, then a new TextStyle built from the picker's style is assigned as the
                // uniform style.
                Theme3DLabel themeLabel = m_layer3DDataset.Theme as Theme3DLabel;
                themeLabel.LabelExpression = m_themeLabel3D.LabelExpression;
                themeLabel.UniformStyle.OpaqueRate = 100 - int.Parse(this.m_numericUpDownOpaqueRate.Value.ToString());
                themeLabel.UniformStyle.IsSizeFixed = m_textStylePicker.IsFixedSizeEnable;
                themeLabel.UniformStyle = new TextStyle(m_textStylePicker.TextStyle);

                // Data update then scene refresh make the change visible; the flag is cleared only
                // after both succeed.
                m_layer3DDataset.UpdateData();
                m_formScene.SceneControl.Scene.Refresh();

                m_IsNeedUpDataTheme = false;
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新控件内容
        /// </summary>
        private void UpdateControl()
        {
            // Fills every control from the layer style and m_themeLabel3D with m_bUpdateValue
            // raised, so the ValueChanged and TextChanged handlers fired by these assignments
            // don't treat them as edits.
            try
            {
                m_bUpdateValue = true;

                this.m_textStylePicker.BelongTheme3D = true;
                // Reads the same layer style that UpdateTheme3D writes, so the picker starts with
                // the layer's billboard mode and anchor point.
                GeoStyle3D geo3D = (m_layer3DDataset.AdditionalSetting as Layer3DSettingVector).Style;

                MarkerBillboardMode type = geo3D.MarkerBillboardMode;
                if (type == MarkerBillboardMode.BBS_Ground)
                {
                    this.m_textStylePicker.IsSelectedGround = true;
                }
                else
                {
                    this.m_textStylePicker.IsSelectedGround = false;
                }
                this.m_textStylePicker.AnchorPoint = geo3D.MarkerAnchorPoint;

                this.m_textStylePicker.MapObject = null;
                this.m_textStylePicker.TextStyle = m_themeLabel3D.UniformStyle;

                // Inverse of the stored rate: OpaqueRate 70 shows 30.
                this.m_numericUpDownOpaqueRate.Value = 100 - m_themeLabel3D.UniformStyle.OpaqueRate;
                this.m_numericUpDownFontScale.Value = Convert.ToDecimal(m_themeLabel3D.UniformStyle.FontScale);

                // Combo list order: the dataset's field names, the current expression at index 0
                // if it isn't a field name, and finally the localized expression item, whose last
                // position SelectedIndexChanged uses to open the SQL dialog.
                this.m_comboBoxExpression.Items.Clear();
                FieldInfos fieldInfos = m_datasetVector.FieldInfos;

                foreach (FieldInfo fieldInfo in fieldInfos)
                {
                    m_comboBoxExpression.Items.Add(fieldInfo.Name);
                }

                // Looks the expression up as a field name; a computed expression matches no field
                // and is kept as an extra item so it can still be shown and reselected.
                if (fieldInfos[m_themeLabel3D.LabelExpression] == null)
                {
                    m_comboBoxExpression.Items.Insert(0, m_themeLabel3D.LabelExpression);
                }

                String item = RealspaceViewResources.String_Theme_Expression;
                m_comboBoxExpression.Items.Add(item);
                m_comboBoxExpression.Text = m_themeLabel3D.LabelExpression;
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Always lowered, even after a logged failure, so later user edits are applied
                // again.
                m_bUpdateValue = false;
            }
        }

        /// <summary>
        /// 设置3D标签专题图
        /// </summary>
        public Theme3DLabel Theme3DLabel
        {
            get
            {
                return m_themeLabel3D;
            }

            set
            {
                // Setting a non-null theme reloads the controls at once; null only clears the
                // field and leaves the controls as they are.
                m_themeLabel3D = value;

                if (m_themeLabel3D != null)
                {
                    UpdateControl();
                }
            }
        }

        /// <summary>
        /// 设置场景窗口
        /// </summary>
        public IFormScene FormScene
        {
            get
            {
                return m_formScene;
            }

            set
            {
                m_formScene = value;
            }
        }

        /// <summary>
        /// 设置3D数据集图层
        /// </summary>
        public Layer3DDataset Layer3DDataset
        {
            get
            {
                return m_layer3DDataset;
            }

            set
            {
                m_layer3DDataset = value;
            }
        }

        /// <summary>
        /// Exposes the deferred-refresh flag; true means edits were made with instant refresh off
        /// and UpdateTheme3D has not succeeded since.
        /// </summary>
        public bool NeedUpDataTheme
        {
            get
            {
                return m_IsNeedUpDataTheme;
            }

            set
            {
                m_IsNeedUpDataTheme = value;
            }
        }

        #endregion
        /// <summary>
        /// Enter commits a typed expression when it differs from the current one and isn't the
        /// localized dialog item; empty text is rejected by restoring the current expression.
        /// </summary>
        private void m_comboBoxExpression_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter &&
                    m_themeLabel3D.LabelExpression != m_comboBoxExpression.Text &&
                    m_comboBoxExpression.Text != RealspaceViewResources.String_Theme_Expression)
                {
                    if (m_comboBoxExpression.Text != string.Empty)
                    {
                        m_themeLabel3D.LabelExpression = m_comboBoxExpression.Text;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            UpdateTheme3D();
                        }
                        else
                        {
                            m_IsNeedUpDataTheme = true;
                        }
                    }
                    else
                    {
                        m_comboBoxExpression.Text = m_themeLabel3D.LabelExpression;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxExpression_LostFocus(object sender, EventArgs e)
        {
            // On leaving the combo box, a changed, non-empty text other than the dialog item is
            // committed; in every other case the text is reset to the theme's expression.
            try
            {
                if (m_themeLabel3D.LabelExpression != m_comboBoxExpression.Text && 
                    m_comboBoxExpression.Text != string.Empty &&
                    m_comboBoxExpression.Text != RealspaceViewResources.String_Theme_Expression)
                {
                    m_themeLabel3D.LabelExpression = m_comboBoxExpression.Text;
                    if (GlobalParameters.ThemeInstantRefresh)
                    {
                        UpdateTheme3D();
                    }
                    else
                    {
                        m_IsNeedUpDataTheme = true;
                    }
                }
                else
                {
                    m_comboBoxExpression.Text = m_themeLabel3D.LabelExpression;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Acts only on user selection, since focus is required. Choosing the last item, the
        /// localized expression entry, opens the SQL expression dialog seeded with the current
        /// expression and limited to the listed field types; any other item is committed as the
        /// expression directly.
        /// </summary>
        private void m_comboBoxExpression_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_comboBoxExpression.Focused)
                {
                    if (m_comboBoxExpression.SelectedIndex == m_comboBoxExpression.Items.Count - 1)
                    {
                        List<FieldType> arrayList = new List<FieldType>();
                        arrayList.Add(FieldType.Boolean);
                        arrayList.Add(FieldType.Byte);
                        arrayList.Add(FieldType.Char);
                        arrayList.Add(FieldType.DateTime);
                        arrayList.Add(FieldType.Double);
                        arrayList.Add(FieldType.Int16);
                        arrayList.Add(FieldType.Int32);
                        arrayList.Add(FieldType.Int64);
                        arrayList.Add(FieldType.Single);
                        arrayList.Add(FieldType.Text);
                        arrayList.Add(FieldType.WText);


                        Dataset[] datasets = new Dataset[] { m_datasetVector };
                        SQLExpressionForm sqlForm = new SQLExpressionForm(datasets, true);
                        sqlForm.SQLSentence = m_themeLabel3D.LabelExpression;
                        sqlForm.FieldTypes = arrayList.ToArray();

                        // A cancelled dialog or empty result changes nothing. A new expression is
                        // inserted just before the last item, keeping the dialog entry last, and
                        // one already in the list is not added again.
                        if (DialogResult.OK == sqlForm.ShowDialog() && sqlForm.SQLSentence != string.Empty)
                        {
                            if (!m_comboBoxExpression.Items.Contains(sqlForm.SQLSentence))
                            {
                                m_comboBoxExpression.Items.Insert(m_comboBoxExpression.Items.Count - 1, sqlForm.SQLSentence);
                            }

                            m_comboBoxExpression.Text = sqlForm.SQLSentence;

                            m_themeLabel3D.LabelExpression = m_comboBoxExpression.Text;
                            if (GlobalParameters.ThemeInstantRefresh)
                            {
                                UpdateTheme3D();
                            }
                            else
                            {
                                m_IsNeedUpDataTheme = true;
                            }
                        }
                    }
                    else
                    {
                        m_themeLabel3D.LabelExpression = m_comboBoxExpression.Text;
                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            UpdateTheme3D();
                        }
                        else
                        {
                            m_IsNeedUpDataTheme = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles spin or committed value changes: the box value is inverted and stored if it
        /// differs, so 25 stores 75. The finally block rewrites the box text from the stored rate
        /// in every case, including during UpdateControl, so the box reflects what the theme holds.
        /// </summary>
        private void m_numericUpDownOpaqueRate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_bUpdateValue)
                {
                    int value = 100 - int.Parse(this.m_numericUpDownOpaqueRate.Value.ToString());

                    if (m_themeLabel3D.UniformStyle.OpaqueRate != value)
                    {
                        m_themeLabel3D.UniformStyle.OpaqueRate = value;

                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            UpdateTheme3D();
                        }
                        else
                        {
                            m_IsNeedUpDataTheme = true;
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                this.m_numericUpDownOpaqueRate.Text = (100 - m_themeLabel3D.UniformStyle.OpaqueRate).ToString();
            }
        }

        /// <summary>
        /// Same flow for font scale without inversion; the finally block writes the stored
        /// FontScale back as text, so the box reflects what the theme holds even when nothing was
        /// applied.
        /// </summary>
        private void m_numericUpDownFontScale_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_bUpdateValue)
                {
                    double value = Convert.ToDouble(this.m_numericUpDownFontScale.Value);

                    if (!Toolkit.IsZero(m_themeLabel3D.UniformStyle.FontScale - value))
                    {
                        m_themeLabel3D.UniformStyle.FontScale = value;

                        if (GlobalParameters.ThemeInstantRefresh)
                        {
                            UpdateTheme3D();
                        }
                        else
                        {
                            m_IsNeedUpDataTheme = true;
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                m_numericUpDownFontScale.Text = m_themeLabel3D.UniformStyle.FontScale.ToString();
            }
        }

        /// <summary>
        /// Disposes the designer component container, when there is one, before the base disposal.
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
        /// Creates and lays out the child controls and hooks the combo box events and both
        /// ValueChanged handlers; the picker is placed below the three input rows and stretches
        /// with the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_comboBoxExpression = new UIComboBox();
            this.m_labelExpression = new UILabel();
            this.m_textStylePicker = new TextStylePicker();
            this.m_numericUpDownOpaqueRate = new NumericUpDown();
            this.m_numericUpDownFontScale = new NumericUpDown();
            this.m_labelFontScale = new UILabel();
            this.m_labelOpaqueRate = new UILabel();
            ((ISupportInitialize)(this.m_numericUpDownOpaqueRate)).BeginInit();
            ((ISupportInitialize)(this.m_numericUpDownFontScale)).BeginInit();
            this.SuspendLayout();
            // 
            // m_comboBoxExpression
            // 
            this.m_comboBoxExpression.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_comboBoxExpression.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxExpression.FormattingEnabled = true;
            this.m_comboBoxExpression.Location = new System.Drawing.Point(105, 8);
            this.m_comboBoxExpression.Name = "m_comboBoxExpression";
            this.m_comboBoxExpression.Size = new System.Drawing.Size(178, 20);
            this.m_comboBoxExpression.TabIndex = 1;
            this.m_comboBoxExpression.SelectedIndexChanged += new EventHandler(this.m_comboBoxExpression_SelectedIndexChanged);
            this.m_comboBoxExpression.KeyUp += new KeyEventHandler(this.m_comboBoxExpression_KeyUp);
            this.m_comboBoxExpression.LostFocus += new EventHandler(this.m_comboBoxExpression_LostFocus);
            // 
            // m_labelExpression
            // 
            this.m_labelExpression.AutoSize = true;
            this.m_labelExpression.BackColor = System.Drawing.Color.Transparent;
            this.m_labelExpression.Location = new System.Drawing.Point(6, 11);
            this.m_labelExpression.Name = "m_labelExpression";
            this.m_labelExpression.Size = new System.Drawing.Size(71, 12);
            this.m_labelExpression.TabIndex = 0;
            this.m_labelExpression.Text = "Expression:";
            // 
            // m_textStylePicker
            // 
            this.m_textStylePicker.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_textStylePicker.AutoScroll = true;
            this.m_textStylePicker.BackColor = System.Drawing.SystemColors.Control;
            this.m_textStylePicker.BelongTheme = true;
            this.m_textStylePicker.BelongTheme3D = false;
            this.m_textStylePicker.CanRotation = false;
            this.m_textStylePicker.IsRotationEnable = true;
            this.m_textStylePicker.IsSelectedGround = false;
            this.m_textStylePicker.Location = new System.Drawing.Point(3, 88);
            this.m_textStylePicker.MapObject = null;
            this.m_textStylePicker.Name = "m_textStylePicker";
            this.m_textStylePicker.RightToLeft = RightToLeft.No;
            this.m_textStylePicker.Size = new System.Drawing.Size(282, 352);
            this.m_textStylePicker.TabIndex = 6;
            this.m_textStylePicker.TextStyle = null;
            // 
            // m_numericUpDownOpaqueRate
            // 
            this.m_numericUpDownOpaqueRate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_numericUpDownOpaqueRate.Location = new System.Drawing.Point(105, 34);
            this.m_numericUpDownOpaqueRate.Name = "m_numericUpDownOpaqueRate";
            this.m_numericUpDownOpaqueRate.Size = new System.Drawing.Size(178, 21);
            this.m_numericUpDownOpaqueRate.TabIndex = 3;
            this.m_numericUpDownOpaqueRate.ValueChanged += new EventHandler(this.m_numericUpDownOpaqueRate_ValueChanged);
            // 
            // m_numericUpDownFontScale
            // 
            this.m_numericUpDownFontScale.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_numericUpDownFontScale.DecimalPlaces = 2;
            this.m_numericUpDownFontScale.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.m_numericUpDownFontScale.Location = new System.Drawing.Point(105, 63);
            this.m_numericUpDownFontScale.Name = "m_numericUpDownFontScale";
            this.m_numericUpDownFontScale.Size = new System.Drawing.Size(178, 21);
            this.m_numericUpDownFontScale.TabIndex = 5;
            this.m_numericUpDownFontScale.Value = new decimal(new int[] { 8, 0, 0, 65536 });
            this.m_numericUpDownFontScale.ValueChanged += new EventHandler(this.m_numericUpDownFontScale_ValueChanged);
            // 
            // m_labelFontScale
            // 
            this.m_labelFontScale.AutoSize = true;
            this.m_labelFontScale.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFontScale.Location = new System.Drawing.Point(6, 65);
            this.m_labelFontScale.Name = "m_labelFontScale";
            this.m_labelFontScale.Size = new System.Drawing.Size(65, 12);
            this.m_labelFontScale.TabIndex = 4;
            this.m_labelFontScale.Text = "FontScale:";
            // 
            // m_labelOpaqueRate
            // 
            this.m_labelOpaqueRate.AutoSize = true;
            this.m_labelOpaqueRate.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOpaqueRate.Location = new System.Drawing.Point(6, 38);
            this.m_labelOpaqueRate.Name = "m_labelOpaqueRate";
            this.m_labelOpaqueRate.Size = new System.Drawing.Size(71, 12);
            this.m_labelOpaqueRate.TabIndex = 2;
            this.m_labelOpaqueRate.Text = "OpaqueRate:";
            // 
            // _ControlTheme3DLabelProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_numericUpDownOpaqueRate);
            this.Controls.Add(this.m_numericUpDownFontScale);
            this.Controls.Add(this.m_labelFontScale);
            this.Controls.Add(this.m_labelOpaqueRate);
            this.Controls.Add(this.m_comboBoxExpression);
            this.Controls.Add(this.m_labelExpression);
            this.Controls.Add(this.m_textStylePicker);
            this.Name = "_ControlTheme3DLabelProperty";
            this.Size = new System.Drawing.Size(293, 445);
            ((ISupportInitialize)(this.m_numericUpDownOpaqueRate)).EndInit();
            ((ISupportInitialize)(this.m_numericUpDownFontScale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
