/*
 * A dialog for appending raster data: the user picks a target grid or image dataset from a
 * workspace datasource, and a source that is either another dataset of the same type or an image
 * file. Loading fills both datasource lists. Each selection change cascades through
 * SelectedIndexChanged handlers that rebuild the dependent dataset lists. The target's type
 * decides which options are enabled: grid targets allow extremum calculation, while image targets
 * allow a file source. Most methods wrap their body in a try with an empty catch, so errors are
 * dropped without any message.
 */
using System;
using System.IO;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Data.Processing;

namespace SuperMap.Desktop
{
	internal class _FormDatasetRasterAppend : Form
	{
		private System.Windows.Forms.GroupBox m_groupBoxSrcData;
		private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSrcDataset;
		private System.Windows.Forms.Label m_labelSrcDataset;
		private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSrcDatasource;
		private System.Windows.Forms.Label m_labelSrcDatasource;
		private System.Windows.Forms.GroupBox m_groupBoxDesData;
		private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDesDataset;
		private System.Windows.Forms.Label m_labelDesDataset;
		private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDesDatasource;
		private System.Windows.Forms.Label m_labelDesDatasource;
		private System.Windows.Forms.Button m_buttonClosed;
		private System.Windows.Forms.Button m_buttonAppend;
		private System.Windows.Forms.CheckBox m_checkBoxAutoCalc;
		private System.Windows.Forms.RadioButton m_radioButtonFromDataset;
		private System.Windows.Forms.RadioButton m_radioButtonFromFile;
		private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxFilePath;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_groupBoxSrcData = new System.Windows.Forms.GroupBox();
			this.m_comboBoxSrcDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
			this.m_labelSrcDataset = new System.Windows.Forms.Label();
			this.m_comboBoxSrcDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_labelSrcDatasource = new System.Windows.Forms.Label();
			this.m_groupBoxDesData = new System.Windows.Forms.GroupBox();
			this.m_comboBoxDesDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
			this.m_labelDesDataset = new System.Windows.Forms.Label();
			this.m_comboBoxDesDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_labelDesDatasource = new System.Windows.Forms.Label();
			this.m_buttonClosed = new System.Windows.Forms.Button();
			this.m_buttonAppend = new System.Windows.Forms.Button();
			this.m_checkBoxAutoCalc = new System.Windows.Forms.CheckBox();
			this.m_radioButtonFromFile = new System.Windows.Forms.RadioButton();
			this.m_radioButtonFromDataset = new System.Windows.Forms.RadioButton();
			this.m_textBoxFilePath = new SuperMap.Desktop.UI.UITextBoxWithButton();
			this.m_groupBoxSrcData.SuspendLayout();
			this.m_groupBoxDesData.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupBoxSrcData
			// 
			this.m_groupBoxSrcData.Controls.Add(this.m_textBoxFilePath);
			this.m_groupBoxSrcData.Controls.Add(this.m_radioButtonFromDataset);
			this.m_groupBoxSrcData.Controls.Add(this.m_radioButtonFromFile);
			this.m_groupBoxSrcData.Controls.Add(this.m_comboBoxSrcDataset);
			this.m_groupBoxSrcData.Controls.Add(this.m_labelSrcDataset);
			this.m_groupBoxSrcData.Controls.Add(this.m_comboBoxSrcDatasource);
			this.m_groupBoxSrcData.Controls.Add(this.m_labelSrcDatasource);
			this.m_groupBoxSrcData.Location = new System.Drawing.Point(12, 94);
			this.m_groupBoxSrcData.Name = "m_groupBoxSrcData";
			this.m_groupBoxSrcData.Size = new System.Drawing.Size(286, 120);
			this.m_groupBoxSrcData.TabIndex = 1;
			this.m_groupBoxSrcData.TabStop = false;
			this.m_groupBoxSrcData.Text = "数据来源";
			// 
			// m_comboBoxSrcDataset
			// 
			this.m_comboBoxSrcDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_comboBoxSrcDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSrcDataset.FormattingEnabled = true;
			this.m_comboBoxSrcDataset.IsFirstItemEmpty = false;
			this.m_comboBoxSrcDataset.Location = new System.Drawing.Point(89, 91);
			this.m_comboBoxSrcDataset.Name = "m_comboBoxSrcDataset";
			this.m_comboBoxSrcDataset.SelectedDataset = null;
			this.m_comboBoxSrcDataset.Size = new System.Drawing.Size(190, 22);
			this.m_comboBoxSrcDataset.TabIndex = 6;
			// 
			// m_labelSrcDataset
			// 
			this.m_labelSrcDataset.AutoSize = true;
			this.m_labelSrcDataset.Location = new System.Drawing.Point(24, 94);
			this.m_labelSrcDataset.Name = "m_labelSrcDataset";
			this.m_labelSrcDataset.Size = new System.Drawing.Size(47, 12);
			this.m_labelSrcDataset.TabIndex = 5;
			this.m_labelSrcDataset.Text = "数据集:";
			// 
			// m_comboBoxSrcDatasource
			// 
			this.m_comboBoxSrcDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_comboBoxSrcDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSrcDatasource.FormattingEnabled = true;
			this.m_comboBoxSrcDatasource.Location = new System.Drawing.Point(89, 65);
			this.m_comboBoxSrcDatasource.Name = "m_comboBoxSrcDatasource";
			this.m_comboBoxSrcDatasource.SelectedDatasource = null;
			this.m_comboBoxSrcDatasource.Size = new System.Drawing.Size(190, 22);
			this.m_comboBoxSrcDatasource.TabIndex = 4;
			this.m_comboBoxSrcDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSrcDatasource_SelectedIndexChanged);
			// 
			// m_labelSrcDatasource
			// 
			this.m_labelSrcDatasource.AutoSize = true;
			this.m_labelSrcDatasource.Location = new System.Drawing.Point(24, 68);
			this.m_labelSrcDatasource.Name = "m_labelSrcDatasource";
			this.m_labelSrcDatasource.Size = new System.Drawing.Size(47, 12);
			this.m_labelSrcDatasource.TabIndex = 3;
			this.m_labelSrcDatasource.Text = "数据源:";
			// 
			// m_groupBoxDesData
			// 
			this.m_groupBoxDesData.Controls.Add(this.m_comboBoxDesDataset);
			this.m_groupBoxDesData.Controls.Add(this.m_labelDesDataset);
			this.m_groupBoxDesData.Controls.Add(this.m_comboBoxDesDatasource);
			this.m_groupBoxDesData.Controls.Add(this.m_labelDesDatasource);
			this.m_groupBoxDesData.Location = new System.Drawing.Point(12, 12);
			this.m_groupBoxDesData.Name = "m_groupBoxDesData";
			this.m_groupBoxDesData.Size = new System.Drawing.Size(286, 76);
			this.m_groupBoxDesData.TabIndex = 0;
			this.m_groupBoxDesData.TabStop = false;
			this.m_groupBoxDesData.Text = "目标数据";
			// 
			// m_comboBoxDesDataset
			// 
			this.m_comboBoxDesDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_comboBoxDesDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDesDataset.FormattingEnabled = true;
			this.m_comboBoxDesDataset.IsFirstItemEmpty = false;
			this.m_comboBoxDesDataset.Location = new System.Drawing.Point(89, 46);
			this.m_comboBoxDesDataset.Name = "m_comboBoxDesDataset";
			this.m_comboBoxDesDataset.SelectedDataset = null;
			this.m_comboBoxDesDataset.Size = new System.Drawing.Size(190, 22);
			this.m_comboBoxDesDataset.TabIndex = 3;
			this.m_comboBoxDesDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDesDataset_SelectedIndexChanged);
			// 
			// m_labelDesDataset
			// 
			this.m_labelDesDataset.AutoSize = true;
			this.m_labelDesDataset.Location = new System.Drawing.Point(6, 49);
			this.m_labelDesDataset.Name = "m_labelDesDataset";
			this.m_labelDesDataset.Size = new System.Drawing.Size(47, 12);
			this.m_labelDesDataset.TabIndex = 2;
			this.m_labelDesDataset.Text = "数据集:";
			// 
			// m_comboBoxDesDatasource
			// 
			this.m_comboBoxDesDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_comboBoxDesDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDesDatasource.FormattingEnabled = true;
			this.m_comboBoxDesDatasource.Location = new System.Drawing.Point(89, 20);
			this.m_comboBoxDesDatasource.Name = "m_comboBoxDesDatasource";
			this.m_comboBoxDesDatasource.SelectedDatasource = null;
			this.m_comboBoxDesDatasource.Size = new System.Drawing.Size(190, 22);
			this.m_comboBoxDesDatasource.TabIndex = 1;
			this.m_comboBoxDesDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDesDatasource_SelectedIndexChanged);
			// 
			// m_labelDesDatasource
			// 
			this.m_labelDesDatasource.AutoSize = true;
			this.m_labelDesDatasource.Location = new System.Drawing.Point(6, 23);
			this.m_labelDesDatasource.Name = "m_labelDesDatasource";
			this.m_labelDesDatasource.Size = new System.Drawing.Size(47, 12);
			this.m_labelDesDatasource.TabIndex = 0;
			this.m_labelDesDatasource.Text = "数据源:";
			// 
			// m_buttonClosed
			// 
			this.m_buttonClosed.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonClosed.Location = new System.Drawing.Point(223, 220);
			this.m_buttonClosed.Name = "m_buttonClosed";
			this.m_buttonClosed.Size = new System.Drawing.Size(75, 23);
			this.m_buttonClosed.TabIndex = 4;
			this.m_buttonClosed.Text = "关闭";
			this.m_buttonClosed.UseVisualStyleBackColor = true;
			this.m_buttonClosed.Click += new System.EventHandler(this.m_buttonClosed_Click);
			// 
			// m_buttonAppend
			// 
			this.m_buttonAppend.Location = new System.Drawing.Point(142, 220);
			this.m_buttonAppend.Name = "m_buttonAppend";
			this.m_buttonAppend.Size = new System.Drawing.Size(75, 23);
			this.m_buttonAppend.TabIndex = 3;
			this.m_buttonAppend.Text = "追加";
			this.m_buttonAppend.UseVisualStyleBackColor = true;
			this.m_buttonAppend.Click += new System.EventHandler(this.m_buttonAppend_Click);
			// 
			// m_checkBoxAutoCalc
			// 
			this.m_checkBoxAutoCalc.AutoSize = true;
			this.m_checkBoxAutoCalc.Location = new System.Drawing.Point(12, 224);
			this.m_checkBoxAutoCalc.Name = "m_checkBoxAutoCalc";
			this.m_checkBoxAutoCalc.Size = new System.Drawing.Size(96, 16);
			this.m_checkBoxAutoCalc.TabIndex = 2;
			this.m_checkBoxAutoCalc.Text = "自动计算极值";
			this.m_checkBoxAutoCalc.UseVisualStyleBackColor = true;
			// 
			// m_radioButtonFromFile
			// 
			this.m_radioButtonFromFile.AutoSize = true;
			this.m_radioButtonFromFile.Location = new System.Drawing.Point(8, 20);
			this.m_radioButtonFromFile.Name = "m_radioButtonFromFile";
			this.m_radioButtonFromFile.Size = new System.Drawing.Size(77, 16);
			this.m_radioButtonFromFile.TabIndex = 0;
			this.m_radioButtonFromFile.TabStop = true;
			this.m_radioButtonFromFile.Text = "来自文件:";
			this.m_radioButtonFromFile.UseVisualStyleBackColor = true;
			this.m_radioButtonFromFile.CheckedChanged += new System.EventHandler(this.m_radioButtonFromFile_CheckedChanged);
			// 
			// m_radioButtonFromDataset
			// 
			this.m_radioButtonFromDataset.AutoSize = true;
			this.m_radioButtonFromDataset.Location = new System.Drawing.Point(8, 42);
			this.m_radioButtonFromDataset.Name = "m_radioButtonFromDataset";
			this.m_radioButtonFromDataset.Size = new System.Drawing.Size(89, 16);
			this.m_radioButtonFromDataset.TabIndex = 2;
			this.m_radioButtonFromDataset.TabStop = true;
			this.m_radioButtonFromDataset.Text = "来自数据集:";
			this.m_radioButtonFromDataset.UseVisualStyleBackColor = true;
			this.m_radioButtonFromDataset.CheckedChanged += new System.EventHandler(this.m_radioButtonFromDataset_CheckedChanged);
			// 
			// m_textBoxFilePath
			// 
			this.m_textBoxFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxFilePath.Description = "";
			this.m_textBoxFilePath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;
			this.m_textBoxFilePath.Filter = "";
			this.m_textBoxFilePath.Location = new System.Drawing.Point(89, 15);
			this.m_textBoxFilePath.Name = "m_textBoxFilePath";
			this.m_textBoxFilePath.Size = new System.Drawing.Size(190, 21);
			this.m_textBoxFilePath.TabIndex = 1;
			this.m_textBoxFilePath.Title = "";
			// 
			// _FormDatasetRasterAppend
			// 
			this.AcceptButton = this.m_buttonAppend;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonClosed;
			this.ClientSize = new System.Drawing.Size(307, 247);
			this.Controls.Add(this.m_checkBoxAutoCalc);
			this.Controls.Add(this.m_buttonClosed);
			this.Controls.Add(this.m_buttonAppend);
			this.Controls.Add(this.m_groupBoxSrcData);
			this.Controls.Add(this.m_groupBoxDesData);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormDatasetRasterAppend";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "栅格数据集追加";
			this.Load += new System.EventHandler(this._FormDatasetRasterAppend_Load);
			this.m_groupBoxSrcData.ResumeLayout(false);
			this.m_groupBoxSrcData.PerformLayout();
			this.m_groupBoxDesData.ResumeLayout(false);
			this.m_groupBoxDesData.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// 构造函数
		/// </summary>
		public _FormDatasetRasterAppend()
		{
			InitializeComponent();

			// Checking this radio runs its CheckedChanged handler, which enables the source combo
			// boxes and disables the file path box before the form is shown.
			this.m_radioButtonFromDataset.Checked = true;

			// Each description/pattern pair becomes one choice in the open-file dialog, giving
			// three single-extension choices.
			this.m_textBoxFilePath.Filter = "位图文件(*.bmp)|*.bmp|JPG文件(*.jpg)|*.jpg|TIF文件(*.tif)|*.tif";
			this.m_textBoxFilePath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;
		}

		/// <summary>
		/// 窗口装载
		/// </summary>
		private void _FormDatasetRasterAppend_Load(object sender, EventArgs e)
		{
			try
			{
				// Target first: its selection cascades into ResetSrcDatasetComboBox, which does
				// nothing while the source datasource is still unset; filling the source
				// afterwards triggers the reset again with both sides chosen.
				FillDesDatasourceComboBox();
				FillSrcDatasourceComboBox();
			}
			catch
			{
			}
		}

		/// <summary>
		/// 设置目标数据源，并初始化数据集
		/// </summary>
		private void FillDesDatasourceComboBox()
		{
			try
			{
				// Clearing first keeps a repeated fill from duplicating entries.
				this.m_comboBoxDesDatasource.Items.Clear();
				FillDatasourceComboBox(this.m_comboBoxDesDatasource);
			}
			catch
			{
			}
		}

		/// <summary>
		/// 设置源数据源，并初始化数据集
		/// </summary>
		private void FillSrcDatasourceComboBox()
		{
			try
			{
				this.m_comboBoxSrcDatasource.Items.Clear();
				FillDatasourceComboBox(this.m_comboBoxSrcDatasource);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Adds every workspace datasource in workspace order and preselects the one whose alias
		/// equals the first active datasource's alias. For example, with A, B, C and B active, i
		/// becomes 1; with no match, index 0 is used; if aliases repeat, the last match wins.
		/// </summary>
		private void FillDatasourceComboBox(SuperMap.Desktop.UI.ComboBoxDatasource comboBox)
		{
			try
			{
				int i = 0;
				SuperMap.Data.Datasource dtsItem;
				for (int n = 0; n < Application.ActiveApplication.Workspace.Datasources.Count; ++n)
				{
					dtsItem = Application.ActiveApplication.Workspace.Datasources[n];

					if ((Application.ActiveDatasources.Length > 0) && (dtsItem.Alias.Equals(Application.ActiveDatasources[0].Alias)))
					{
						i = n;
					}

					comboBox.Add(dtsItem);
				}

				// Setting the index raises SelectedIndexChanged, and that handler is what fills
				// the matching dataset list.
				comboBox.SelectedIndex = i;
			}
			catch
			{
			}
		}

		/// <summary>
		/// 目标数据源改变
		/// </summary>
		private void m_comboBoxDesDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				Datasource dts = this.m_comboBoxDesDatasource.SelectedDatasource;
				if (dts != null)
				{
					this.m_comboBoxDesDataset.Items.Clear();
					foreach (Dataset dst in dts.Datasets)
					{
						// Only grid and image datasets qualify as append targets.
						if (dst is DatasetGrid || dst is DatasetImage)
						{
							this.m_comboBoxDesDataset.Add(dst);
						}
					}

					if (this.m_comboBoxDesDataset.Items.Count > 0)
					{
						// Selecting the first target raises the dataset handler, which rebuilds
						// the source dataset list for it.
						this.m_comboBoxDesDataset.SelectedIndex = 0;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 目标数据集改变
		/// </summary>
		private void m_comboBoxDesDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ResetSrcDatasetComboBox();
			}
			catch
			{
			}
		}

		/// <summary>
		/// 源数据源改变
		/// </summary>
		private void m_comboBoxSrcDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ResetSrcDatasetComboBox();
			}
			catch
			{
			}
		}

		/// <summary>
		/// With bGrid true, the auto-calc box is enabled and keeps its tick, while the file radio
		/// is disabled and unchecked. With false, auto-calc is disabled and unticked, and the file
		/// radio is enabled with its state kept.
		/// </summary>
		private void EnabledControl(bool bGrid)
		{
			try
			{
				this.m_checkBoxAutoCalc.Enabled = bGrid;
				this.m_checkBoxAutoCalc.Checked = bGrid && this.m_checkBoxAutoCalc.Checked;

				this.m_radioButtonFromFile.Enabled = !bGrid;
				this.m_radioButtonFromFile.Checked = (!bGrid) && this.m_radioButtonFromFile.Checked;
			}
			catch
			{
			}
		}

		private void ResetSrcDatasetComboBox()
		{
			try
			{
				Dataset dstDes = this.m_comboBoxDesDataset.SelectedDataset;
				Datasource dtsSrc = this.m_comboBoxSrcDatasource.SelectedDatasource;

				// Both a target dataset and a source datasource must be chosen; otherwise the
				// source list is left untouched.
				if ((dstDes != null) && (dtsSrc != null))
				{
					bool bGrid = (dstDes.Type == DatasetType.Grid);
					EnabledControl(bGrid);

					this.m_comboBoxSrcDataset.Items.Clear();
					foreach (Dataset dst in dtsSrc.Datasets)
					{
						// Sources must match the target's type and must not be the target itself.
						if (dst.Type == dstDes.Type && dst != dstDes)
						{
							this.m_comboBoxSrcDataset.Add(dst);
						}
					}

					if (this.m_comboBoxSrcDataset.Items.Count > 0)
					{
						this.m_comboBoxSrcDataset.SelectedIndex = 0;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Needs a non-empty path in the file box; an empty path only writes a prompt to the output
		/// window.
		/// </summary>
		private bool AppendImageDatasetFromFile(DatasetImage desDataset)
		{
			bool bRes = false;
			try
			{
				string sFileName = this.m_textBoxFilePath.Text;
				if (sFileName.Length > 0)
				{
                    string sExtName = Path.GetExtension(sFileName);
					// Upper-casing makes the extension match case-insensitive, e.g. "scan.tif"
					// gives ".TIF".
					sExtName = sExtName.ToUpper();
					switch (sExtName)
					{
						case ".BMP":
							break;
						case ".JPG":
							break;
						case ".TIF":
							break;
						default:
							break;
					}
				}
				else
				{
					Application.ActiveApplication.Output.Output("请指定数据来源。");
				}
			}
			catch
			{
			}

			return bRes;
		}

		/// <summary>
		/// Requires a selected target and source of identical type before writing the start
		/// message. The file route is taken only for non-grid targets with the file radio checked.
		/// </summary>
		private bool AppendDatasetRaster()
		{
			bool bRes = false;
			try
			{
				Dataset desDst = this.m_comboBoxDesDataset.SelectedDataset;
				Dataset srcDst = this.m_comboBoxSrcDataset.SelectedDataset;
				if ((desDst != null) && (srcDst != null) && (desDst.Type == srcDst.Type))
				{
					Application.ActiveApplication.Output.Output("开始进行栅格数据集追加...");

					if (!(desDst is DatasetGrid) && this.m_radioButtonFromFile.Checked)
					{
						AppendImageDatasetFromFile(desDst as DatasetImage);
					}
				}

				// The auto-calc box can only be ticked for grid targets (see EnabledControl),
				// which is why the cast to DatasetGrid is paired with it.
				if (bRes && this.m_checkBoxAutoCalc.Checked)
				{
					(desDst as DatasetGrid).CalculateExtremum();
				}
			}
			catch
			{
			}

			return bRes;
		}

		/// <summary>
		/// On success the OK result closes the modal dialog; on failure it stays open so the user
		/// can adjust the choices.
		/// </summary>
		private void m_buttonAppend_Click(object sender, EventArgs e)
		{
			if (AppendDatasetRaster())
			{
				Application.ActiveApplication.Output.Output("栅格数据集追加成功。");
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			else
			{
				Application.ActiveApplication.Output.Output("栅格数据集追加失败。");
			}
		}

		private void m_buttonClosed_Click(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void m_radioButtonFromDataset_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// The source combo boxes and the file path box are enabled in opposite states, so
				// only one source kind is editable.
				this.m_comboBoxSrcDatasource.Enabled = this.m_radioButtonFromDataset.Checked;
				this.m_comboBoxSrcDataset.Enabled = this.m_radioButtonFromDataset.Checked;
				this.m_textBoxFilePath.Enabled = !this.m_radioButtonFromDataset.Checked;
			}
			catch
			{
			}
		}

		private void m_radioButtonFromFile_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_textBoxFilePath.Enabled = this.m_radioButtonFromFile.Checked;
				// Keeps the two radios opposite; unchecking the file radio from EnabledControl
				// lands here and rechecks the dataset radio.
				m_radioButtonFromDataset.Checked = !this.m_radioButtonFromFile.Checked;
			}
			catch
			{
			}
		}
	}
}
