/*
 * A modal dialog that gathers the settings for turning a single-band image or a grid dataset into
 * point, line or region vector data. On load it fills the result-type and smoothing-method lists,
 * writes default parameter values and reads the active workspace. Each datasource combo box caches
 * its last selection in a field and rebuilds its dependent dataset list only when a different
 * datasource is picked. The result type decides which options are enabled: the specified-value
 * options for regions and the smoothing options for lines. OK closes the dialog with
 * DialogResult.OK only when GridConvertToVector returns true, while Cancel always closes it with
 * DialogResult.Cancel.
 */
using System;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	public class _FormConvertToVector : Form
	{
		private Workspace m_workspace;
		/// <summary>
		/// The last datasource seen by each selection handler, compared by reference so that an
		/// unchanged selection does not rebuild its dataset list.
		/// </summary>
		private Datasource m_currentSourceDatasource;
		private Datasource m_currentResultDatasource;
		private Datasource m_currentClipDatasource;

		private System.ComponentModel.IContainer components;
		private UIButton m_buttonOK;
		private UIButton m_buttonCancel;
		private UIGroupBox m_groupBoxSettings;
		private UILabel m_labelClipDataset;
		private ComboBoxDataset m_comboBoxClipDataset;
		private UILabel m_labelClipDatasource;
		private ComboBoxDatasource m_comboBoxClipDatasource;
		private UIGroupBox m_groupBoxResultDataset;
		private UILabel m_labelGridValueField;
		private UITextBox m_textBoxResultDataset;
		private UILabel m_labelResultDataset;
		private UILabel m_labelResultDatasource;
		private ComboBoxDatasource m_comboBoxResultDatasource;
		private UIGroupBox m_groupBoxSourceDataset;
		private UILabel m_labelSourceDataset;
		private ComboBoxDataset m_comboBoxSourceDataset;
		private UILabel m_labelSourceDatasource;
		private ComboBoxDatasource m_comboBoxSourceDatasource;
		private UITextBox m_textBoxGridValueField;
		private System.Windows.Forms.ComboBox m_comboBoxResultDatasetType;
		private UILabel m_labelResultDatasetType;
		private UIGroupBox m_groupBoxChooseValue;
		private UICheckBox m_checkBoxChooseValue;
		private TextBoxNumeric m_textBoxChooseValue;
		private UILabel m_labelChooseValue;
		private TextBoxNumeric m_textBoxNoValue;
		private UILabel m_labelNoValue;
		private UILabel m_labelSmoothMathod;
		private System.Windows.Forms.ComboBox m_comboBoxSmoothMathod;
		private TextBoxNumeric m_textBoxSmoothDegree;
		private UILabel m_labelSmoothDegree;
		private UILabel m_labelBackColor;
		private TextBoxNumeric m_textBoxChooseValueTolerance;
		private UILabel label2;
		private System.Windows.Forms.PictureBox m_pictureBoxSeparator;
		private ColorButton m_buttonBackColor;

		public _FormConvertToVector()
		{
			InitializeComponent();
			// Hooked after InitializeComponent, so the defaults below are applied once the
			// controls exist.
			Load+=new EventHandler(_FormConvertToVector_Load);
		}

		/// <summary>
		/// Any exception in these steps ends the handler silently, so the steps after the failing
		/// one are skipped.
		/// </summary>
		private void _FormConvertToVector_Load(Object sender,EventArgs e)
		{
			try
			{
				// This runs after InitializeComponent has wired SelectedIndexChanged, so its
				// SelectedIndex assignment already fires the type handler and sets the enabled
				// state of the region and line options.
				InitializeComboBoxDatasetType();
				InitializeComboBoxSmoothMathod();
				this.InitializeValueField();
				this.m_textBoxNoValue.Text="-9999";
				this.m_textBoxChooseValue.Text="0";
				this.m_textBoxChooseValueTolerance.Text="0";
				this.m_textBoxSmoothDegree.Text="2";
				this.m_buttonBackColor.Color=Color.White;

				m_workspace=Application.ActiveApplication.Workspace;

				InitializeDatasources();
			}
			catch
			{
				return;
			}
		}

		private void InitializeComboBoxDatasetType()
		{
			this.m_comboBoxResultDatasetType.Items.Clear();
			this.m_comboBoxResultDatasetType.Items.Add(DatasetType.Point);
			this.m_comboBoxResultDatasetType.Items.Add(DatasetType.Line);
			this.m_comboBoxResultDatasetType.Items.Add(DatasetType.Region);

			// Index 2 is Region only because of the order of the three Add calls above. The index
			// checks in the type handler depend on that same order.
			this.m_comboBoxResultDatasetType.SelectedIndex=2;
		}

		private void m_comboBoxResultDatasetType_SelectedIndexChanged(object sender,EventArgs e)
		{
			try
			{
				// 只有转化为面才有选项
				if(this.m_comboBoxResultDatasetType.SelectedIndex==2)
				{
					// Enabling the check box leaves its Checked state as it was.
					this.m_checkBoxChooseValue.Enabled=true;
				}
				else
				{
					// Unchecking before disabling raises CheckedChanged, which also disables the
					// value and tolerance boxes.
					this.m_checkBoxChooseValue.Checked=false;
					this.m_checkBoxChooseValue.Enabled=false;
				}

				// 只有转化为线才有平滑参数
				this.m_comboBoxSmoothMathod.Enabled=this.m_comboBoxResultDatasetType.SelectedIndex==1;
				this.m_textBoxSmoothDegree.Enabled=this.m_comboBoxResultDatasetType.SelectedIndex==1;
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void InitializeComboBoxSmoothMathod()
		{
			this.m_comboBoxSmoothMathod.Items.Clear();
			// Enum.GetValues returns the members sorted by their underlying value, so index 0
			// below selects the lowest one.
			Array smoothMethodArray=Enum.GetValues(typeof(SuperMap.Analyst.SpatialAnalyst.SmoothMethod));
			foreach(var smoothMethod in smoothMethodArray)
			{
				this.m_comboBoxSmoothMathod.Items.Add(smoothMethod);
			}
			this.m_comboBoxSmoothMathod.SelectedIndex=0;
		}

		private void InitializeValueField()
		{
			try
			{
				// Because TextChanged calls this method, clearing the box puts "Value" back at
				// once.
				if(string.IsNullOrEmpty(this.m_textBoxGridValueField.Text))
				{
					this.m_textBoxGridValueField.Text="Value";
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void InitializeDatasources()
		{

		}

		private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender,EventArgs e)
		{
			try
			{
				Datasource datasource=this.m_comboBoxSourceDatasource.SelectedDatasource;
				// For example, picking the same datasource again leaves the dataset list and its
				// selection untouched.
				if(!object.ReferenceEquals(this.m_currentSourceDatasource,datasource))
				{
					this.m_currentSourceDatasource=datasource;
					this.InitializeSourceDataset();
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void InitializeSourceDataset()
		{
			try
			{
				// The list is rebuilt from scratch each time, so datasets from the previous
				// datasource never remain.
				this.m_comboBoxSourceDataset.Items.Clear();

				// 有且只有一个波段的影像
				foreach(Dataset dataset in this.m_currentSourceDatasource.Datasets)
				{
					// && binds tighter than ||, so this keeps images with exactly one band plus
					// every grid. The as-cast is evaluated only when the type is Image.
					if((dataset.Type==DatasetType.Image)&&((dataset as DatasetImage).BandCount==1)||
						(dataset.Type==DatasetType.Grid))
					{
						this.m_comboBoxSourceDataset.Add(dataset);
					}
				}
				if(this.m_comboBoxSourceDataset.Items.Count>0)
				{
					this.m_comboBoxSourceDataset.SelectedIndex=0;
				}
				if(this.m_comboBoxSourceDataset.SelectedDataset!=null)
				{
					// The no-value setting applies to grids and the background color applies to
					// images, so exactly one of the two is enabled whenever a dataset is selected.
					this.m_textBoxNoValue.Enabled=this.m_comboBoxSourceDataset.SelectedDataset.Type==DatasetType.Grid;
					this.m_buttonBackColor.Enabled=(this.m_comboBoxSourceDataset.SelectedDataset.Type==DatasetType.Image);
				}
				else
				{
					this.m_textBoxNoValue.Enabled=false;
					this.m_buttonBackColor.Enabled=false;
				}
				// OK is enabled only when at least one candidate dataset exists.
				this.m_buttonOK.Enabled=this.m_comboBoxSourceDataset.Items.Count>0;
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender,EventArgs e)
		{
			try
			{
				Datasource datasource=this.m_comboBoxResultDatasource.SelectedDatasource;
				if(!object.ReferenceEquals(this.m_currentResultDatasource,datasource))
				{
					this.m_currentResultDatasource=datasource;
					this.InitializeResultDataset();
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void InitializeResultDataset()
		{

		}

		private void m_textBoxResultDataset_TextChanged(object sender,EventArgs e)
		{
			this.InitializeResultDataset();
		}

		private void m_textBoxGridValueField_TextChanged(object sender,EventArgs e)
		{
			this.InitializeValueField();
		}

		private void m_comboBoxClipDatasource_SelectedIndexChanged(object sender,EventArgs e)
		{
			try
			{
				Datasource datasource=this.m_comboBoxClipDatasource.SelectedDatasource;
				if(!object.ReferenceEquals(this.m_currentClipDatasource,datasource))
				{
					this.m_currentClipDatasource=datasource;
					this.InitializeClipDataset();
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void InitializeClipDataset()
		{
			try
			{
				this.m_comboBoxClipDataset.Items.Clear();

				// 插入一个空选项
				this.m_comboBoxClipDataset.Add(null);

				// 插入面数据集
				foreach(Dataset dataset in this.m_currentClipDatasource.Datasets)
				{
					if(dataset.Type==DatasetType.Region)
					{
						this.m_comboBoxClipDataset.Add(dataset);
					}
				}
				this.m_comboBoxClipDataset.SelectedIndex=0;
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void m_checkBoxChooseValue_CheckedChanged(object sender,EventArgs e)
		{
			// Both boxes follow the check box, so they are editable only while specified-value
			// conversion is on.
			this.m_textBoxChooseValue.Enabled=this.m_checkBoxChooseValue.Checked;
			this.m_textBoxChooseValueTolerance.Enabled=this.m_checkBoxChooseValue.Checked;
		}

		private void m_textBoxSmoothDegree_TextChanged(object sender,EventArgs e)
		{

		}

		private void m_comboBoxSmoothMathod_SelectedIndexChanged(object sender,EventArgs e)
		{

		}

		private void m_textBoxChooseValue_TextChanged(object sender,EventArgs e)
		{

		}

		private void m_textBoxChooseValueTolerance_TextChanged(object sender,EventArgs e)
		{

		}

		private void m_buttonOK_Click(object sender,EventArgs e)
		{
			// A false result keeps the dialog open so the user can change the settings.
			bool result=GridConvertToVector();
			if(result)
			{
				this.DialogResult=DialogResult.OK;
				this.Close();
			}
		}

		private void m_buttonCancel_Click(object sender,EventArgs e)
		{
			// The button's DialogResult is already Cancel, and it is set again here before
			// closing.
			this.DialogResult=DialogResult.Cancel;
			this.Close();
		}

		private bool GridConvertToVector()
		{
			bool result=false;
			// The wait cursor stays for the duration of the conversion, and the default cursor is
			// restored before returning.
			this.Cursor=Cursors.WaitCursor;

			this.Cursor=Cursors.Default;
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			// components holds designer-managed components and is disposed only on an explicit
			// Dispose, not during finalization.
			if(disposing&&(components!=null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the control tree and wires the event handlers. OK starts disabled until a source
		/// dataset list has entries, and the value, tolerance and smoothing-degree boxes start
		/// disabled until the check box or type handler enables them.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_buttonOK=new UIButton();
			this.m_buttonCancel=new UIButton();
			this.m_groupBoxSettings=new UIGroupBox();
			this.m_textBoxNoValue=new TextBoxNumeric();
			this.m_labelClipDataset=new UILabel();
			this.m_comboBoxClipDataset=new ComboBoxDataset();
			this.m_labelClipDatasource=new UILabel();
			this.m_labelNoValue=new UILabel();
			this.m_comboBoxClipDatasource=new ComboBoxDatasource();
			this.m_groupBoxResultDataset=new UIGroupBox();
			this.m_textBoxGridValueField=new UITextBox();
			this.m_comboBoxResultDatasetType=new System.Windows.Forms.ComboBox();
			this.m_labelResultDatasetType=new UILabel();
			this.m_labelGridValueField=new UILabel();
			this.m_textBoxResultDataset=new UITextBox();
			this.m_labelResultDataset=new UILabel();
			this.m_labelResultDatasource=new UILabel();
			this.m_comboBoxResultDatasource=new ComboBoxDatasource();
			this.m_groupBoxSourceDataset=new UIGroupBox();
			this.m_labelSourceDataset=new UILabel();
			this.m_comboBoxSourceDataset=new ComboBoxDataset();
			this.m_labelSourceDatasource=new UILabel();
			this.m_comboBoxSourceDatasource=new ComboBoxDatasource();
			this.m_groupBoxChooseValue=new UIGroupBox();
			this.m_textBoxChooseValue=new TextBoxNumeric();
			this.m_labelChooseValue=new UILabel();
			this.m_checkBoxChooseValue=new UICheckBox();
			this.m_labelSmoothMathod=new UILabel();
			this.m_comboBoxSmoothMathod=new System.Windows.Forms.ComboBox();
			this.m_textBoxSmoothDegree=new TextBoxNumeric();
			this.m_labelSmoothDegree=new UILabel();
			this.m_labelBackColor=new UILabel();
			this.m_textBoxChooseValueTolerance=new TextBoxNumeric();
			this.label2=new UILabel();
			this.m_pictureBoxSeparator=new System.Windows.Forms.PictureBox();
			this.m_buttonBackColor=new ColorButton();
			this.m_groupBoxSettings.SuspendLayout();
			this.m_groupBoxResultDataset.SuspendLayout();
			this.m_groupBoxSourceDataset.SuspendLayout();
			this.m_groupBoxChooseValue.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxSeparator)).BeginInit();
			this.SuspendLayout();
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Enabled=false;
			this.m_buttonOK.Location=new System.Drawing.Point(370,293);
			this.m_buttonOK.Name="m_buttonOK";
			this.m_buttonOK.Size=new System.Drawing.Size(75,23);
			this.m_buttonOK.TabIndex=4;
			this.m_buttonOK.Text="确定";
			this.m_buttonOK.UseVisualStyleBackColor=true;
			this.m_buttonOK.Click+=new EventHandler(this.m_buttonOK_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.DialogResult=DialogResult.Cancel;
			this.m_buttonCancel.Location=new System.Drawing.Point(451,293);
			this.m_buttonCancel.Name="m_buttonCancel";
			this.m_buttonCancel.Size=new System.Drawing.Size(75,23);
			this.m_buttonCancel.TabIndex=5;
			this.m_buttonCancel.Text="取消";
			this.m_buttonCancel.UseVisualStyleBackColor=true;
			this.m_buttonCancel.Click+=new EventHandler(this.m_buttonCancel_Click);
			// 
			// m_groupBoxSettings
			// 
			this.m_groupBoxSettings.Controls.Add(this.m_buttonBackColor);
			this.m_groupBoxSettings.Controls.Add(this.m_labelBackColor);
			this.m_groupBoxSettings.Controls.Add(this.m_textBoxSmoothDegree);
			this.m_groupBoxSettings.Controls.Add(this.m_labelSmoothDegree);
			this.m_groupBoxSettings.Controls.Add(this.m_labelSmoothMathod);
			this.m_groupBoxSettings.Controls.Add(this.m_comboBoxSmoothMathod);
			this.m_groupBoxSettings.Controls.Add(this.m_textBoxNoValue);
			this.m_groupBoxSettings.Controls.Add(this.m_labelClipDataset);
			this.m_groupBoxSettings.Controls.Add(this.m_comboBoxClipDataset);
			this.m_groupBoxSettings.Controls.Add(this.m_labelClipDatasource);
			this.m_groupBoxSettings.Controls.Add(this.m_labelNoValue);
			this.m_groupBoxSettings.Controls.Add(this.m_comboBoxClipDatasource);
			this.m_groupBoxSettings.Location=new System.Drawing.Point(272,12);
			this.m_groupBoxSettings.Name="m_groupBoxSettings";
			this.m_groupBoxSettings.Size=new System.Drawing.Size(254,214);
			this.m_groupBoxSettings.TabIndex=2;
			this.m_groupBoxSettings.TabStop=false;
			this.m_groupBoxSettings.Text="设置";
			// 
			// m_textBoxNoValue
			// 
			this.m_textBoxNoValue.Location=new System.Drawing.Point(83,128);
			this.m_textBoxNoValue.Name="m_textBoxNoValue";
			this.m_textBoxNoValue.Size=new System.Drawing.Size(165,21);
			this.m_textBoxNoValue.TabIndex=8;
			this.m_textBoxNoValue.TextAlign=HorizontalAlignment.Right;
			this.m_textBoxNoValue.TextChanged+=new EventHandler(this.m_textBoxGridValueField_TextChanged);
			// 
			// m_labelClipDataset
			// 
			this.m_labelClipDataset.AutoSize=true;
			this.m_labelClipDataset.Location=new System.Drawing.Point(6,50);
			this.m_labelClipDataset.Name="m_labelClipDataset";
			this.m_labelClipDataset.Size=new System.Drawing.Size(71,12);
			this.m_labelClipDataset.TabIndex=3;
			this.m_labelClipDataset.Text="边界数据集:";
			// 
			// m_comboBoxClipDataset
			// 
			this.m_comboBoxClipDataset.DrawMode=DrawMode.OwnerDrawFixed;
			this.m_comboBoxClipDataset.DropDownStyle=ComboBoxStyle.DropDownList;
			this.m_comboBoxClipDataset.FormattingEnabled=true;
			this.m_comboBoxClipDataset.Location=new System.Drawing.Point(83,47);
			this.m_comboBoxClipDataset.Name="m_comboBoxClipDataset";
			this.m_comboBoxClipDataset.Size=new System.Drawing.Size(165,22);
			this.m_comboBoxClipDataset.TabIndex=2;
			// 
			// m_labelClipDatasource
			// 
			this.m_labelClipDatasource.AutoSize=true;
			this.m_labelClipDatasource.Location=new System.Drawing.Point(6,24);
			this.m_labelClipDatasource.Name="m_labelClipDatasource";
			this.m_labelClipDatasource.Size=new System.Drawing.Size(71,12);
			this.m_labelClipDatasource.TabIndex=1;
			this.m_labelClipDatasource.Text="边界数据源:";
			// 
			// m_labelNoValue
			// 
			this.m_labelNoValue.AutoSize=true;
			this.m_labelNoValue.Location=new System.Drawing.Point(6,131);
			this.m_labelNoValue.Name="m_labelNoValue";
			this.m_labelNoValue.Size=new System.Drawing.Size(59,12);
			this.m_labelNoValue.TabIndex=9;
			this.m_labelNoValue.Text="无值数据:";
			// 
			// m_comboBoxClipDatasource
			// 
			this.m_comboBoxClipDatasource.DropDownStyle=ComboBoxStyle.DropDownList;
			this.m_comboBoxClipDatasource.FormattingEnabled=true;
			this.m_comboBoxClipDatasource.Location=new System.Drawing.Point(83,21);
			this.m_comboBoxClipDatasource.Name="m_comboBoxClipDatasource";
			this.m_comboBoxClipDatasource.Size=new System.Drawing.Size(165,20);
			this.m_comboBoxClipDatasource.TabIndex=0;
			this.m_comboBoxClipDatasource.SelectedIndexChanged+=new EventHandler(this.m_comboBoxClipDatasource_SelectedIndexChanged);
			// 
			// m_groupBoxResultDataset
			// 
			this.m_groupBoxResultDataset.Controls.Add(this.m_textBoxGridValueField);
			this.m_groupBoxResultDataset.Controls.Add(this.m_comboBoxResultDatasetType);
			this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDatasetType);
			this.m_groupBoxResultDataset.Controls.Add(this.m_labelGridValueField);
			this.m_groupBoxResultDataset.Controls.Add(this.m_textBoxResultDataset);
			this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDataset);
			this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDatasource);
			this.m_groupBoxResultDataset.Controls.Add(this.m_comboBoxResultDatasource);
			this.m_groupBoxResultDataset.Location=new System.Drawing.Point(12,96);
			this.m_groupBoxResultDataset.Name="m_groupBoxResultDataset";
			this.m_groupBoxResultDataset.Size=new System.Drawing.Size(254,130);
			this.m_groupBoxResultDataset.TabIndex=1;
			this.m_groupBoxResultDataset.TabStop=false;
			this.m_groupBoxResultDataset.Text="结果数据";
			// 
			// m_textBoxGridValueField
			// 
			this.m_textBoxGridValueField.Location=new System.Drawing.Point(83,100);
			this.m_textBoxGridValueField.Name="m_textBoxGridValueField";
			this.m_textBoxGridValueField.Size=new System.Drawing.Size(165,21);
			this.m_textBoxGridValueField.TabIndex=6;
			this.m_textBoxGridValueField.TextChanged+=new EventHandler(this.m_textBoxGridValueField_TextChanged);
			// 
			// m_comboBoxResultDatasetType
			// 
			this.m_comboBoxResultDatasetType.DropDownStyle=ComboBoxStyle.DropDownList;
			this.m_comboBoxResultDatasetType.FormattingEnabled=true;
			this.m_comboBoxResultDatasetType.Location=new System.Drawing.Point(83,47);
			this.m_comboBoxResultDatasetType.Name="m_comboBoxResultDatasetType";
			this.m_comboBoxResultDatasetType.Size=new System.Drawing.Size(165,20);
			this.m_comboBoxResultDatasetType.TabIndex=2;
			this.m_comboBoxResultDatasetType.SelectedIndexChanged+=new EventHandler(this.m_comboBoxResultDatasetType_SelectedIndexChanged);
			// 
			// m_labelResultDatasetType
			// 
			this.m_labelResultDatasetType.AutoSize=true;
			this.m_labelResultDatasetType.Location=new System.Drawing.Point(6,50);
			this.m_labelResultDatasetType.Name="m_labelResultDatasetType";
			this.m_labelResultDatasetType.Size=new System.Drawing.Size(71,12);
			this.m_labelResultDatasetType.TabIndex=3;
			this.m_labelResultDatasetType.Text="数据集类型:";
			// 
			// m_labelGridValueField
			// 
			this.m_labelGridValueField.AutoSize=true;
			this.m_labelGridValueField.Location=new System.Drawing.Point(6,103);
			this.m_labelGridValueField.Name="m_labelGridValueField";
			this.m_labelGridValueField.Size=new System.Drawing.Size(71,12);
			this.m_labelGridValueField.TabIndex=7;
			this.m_labelGridValueField.Text="栅格值字段:";
			// 
			// m_textBoxResultDataset
			// 
			this.m_textBoxResultDataset.Location=new System.Drawing.Point(83,73);
			this.m_textBoxResultDataset.Name="m_textBoxResultDataset";
			this.m_textBoxResultDataset.Size=new System.Drawing.Size(165,21);
			this.m_textBoxResultDataset.TabIndex=4;
			this.m_textBoxResultDataset.TextChanged+=new EventHandler(this.m_textBoxResultDataset_TextChanged);
			// 
			// m_labelResultDataset
			// 
			this.m_labelResultDataset.AutoSize=true;
			this.m_labelResultDataset.Location=new System.Drawing.Point(6,76);
			this.m_labelResultDataset.Name="m_labelResultDataset";
			this.m_labelResultDataset.Size=new System.Drawing.Size(71,12);
			this.m_labelResultDataset.TabIndex=5;
			this.m_labelResultDataset.Text="数据集名称:";
			// 
			// m_labelResultDatasource
			// 
			this.m_labelResultDatasource.AutoSize=true;
			this.m_labelResultDatasource.Location=new System.Drawing.Point(6,24);
			this.m_labelResultDatasource.Name="m_labelResultDatasource";
			this.m_labelResultDatasource.Size=new System.Drawing.Size(47,12);
			this.m_labelResultDatasource.TabIndex=1;
			this.m_labelResultDatasource.Text="数据源:";
			// 
			// m_comboBoxResultDatasource
			// 
			this.m_comboBoxResultDatasource.DropDownStyle=ComboBoxStyle.DropDownList;
			this.m_comboBoxResultDatasource.FormattingEnabled=true;
			this.m_comboBoxResultDatasource.Location=new System.Drawing.Point(83,21);
			this.m_comboBoxResultDatasource.Name="m_comboBoxResultDatasource";
			this.m_comboBoxResultDatasource.Size=new System.Drawing.Size(165,20);
			this.m_comboBoxResultDatasource.TabIndex=0;
			this.m_comboBoxResultDatasource.SelectedIndexChanged+=new EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
			// 
			// m_groupBoxSourceDataset
			// 
			this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDataset);
			this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDataset);
			this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDatasource);
			this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDatasource);
			this.m_groupBoxSourceDataset.Location=new System.Drawing.Point(12,12);
			this.m_groupBoxSourceDataset.Name="m_groupBoxSourceDataset";
			this.m_groupBoxSourceDataset.Size=new System.Drawing.Size(254,78);
			this.m_groupBoxSourceDataset.TabIndex=0;
			this.m_groupBoxSourceDataset.TabStop=false;
			this.m_groupBoxSourceDataset.Text="源数据";
			// 
			// m_labelSourceDataset
			// 
			this.m_labelSourceDataset.AutoSize=true;
			this.m_labelSourceDataset.Location=new System.Drawing.Point(6,50);
			this.m_labelSourceDataset.Name="m_labelSourceDataset";
			this.m_labelSourceDataset.Size=new System.Drawing.Size(47,12);
			this.m_labelSourceDataset.TabIndex=3;
			this.m_labelSourceDataset.Text="数据集:";
			// 
			// m_comboBoxSourceDataset
			// 
			this.m_comboBoxSourceDataset.DrawMode=DrawMode.OwnerDrawFixed;
			this.m_comboBoxSourceDataset.DropDownStyle=ComboBoxStyle.DropDownList;
			this.m_comboBoxSourceDataset.FormattingEnabled=true;
			this.m_comboBoxSourceDataset.Location=new System.Drawing.Point(83,47);
			this.m_comboBoxSourceDataset.Name="m_comboBoxSourceDataset";
			this.m_comboBoxSourceDataset.Size=new System.Drawing.Size(165,22);
			this.m_comboBoxSourceDataset.TabIndex=2;
			// 
			// m_labelSourceDatasource
			// 
			this.m_labelSourceDatasource.AutoSize=true;
			this.m_labelSourceDatasource.Location=new System.Drawing.Point(6,24);
			this.m_labelSourceDatasource.Name="m_labelSourceDatasource";
			this.m_labelSourceDatasource.Size=new System.Drawing.Size(47,12);
			this.m_labelSourceDatasource.TabIndex=1;
			this.m_labelSourceDatasource.Text="数据源:";
			// 
			// m_comboBoxSourceDatasource
			// 
			this.m_comboBoxSourceDatasource.DropDownStyle=ComboBoxStyle.DropDownList;
			this.m_comboBoxSourceDatasource.FormattingEnabled=true;
			this.m_comboBoxSourceDatasource.Location=new System.Drawing.Point(83,21);
			this.m_comboBoxSourceDatasource.Name="m_comboBoxSourceDatasource";
			this.m_comboBoxSourceDatasource.Size=new System.Drawing.Size(165,20);
			this.m_comboBoxSourceDatasource.TabIndex=0;
			this.m_comboBoxSourceDatasource.SelectedIndexChanged+=new EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
			// 
			// m_groupBoxChooseValue
			// 
			this.m_groupBoxChooseValue.Controls.Add(this.m_textBoxChooseValueTolerance);
			this.m_groupBoxChooseValue.Controls.Add(this.label2);
			this.m_groupBoxChooseValue.Controls.Add(this.m_textBoxChooseValue);
			this.m_groupBoxChooseValue.Controls.Add(this.m_labelChooseValue);
			this.m_groupBoxChooseValue.Controls.Add(this.m_checkBoxChooseValue);
			this.m_groupBoxChooseValue.Location=new System.Drawing.Point(12,232);
			this.m_groupBoxChooseValue.Name="m_groupBoxChooseValue";
			this.m_groupBoxChooseValue.Size=new System.Drawing.Size(514,48);
			this.m_groupBoxChooseValue.TabIndex=3;
			this.m_groupBoxChooseValue.TabStop=false;
			// 
			// m_textBoxChooseValue
			// 
			this.m_textBoxChooseValue.Enabled=false;
			this.m_textBoxChooseValue.Location=new System.Drawing.Point(83,21);
			this.m_textBoxChooseValue.Name="m_textBoxChooseValue";
			this.m_textBoxChooseValue.Size=new System.Drawing.Size(165,21);
			this.m_textBoxChooseValue.TabIndex=1;
			this.m_textBoxChooseValue.TextAlign=HorizontalAlignment.Right;
			this.m_textBoxChooseValue.TextChanged+=new EventHandler(this.m_textBoxChooseValue_TextChanged);
			// 
			// m_labelChooseValue
			// 
			this.m_labelChooseValue.AutoSize=true;
			this.m_labelChooseValue.Location=new System.Drawing.Point(6,24);
			this.m_labelChooseValue.Name="m_labelChooseValue";
			this.m_labelChooseValue.Size=new System.Drawing.Size(47,12);
			this.m_labelChooseValue.TabIndex=2;
			this.m_labelChooseValue.Text="指定值:";
			// 
			// m_checkBoxChooseValue
			// 
			this.m_checkBoxChooseValue.AutoSize=true;
			this.m_checkBoxChooseValue.Location=new System.Drawing.Point(8,-1);
			this.m_checkBoxChooseValue.Name="m_checkBoxChooseValue";
			this.m_checkBoxChooseValue.Size=new System.Drawing.Size(96,16);
			this.m_checkBoxChooseValue.TabIndex=0;
			this.m_checkBoxChooseValue.Text="只转化指定值";
			this.m_checkBoxChooseValue.UseVisualStyleBackColor=true;
			this.m_checkBoxChooseValue.CheckedChanged+=new EventHandler(this.m_checkBoxChooseValue_CheckedChanged);
			// 
			// m_labelSmoothMathod
			// 
			this.m_labelSmoothMathod.AutoSize=true;
			this.m_labelSmoothMathod.Location=new System.Drawing.Point(6,78);
			this.m_labelSmoothMathod.Name="m_labelSmoothMathod";
			this.m_labelSmoothMathod.Size=new System.Drawing.Size(59,12);
			this.m_labelSmoothMathod.TabIndex=5;
			this.m_labelSmoothMathod.Text="光滑方法:";
			// 
			// m_comboBoxSmoothMathod
			// 
			this.m_comboBoxSmoothMathod.DropDownStyle=ComboBoxStyle.DropDownList;
			this.m_comboBoxSmoothMathod.FormattingEnabled=true;
			this.m_comboBoxSmoothMathod.Location=new System.Drawing.Point(83,75);
			this.m_comboBoxSmoothMathod.Name="m_comboBoxSmoothMathod";
			this.m_comboBoxSmoothMathod.Size=new System.Drawing.Size(165,20);
			this.m_comboBoxSmoothMathod.TabIndex=4;
			this.m_comboBoxSmoothMathod.SelectedIndexChanged+=new EventHandler(this.m_comboBoxSmoothMathod_SelectedIndexChanged);
			// 
			// m_textBoxSmoothDegree
			// 
			this.m_textBoxSmoothDegree.Enabled=false;
			this.m_textBoxSmoothDegree.Location=new System.Drawing.Point(83,101);
			this.m_textBoxSmoothDegree.Name="m_textBoxSmoothDegree";
			this.m_textBoxSmoothDegree.Size=new System.Drawing.Size(165,21);
			this.m_textBoxSmoothDegree.TabIndex=6;
			this.m_textBoxSmoothDegree.TextAlign=HorizontalAlignment.Right;
			this.m_textBoxSmoothDegree.TextChanged+=new EventHandler(this.m_textBoxSmoothDegree_TextChanged);
			// 
			// m_labelSmoothDegree
			// 
			this.m_labelSmoothDegree.AutoSize=true;
			this.m_labelSmoothDegree.Location=new System.Drawing.Point(6,104);
			this.m_labelSmoothDegree.Name="m_labelSmoothDegree";
			this.m_labelSmoothDegree.Size=new System.Drawing.Size(59,12);
			this.m_labelSmoothDegree.TabIndex=7;
			this.m_labelSmoothDegree.Text="光滑系数:";
			// 
			// m_labelBackColor
			// 
			this.m_labelBackColor.AutoSize=true;
			this.m_labelBackColor.Location=new System.Drawing.Point(6,160);
			this.m_labelBackColor.Name="m_labelBackColor";
			this.m_labelBackColor.Size=new System.Drawing.Size(59,12);
			this.m_labelBackColor.TabIndex=11;
			this.m_labelBackColor.Text="背景颜色:";
			// 
			// m_textBoxChooseValueTolerance
			// 
			this.m_textBoxChooseValueTolerance.Enabled=false;
			this.m_textBoxChooseValueTolerance.Location=new System.Drawing.Point(343,21);
			this.m_textBoxChooseValueTolerance.Name="m_textBoxChooseValueTolerance";
			this.m_textBoxChooseValueTolerance.Size=new System.Drawing.Size(165,21);
			this.m_textBoxChooseValueTolerance.TabIndex=3;
			this.m_textBoxChooseValueTolerance.TextAlign=HorizontalAlignment.Right;
			this.m_textBoxChooseValueTolerance.TextChanged+=new EventHandler(this.m_textBoxChooseValueTolerance_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize=true;
			this.label2.Location=new System.Drawing.Point(266,24);
			this.label2.Name="label2";
			this.label2.Size=new System.Drawing.Size(71,12);
			this.label2.TabIndex=4;
			this.label2.Text="指定值容限:";
			// 
			// m_pictureBoxSeparator
			// 
			this.m_pictureBoxSeparator.BackColor=SystemColors.ControlDark;
			this.m_pictureBoxSeparator.Location=new System.Drawing.Point(12,286);
			this.m_pictureBoxSeparator.Name="m_pictureBoxSeparator";
			this.m_pictureBoxSeparator.Size=new System.Drawing.Size(514,1);
			this.m_pictureBoxSeparator.TabIndex=6;
			this.m_pictureBoxSeparator.TabStop=false;
			// 
			// m_buttonBackColor
			// 
			this.m_buttonBackColor.Location=new System.Drawing.Point(83,155);
			this.m_buttonBackColor.Name="m_buttonBackColor";
			this.m_buttonBackColor.Size=new System.Drawing.Size(165,23);
			this.m_buttonBackColor.TabIndex=10;
			this.m_buttonBackColor.UseVisualStyleBackColor=true;
			// 
			// _FormConvertToVector
			// 
			this.AcceptButton=this.m_buttonOK;
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F,12F);
			this.AutoScaleMode=AutoScaleMode.Font;
			this.CancelButton=this.m_buttonCancel;
			this.ClientSize=new System.Drawing.Size(538,328);
			this.Controls.Add(this.m_pictureBoxSeparator);
			this.Controls.Add(this.m_groupBoxChooseValue);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_groupBoxSettings);
			this.Controls.Add(this.m_groupBoxResultDataset);
			this.Controls.Add(this.m_groupBoxSourceDataset);
			this.FormBorderStyle=FormBorderStyle.FixedSingle;
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.Name="_FormConvertToVector";
			this.ShowIcon=false;
			this.ShowInTaskbar=false;
			this.SizeGripStyle=SizeGripStyle.Hide;
			this.StartPosition=FormStartPosition.CenterParent;
			this.Text="栅格自动矢量化";
			this.m_groupBoxSettings.ResumeLayout(false);
			this.m_groupBoxSettings.PerformLayout();
			this.m_groupBoxResultDataset.ResumeLayout(false);
			this.m_groupBoxResultDataset.PerformLayout();
			this.m_groupBoxSourceDataset.ResumeLayout(false);
			this.m_groupBoxSourceDataset.PerformLayout();
			this.m_groupBoxChooseValue.ResumeLayout(false);
			this.m_groupBoxChooseValue.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxSeparator)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
