/*
 * An angle editor that shows either one decimal-degree box or three boxes for degrees, minutes and
 * seconds, with m_dDegree holding the value behind both views. Text edits are read only from the
 * box that has focus and are converted into the other view, so the boxes written by the conversion
 * methods are not read back as input. Changing IsDDMMSSMode swaps which boxes are visible and
 * recomputes the value from the boxes that were showing. Every conversion swallows its own
 * exceptions, so bad input leaves the previous value in place.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	internal class DMSWindowControl : UIUserControl
	{
		private IContainer components;

		private TextBoxNumeric m_textBoxDD;

		private TextBoxNumeric m_textBoxMM;

		private TextBoxNumeric m_textBoxSS;

		private UILabel m_labelDM;

		private UILabel m_labelMS;

		private TextBoxNumeric m_textBoxDegree;

		/// <summary>
		/// Value in decimal degrees that both views are built from and written into.
		/// </summary>
		private double m_dDegree;

		private bool m_bEnable;

		/// <summary>
		/// True while the degree, minute and second boxes are shown; false while the single decimal
		/// box is shown.
		/// </summary>
		private bool m_IsDDMMSSMode;

		public double CurrentDegree
		{
			get
			{
				return this.m_dDegree;
			}
			set
			{
				this.m_dDegree = value;
				// The setter writes both views directly rather than relying on text-change events,
				// which would ignore boxes without focus.
				this.DegreeToDDMMSS(this.m_dDegree);
				this.m_textBoxDegree.Value = this.m_dDegree;
			}
		}

		public bool IsEnable
		{
			set
			{
				this.m_bEnable = value;
				this.EnableControls(this.m_bEnable);
			}
		}

		public bool IsDDMMSSMode
		{
			get
			{
                return this.m_IsDDMMSSMode;
			}
			set
			{
				this.m_IsDDMMSSMode = value;
				this.VisibleControls(this.m_IsDDMMSSMode);
				// Leaving the three-box view: rebuild the decimal value from the three boxes,
				// using 0 for any part that fails to parse.
				if (!this.m_IsDDMMSSMode)
				{
					int nDD = 0;
					try
					{
						nDD = Convert.ToInt32(this.m_textBoxDD.Text);
					}
					catch
					{
					}
					int nMM = 0;
					try
					{
						nMM = Convert.ToInt32(this.m_textBoxMM.Text);
					}
					catch
					{
					}
					double dSS = 0.0;
					try
					{
						dSS = Convert.ToDouble(this.m_textBoxSS.Text);
					}
					catch
					{
					}
					// A degree part of 0 cannot carry a sign, so the sign is taken from the old
					// value. Example: -0.5 shows as 0:30:0, converts back to 0 + 1800/3600 = 0.5,
					// and is negated to -0.5.
					bool bNegative = nDD == 0 && this.m_dDegree < 0.0;
					this.DDMMSSToDegree(nDD, nMM, dSS);
					if (bNegative)
					{
						this.m_dDegree = -this.m_dDegree;
						this.m_textBoxDegree.Value = this.m_dDegree;
					}
					return;
				}
				try
				{
					this.m_dDegree = Convert.ToDouble(this.m_textBoxDegree.Text);
				}
				catch
				{
				}
				this.DegreeToDDMMSS(this.m_dDegree);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.m_textBoxDD = new TextBoxNumeric();
			this.m_textBoxMM = new TextBoxNumeric();
			this.m_textBoxSS = new TextBoxNumeric();
			this.m_labelDM = new UILabel();
			this.m_labelMS = new UILabel();
			this.m_textBoxDegree = new TextBoxNumeric();
			base.SuspendLayout();
			this.m_textBoxDD.Value = 0.0;
			this.m_textBoxDD.Location = new System.Drawing.Point(14, 0);
			this.m_textBoxDD.Name = "m_textBoxDD";
			this.m_textBoxDD.Size = new System.Drawing.Size(30, 21);
			this.m_textBoxDD.TabIndex = 0;
			this.m_textBoxDD.Text = "0";
			this.m_textBoxMM.Value = 0.0;
			this.m_textBoxMM.Location = new System.Drawing.Point(60, 0);
			this.m_textBoxMM.Name = "m_textBoxMM";
			this.m_textBoxMM.Size = new System.Drawing.Size(30, 21);
			this.m_textBoxMM.TabIndex = 2;
			this.m_textBoxMM.Text = "0";
			this.m_textBoxSS.Value = 0.0;
			this.m_textBoxSS.Location = new System.Drawing.Point(106, 0);
			this.m_textBoxSS.Name = "m_textBoxSS";
			this.m_textBoxSS.Size = new System.Drawing.Size(30, 21);
			this.m_textBoxSS.TabIndex = 4;
			this.m_textBoxSS.Text = "0";
			this.m_labelDM.AutoSize = true;
			this.m_labelDM.Location = new System.Drawing.Point(47, 5);
			this.m_labelDM.Name = "m_labelDM";
			this.m_labelDM.Size = new System.Drawing.Size(11, 12);
			this.m_labelDM.TabIndex = 1;
			this.m_labelDM.Text = ":";
			this.m_labelMS.AutoSize = true;
			this.m_labelMS.Location = new System.Drawing.Point(93, 5);
			this.m_labelMS.Name = "m_labelMS";
			this.m_labelMS.Size = new System.Drawing.Size(11, 12);
			this.m_labelMS.TabIndex = 3;
			this.m_labelMS.Text = ":";
			this.m_textBoxDegree.Value = 0.0;
			this.m_textBoxDegree.Location = new System.Drawing.Point(15, 0);
			this.m_textBoxDegree.Name = "m_textBoxDegree";
			this.m_textBoxDegree.Size = new System.Drawing.Size(121, 21);
			this.m_textBoxDegree.TabIndex = 2;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.m_textBoxDegree);
			base.Controls.Add(this.m_labelMS);
			base.Controls.Add(this.m_labelDM);
			base.Controls.Add(this.m_textBoxSS);
			base.Controls.Add(this.m_textBoxMM);
			base.Controls.Add(this.m_textBoxDD);
			this.MinimumSize = new System.Drawing.Size(138, 21);
			base.Name = "DMSWindowControl";
			base.Size = new System.Drawing.Size(138, 21);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Degree limits go to the decimal box as given and to the degree-part box rounded to
		/// integers. If that conversion throws, the catch leaves the decimal limits set and the
		/// degree-part limits unchanged.
		/// </summary>
		public void SetLimit(double dMaxValue, double dMinValue)
		{
			try
			{
				this.m_textBoxDegree.MaxValue = dMaxValue;
				this.m_textBoxDegree.MinValue = dMinValue;
				this.m_textBoxDD.MaxValue = Convert.ToInt32(dMaxValue);
				this.m_textBoxDD.MinValue = Convert.ToInt32(dMinValue);
			}
			catch
			{
			}
		}

		public DMSWindowControl()
		{
			this.m_dDegree = 0.0;
			this.m_IsDDMMSSMode = false;
			this.m_bEnable = true;
			this.InitializeComponent();
			this.m_textBoxDD.ValueType = TextBoxNumeric.NumericType.NT_INTEGER;
			this.m_textBoxMM.ValueType = TextBoxNumeric.NumericType.NT_INTEGER;
			this.m_textBoxSS.ValueType = TextBoxNumeric.NumericType.NT_DOUBLE;
			this.m_textBoxDegree.ValueType = TextBoxNumeric.NumericType.NT_DOUBLE;
			// Minutes are capped at 59 and seconds at 60, and neither may be negative; the sign
			// lives only in the degree part.
			this.m_textBoxMM.MaxValue = 59.0;
			this.m_textBoxMM.MinValue = 0.0;
			this.m_textBoxSS.MaxValue = 60.0;
			this.m_textBoxSS.MinValue = 0.0;
			this.m_textBoxSS.ShowErrorTip = false;
			this.m_textBoxDD.TextChanged += new EventHandler(this.TextBox_TextChanged);
			this.m_textBoxMM.TextChanged += new EventHandler(this.TextBox_TextChanged);
			this.m_textBoxSS.TextChanged += new EventHandler(this.TextBox_TextChanged);
			this.m_textBoxDegree.TextChanged += new EventHandler(this.TextBox_TextChanged);
		}
		private void EnableControls(bool bEnable)
		{
			try
			{
				this.m_textBoxDD.Enabled = bEnable;
				this.m_textBoxMM.Enabled = bEnable;
				this.m_textBoxSS.Enabled = bEnable;
				this.m_labelDM.Enabled = bEnable;
				this.m_labelMS.Enabled = bEnable;
				this.m_textBoxDegree.Enabled = bEnable;
			}
			catch
			{
			}
		}

		private void VisibleControls(bool bVisible)
		{
			try
			{
				this.m_textBoxDD.Visible = bVisible;
				this.m_textBoxMM.Visible = bVisible;
				this.m_textBoxSS.Visible = bVisible;
				this.m_labelDM.Visible = bVisible;
				this.m_labelMS.Visible = bVisible;
				this.m_textBoxDegree.Visible =! bVisible;
			}
			catch
			{
			}
		}

		private void TextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				TextBox textBox = sender as TextBox;
				// Only a focused box is treated as user input, which stops values written by the
				// conversion methods from triggering another conversion.
				if (textBox.Focused)
				{
					if (this.m_IsDDMMSSMode)
					{
						// An emptied box is reset to "0" before parsing, so clearing a field
						// counts as zero.
						if (this.m_textBoxDD.Text.Length == 0)
						{
							this.m_textBoxDD.Text = "0";
						}
						if (this.m_textBoxMM.Text.Length == 0)
						{
							this.m_textBoxMM.Text = "0";
						}
						if (this.m_textBoxSS.Text.Length == 0)
						{
							this.m_textBoxSS.Text = "0";
						}
						int nDD = Convert.ToInt32(this.m_textBoxDD.Text);
						int nMM = Convert.ToInt32(this.m_textBoxMM.Text);
						double dSS = Convert.ToDouble(this.m_textBoxSS.Text);
						this.DDMMSSToDegree(nDD, nMM, dSS);
					}
					else
					{
						if (this.m_textBoxDegree.Text.Length == 0)
						{
							this.m_textBoxDegree.Text = "0";
						}
						this.m_dDegree = Convert.ToDouble(this.m_textBoxDegree.Text);
						this.DegreeToDDMMSS(this.m_dDegree);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The sign of the degree part is applied to the minutes and seconds. Example: (-12, 30, 0)
		/// gives -12 - 1800/3600 = -12.5. Only the decimal box is updated.
		/// </summary>
		private void DDMMSSToDegree(int nDD, int nMM, double dSS)
		{
			try
			{
				if (nDD >= 0)
				{
					this.m_dDegree = (double)nDD + (dSS + (double)(nMM * 60)) / 3600.0;
				}
				else
				{
					this.m_dDegree = (double)nDD - (dSS + (double)(nMM * 60)) / 3600.0;
				}
				this.m_textBoxDegree.Value = this.m_dDegree;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns true only when the value is neither above nor below zero; NaN also returns true.
		/// </summary>
		private bool IS0(double dValue)
		{
			bool result = true;
			try
			{
				if (dValue > 0.0 || dValue < 0.0)
				{
					result = false;
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Rounds to two decimals and tests for exactly 1, so a minute fraction of 0.996 or more
		/// counts as a full minute.
		/// </summary>
		private bool IS1(double dValue)
		{
			bool result = true;
			try
			{
				dValue = Math.Round(dValue, 2);
				if (dValue - 1.0 > 0.0 || dValue - 1.0 < 0.0)
				{
					result = false;
				}
			}
			catch
			{
			}
			return result;
		}

		private void DegreeToDDMMSS(double dDegree)
		{
			try
			{
				// Truncation toward zero keeps the sign in the degree part (-12.5 gives -12), and
				// minutes are built from the absolute remainder.
				int degrees = Convert.ToInt32(Math.Truncate(dDegree));
				double minutes = Math.Abs(dDegree - (double)degrees) * 60.0;
				int wholeMinutes = Convert.ToInt32(Math.Floor(minutes));
				double seconds = this.IS0(minutes - Convert.ToDouble(wholeMinutes)) ? 0.0 : ((minutes - (double)wholeMinutes) * 60.0);
				// Carries a near-full minute. Example: 12.49999 gives 29.9994 minutes, whose
				// fraction rounds to 1, so the result is 12:30:0 instead of 12:29:59.96.
				if (this.IS1(minutes - Convert.ToDouble(wholeMinutes)))
				{
					wholeMinutes++;
					seconds = 0.0;
				}
				this.m_textBoxDD.Value = (double)degrees;
				this.m_textBoxMM.Value = (double)wholeMinutes;
				this.m_textBoxSS.Value = seconds;
			}
			catch
			{
			}
		}
	}
}
