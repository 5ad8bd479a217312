/*
 * Edits the range-classification theme of one map layer through a panel of controls: expression,
 * range method, range count, custom interval size, precision, caption format and color scheme.
 * Each user edit rebuilds the working theme m_themeRange through DoRebuildThemeRange, a
 * BuildThemeRange* method and MakeDefaultTheme, then hands it to the ThemeItemsManager grid. When
 * GlobalParameters.ThemeInstantRefresh is set, UpdateTheme also copies it onto the layer's own
 * theme and redraws the map. Set DatasetVector, Layer and FormMap before ThemeRange, because the
 * ThemeRange setter fills the controls from them at once. Most handlers act only when their
 * control has focus, so values set by code here do not start a rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _ThemeRangeProperty : UIUserControl
	{
		private IContainer components;
		private UILabel m_labelColorScheme;

		private ComboBoxColorScheme m_comboBoxColorGradient;

		private NumericUpDownAutoPlaces m_numericUpDownRangeSize;

		private UIComboBox m_comboBoxRangeCount;

		private UIComboBox m_comboBoxRangeMethod;

		private UIComboBox m_comboBoxCaptionFormat;

		private ComboBoxSearch m_comboBoxRangeExpression;

		private UILabel m_labelCaptionFormat;

		private UILabel m_labelRangeSize;

		private UILabel m_labelRangeCount;

		private UILabel m_labelRangeMethod;

		private UILabel m_labelRangeExpression;

		/// <summary>
		/// Grid that shows and edits the individual range items. Its ThemeRangeItemChanged event
		/// feeds edits back into the working theme.
		/// </summary>
		private ThemeItemsManager m_themeRangeManager;

		private UILabel m_uiLabelRangePrecision;

		private UIComboBox m_uiComboBoxPrecision;

		/// <summary>
		/// Set by every edit path and cleared only by a successful UpdateTheme, so it stays true
		/// while edits exist only in m_themeRange.
		/// </summary>
		public bool m_bNeedSave;

		/// <summary>
		/// Number of leading field-name entries in the expression combo box. ChangeJoinFields uses
		/// it to tell field entries apart from the trailing entries.
		/// </summary>
		private int m_oldFieldCount;

		/// <summary>
		/// Precision passed to every rebuild. It is read from the precision combo box, whose
		/// starting index 8 gives 0.1.
		/// </summary>
		private double m_rangePrecision;

		/// <summary>
		/// Records a range-method change that was not yet applied, so RefreshTheme rebuilds even
		/// when the expression text has not changed.
		/// </summary>
		private bool m_bChangedRangeMethod;

		/// <summary>
		/// Display name of the last accepted range method. A method rejected for negative values is
		/// reverted to it through FindString.
		/// </summary>
		private string m_preRangeMode;

		private DatasetVector m_datasetVector;

		private Layer m_layer;

		private IFormMap m_formMap;

		/// <summary>
		/// Working copy being edited. The layer's theme only receives its contents, through XML, in
		/// UpdateTheme.
		/// </summary>
		private ThemeRange m_themeRange;

		private string m_themeRangeName;

		/// <summary>
		/// Reentry guard while the expression dialog is open and its result is being written back
		/// into the combo box text.
		/// </summary>
		private bool m_expressionIsShown;

		/// <summary>
		/// Releases the designer component container along with the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The label texts set here are replaced in the constructor with resource
		/// strings.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_labelColorScheme = new UILabel();
			this.m_comboBoxColorGradient = new ComboBoxColorScheme();
			this.m_numericUpDownRangeSize = new NumericUpDownAutoPlaces();
			this.m_comboBoxRangeCount = new UIComboBox();
			this.m_comboBoxRangeMethod = new UIComboBox();
			this.m_comboBoxCaptionFormat = new UIComboBox();
			this.m_comboBoxRangeExpression = new ComboBoxSearch();
			this.m_labelCaptionFormat = new UILabel();
			this.m_labelRangeSize = new UILabel();
			this.m_labelRangeCount = new UILabel();
			this.m_labelRangeMethod = new UILabel();
			this.m_labelRangeExpression = new UILabel();
			this.m_themeRangeManager = new ThemeItemsManager();
			this.m_uiLabelRangePrecision = new UILabel();
			this.m_uiComboBoxPrecision = new UIComboBox();
			this.m_numericUpDownRangeSize.BeginInit();
			base.SuspendLayout();
			this.m_labelColorScheme.AutoSize = true;
			this.m_labelColorScheme.BackColor = System.Drawing.Color.Transparent;
			this.m_labelColorScheme.Location = new System.Drawing.Point(4, 166);
			this.m_labelColorScheme.Name = "m_labelColorScheme";
			this.m_labelColorScheme.Size = new System.Drawing.Size(77, 12);
			this.m_labelColorScheme.TabIndex = 12;
			this.m_labelColorScheme.Text = "ColorScheme:";
			this.m_comboBoxColorGradient.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.m_comboBoxColorGradient.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxColorGradient.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_comboBoxColorGradient.DropDownHeight = 200;
			this.m_comboBoxColorGradient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxColorGradient.FormattingEnabled = true;
			this.m_comboBoxColorGradient.IntegralHeight = false;
			this.m_comboBoxColorGradient.Location = new System.Drawing.Point(99, 161);
			this.m_comboBoxColorGradient.Name = "m_comboBoxColorGradient";
			this.m_comboBoxColorGradient.SelectedColorScheme = null;
			this.m_comboBoxColorGradient.Size = new System.Drawing.Size(237, 22);
			this.m_comboBoxColorGradient.TabIndex = 13;
			this.m_numericUpDownRangeSize.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.m_numericUpDownRangeSize.Location = new System.Drawing.Point(99, 82);
			this.m_numericUpDownRangeSize.Maximum = new decimal(new int[] { -1530494976, 232830, 0, 0 });
			this.m_numericUpDownRangeSize.Minimum = new decimal(new int[] { 1, 0, 0, -2146304000 });
			this.m_numericUpDownRangeSize.Name = "m_numericUpDownRangeSize";
			this.m_numericUpDownRangeSize.Size = new System.Drawing.Size(237, 21);
			this.m_numericUpDownRangeSize.TabIndex = 7;
			this.m_numericUpDownRangeSize.Value = new decimal(new int[] { -1, 0, 0, 0 });
			this.m_numericUpDownRangeSize.ValueChanged += new System.EventHandler(this.m_numericUpDownRangeSize_ValueChanged);
			this.m_comboBoxRangeCount.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.m_comboBoxRangeCount.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxRangeCount.Location = new System.Drawing.Point(99, 56);
			this.m_comboBoxRangeCount.Name = "m_comboBoxRangeCount";
			this.m_comboBoxRangeCount.Size = new System.Drawing.Size(237, 20);
			this.m_comboBoxRangeCount.TabIndex = 5;
			this.m_comboBoxRangeMethod.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.m_comboBoxRangeMethod.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxRangeMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxRangeMethod.FormattingEnabled = true;
			this.m_comboBoxRangeMethod.Location = new System.Drawing.Point(99, 30);
			this.m_comboBoxRangeMethod.Name = "m_comboBoxRangeMethod";
			this.m_comboBoxRangeMethod.Size = new System.Drawing.Size(237, 20);
			this.m_comboBoxRangeMethod.TabIndex = 3;
			this.m_comboBoxRangeMethod.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRangeMethod_SelectedIndexChanged);
			this.m_comboBoxCaptionFormat.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.m_comboBoxCaptionFormat.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxCaptionFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxCaptionFormat.FormattingEnabled = true;
			this.m_comboBoxCaptionFormat.Location = new System.Drawing.Point(99, 135);
			this.m_comboBoxCaptionFormat.Name = "m_comboBoxCaptionFormat";
			this.m_comboBoxCaptionFormat.Size = new System.Drawing.Size(237, 20);
			this.m_comboBoxCaptionFormat.TabIndex = 11;
			this.m_comboBoxCaptionFormat.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxCaptionFormat_SelectedIndexChanged);
			this.m_comboBoxRangeExpression.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.m_comboBoxRangeExpression.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxRangeExpression.FormattingEnabled = true;
			this.m_comboBoxRangeExpression.Location = new System.Drawing.Point(99, 4);
			this.m_comboBoxRangeExpression.Name = "m_comboBoxRangeExpression";
			this.m_comboBoxRangeExpression.Size = new System.Drawing.Size(237, 20);
			this.m_comboBoxRangeExpression.TabIndex = 1;
			this.m_comboBoxRangeExpression.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRangeExpression_SelectedIndexChanged);
			this.m_labelCaptionFormat.AutoSize = true;
			this.m_labelCaptionFormat.BackColor = System.Drawing.Color.Transparent;
			this.m_labelCaptionFormat.Location = new System.Drawing.Point(4, 139);
			this.m_labelCaptionFormat.Name = "m_labelCaptionFormat";
			this.m_labelCaptionFormat.Size = new System.Drawing.Size(89, 12);
			this.m_labelCaptionFormat.TabIndex = 10;
			this.m_labelCaptionFormat.Text = "CaptionFormat:";
			this.m_labelRangeSize.AutoSize = true;
			this.m_labelRangeSize.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRangeSize.Location = new System.Drawing.Point(4, 84);
			this.m_labelRangeSize.Name = "m_labelRangeSize";
			this.m_labelRangeSize.Size = new System.Drawing.Size(65, 12);
			this.m_labelRangeSize.TabIndex = 6;
			this.m_labelRangeSize.Text = "RangeSize:";
			this.m_labelRangeCount.AutoSize = true;
			this.m_labelRangeCount.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRangeCount.Location = new System.Drawing.Point(4, 59);
			this.m_labelRangeCount.Name = "m_labelRangeCount";
			this.m_labelRangeCount.Size = new System.Drawing.Size(71, 12);
			this.m_labelRangeCount.TabIndex = 4;
			this.m_labelRangeCount.Text = "RangeCount:";
			this.m_labelRangeMethod.AutoSize = true;
			this.m_labelRangeMethod.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRangeMethod.Location = new System.Drawing.Point(4, 33);
			this.m_labelRangeMethod.Name = "m_labelRangeMethod";
			this.m_labelRangeMethod.Size = new System.Drawing.Size(77, 12);
			this.m_labelRangeMethod.TabIndex = 2;
			this.m_labelRangeMethod.Text = "RangeMethod:";
			this.m_labelRangeExpression.AutoSize = true;
			this.m_labelRangeExpression.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRangeExpression.Location = new System.Drawing.Point(4, 7);
			this.m_labelRangeExpression.Name = "m_labelRangeExpression";
			this.m_labelRangeExpression.Size = new System.Drawing.Size(71, 12);
			this.m_labelRangeExpression.TabIndex = 0;
			this.m_labelRangeExpression.Text = "Expression:";
			this.m_themeRangeManager.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.m_themeRangeManager.AutoScroll = true;
			this.m_themeRangeManager.BackColor = System.Drawing.Color.FromArgb(220, 231, 243);
			this.m_themeRangeManager.CurrentDataset = null;
			this.m_themeRangeManager.CurrentTheme = null;
			this.m_themeRangeManager.LableFormat = null;
			this.m_themeRangeManager.Location = new System.Drawing.Point(6, 189);
			this.m_themeRangeManager.Map = null;
			this.m_themeRangeManager.Name = "m_themeRangeManager";
			this.m_themeRangeManager.Precision = null;
			this.m_themeRangeManager.Resouces = null;
			this.m_themeRangeManager.Size = new System.Drawing.Size(330, 382);
			this.m_themeRangeManager.TabIndex = 14;
			this.m_uiLabelRangePrecision.AutoSize = true;
			this.m_uiLabelRangePrecision.BackColor = System.Drawing.Color.Transparent;
			this.m_uiLabelRangePrecision.Location = new System.Drawing.Point(4, 112);
			this.m_uiLabelRangePrecision.Name = "m_uiLabelRangePrecision";
			this.m_uiLabelRangePrecision.Size = new System.Drawing.Size(95, 12);
			this.m_uiLabelRangePrecision.TabIndex = 4;
			this.m_uiLabelRangePrecision.Text = "RangePrecision:";
			this.m_uiComboBoxPrecision.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.m_uiComboBoxPrecision.BackColor = System.Drawing.SystemColors.Control;
			this.m_uiComboBoxPrecision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_uiComboBoxPrecision.Items.AddRange(new object[]
			{
				"10000000",
				"1000000",
				"100000",
				"10000",
				"1000",
				"100",
				"10",
				"1",
				"0.1",
				"0.01",
				"0.001",
				"0.0001",
				"0.00001",
				"0.0000001",
				"0.00000001"
			});
			this.m_uiComboBoxPrecision.Location = new System.Drawing.Point(99, 109);
			this.m_uiComboBoxPrecision.Name = "m_uiComboBoxPrecision";
			this.m_uiComboBoxPrecision.Size = new System.Drawing.Size(237, 20);
			this.m_uiComboBoxPrecision.TabIndex = 5;
			this.m_uiComboBoxPrecision.SelectedIndexChanged += new System.EventHandler(this.m_uiComboBoxPrecision_SelectedIndexChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			base.Controls.Add(this.m_labelColorScheme);
			base.Controls.Add(this.m_comboBoxColorGradient);
			base.Controls.Add(this.m_numericUpDownRangeSize);
			base.Controls.Add(this.m_uiComboBoxPrecision);
			base.Controls.Add(this.m_comboBoxRangeCount);
			base.Controls.Add(this.m_comboBoxRangeMethod);
			base.Controls.Add(this.m_comboBoxCaptionFormat);
			base.Controls.Add(this.m_comboBoxRangeExpression);
			base.Controls.Add(this.m_labelCaptionFormat);
			base.Controls.Add(this.m_uiLabelRangePrecision);
			base.Controls.Add(this.m_labelRangeSize);
			base.Controls.Add(this.m_labelRangeCount);
			base.Controls.Add(this.m_labelRangeMethod);
			base.Controls.Add(this.m_labelRangeExpression);
			base.Controls.Add(this.m_themeRangeManager);
			base.Name = "_ThemeRangeProperty";
			base.Size = new System.Drawing.Size(339, 574);
			this.m_numericUpDownRangeSize.EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Fields are reset before InitializeComponent, because designer-wired handlers may fire
		/// while controls are being set up. InitializeControl then fills the lists.
		/// </summary>
		public _ThemeRangeProperty()
		{
			this.m_datasetVector = null;
			this.m_formMap = null;
			this.m_themeRange = null;
			this.m_preRangeMode = MapViewResources.String_RangeMode_EqualInterval;
			this.m_bChangedRangeMethod = false;
			this.m_bNeedSave = false;
			this.InitializeComponent();
			this.m_labelColorScheme.Text = MapViewResources.String_Label_ColorScheme;
			this.m_labelCaptionFormat.Text = MapViewResources.String_Label_CaptionFormat;
			this.m_labelRangeSize.Text = MapViewResources.String_Label_RangeSize;
			this.m_labelRangeCount.Text = MapViewResources.String_Label_RangeCount;
			this.m_labelRangeMethod.Text = MapViewResources.String_Label_RangeMethed;
			this.m_labelRangeExpression.Text = MapViewResources.String_Label_Expression;
			this.m_uiLabelRangePrecision.Text = MapViewResources.String_RangePrecision;
			this.m_comboBoxRangeCount.LostFocus += new System.EventHandler(this.m_comboBoxRangeCount_LostFocus);
			this.m_comboBoxRangeCount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_comboBoxRangeCount_KeyUp);
			this.m_comboBoxRangeCount.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRangeCount_SelectedIndexChanged);
			this.m_numericUpDownRangeSize.LostFocus += new System.EventHandler(this.m_numericUpDownRangeCount_LostFocus);
			this.m_comboBoxRangeExpression.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_comboBoxRangeExpression_KeyDown);
			this.m_comboBoxRangeExpression.DropDown += new System.EventHandler(this.m_comboBoxRangeExpression_DropDown);
			this.InitializeControl();
			// The range-count list offers 2 to 32 classes. Other counts can still be typed, and
			// SetRangeCount accepts any integer above 1.
			this.m_comboBoxRangeCount.Items.Clear();
			for (int i = 2; i <= 32; i++)
			{
				this.m_comboBoxRangeCount.Items.Add(i);
			}
			this.m_comboBoxColorGradient.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxColorGradient_SelectedIndexChanged);
			// By now InitializeControl has selected precision index 8, so this reads "0.1" and
			// m_rangePrecision starts at 0.1.
			this.m_rangePrecision = System.Convert.ToDouble(this.m_uiComboBoxPrecision.Text);
		}

		/// <summary>
		/// Removes a duplicate at the head of the expression list before it opens. If item 0 equals
		/// a later item i, item 0 is removed and the entry that was at i, now at i - 1, is
		/// selected. Example: [A, B, A, dialog] becomes [B, A, dialog] with A selected.
		/// </summary>
		private void m_comboBoxRangeExpression_DropDown(object sender, System.EventArgs e)
		{
			try
			{
				for (int i = 1; i < this.m_comboBoxRangeExpression.Items.Count; i++)
				{
					if (this.m_comboBoxRangeExpression.Items[0].Equals(this.m_comboBoxRangeExpression.Items[i]))
					{
						this.m_comboBoxRangeExpression.Items.RemoveAt(0);
						this.m_comboBoxRangeExpression.SelectedItem = this.m_comboBoxRangeExpression.Items[i - 1];
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Pressing Enter in the focused expression box applies the typed expression, even if it is
		/// not in the list. Empty text is ignored.
		/// </summary>
		private void m_comboBoxRangeExpression_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return && this.m_comboBoxRangeExpression.Focused && this.m_comboBoxRangeExpression.Text.Length > 0)
				{
					this.m_bNeedSave = true;
					this.ApplySelectedExpression(this.m_comboBoxRangeExpression.Text, GlobalParameters.ThemeInstantRefresh);
				}
			}
			catch
			{
			}
		}

		public SuperMap.Data.DatasetVector DatasetVector
		{
			get
			{
				return this.m_datasetVector;
			}
			set
			{
				this.m_datasetVector = value;
			}
		}

		public SuperMap.Mapping.Layer Layer
		{
			get
			{
				return this.m_layer;
			}
			set
			{
				this.m_layer = value;
			}
		}

		public IFormMap FormMap
		{
			get
			{
				return this.m_formMap;
			}
			set
			{
				this.m_formMap = value;
			}
		}

		/// <summary>
		/// A null value is ignored. A non-null value becomes the working theme and refills every
		/// control from it through UpdateControl.
		/// </summary>
		public SuperMap.Mapping.ThemeRange ThemeRange
		{
			get
			{
				return this.m_themeRange;
			}
			set
			{
				if (value != null)
				{
					this.m_themeRange = value;
					this.UpdateControl();
				}
			}
		}

		internal string ThemeRangeName
		{
			get
			{
				return this.m_themeRangeName;
			}
			set
			{
				this.m_themeRangeName = value;
			}
		}

		/// <summary>
		/// Range-method items carry a RangeMode as Data and a display name as Name. Caption-format
		/// items carry a format string as Data and a sample text as Name. Setting SelectedIndex
		/// here fires handlers, but they do nothing because none of these controls has focus yet.
		/// </summary>
		private void InitializeControl()
		{
			try
			{
				this.m_comboBoxColorGradient.InitializeColorScheme();
				this.m_comboBoxColorGradient.SelectedIndex = 0;
				this.m_comboBoxRangeMethod.Items.Clear();
				this.m_comboBoxRangeMethod.Items.Add(new ComboBoxItem(RangeMode.EqualInterval, MapViewResources.String_RangeMode_EqualInterval));
				this.m_comboBoxRangeMethod.Items.Add(new ComboBoxItem(RangeMode.SquareRoot, MapViewResources.String_RangeMode_SquareRoot));
				this.m_comboBoxRangeMethod.Items.Add(new ComboBoxItem(RangeMode.StdDeviation, MapViewResources.String_RangeMode_StdDeviation));
				this.m_comboBoxRangeMethod.Items.Add(new ComboBoxItem(RangeMode.Logarithm, MapViewResources.String_RangeMode_Logarithm));
				this.m_comboBoxRangeMethod.Items.Add(new ComboBoxItem(RangeMode.Quantile, MapViewResources.String_RangeMode_Quantile));
				this.m_comboBoxRangeMethod.Items.Add(new ComboBoxItem(RangeMode.CustomInterval, MapViewResources.String_RangeMode_CustomInterval));
				this.m_comboBoxRangeMethod.SelectedIndex = 0;
				this.m_comboBoxCaptionFormat.Items.Clear();
				this.m_comboBoxCaptionFormat.Items.Add(new ComboBoxItem("{0} - {1}", "0 - 100"));
				this.m_comboBoxCaptionFormat.Items.Add(new ComboBoxItem("{0}<= X <{1}", "0<= X <100"));
				this.m_themeRangeManager.LableFormat = "{0} <= X < {1}";
				this.m_comboBoxCaptionFormat.SelectedIndex = 1;
				this.m_themeRangeManager.ThemeRangeItemChanged += new ThemeRangeItemChangedEventHanlder(this.m_themeRangeManager_ThemeRangeItemChanged);
				this.m_comboBoxRangeMethod.SelectedIndex = 0;
				// Index 8 of the precision list is "0.1", the default precision.
				this.m_uiComboBoxPrecision.SelectedIndex = 8;
				this.m_preRangeMode = MapViewResources.String_RangeMode_EqualInterval;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Keeps the count box in step with edits made in the grid, unless the user is typing in
		/// the count box. A count below 2 is not shown, matching the 2-based list.
		/// </summary>
		private void m_themeRangeManager_ThemeRangeItemChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!this.m_comboBoxRangeCount.Focused && (this.m_themeRangeManager.CurrentTheme as ThemeRange).Count >= 2)
				{
					this.m_comboBoxRangeCount.Text = (this.m_themeRangeManager.CurrentTheme as ThemeRange).Count.ToString();
				}
				this.m_bNeedSave = true;
				if (GlobalParameters.ThemeInstantRefresh)
				{
					this.UpdateTheme();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Refreshes the layer's node in the layers tree so that it reflects the changed theme.
		/// Failures are ignored.
		/// </summary>
		private void RefreshLayersTreeNode()
		{
			try
			{
				LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
				LayersTreeNodeBase layersTreeNodeBase = layersTree.FindNode(this.m_layer);
				layersTree.RefreshNode(layersTreeNodeBase, true);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Applies the current expression text unless the selected entry is the last one, which
		/// opens the expression dialog.
		/// </summary>
		private void UpdateThemeLabel()
		{
			try
			{
				if (this.m_comboBoxRangeExpression.SelectedIndex != this.m_comboBoxRangeExpression.Items.Count - 1)
				{
					string strTempExpression = this.m_comboBoxRangeExpression.Text;
					this.ApplySelectedExpression(strTempExpression, GlobalParameters.ThemeInstantRefresh);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Fills the expression list in three parts. First come the layer's numeric fields (Int16,
		/// Int32, Double, Single), including joined fields. Next comes the theme's own expression,
		/// added only when no field matches it. Last comes the dialog entry. The method, caption
		/// format, count, color scheme and precision controls are then set from the theme.
		/// </summary>
		private void UpdateControl()
		{
			try
			{
				this.m_comboBoxRangeExpression.Items.Clear();
				CommonToolkit.LayerWrap.GetJoinItems(this.m_layer);
				List<FieldInfo> joinFieldInfos = CommonToolkit.RecordsetWrap.GetJoinFieldInfos(this.m_layer);
				List<string> joinFieldNames = CommonToolkit.RecordsetWrap.GetJoinFieldNames(this.m_layer);
				bool expressionFound = false;
				for (int i = 0; i < joinFieldInfos.Count; i++)
				{
					FieldInfo fieldInfo = joinFieldInfos[i];
					if (fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Double || fieldInfo.Type == FieldType.Single)
					{
						this.m_comboBoxRangeExpression.Items.Add(joinFieldNames[i]);
						if (!expressionFound && this.m_themeRange.RangeExpression.Equals(joinFieldNames[i]))
						{
							expressionFound = true;
						}
					}
				}
				// Counted before the theme expression and dialog entry are added, so it covers
				// only the field names.
				this.m_oldFieldCount = this.m_comboBoxRangeExpression.Items.Count;
				if (!expressionFound)
				{
					this.m_comboBoxRangeExpression.Items.Add(this.m_themeRange.RangeExpression);
				}
				string text = MapViewResources.String_Theme_Expression;
				this.m_comboBoxRangeExpression.Items.Add(text);
				this.m_comboBoxRangeExpression.Text = this.m_themeRange.RangeExpression;
				this.m_numericUpDownRangeSize.Value = System.Convert.ToDecimal(this.m_themeRange.CustomInterval);
				foreach (object objA in this.m_comboBoxRangeMethod.Items)
				{
					ComboBoxItem comboBoxItem = objA as ComboBoxItem;
					if (comboBoxItem != null && (RangeMode)comboBoxItem.Data == this.m_themeRange.RangeMode)
					{
						this.m_comboBoxRangeMethod.SelectedItem = comboBoxItem;
						break;
					}
				}
				// Captions built with "{0}<= X <{1}" contain "<", for example "min< X <10".
				// Checking the first and last items is enough to choose format 1. Otherwise format
				// 0, "{0} - {1}", is chosen.
				if (this.m_themeRange.Count > 0)
				{
					if (this.m_themeRange[0].Caption.Contains("<") || this.m_themeRange[this.m_themeRange.Count - 1].Caption.Contains("<"))
					{
						this.m_comboBoxCaptionFormat.SelectedIndex = 1;
					}
					else
					{
						this.m_comboBoxCaptionFormat.SelectedIndex = 0;
					}
				}
				if (this.m_themeRange.Count >= 2)
				{
					this.m_comboBoxRangeCount.Text = this.m_themeRange.Count.ToString();
				}
				this.m_themeRangeManager.CurrentDataset = this.m_datasetVector;
				this.m_themeRangeManager.CurrentTheme = this.m_themeRange;
				if (this.m_comboBoxColorGradient.Items.Count > 0)
				{
					this.GetColorScheme();
				}
				if (this.m_uiComboBoxPrecision.Items.Count > 0)
				{
					this.GetRangePrecision();
				}
				this.EnableControls();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces the field entries at the head of the expression list with the numeric fields of
		/// the given recordset. The trailing entries and the typed expression text are kept.
		/// </summary>
		public void ChangeJoinFields(SuperMap.Data.Recordset recordset)
		{
			try
			{
				string expressionText = this.m_comboBoxRangeExpression.Text;
				SuperMap.Data.FieldInfos fieldInfos = recordset.GetFieldInfos();
				// trailingCount is the count of trailing non-field entries (the theme's own expression and
				// the dialog entry). The loop removes entries from the front until only those
				// remain, then the new numeric fields are put in front of them.
				int trailingCount = this.m_comboBoxRangeExpression.Items.Count - this.m_oldFieldCount;
				while (trailingCount != this.m_comboBoxRangeExpression.Items.Count)
				{
					this.m_comboBoxRangeExpression.Items.RemoveAt(0);
				}
				for (int i = fieldInfos.Count - 1; i >= 0; i--)
				{
					if (fieldInfos[i].Type == SuperMap.Data.FieldType.Int16 || fieldInfos[i].Type == SuperMap.Data.FieldType.Int32 || fieldInfos[i].Type == SuperMap.Data.FieldType.Double || fieldInfos[i].Type == SuperMap.Data.FieldType.Single)
					{
						this.m_comboBoxRangeExpression.Items.Insert(0, fieldInfos[i].Name);
					}
				}
				// Example: items [A, B, expr, dialog] with m_oldFieldCount 2 give trailingCount 2.
				// After the removal and the insertion of fields X, Y, Z, there are 5 items, so
				// m_oldFieldCount becomes 3.
				this.m_oldFieldCount = this.m_comboBoxRangeExpression.Items.Count - trailingCount;
				this.m_comboBoxRangeExpression.Text = expressionText;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Selects the color scheme named "DefaultGrid". If the lookup returns a negative index,
		/// Math.Max falls back to the first scheme.
		/// </summary>
		private void GetColorScheme()
		{
			try
			{
				this.m_comboBoxColorGradient.SelectedIndex = System.Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"), 0);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Selects the list entry whose value matches the theme's precision within Toolkit.IsZero.
		/// Example: precision 0.01 matches "0.01" at index 9. If no entry matches, index 8 ("0.1")
		/// is used. If several match, the last one wins.
		/// </summary>
		private void GetRangePrecision()
		{
			int selectedIndex = 8;
			for (int i = 0; i < this.m_uiComboBoxPrecision.Items.Count; i++)
			{
				string value = this.m_uiComboBoxPrecision.Items[i] as string;
				double value2 = System.Convert.ToDouble(value);
				if (SuperMap.Data.Toolkit.IsZero(value2 - this.m_themeRange.Precision))
				{
					selectedIndex = i;
				}
			}
			this.m_uiComboBoxPrecision.SelectedIndex = selectedIndex;
		}

		/// <summary>
		/// Logarithm and SquareRoot classes cannot take negative values, so for these modes the
		/// expression is checked first. A rejected expression shows a message and reselects the
		/// theme's current expression. An accepted one is stored and the theme is rebuilt with
		/// isChangeField true, so a custom interval size is recomputed from the current item count.
		/// </summary>
		private void ApplySelectedExpression(string strTempExpression, bool bRefresh)
		{
			try
			{
				ComboBoxItem comboBoxItem = this.m_comboBoxRangeMethod.SelectedItem as ComboBoxItem;
				RangeMode rangeMode = (RangeMode)comboBoxItem.Data;
				bool hasNegative = false;
				if (rangeMode == RangeMode.Logarithm || rangeMode == RangeMode.SquareRoot)
				{
					hasNegative = this.IsContainedNegative(strTempExpression);
				}
				if (strTempExpression.Length > 0)
				{
					if (hasNegative)
					{
						string message = string.Empty;
						message = string.Format(MapViewResources.String_MakeTheme_Error1, strTempExpression, comboBoxItem.Name);
						System.Windows.Forms.MessageBox.Show(message);
						this.m_comboBoxRangeExpression.SelectedIndex = this.m_comboBoxRangeExpression.FindString(this.m_themeRange.RangeExpression);
					}
					else
					{
						// Callers pass the combo box text as strTempExpression, so this stores the
						// same expression that was checked.
						this.m_themeRange.RangeExpression = this.m_comboBoxRangeExpression.Text;
						this.EnableControls();
						this.DoRebuildThemeRange(true);
						this.m_themeRangeManager.CurrentTheme = this.m_themeRange;
						if (bRefresh)
						{
							this.UpdateTheme();
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Acts only on user selections. Choosing the last entry while its text is the dialog label
		/// opens SQLExpressionForm on the layer's joined recordset, limited to numeric field types.
		/// Any other non-empty text that differs from the theme's expression is applied and
		/// rebuilds the theme.
		/// </summary>
		private void m_comboBoxRangeExpression_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SuperMap.Data.Recordset recordset = null;
			try
			{
				if (this.m_comboBoxRangeExpression.Focused)
				{
					string rangeExpression = this.m_themeRange.RangeExpression;
					if (this.m_comboBoxRangeExpression.SelectedIndex == this.m_comboBoxRangeExpression.Items.Count - 1 && this.m_comboBoxRangeExpression.Text == MapViewResources.String_Theme_Expression && !this.m_expressionIsShown)
					{
						// The flag stays true until after Text is set, so a nested
						// SelectedIndexChanged raised by that assignment skips both the dialog and
						// the apply step.
						this.m_expressionIsShown = true;
						List<FieldType> fieldTypes = new List<FieldType>();
						fieldTypes.Add(FieldType.Double);
						fieldTypes.Add(FieldType.Int16);
						fieldTypes.Add(FieldType.Int32);
						fieldTypes.Add(FieldType.Single);
						SuperMap.Data.JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(this.m_layer);
						List<string> resultFields = null;
						recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(this.m_layer.Dataset as SuperMap.Data.DatasetVector, false, joinItems, out resultFields);
						SQLExpressionForm sQLExpressionForm = new SQLExpressionForm(recordset, fieldTypes, resultFields);
						sQLExpressionForm.SQLSentence = rangeExpression;
						if (sQLExpressionForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							rangeExpression = sQLExpressionForm.SQLSentence;
							if (!this.m_comboBoxRangeExpression.Items.Contains(rangeExpression) && rangeExpression.Length > 0)
							{
								// A new expression goes just before the dialog entry, so the
								// dialog entry stays last, which the checks above depend on.
								this.m_comboBoxRangeExpression.Items.Insert(this.m_comboBoxRangeExpression.Items.Count - 1, rangeExpression);
							}
						}
						if (recordset != null)
						{
							recordset.Dispose();
							recordset = null;
						}
						// If the dialog is cancelled, rangeExpression still holds the theme's
						// expression. The text then matches and the apply step below does nothing.
						this.m_comboBoxRangeExpression.Text = rangeExpression;
						this.m_expressionIsShown = false;
					}
					// Empty text is not a valid expression, so the theme's expression is shown
					// again.
					if (this.m_comboBoxRangeExpression.Text.Length == 0)
					{
						this.m_comboBoxRangeExpression.Text = this.m_themeRange.RangeExpression;
					}
					else if (!this.m_expressionIsShown && !this.m_themeRange.RangeExpression.Equals(this.m_comboBoxRangeExpression.Text))
					{
						rangeExpression = this.m_comboBoxRangeExpression.Text;
						this.m_bNeedSave = true;
						this.ApplySelectedExpression(rangeExpression, GlobalParameters.ThemeInstantRefresh);
					}
				}
			}
			catch
			{
				if (recordset != null)
				{
					recordset.Dispose();
				}
			}
		}

		/// <summary>
		/// The count box is used by EqualInterval, Quantile, Logarithm and SquareRoot. It is
		/// disabled for StdDeviation and CustomInterval. The size box is enabled only for
		/// CustomInterval.
		/// </summary>
		private void EnableControls()
		{
			try
			{
				ComboBoxItem comboBoxItem = this.m_comboBoxRangeMethod.SelectedItem as ComboBoxItem;
				RangeMode rangeMode = (RangeMode)comboBoxItem.Data;
				switch (rangeMode)
				{
				case RangeMode.EqualInterval:
				case RangeMode.Quantile:
				case RangeMode.Logarithm:
				case RangeMode.SquareRoot:
					this.m_comboBoxRangeCount.Enabled = true;
					break;
				default:
					this.m_comboBoxRangeCount.Enabled = false;
					break;
				}
				this.m_numericUpDownRangeSize.Enabled = (rangeMode == RangeMode.CustomInterval);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Rebuilds an item's caption from its Start and End values, based on what the caption
		/// already contains. An item whose caption holds "min" becomes "min" to End with '='
		/// removed; "{0}&lt;= X &lt;{1}" and End 10 give "min&lt; X &lt;10". A caption holding
		/// "max" gives, for Start 90, "90&lt;= X &lt;max". All other items use Start and End.
		/// </summary>
		private void FormatCaption(string format, SuperMap.Mapping.ThemeRangeItem item)
		{
			try
			{
				string minText = string.Empty;
				string maxText = string.Empty;
				if (item.Caption.IndexOf("min") != -1)
				{
					minText = "min";
					string value = string.Format(format, minText, item.End);
					int equalsIndex = value.IndexOf('=');
					if (equalsIndex > -1)
					{
						value = value.Replace("=", string.Empty);
					}
					item.Caption = value;
				}
				else if (item.Caption.IndexOf("max") != -1)
				{
					maxText = "max";
					item.Caption = string.Format(format, item.Start, maxText);
				}
				else
				{
					item.Caption = string.Format(format, item.Start, item.End);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns an empty string when formatting throws. A caller comparing against this result
		/// then finds no match.
		/// </summary>
		private string FormatCaption(string format, double start, double end)
		{
			string result = string.Empty;
			try
			{
				result = string.Format(format, start, end);
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Formats the captions of the freshly built theme, then loads it into m_themeRange through
		/// XML. This replaces the contents but keeps the same object that the manager and the
		/// callers hold.
		/// </summary>
		private void AddThemeRangeItemRange(ThemeRange rangeThemeTemp, string captionFormat)
		{
			try
			{
				for (int i = 0; i < rangeThemeTemp.Count; i++)
				{
					this.FormatCaption(captionFormat, rangeThemeTemp[i]);
				}
				this.m_themeRange.FromXML(rangeThemeTemp.ToXML());
				if (this.m_themeRange.Count >= 2)
				{
					this.m_comboBoxRangeCount.Text = this.m_themeRange.Count.ToString();
				}
				// Colors from the selected scheme go to the fill color for Region and Region3D
				// datasets and to the line color for all other dataset types.
				SuperMap.Data.Colors colors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(this.m_themeRange.Count);
				for (int j = 0; j < colors.Count; j++)
				{
					if (this.m_datasetVector.Type == SuperMap.Data.DatasetType.Region || this.m_datasetVector.Type == SuperMap.Data.DatasetType.Region3D)
					{
						this.m_themeRange[j].Style.FillForeColor = colors[j];
					}
					else
					{
						this.m_themeRange[j].Style.LineColor = colors[j];
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds a new classification and carries the user's item styles across it. param is the
		/// class count, or the interval size for CustomInterval. A zero param skips the build,
		/// except for StdDeviation, which is always called with 0.
		/// </summary>
		private void MakeDefaultTheme(RangeMode rangeMode, string rangeExpression, double param, string captionFormat, double rangeProcision)
		{
			try
			{
				ColorScheme selectedColorScheme = this.m_comboBoxColorGradient.SelectedColorScheme;
				int oldCount = 0;
				// Copies of the current styles are taken before Clear, so they survive the
				// rebuild.
				List<SuperMap.Data.GeoStyle> savedStyles = new List<SuperMap.Data.GeoStyle>();
				for (int i = 0; i < this.m_themeRange.Count; i++)
				{
					savedStyles.Add(new SuperMap.Data.GeoStyle(this.m_themeRange[i].Style));
				}
				SuperMap.Data.JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(this.m_layer);
				ThemeRange themeRange = null;
				if (rangeMode != RangeMode.StdDeviation)
				{
					if (!SuperMap.Data.Toolkit.IsZero(param))
					{
						themeRange = _ThemeToolkit.MakeDefaultThemeRange(this.m_datasetVector, rangeExpression, rangeMode, param, selectedColorScheme, joinItems, rangeProcision, FunctionID.defaultBrush);
					}
				}
				else
				{
					themeRange = _ThemeToolkit.MakeDefaultThemeRange(this.m_datasetVector, rangeExpression, rangeMode, param, selectedColorScheme, joinItems, rangeProcision, FunctionID.defaultBrush);
				}
				if (themeRange != null)
				{
					SuperMap.Data.GeoStyle geoStyle = null;
					// Example: 3 saved styles and 5 new items. Two references to a copy of the
					// last style are appended, and the items get s0, s1, s2, s2', s2'. With only
					// one saved style, the new theme keeps its own styles.
					if (savedStyles.Count > 1)
					{
						geoStyle = new SuperMap.Data.GeoStyle(savedStyles[savedStyles.Count - 1]);
						if (themeRange.Count > savedStyles.Count && geoStyle != null)
						{
							for (int j = themeRange.Count - savedStyles.Count; j > 0; j--)
							{
								savedStyles.Add(geoStyle);
							}
						}
						for (int k = 0; k < themeRange.Count; k++)
						{
							themeRange[k].Style = savedStyles[k];
						}
					}
					oldCount = this.m_themeRange.Count;
					this.m_themeRange.Clear();
					this.AddThemeRangeItemRange(themeRange, captionFormat);
					// When the count is unchanged, the saved styles replace the scheme colors that
					// AddThemeRangeItemRange applied, so hand-made styles are kept. When it
					// changes, the scheme colors are applied again.
					if (this.m_themeRange.Count == oldCount)
					{
						for (int l = 0; l < this.m_themeRange.Count; l++)
						{
							this.m_themeRange[l].Style = savedStyles[l];
						}
					}
					else
					{
						SuperMap.Data.Colors colors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(this.m_themeRange.Count);
						for (int m = 0; m < colors.Count; m++)
						{
							if (this.m_datasetVector.Type == SuperMap.Data.DatasetType.Region || this.m_datasetVector.Type == SuperMap.Data.DatasetType.Region3D)
							{
								this.m_themeRange[m].Style.FillForeColor = colors[m];
							}
							else
							{
								this.m_themeRange[m].Style.LineColor = colors[m];
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns the records whose expression is not null, sorted by the expression, with
		/// its value in the column alias "abc". The first and last records therefore give the
		/// minimum and maximum, and callers read "abc". Returns null when the query fails.
		/// </summary>
		private SuperMap.Data.Recordset GetSelectedExpressionRecordset(string strExpression)
		{
			SuperMap.Data.Recordset result = null;
			try
			{
				SuperMap.Data.QueryParameter queryParameter = new SuperMap.Data.QueryParameter();
				queryParameter.CursorType = SuperMap.Data.CursorType.Static;
				// The parentheses keep a compound expression such as "A + B" as one term, so "is
				// not null" tests the whole expression.
				queryParameter.AttributeFilter = "(" + strExpression + ") is not null";
				queryParameter.OrderBy = new string[]
				{
					strExpression
				};
				queryParameter.ResultFields = new string[]
				{
					strExpression + " as abc"
				};
				SuperMap.Data.JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(this.m_layer);
				queryParameter.JoinItems = joinItems;
				result = this.m_datasetVector.Query(queryParameter);
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Builds custom intervals from the size box, clamping the size to give between 1 and 1000
		/// classes. Example: a span of 0 to 5000 with size 1 gives 5000 classes, so the size
		/// becomes 5. A span of 0 to 100 with size 1000 gives 0.1 classes, so the size becomes 100.
		/// If min equals max, the size becomes 0 and MakeDefaultTheme skips the build.
		/// </summary>
		private void BuildThemeRangeCustomInterval(string captionFormat)
		{
			SuperMap.Data.Recordset recordset = null;
			try
			{
				double rangeSize = System.Convert.ToDouble(this.m_numericUpDownRangeSize.Value);
				// If the query returns null, the size box value is used as it stands.
				recordset = this.GetSelectedExpressionRecordset(this.m_comboBoxRangeExpression.Text);
				if (recordset != null)
				{
					recordset.MoveFirst();
					double minValue = System.Convert.ToDouble(recordset.GetFieldValue("abc"));
					recordset.MoveLast();
					double maxValue = System.Convert.ToDouble(recordset.GetFieldValue("abc"));
					double classCount = (maxValue - minValue) / rangeSize;
					if (classCount > 1000.0)
					{
						rangeSize = (maxValue - minValue) / 1000.0;
						this.m_numericUpDownRangeSize.Value = System.Convert.ToDecimal(rangeSize);
					}
					else if (classCount < 1.0)
					{
						rangeSize = maxValue - minValue;
						this.m_numericUpDownRangeSize.Value = System.Convert.ToDecimal(rangeSize);
					}
				}
				this.MakeDefaultTheme(RangeMode.CustomInterval, this.m_comboBoxRangeExpression.Text, rangeSize, captionFormat, this.m_rangePrecision);
			}
			catch
			{
			}
			if (recordset != null)
			{
				recordset.Dispose();
				recordset = null;
			}
		}

		/// <summary>
		/// Used after the expression changes. The new field's span is divided by the current item
		/// count. Example: values 0 to 100 with 4 items give size 25. A count outside 1 to 1000 is
		/// replaced with 10.
		/// </summary>
		private void BuildThemeRangeCustomIntervalField(string captionFormat)
		{
			SuperMap.Data.Recordset recordset = null;
			try
			{
				double rangeSize = System.Convert.ToDouble(this.m_numericUpDownRangeSize.Value);
				recordset = this.GetSelectedExpressionRecordset(this.m_comboBoxRangeExpression.Text);
				if (recordset != null)
				{
					recordset.MoveFirst();
					double minValue = System.Convert.ToDouble(recordset.GetFieldValue("abc"));
					recordset.MoveLast();
					double maxValue = System.Convert.ToDouble(recordset.GetFieldValue("abc"));
					int classCount = this.m_themeRange.Count;
					if (classCount > 1000 || classCount < 1)
					{
						classCount = 10;
					}
					rangeSize = (maxValue - minValue) / (double)classCount;
					this.m_numericUpDownRangeSize.Value = System.Convert.ToDecimal(rangeSize);
				}
				this.MakeDefaultTheme(RangeMode.CustomInterval, this.m_comboBoxRangeExpression.Text, rangeSize, captionFormat, this.m_rangePrecision);
			}
			catch
			{
			}
			CommonToolkit.ReleaseRecordset(ref recordset);
		}

		/// <summary>
		/// Rounds the typed count to the nearest integer, with halves rounding up. For 3.2, 3.7
		/// &lt; 4, so it becomes 2.7 and then 3. For 3.7, 4.2 &lt; 4 is false, so it stays and
		/// rounds to 4. The result is capped at 1000, and zero or negative counts skip the build.
		/// </summary>
		private void BuildThemeRangeEqualInterval(string captionFormat)
		{
			try
			{
				double rangeCount = System.Convert.ToDouble(this.m_comboBoxRangeCount.Text);
				if (rangeCount + 0.5 < System.Math.Ceiling(rangeCount))
				{
					rangeCount -= 0.5;
				}
				rangeCount = System.Math.Ceiling(rangeCount);
				if (rangeCount > 0.0)
				{
					if (rangeCount > 1000.0)
					{
						rangeCount = 1000.0;
					}
					this.MakeDefaultTheme(RangeMode.EqualInterval, this.m_comboBoxRangeExpression.Text, rangeCount, captionFormat, this.m_rangePrecision);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// A count of zero or less is reported as a prompt in the output window instead of
		/// building.
		/// </summary>
		private void BuildThemeRangeQuantile(string captionFormat)
		{
			try
			{
				double rangeCount = System.Convert.ToDouble(this.m_comboBoxRangeCount.Text);
				if (rangeCount > 0.0)
				{
					this.MakeDefaultTheme(RangeMode.Quantile, this.m_comboBoxRangeExpression.Text, rangeCount, captionFormat, this.m_rangePrecision);
				}
				else
				{
					Application.ActiveApplication.Output.Output(MapViewResources.String_MakeTheme_Error, InfoType.Prompt);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The count is passed through unchanged. Negative values were rejected before this mode
		/// could be selected.
		/// </summary>
		private void BuildThemeRangeLogarithm(string captionFormat)
		{
			try
			{
				double rangeCount = System.Convert.ToDouble(this.m_comboBoxRangeCount.Text);
				this.MakeDefaultTheme(RangeMode.Logarithm, this.m_comboBoxRangeExpression.Text, rangeCount, captionFormat, this.m_rangePrecision);
			}
			catch
			{
			}
		}

		private void BuildThemeRangeSquareRoot(string captionFormat)
		{
			try
			{
				double rangeCount = System.Convert.ToDouble(this.m_comboBoxRangeCount.Text);
				this.MakeDefaultTheme(RangeMode.SquareRoot, this.m_comboBoxRangeExpression.Text, rangeCount, captionFormat, this.m_rangePrecision);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Standard-deviation classes take no count, and 0 is the only param MakeDefaultTheme
		/// accepts for this mode.
		/// </summary>
		private void BuildThemeRangeStdDeviation(string captionFormat)
		{
			try
			{
				this.MakeDefaultTheme(RangeMode.StdDeviation, this.m_comboBoxRangeExpression.Text, 0.0, captionFormat, this.m_rangePrecision);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Dispatches on the selected range method and caption format. isChangeField only matters
		/// for CustomInterval: true recomputes the size from the item count after an expression
		/// change, false keeps the size box value.
		/// </summary>
		private void DoRebuildThemeRange(bool isChangeField)
		{
			try
			{
				ComboBoxItem comboBoxItem = this.m_comboBoxRangeMethod.SelectedItem as ComboBoxItem;
				RangeMode rangeMode = (RangeMode)comboBoxItem.Data;
				ComboBoxItem comboBoxItem2 = this.m_comboBoxCaptionFormat.SelectedItem as ComboBoxItem;
				string captionFormat = comboBoxItem2.Data as string;
				switch (rangeMode)
				{
				case RangeMode.CustomInterval:
					if (!isChangeField)
					{
						this.BuildThemeRangeCustomInterval(captionFormat);
					}
					else
					{
						this.BuildThemeRangeCustomIntervalField(captionFormat);
					}
					break;
				case RangeMode.EqualInterval:
					this.BuildThemeRangeEqualInterval(captionFormat);
					break;
				case RangeMode.Logarithm:
					this.BuildThemeRangeLogarithm(captionFormat);
					break;
				case RangeMode.Quantile:
					this.BuildThemeRangeQuantile(captionFormat);
					break;
				case RangeMode.SquareRoot:
					this.BuildThemeRangeSquareRoot(captionFormat);
					break;
				case RangeMode.StdDeviation:
					this.BuildThemeRangeStdDeviation(captionFormat);
					break;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns true as soon as any record's expression value is below zero. If the query or the
		/// scan throws, the result stays false.
		/// </summary>
		private bool IsContainedNegative(string strExpreesion)
		{
			bool result = false;
			SuperMap.Data.Recordset recordset = null;
			try
			{
				recordset = this.GetSelectedExpressionRecordset(strExpreesion);
				recordset.MoveFirst();
				while (recordset != null && !recordset.IsEOF)
				{
					double fieldValue = System.Convert.ToDouble(recordset.GetFieldValue("abc"));
					if (fieldValue < 0.0)
					{
						result = true;
						break;
					}
					recordset.MoveNext();
				}
			}
			catch
			{
			}
			CommonToolkit.ReleaseRecordset(ref recordset);
			return result;
		}

		/// <summary>
		/// Resets m_bChangedRangeMethod first. For Logarithm and SquareRoot, it checks the theme's
		/// current expression for negative values. A rejected choice shows a message and reverts to
		/// m_preRangeMode. An accepted choice enables the matching inputs. With instant refresh it
		/// rebuilds and updates the layer; otherwise m_bChangedRangeMethod makes RefreshTheme
		/// rebuild later.
		/// </summary>
		private void m_comboBoxRangeMethod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SuperMap.Data.Recordset recordset = null;
			try
			{
				this.m_bChangedRangeMethod = false;
				System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;
				ComboBoxItem comboBoxItem = this.m_comboBoxRangeMethod.SelectedItem as ComboBoxItem;
				RangeMode rangeMode = (RangeMode)comboBoxItem.Data;
				bool hasNegative = false;
				if (rangeMode == RangeMode.Logarithm || rangeMode == RangeMode.SquareRoot)
				{
					hasNegative = this.IsContainedNegative(this.m_themeRange.RangeExpression);
				}
				if (control.Focused)
				{
					if (hasNegative)
					{
						string message = string.Empty;
						message = string.Format(MapViewResources.String_MakeTheme_Error1, this.m_themeRange.RangeExpression, comboBoxItem.Name);
						System.Windows.Forms.MessageBox.Show(message, MapViewResources.String_UnMakeGridTitle);
						this.m_comboBoxRangeMethod.SelectedIndex = this.m_comboBoxRangeMethod.FindString(this.m_preRangeMode);
					}
					else
					{
						this.EnableControls();
						this.m_bNeedSave = true;
						if (rangeMode == RangeMode.CustomInterval)
						{
							recordset = this.GetSelectedExpressionRecordset(this.m_comboBoxRangeExpression.Text);
							if (recordset != null)
							{
								recordset.MoveFirst();
								double minValue = System.Convert.ToDouble(recordset.GetFieldValue("abc"));
								recordset.MoveLast();
								double maxValue = System.Convert.ToDouble(recordset.GetFieldValue("abc"));
								// CustomInterval starts with ten equal steps of the data span. For
								// example, 0 to 250 gives 25. A zero span leaves the size box
								// unchanged.
								double rangeSize = (maxValue - minValue) / 10.0;
								if (rangeSize > 0.0)
								{
									this.m_numericUpDownRangeSize.Value = System.Convert.ToDecimal(rangeSize);
								}
							}
						}
						if (GlobalParameters.ThemeInstantRefresh)
						{
							this.ReDoThemeRange();
							this.UpdateTheme();
						}
						this.m_preRangeMode = comboBoxItem.Name;
						this.m_bChangedRangeMethod = true;
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			CommonToolkit.ReleaseRecordset(ref recordset);
		}

		/// <summary>
		/// The result of ToInt32 is discarded. It is there so that non-integer text in the
		/// range-count box throws and skips the rebuild below.
		/// </summary>
		private void m_numericUpDownRangeCount_LostFocus(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.ComboBox comboBox = sender as System.Windows.Forms.ComboBox;
				string text = comboBox.Text;
				if (comboBox.Text.Length == 0)
				{
					comboBox.Text = text;
				}
				if (comboBox == this.m_comboBoxRangeCount)
				{
					System.Convert.ToInt32(comboBox.Text);
				}
				this.m_bNeedSave = true;
				this.DoRebuildThemeRange(false);
				this.m_themeRangeManager.CurrentTheme = this.m_themeRange;
				if (GlobalParameters.ThemeInstantRefresh)
				{
					this.UpdateTheme();
				}
			}
			catch
			{
			}
		}

		private void m_comboBoxRangeCount_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SetRangeCount();
		}

		private void m_comboBoxRangeCount_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.SetRangeCount();
			}
		}

		private void m_comboBoxRangeCount_LostFocus(object sender, System.EventArgs e)
		{
			this.SetRangeCount();
		}

		/// <summary>
		/// Shared by selection, Enter and losing focus. It rebuilds only for an integer above 1
		/// that differs from the current item count. Text that fails to parse leaves 0 and does
		/// nothing.
		/// </summary>
		private void SetRangeCount()
		{
			try
			{
				int rangeCount = 0;
				try
				{
					rangeCount = System.Convert.ToInt32(this.m_comboBoxRangeCount.Text);
				}
				catch
				{
				}
				if (rangeCount > 1 && rangeCount != this.m_themeRange.Count)
				{
					this.m_bNeedSave = true;
					this.DoRebuildThemeRange(false);
					this.m_themeRangeManager.CurrentTheme = this.m_themeRange;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
			finally
			{
				// Runs in every case, so invalid text is replaced and the box shows the count the
				// theme actually has after any rebuild.
				this.m_comboBoxRangeCount.Text = this.m_themeRange.Count.ToString();
			}
		}

		private void m_comboBoxCaptionFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;
				if (control.Focused)
				{
					ComboBoxItem comboBoxItem = this.m_comboBoxCaptionFormat.SelectedItem as ComboBoxItem;
					string newFormat = comboBoxItem.Data as string;
					this.m_themeRangeManager.LableFormat = newFormat;
					string otherFormat = string.Empty;
					// otherFormat is the other format. Only captions that still match otherFormat exactly are
					// rewritten, so captions the user edited by hand stay as they are.
					if (newFormat.Equals("{0} - {1}"))
					{
						otherFormat = "{0}<= X <{1}";
					}
					else
					{
						otherFormat = "{0} - {1}";
					}
					for (int i = 0; i < this.m_themeRange.Count; i++)
					{
						SuperMap.Mapping.ThemeRangeItem themeRangeItem = this.m_themeRange[i];
						string oldCaption = string.Empty;
						if (i == 0)
						{
							// Example: switching to "{0}<= X <{1}" with the first item's End at 10
							// matches "min - 10" and writes "min< X <10".
							oldCaption = string.Format(otherFormat, "min", themeRangeItem.End).Replace("=", string.Empty);
							if (oldCaption.Equals(themeRangeItem.Caption))
							{
								themeRangeItem.Caption = string.Format(newFormat, "min", themeRangeItem.End).Replace("=", string.Empty);
							}
						}
						else if (i == this.m_themeRange.Count - 1)
						{
							oldCaption = string.Format(otherFormat, themeRangeItem.Start, "max");
							if (oldCaption.Equals(themeRangeItem.Caption))
							{
								themeRangeItem.Caption = string.Format(newFormat, themeRangeItem.Start, "max");
							}
						}
						else
						{
							oldCaption = this.FormatCaption(otherFormat, themeRangeItem.Start, themeRangeItem.End);
							if (oldCaption.Equals(themeRangeItem.Caption))
							{
								themeRangeItem.Caption = this.FormatCaption(newFormat, themeRangeItem.Start, themeRangeItem.End);
							}
						}
					}
					this.m_themeRangeManager.CurrentTheme = this.m_themeRange;
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Rewrites every caption with "{0}&lt;= X &lt;{1}", whatever its current text. The first
		/// item becomes "min&lt; X &lt;End" and the last "Start&lt;= X &lt;max".
		/// </summary>
		private void SetThemeRangeItemFormat()
		{
			try
			{
				string captionFormat = "{0}<= X <{1}";
				this.m_themeRangeManager.LableFormat = captionFormat;
				for (int i = 0; i < this.m_themeRange.Count; i++)
				{
					SuperMap.Mapping.ThemeRangeItem themeRangeItem = this.m_themeRange[i];
					if (i == 0)
					{
						themeRangeItem.Caption = string.Format(captionFormat, "min", themeRangeItem.End).Replace("=", string.Empty);
					}
					else if (i == this.m_themeRange.Count - 1)
					{
						themeRangeItem.Caption = string.Format(captionFormat, themeRangeItem.Start, "max");
					}
					else
					{
						themeRangeItem.Caption = this.FormatCaption(captionFormat, themeRangeItem.Start, themeRangeItem.End);
					}
				}
				this.m_themeRangeManager.CurrentTheme = this.m_themeRange;
				this.m_bNeedSave = true;
				if (GlobalParameters.ThemeInstantRefresh)
				{
					this.UpdateTheme();
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Only a value the user edits rebuilds the theme. Values set by the BuildThemeRange
		/// methods happen while the box is not focused.
		/// </summary>
		private void m_numericUpDownRangeSize_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.Control control = sender as System.Windows.Forms.Control;
				if (control.Focused)
				{
					this.m_bNeedSave = true;
					this.DoRebuildThemeRange(false);
					this.m_themeRangeManager.CurrentTheme = this.m_themeRange;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Recolors the existing items from the chosen scheme without rebuilding the classes.
		/// Selecting the last list entry does nothing.
		/// </summary>
		private void m_comboBoxColorGradient_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.m_comboBoxColorGradient.Focused && this.m_comboBoxColorGradient.SelectedIndex != this.m_comboBoxColorGradient.Items.Count - 1)
				{
					SuperMap.Data.Colors colors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(this.m_themeRange.Count);
					for (int i = 0; i < colors.Count; i++)
					{
						if (this.m_datasetVector.Type == SuperMap.Data.DatasetType.Region || this.m_datasetVector.Type == SuperMap.Data.DatasetType.Region3D)
						{
							this.m_themeRange[i].Style.FillForeColor = colors[i];
						}
						else
						{
							this.m_themeRange[i].Style.LineColor = colors[i];
						}
					}
					this.m_themeRangeManager.CurrentTheme = this.m_themeRange;
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Rebuilds only when the expression text differs from the theme's or when a method change
		/// is pending. Empty text skips the rebuild. The current working theme is then pushed to
		/// the layer in every case.
		/// </summary>
		public void RefreshTheme()
		{
			try
			{
				ComboBoxItem comboBoxItem = this.m_comboBoxRangeMethod.SelectedItem as ComboBoxItem;
				RangeMode rangeMode = (RangeMode)comboBoxItem.Data;
				if (!this.m_themeRange.RangeExpression.Equals(this.m_comboBoxRangeExpression.Text) || this.m_bChangedRangeMethod)
				{
					if (this.m_comboBoxRangeExpression.Text.Length > 0)
					{
						this.ReDoThemeRange();
						this.m_bChangedRangeMethod = false;
					}
				}
				this.UpdateTheme();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Stores the typed expression, updates which inputs are enabled, rebuilds with the current
		/// size box value, and refreshes the grid.
		/// </summary>
		private void ReDoThemeRange()
		{
			try
			{
				this.m_themeRange.RangeExpression = this.m_comboBoxRangeExpression.Text;
				this.EnableControls();
				this.DoRebuildThemeRange(false);
				this.m_themeRangeManager.CurrentTheme = this.m_themeRange;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Clears the layer's theme and loads the working theme's XML into it, then refreshes the
		/// layers tree and the map. m_bNeedSave is cleared only when every step succeeds.
		/// </summary>
		private void UpdateTheme()
		{
			try
			{
				SuperMap.Mapping.ThemeRange themeRange = this.m_layer.Theme as SuperMap.Mapping.ThemeRange;
				themeRange.Clear();
				themeRange.FromXML(this.m_themeRange.ToXML());
				this.RefreshLayersTreeNode();
				this.m_formMap.MapControl.Map.Refresh();
				this.m_bNeedSave = false;
			}
			catch
			{
			}
		}

		/// <summary>
		/// A user-chosen precision is stored both in the field used by rebuilds and on the theme
		/// itself, and then the theme is rebuilt.
		/// </summary>
		private void m_uiComboBoxPrecision_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.m_uiComboBoxPrecision.Focused)
			{
				this.m_rangePrecision = System.Convert.ToDouble(this.m_uiComboBoxPrecision.SelectedItem as string);
				this.m_themeRange.Precision = this.m_rangePrecision;
				this.ReDoThemeRange();
				if (GlobalParameters.ThemeInstantRefresh)
				{
					this.UpdateTheme();
				}
			}
		}
	}
}
