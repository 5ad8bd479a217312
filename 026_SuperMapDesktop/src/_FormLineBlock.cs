/*
 * Shows a dialog that collects how one line object should be broken: at a single point, given as a
 * percentage of its length or as a distance along it, or into pieces, given as a segment count or
 * an interval length. The constructor takes the object's ID and length and sets limits and
 * defaults on the numeric boxes. The Load handler then picks the default modes and derives the
 * dependent values from the stored length. Paired boxes keep each other in step through
 * TextChanged handlers that push a value only while their own box has focus, so updates made by
 * code do not echo back. After the dialog closes with OK, callers read Segments and BreakInterval.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	public class _FormLineBlock : UIForm
	{
		/// <summary>
		/// Length of the object being broken, fixed at construction; every percent, distance,
		/// segment and interval conversion divides or scales by it, so a zero length makes those
		/// ratios undefined.
		/// </summary>
		private double m_dObjectLength;
		private System.ComponentModel.IContainer components;
		private UIButton m_buttonCancel;
		private UIButton m_buttonOK;
		private UIGroupBox m_groupBoxInformation;
		private UILabel m_labelTitleID;
		private UILabel m_labelTitleLength;
		private UILabel m_labelLength;
		private UILabel m_labelID;
		private UIRadioButton m_radioButtonSegment;
		private UIRadioButton m_radioButtonInterval;
		private TextBoxNumeric m_textBoxInterval;
		private TextBoxNumeric m_textBoxSegment;
		private UIGroupBox m_groupBoxBreakModeDistance;
		private TextBoxNumeric m_textBoxDistance;
		private UIRadioButton m_radioButtonDistance;
		private TextBoxNumeric m_textBoxPrecent;
		private UIRadioButton m_radioButtonPrecent;
		private UIRadioButton m_radioButtonModeInterval;
		private UIRadioButton m_radioButtonModeDistance;

        /// <summary>
        /// The two panels share one spot in the group box; the mode handler shows exactly one of
        /// them.
        /// </summary>
        private UIPanel m_panelDistance;
        private UIPanel m_panelInterval;

		// 按距离打碎几何对象时的分割数
		internal int Segments 
		{
			// Distance mode always reports 2, a single break point that yields two pieces;
			// interval mode reports the count typed by the user.
			get
			{
                //按长度百分比或距离
                if (m_radioButtonModeDistance.Checked)
                {
                    return 2;
                }
                else
                {
                    return (int)m_textBoxSegment.Value;
                }
			}
		}

		// 按长度模式打碎几何对象时的断点距离
		internal double BreakInterval 
		{
			// Distance mode returns the distance box even when the percent sub-mode is chosen; the
			// percent handlers keep that box in step, so it still holds the equivalent distance.
			get
			{
                //按长度
				if (m_radioButtonModeDistance.Checked)
				{
                    return (double)m_textBoxDistance.Value;
				}
                else
                {
                    return (double)m_textBoxInterval.Value;
                }
			}
		}
		
		public _FormLineBlock(int id, double length)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Open range 0–100, so neither end is accepted and the break point can't sit on an end
			// of the line.
			this.m_textBoxPrecent.ValueType = TextBoxNumeric.NumericType.Double;
			this.m_textBoxPrecent.MinValue = 0.0;
            this.m_textBoxPrecent.MaxValue = 100.0;
			this.m_textBoxPrecent.Value = 50.0;
            this.m_textBoxPrecent.RangeType = RangeType.Open;
					
			this.m_textBoxDistance.ValueType = TextBoxNumeric.NumericType.Double;
			this.m_textBoxDistance.MinValue = 0.0;
			// Rounded to the shared decimal setting, for example a length of 120.456 at two places
			// gives 60.23.
			this.m_textBoxDistance.Value = System.Math.Round(length * 0.5, GlobalParameters.DecimalPlaces);
            this.m_textBoxDistance.RangeType = RangeType.Open;

			this.m_textBoxSegment.ValueType = TextBoxNumeric.NumericType.Int;
			this.m_textBoxSegment.Value = 2;
			// Closed range: 2 is accepted, so the smallest split still gives two pieces.
			this.m_textBoxSegment.MinValue = 2;
			this.m_textBoxSegment.RangeType = RangeType.Close;

			this.m_textBoxInterval.ValueType = TextBoxNumeric.NumericType.Double;
			this.m_textBoxInterval.MinValue = 0.0;
			this.m_textBoxInterval.RangeType = RangeType.Open;

			m_dObjectLength = length;

			m_labelID.Text = id.ToString();
			// Expects the active form to be a map form; the unit name shown next to the length
			// comes from its map's coordinate unit.
			IFormMap formMap = Application.ActiveForm as IFormMap;
			m_labelLength.Text = length.ToString("F" + GlobalParameters.DecimalPlaces) + " " + CommonToolkit.UnitWrap.GetDistanceUnitName(formMap.MapControl.Map.CoordUnit);
			
			// Runs after InitializeComponent so the localized texts replace the designer's
			// placeholder captions.
			this.InitializeResources();
		}

		/// <summary>
		/// 初始化多语言资源
		/// </summary>
		private void InitializeResources() 
		{
			this.Text = MapEditorResources.String_GeometryOperation_Break_Title;

			// “编辑对象”组
			this.m_groupBoxInformation.Text = MapEditorResources.String_GeometryOperation_Break_Information;
			this.m_labelTitleID.Text = MapEditorResources.String_GeometryOperation_Break_Information_ID;
			this.m_labelTitleLength.Text = MapEditorResources.String_GeometryOperation_Break_Information_Length;

			//“操作模式和参数”组
			this.m_radioButtonModeDistance.Text = MapEditorResources.String_GeometryOperation_Break_BreakMode_Distance;
			this.m_radioButtonPrecent.Text = MapEditorResources.String_GeometryOperation_Break_Precent;
			this.m_radioButtonDistance.Text = MapEditorResources.String_GeometryOperation_Break_Distance;
			this.m_radioButtonModeInterval.Text = MapEditorResources.String_GeometryOperation_Break_BreakMode_Interval;
			this.m_radioButtonSegment.Text = MapEditorResources.String_GeometryOperation_Break_Segment;
			this.m_radioButtonInterval.Text = MapEditorResources.String_GeometryOperation_Break_Interval;

			//按钮
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;

		}

		#region WidgetEvents

		private void m_buttonOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch
			{}
		}

		private void m_buttonCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			catch
			{}
		}

		private void _FormGeometryEditSetting_Load(object sender, System.EventArgs e)
		{
			// Checking the sub-mode buttons before the mode button lets the mode handler read
			// their final state when it sets which boxes are enabled.
			this.m_radioButtonSegment.Checked = true;
            this.m_radioButtonModeDistance.Checked = true;//默认按距离打碎还是按分段打碎
			this.m_radioButtonPrecent.Checked = true;//默认按距离打碎时距离模式还是百分比模式
			
			double value;
			// For a length of 200 and the default 50 percent this gives a distance of 100.
			value = Math.Round(m_dObjectLength * m_textBoxPrecent.Value * 0.01, GlobalParameters.DecimalPlaces);
			this.m_textBoxDistance.Value = value;
			this.m_textBoxDistance.MaxValue = m_dObjectLength;

			// With the default 2 segments, a length of 200 gives an interval of 100; both maxima
			// are the whole length.
			value = Math.Round(m_dObjectLength / m_textBoxSegment.Value, GlobalParameters.DecimalPlaces);
			this.m_textBoxInterval.Value = value;
			this.m_textBoxInterval.MaxValue = m_dObjectLength;

		}

        /// <summary>
        /// Drives all enabling and visibility for both modes, since the interval-mode handler only
        /// flips this button's state.
        /// </summary>
        private void m_radioButtonModeDistance_CheckedChanged(object sender, System.EventArgs e)
        {
            this.m_radioButtonPrecent.Enabled = this.m_radioButtonModeDistance.Checked;
            this.m_radioButtonDistance.Enabled = this.m_radioButtonModeDistance.Checked;
            this.m_textBoxPrecent.Enabled = this.m_radioButtonModeDistance.Checked && this.m_radioButtonPrecent.Checked;
            this.m_textBoxDistance.Enabled = this.m_radioButtonModeDistance.Checked && this.m_radioButtonDistance.Checked;

            this.m_radioButtonSegment.Enabled = !this.m_radioButtonModeDistance.Checked;
            this.m_radioButtonInterval.Enabled = !this.m_radioButtonModeDistance.Checked;
            this.m_textBoxSegment.Enabled = !this.m_radioButtonModeDistance.Checked && this.m_radioButtonSegment.Checked;
            this.m_textBoxInterval.Enabled = !this.m_radioButtonModeDistance.Checked && this.m_radioButtonInterval.Checked;

            this.m_panelDistance.Visible = this.m_radioButtonModeDistance.Checked;
            this.m_panelInterval.Visible = !this.m_radioButtonModeDistance.Checked;
            // Only the button the user clicked, which holds focus, updates its partner, so the
            // partner's handler sees no focus and does not flip it back.
            if (m_radioButtonModeDistance.Focused)
            {
                this.m_radioButtonModeInterval.Checked = !m_radioButtonModeDistance.Checked;
            }
        }

        /// <summary>
        /// Setting the distance-mode button here raises its handler, which then redoes the enabling
        /// and panel visibility.
        /// </summary>
        private void m_radioButtonModeInterval_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_radioButtonModeInterval.Focused)
            {
                this.m_radioButtonModeDistance.Checked = !m_radioButtonModeInterval.Checked;
            }
        }
		
		private void m_radioButtonPrecent_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.m_textBoxPrecent.Enabled = this.m_radioButtonPrecent.Checked;
				this.m_textBoxDistance.Enabled = !this.m_radioButtonPrecent.Checked;

				// 这里表示的长度的值现在都是double型的数据，应该以前是int型的，所以为了保证有小数精度赋值为double了
				double valuePrecent = 0;
				// Switching to percent recomputes percent from the current distance (distance 50
				// of length 200 gives 25); switching away recomputes the distance from the percent
				// instead.
				if (this.m_radioButtonPrecent.Checked)
				{
					valuePrecent = Math.Round(m_textBoxDistance.Value / m_dObjectLength * 100, GlobalParameters.DecimalPlaces);
					this.m_textBoxPrecent.Value = valuePrecent;
				}
				else
				{
					valuePrecent = Math.Round(m_textBoxPrecent.Value * m_dObjectLength * 0.01, GlobalParameters.DecimalPlaces);
					this.m_textBoxDistance.Value = valuePrecent;
				}
			}
			catch(Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		private void m_textBoxPrecent_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
                // OK reflects only the box whose text just changed, so an error left in another
                // box is not seen here.
                this.m_buttonOK.Enabled = this.m_textBoxPrecent.CurrentErrorType == TextBoxNumeric.ErrorType.None;
				if (this.m_textBoxPrecent.Focused && this.m_buttonOK.Enabled)
				{
					// A typed 30 percent of a length of 200 sets the distance to 60.
					double valueMeter = Math.Round(this.m_textBoxPrecent.Value * m_dObjectLength * 0.01, GlobalParameters.DecimalPlaces);
					this.m_textBoxDistance.Value = valueMeter;
				}
			}
			catch(Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		private void m_textBoxDistance_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
                this.m_buttonOK.Enabled = this.m_textBoxDistance.CurrentErrorType == TextBoxNumeric.ErrorType.None;				
				if (this.m_textBoxDistance.Focused  && this.m_buttonOK.Enabled)
				{
					// Not rounded, unlike the other conversions, so the percent box receives the
					// full quotient.
					this.m_textBoxPrecent.Value = this.m_textBoxDistance.Value / m_dObjectLength * 100.0;
				}
			}
			catch(Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		private void m_radioButtonSegment_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.m_textBoxSegment.Enabled = this.m_radioButtonSegment.Checked;
				this.m_textBoxInterval.Enabled = !this.m_radioButtonSegment.Checked;
			}
			catch(Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		private void m_textBoxSegment_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
                this.m_buttonOK.Enabled = this.m_textBoxSegment.CurrentErrorType == TextBoxNumeric.ErrorType.None;
				if (this.m_textBoxSegment.Focused && this.m_buttonOK.Enabled)
				{
					// For example a length of 100 split into 3 gives 33.33 at two decimal places.
					double value = Math.Round(m_dObjectLength / m_textBoxSegment.Value, GlobalParameters.DecimalPlaces);
					this.m_textBoxInterval.Value = value;
				}
			}
			catch(Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		private void m_textBoxInterval_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
                this.m_buttonOK.Enabled = this.m_textBoxInterval.CurrentErrorType == TextBoxNumeric.ErrorType.None;
				if (this.m_textBoxInterval.Focused && this.m_buttonOK.Enabled)
				{
					// Convert.ToInt32 rounds to the nearest integer, with ties going to the even
					// one, so the check below raises the count whenever the pieces would fall
					// short of the length. Length 100 with interval 30: 3.33 gives 3, and 90 < 100
					// makes it 4. Interval 40: 2.5 gives 2, and 80 < 100 makes it 3. Interval 25:
					// exactly 4 and no change.
					int segment = Convert.ToInt32(m_dObjectLength / m_textBoxInterval.Value);
					if (m_textBoxInterval.Value * segment < m_dObjectLength)
					{
						segment += 1;
					}
					this.m_textBoxSegment.Value = segment;
				}
			}
			catch(Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		#endregion

		/// <summary>
		/// 清理所有正在使用的资源。
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases designer components only on an explicit dispose; the base class handles the
			// controls themselves.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout. The cancel button also carries DialogResult.Cancel and serves as the
		/// form's CancelButton, so Escape closes the dialog without OK. The zero Values and the
		/// English captions set here are replaced later by the constructor, the resource loader and
		/// the Load handler.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxInformation = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelLength = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTitleLength = new SuperMap.Desktop.UI.UILabel();
            this.m_labelID = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTitleID = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxSegment = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxInterval = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_radioButtonSegment = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonInterval = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonModeInterval = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_groupBoxBreakModeDistance = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_panelInterval = new SuperMap.Desktop.UI.UIPanel();
            this.m_panelDistance = new SuperMap.Desktop.UI.UIPanel();
            this.m_textBoxPrecent = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxDistance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_radioButtonPrecent = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonDistance = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonModeDistance = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_groupBoxInformation.SuspendLayout();
            this.m_groupBoxBreakModeDistance.SuspendLayout();
            this.m_panelInterval.SuspendLayout();
            this.m_panelDistance.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(300, 179);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(219, 179);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            
            // 
            // m_groupBoxInformation
            // 
            this.m_groupBoxInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxInformation.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxInformation.Controls.Add(this.m_labelLength);
            this.m_groupBoxInformation.Controls.Add(this.m_labelTitleLength);
            this.m_groupBoxInformation.Controls.Add(this.m_labelID);
            this.m_groupBoxInformation.Controls.Add(this.m_labelTitleID);
            this.m_groupBoxInformation.Location = new System.Drawing.Point(11, 12);
            this.m_groupBoxInformation.Name = "m_groupBoxInformation";
            this.m_groupBoxInformation.Size = new System.Drawing.Size(364, 76);
            this.m_groupBoxInformation.TabIndex = 0;
            this.m_groupBoxInformation.TabStop = false;
            this.m_groupBoxInformation.Text = "Object Info";
            // 
            // m_labelLength
            // 
            this.m_labelLength.AutoSize = true;
            this.m_labelLength.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLength.Location = new System.Drawing.Point(99, 50);
            this.m_labelLength.Name = "m_labelLength";
            this.m_labelLength.Size = new System.Drawing.Size(35, 12);
            this.m_labelLength.TabIndex = 3;
            this.m_labelLength.Text = "52550";
            // 
            // m_labelTitleLength
            // 
            this.m_labelTitleLength.AutoSize = true;
            this.m_labelTitleLength.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTitleLength.Location = new System.Drawing.Point(13, 50);
            this.m_labelTitleLength.Name = "m_labelTitleLength";
            this.m_labelTitleLength.Size = new System.Drawing.Size(47, 12);
            this.m_labelTitleLength.TabIndex = 2;
            this.m_labelTitleLength.Text = "Length:";
            // 
            // m_labelID
            // 
            this.m_labelID.AutoSize = true;
            this.m_labelID.BackColor = System.Drawing.Color.Transparent;
            this.m_labelID.Location = new System.Drawing.Point(99, 23);
            this.m_labelID.Name = "m_labelID";
            this.m_labelID.Size = new System.Drawing.Size(17, 12);
            this.m_labelID.TabIndex = 1;
            this.m_labelID.Text = "10";
            // 
            // m_labelTitleID
            // 
            this.m_labelTitleID.AutoSize = true;
            this.m_labelTitleID.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTitleID.Location = new System.Drawing.Point(13, 23);
            this.m_labelTitleID.Name = "m_labelTitleID";
            this.m_labelTitleID.Size = new System.Drawing.Size(23, 12);
            this.m_labelTitleID.TabIndex = 0;
            this.m_labelTitleID.Text = "ID:";
            // 
            // m_textBoxSegment
            // 
            this.m_textBoxSegment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSegment.Value = 0;
            this.m_textBoxSegment.Location = new System.Drawing.Point(92, 5);
            this.m_textBoxSegment.Name = "m_textBoxSegment";
            this.m_textBoxSegment.NeedLimitDecimalDigits = false;
            this.m_textBoxSegment.ShowErrorTip = true;
            this.m_textBoxSegment.Size = new System.Drawing.Size(258, 21);
            this.m_textBoxSegment.TabIndex = 3;
            this.m_textBoxSegment.Text = "";
            this.m_textBoxSegment.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSegment.TextChanged += new System.EventHandler(this.m_textBoxSegment_TextChanged);
            // 
            // m_textBoxInterval
            // 
            this.m_textBoxInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxInterval.Value = 0;
            this.m_textBoxInterval.Location = new System.Drawing.Point(92, 32);
            this.m_textBoxInterval.Name = "m_textBoxInterval";
            this.m_textBoxInterval.NeedLimitDecimalDigits = true;
            this.m_textBoxInterval.ShowErrorTip = true;
            this.m_textBoxInterval.Size = new System.Drawing.Size(258, 21);
            this.m_textBoxInterval.TabIndex = 4;
            this.m_textBoxInterval.Text = "";
            this.m_textBoxInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxInterval.TextChanged += new System.EventHandler(this.m_textBoxInterval_TextChanged);
            // 
            // m_radioButtonSegment
            // 
            this.m_radioButtonSegment.AutoSize = true;
            this.m_radioButtonSegment.Location = new System.Drawing.Point(7, 6);
            this.m_radioButtonSegment.Name = "m_radioButtonSegment";
            this.m_radioButtonSegment.Size = new System.Drawing.Size(65, 16);
            this.m_radioButtonSegment.TabIndex = 1;
            this.m_radioButtonSegment.TabStop = true;
            this.m_radioButtonSegment.Text = "Segment";
            this.m_radioButtonSegment.UseVisualStyleBackColor = true;
            this.m_radioButtonSegment.CheckedChanged += new System.EventHandler(this.m_radioButtonSegment_CheckedChanged);
            // 
            // m_radioButtonInterval
            // 
            this.m_radioButtonInterval.AutoSize = true;
            this.m_radioButtonInterval.Location = new System.Drawing.Point(7, 33);
            this.m_radioButtonInterval.Name = "m_radioButtonInterval";
            this.m_radioButtonInterval.Size = new System.Drawing.Size(71, 16);
            this.m_radioButtonInterval.TabIndex = 2;
            this.m_radioButtonInterval.TabStop = true;
            this.m_radioButtonInterval.Text = "Interval";
            this.m_radioButtonInterval.UseVisualStyleBackColor = true;
            // 
            // m_radioButtonModeInterval
            // 
            this.m_radioButtonModeInterval.AutoSize = true;
            this.m_radioButtonModeInterval.Location = new System.Drawing.Point(118, 92);
            this.m_radioButtonModeInterval.Name = "m_radioButtonModeInterval";
            this.m_radioButtonModeInterval.Size = new System.Drawing.Size(95, 16);
            this.m_radioButtonModeInterval.TabIndex = 0;
            this.m_radioButtonModeInterval.TabStop = true;
            this.m_radioButtonModeInterval.Text = "ModeInterval";
            this.m_radioButtonModeInterval.UseVisualStyleBackColor = true;
            this.m_radioButtonModeInterval.CheckedChanged += new System.EventHandler(this.m_radioButtonModeInterval_CheckedChanged);
            // 
            // m_groupBoxBreakModeDistance
            // 
            this.m_groupBoxBreakModeDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxBreakModeDistance.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBreakModeDistance.Controls.Add(this.m_panelInterval);
            this.m_groupBoxBreakModeDistance.Controls.Add(this.m_panelDistance);
            this.m_groupBoxBreakModeDistance.Location = new System.Drawing.Point(11, 94);
            this.m_groupBoxBreakModeDistance.Name = "m_groupBoxBreakModeDistance";
            this.m_groupBoxBreakModeDistance.Size = new System.Drawing.Size(364, 76);
            this.m_groupBoxBreakModeDistance.TabIndex = 1;
            this.m_groupBoxBreakModeDistance.TabStop = false;

            //
            // m_panelInterval
            //
            this.m_panelInterval.Controls.Add(this.m_textBoxInterval);
			this.m_panelInterval.Controls.Add(this.m_textBoxSegment);
			this.m_panelInterval.Controls.Add(this.m_radioButtonSegment);
            this.m_panelInterval.Controls.Add(this.m_radioButtonInterval);
            this.m_panelInterval.Location = new System.Drawing.Point(7, 16);
            this.m_panelInterval.Name = "m_panelInterval";
            this.m_panelInterval.Size = new System.Drawing.Size(351, 57);
            this.m_panelInterval.TabIndex = 6;

            //
            // m_panelDistance
            //
            this.m_panelDistance.Controls.Add(this.m_textBoxPrecent);
            this.m_panelDistance.Controls.Add(this.m_textBoxDistance);
            this.m_panelDistance.Controls.Add(this.m_radioButtonPrecent);
            this.m_panelDistance.Controls.Add(this.m_radioButtonDistance);
            this.m_panelDistance.Location = new System.Drawing.Point(7, 17);
            this.m_panelDistance.Name = "m_panelDistance";
            this.m_panelDistance.Size = new System.Drawing.Size(351, 57);
            this.m_panelDistance.TabIndex = 6;
			this.m_panelDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));

            // 
            // m_textBoxPrecent
            // 
            this.m_textBoxPrecent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPrecent.Value = 0;
            this.m_textBoxPrecent.Location = new System.Drawing.Point(92, 4);
            this.m_textBoxPrecent.Name = "m_textBoxPrecent";
            this.m_textBoxPrecent.NeedLimitDecimalDigits = true;
            this.m_textBoxPrecent.ShowErrorTip = true;
            this.m_textBoxPrecent.Size = new System.Drawing.Size(258, 21);
            this.m_textBoxPrecent.TabIndex = 3;
            this.m_textBoxPrecent.Text = "";
            this.m_textBoxPrecent.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxPrecent.TextChanged += new System.EventHandler(this.m_textBoxPrecent_TextChanged);
            // 
            // m_textBoxDistance
            // 
            this.m_textBoxDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDistance.Value = 0;
            this.m_textBoxDistance.Location = new System.Drawing.Point(92, 31);
            this.m_textBoxDistance.Name = "m_textBoxDistance";
            this.m_textBoxDistance.NeedLimitDecimalDigits = true;
            this.m_textBoxDistance.ShowErrorTip = true;
            this.m_textBoxDistance.Size = new System.Drawing.Size(258, 21);
            this.m_textBoxDistance.TabIndex = 4;
            this.m_textBoxDistance.Text = "";
            this.m_textBoxDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxDistance.TextChanged += new System.EventHandler(this.m_textBoxDistance_TextChanged);
            // 
            // m_radioButtonPrecent
            // 
            this.m_radioButtonPrecent.AutoSize = true;
            this.m_radioButtonPrecent.Location = new System.Drawing.Point(7, 5);
            this.m_radioButtonPrecent.Name = "m_radioButtonPrecent";
            this.m_radioButtonPrecent.Size = new System.Drawing.Size(65, 16);
            this.m_radioButtonPrecent.TabIndex = 1;
            this.m_radioButtonPrecent.TabStop = true;
            this.m_radioButtonPrecent.Text = "Precent";
            this.m_radioButtonPrecent.UseVisualStyleBackColor = true;
            this.m_radioButtonPrecent.CheckedChanged += new System.EventHandler(this.m_radioButtonPrecent_CheckedChanged);
            // 
            // m_radioButtonDistance
            // 
            this.m_radioButtonDistance.AutoSize = true;
            this.m_radioButtonDistance.Location = new System.Drawing.Point(7, 32);
            this.m_radioButtonDistance.Name = "m_radioButtonDistance";
            this.m_radioButtonDistance.Size = new System.Drawing.Size(71, 16);
            this.m_radioButtonDistance.TabIndex = 2;
            this.m_radioButtonDistance.TabStop = true;
            this.m_radioButtonDistance.Text = "Distance";
            this.m_radioButtonDistance.UseVisualStyleBackColor = true;
            // 
            // m_radioButtonModeDistance
            // 
            this.m_radioButtonModeDistance.AutoSize = true;
            this.m_radioButtonModeDistance.Location = new System.Drawing.Point(17, 92);
            this.m_radioButtonModeDistance.Name = "m_radioButtonModeDistance";
            this.m_radioButtonModeDistance.Size = new System.Drawing.Size(95, 16);
            this.m_radioButtonModeDistance.TabIndex = 0;
            this.m_radioButtonModeDistance.TabStop = true;
            this.m_radioButtonModeDistance.Text = "ModeDistance";
            this.m_radioButtonModeDistance.UseVisualStyleBackColor = true;
            this.m_radioButtonModeDistance.CheckedChanged += new System.EventHandler(this.m_radioButtonModeDistance_CheckedChanged);
            // 
            // _FormLineBlock
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(387, 214);
            this.Controls.Add(this.m_radioButtonModeInterval);
            this.Controls.Add(this.m_radioButtonModeDistance);
            this.Controls.Add(this.m_groupBoxBreakModeDistance);
            this.Controls.Add(this.m_groupBoxInformation);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormLineBlock";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormCombination";
            this.Load += new System.EventHandler(this._FormGeometryEditSetting_Load);
            this.m_groupBoxInformation.ResumeLayout(false);
            this.m_groupBoxInformation.PerformLayout();
            this.m_groupBoxBreakModeDistance.ResumeLayout(false);
            this.m_panelInterval.ResumeLayout(false);
			this.m_panelInterval.PerformLayout();
            this.m_panelDistance.ResumeLayout(false);
            this.m_panelDistance.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
