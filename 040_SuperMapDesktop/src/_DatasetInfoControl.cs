/*
 * Shows a read-only, two-column table of properties for the dataset chosen during an import
 * conversion. The constructor maps each concrete ImportDataInfo subtype to a fill method, then
 * builds eleven caption rows and records each caption's row index. Setting ImportDataInfo first
 * shows or hides rows by the object's runtime type. It then writes the four bounds and the source
 * file, and finally runs the matching fill method, which writes size, pixel format, resolution,
 * band count or record count. Every cell access looks up a row through the caption-to-index
 * dictionary, so captions and grid rows must stay in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop {
	/// <summary>
	/// 显示数据源转换过程中影像数据源属性信息的控件
	/// </summary>
	/// <remarks>
	/// 在数据源转换的过程中，将支持转换的数据源属性信息显示到一个指定的DataGridView控件上，以便用户在设置转换参数的同时可以了解数据源中数据的详细信息。
	/// </remarks>
	/// <instancedoc>
	/// 该类用于数据源转换过程中，将不同格式数据集的属性信息显示到一个指定的DataGridView控件上，以便用户随时了解数据集属性信息。
	/// </instancedoc>
	internal class _DatasetInfoControl :SuperMap.Desktop.UI.UIUserControl {
		private IContainer components;
		/// <summary>
		/// Holds one row per caption built by NewRows; the setter and fill methods address its rows
		/// only through m_dicRowNameIndex.
		/// </summary>
		private DataGridView m_dataGridViewDataInfo;
		private DataGridViewTextBoxColumn m_clmCaption;
		/// <summary>
		/// Value column whose cells the setter casts to DataGridViewNumbricTextBoxCell so it can
		/// set the value type and decimal digits for the bounds.
		/// </summary>
		private DataGridViewNumbricTextBoxColumn m_clmValue;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewNumbricTextBoxColumn DataGridViewNumbricTextBoxColumn1;
		/// <summary>
		/// Object currently shown; it stays null until the first non-null assignment, and the
		/// getter returns it unchanged.
		/// </summary>
		private ImportDataInfo m_importDataInfo;

		/// <summary>
		/// Keyed by exact runtime type, so a subclass of a listed type finds no entry and gets only
		/// the common rows filled.
		/// </summary>
		private Dictionary<Type, FillInfoFunc> m_fillInfoFuncs;
		/// <summary>
		/// Maps caption text to grid row index; NewRows fills it with indices 0 to 10 in insertion
		/// order.
		/// </summary>
		private Dictionary<string, int> m_dicRowNameIndex;

		/// <summary>
		/// Takes no arguments: each fill method reads m_importDataInfo itself, so that field must
		/// be set before the call.
		/// </summary>
		private delegate void FillInfoFunc();

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary>
		/// Builds the grid with no headers and no user add, delete or resize. It has a caption
		/// column and a value column that fills the remaining width; both are read-only and not
		/// sortable, so rows keep the order NewRows gives them.
		/// </summary>
		private void InitializeComponent() {
			this.m_dataGridViewDataInfo = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			this.DataGridViewNumbricTextBoxColumn1 = new DataGridViewNumbricTextBoxColumn();
			this.m_clmCaption = new DataGridViewTextBoxColumn();
			this.m_clmValue = new DataGridViewNumbricTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// m_dataGridViewDataInfo
			// 
			this.m_dataGridViewDataInfo.AllowUserToAddRows = false;
			this.m_dataGridViewDataInfo.AllowUserToDeleteRows = false;
			this.m_dataGridViewDataInfo.AllowUserToResizeRows = false;
			this.m_dataGridViewDataInfo.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewDataInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_dataGridViewDataInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewDataInfo.ColumnHeadersVisible = false;
			this.m_dataGridViewDataInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_clmCaption,
            this.m_clmValue});
			this.m_dataGridViewDataInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dataGridViewDataInfo.Location = new System.Drawing.Point(0, 0);
			this.m_dataGridViewDataInfo.Name = "m_dataGridViewDataInfo";
			this.m_dataGridViewDataInfo.RowHeadersVisible = false;
			this.m_dataGridViewDataInfo.RowTemplate.Height = 23;
			this.m_dataGridViewDataInfo.Size = new System.Drawing.Size(284, 264);
			this.m_dataGridViewDataInfo.TabIndex = 0;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.HeaderText = "item";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// DataGridViewNumbricTextBoxColumn1
			// 
			this.DataGridViewNumbricTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.DataGridViewNumbricTextBoxColumn1.HeaderText = "value";
			this.DataGridViewNumbricTextBoxColumn1.Name = "DataGridViewNumbricTextBoxColumn1";
			this.DataGridViewNumbricTextBoxColumn1.ReadOnly = true;
			this.DataGridViewNumbricTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// m_clmCaption
			// 
			this.m_clmCaption.HeaderText = "item";
			this.m_clmCaption.Name = "m_clmCaption";
			this.m_clmCaption.ReadOnly = true;
			this.m_clmCaption.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// m_clmValue
			// 
			this.m_clmValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_clmValue.HeaderText = "value";
			this.m_clmValue.Name = "m_clmValue";
			this.m_clmValue.ReadOnly = true;
			this.m_clmValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// _DatasetInfoControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_dataGridViewDataInfo);
			this.Name = "_DatasetInfoControl";
			this.Size = new System.Drawing.Size(284, 264);
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataInfo)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// 显示影像数据源转换过程中，数据源属性信息的对象。
		/// </summary>
		/// <remarks>
		/// 在数据源转换的过程中，每当选中一对要转换的数据源和数据集，都会将当前选中数据集的相关属性信息封装到ImportDataInfo对象中，并经由该属性显示到_DatasetInfoControl控件上。<br />
		/// </remarks>
		public ImportDataInfo ImportDataInfo {
			get {
				return m_importDataInfo;
			}
			set {
				// Null and the same reference are ignored, so reassigning the same object does not
				// refresh the grid even if its properties changed.
				if(m_importDataInfo != value && value != null) {
					m_importDataInfo = value;
					// Visibility is set before any values are written and depends only on the
					// type. VisibleRows never touches the bounds or source file rows, so those
					// stay visible for every type.
					VisibleRows(m_importDataInfo.GetType());
					int index;
					// Each lookup throws KeyNotFoundException if NewRows failed before adding this
					// caption; the setter has no catch, so the exception reaches the caller.
					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Bottom];
					DataGridViewNumbricTextBoxCell bottomCell = m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index] as DataGridViewNumbricTextBoxCell;
					// Types the cell as double with GlobalParameters.DecimalPlaces digits, stores
					// the raw bound, then overwrites it rounded: with 3 digits, 116.3974551
					// becomes 116.397. Math.Round accepts only 0 to 15 digits, so a DecimalPlaces
					// value outside that range throws here.
					bottomCell.ValueType = typeof(double);
					bottomCell.DecimalDigits = GlobalParameters.DecimalPlaces;
					bottomCell.Value = m_importDataInfo.Bounds.Bottom;
					bottomCell.Value = Math.Round(bottomCell.Value, bottomCell.DecimalDigits);

					// Same three steps for the left edge.
					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Left];
					DataGridViewNumbricTextBoxCell leftCell = m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index] as DataGridViewNumbricTextBoxCell;
					leftCell.ValueType = typeof(double);
					leftCell.DecimalDigits = GlobalParameters.DecimalPlaces;
					leftCell.Value = m_importDataInfo.Bounds.Left;
					leftCell.Value = Math.Round(leftCell.Value, leftCell.DecimalDigits);

					// Same three steps for the right edge.
					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Right];
					DataGridViewNumbricTextBoxCell rightCell = m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index] as DataGridViewNumbricTextBoxCell;
					rightCell.ValueType = typeof(double);
					rightCell.DecimalDigits = GlobalParameters.DecimalPlaces;
					rightCell.Value = m_importDataInfo.Bounds.Right;
					rightCell.Value = Math.Round(rightCell.Value, rightCell.DecimalDigits);

					// Same three steps for the top edge.
					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Top];
					DataGridViewNumbricTextBoxCell topCell = m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index] as DataGridViewNumbricTextBoxCell;
					topCell.ValueType = typeof(double);
					topCell.DecimalDigits = GlobalParameters.DecimalPlaces;
					topCell.Value = m_importDataInfo.Bounds.Top;
					topCell.Value = Math.Round(topCell.Value, topCell.DecimalDigits);

					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_SourceFile];
					// The source file is written as-is, without numeric type or rounding.
					m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = m_importDataInfo.SourceFile;

					// Types without an entry keep whatever earlier objects left in the
					// type-specific rows, but VisibleRows hides all six of those rows for them.
					if(this.m_fillInfoFuncs.ContainsKey(m_importDataInfo.GetType())) {
						this.m_fillInfoFuncs[m_importDataInfo.GetType()]();
					}
				}
			}
		}

		/// <summary>
		/// 用于创建_DatasetInfoControl实例对象的构造函数。
		/// </summary>
		public _DatasetInfoControl() {
			// Must run first so the grid and m_clmCaption exist when NewRows adds rows.
			InitializeComponent();
			// Twenty types get fill methods: ten fill size and format rows and ten fill record
			// count. A new type needs an entry here and a branch in VisibleRows; otherwise
			// VisibleRows hides the rows its fill method writes. A duplicate key makes Add throw
			// out of the constructor.
			m_fillInfoFuncs = new Dictionary<Type, FillInfoFunc>();
			m_fillInfoFuncs.Add(typeof(ImportDataInfoBMP),new FillInfoFunc(FillInfoBMP));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoGIF),new FillInfoFunc(FillInfoGIF));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoJPG),new FillInfoFunc(FillInfoJPG));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoPNG),new FillInfoFunc(FillInfoPNG));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoRAW),new FillInfoFunc(FillInfoRAW));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoGRD),new FillInfoFunc(FillInfoGRD));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoTIF),new FillInfoFunc(FillInfoTIF));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoIMG),new FillInfoFunc(FillInfoIMG));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoSIT),new FillInfoFunc(FillInfoSIT));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoDXF),new FillInfoFunc(FillInfoDXF));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoDWG),new FillInfoFunc(FillInfoDWG));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoTAB),new FillInfoFunc(FillInfoTAB));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoMIF),new FillInfoFunc(FillInfoMIF));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoSHP),new FillInfoFunc(FillInfoSHP));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoKML),new FillInfoFunc(FillInfoKML));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoKMZ),new FillInfoFunc(FillInfoKMZ));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoMAPGIS),new FillInfoFunc(FillInfoMAPGIS));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoTEMSBuildingVector),new FillInfoFunc(FillInfoTEMSBuildingVector));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoTEMSVector),new FillInfoFunc(FillInfoTEMSVector));
			m_fillInfoFuncs.Add(typeof(ImportDataInfoTEMSClutter),new FillInfoFunc(FillInfoTEMSClutter));
			// Row creation follows the table setup; the table itself is only used later, when
			// ImportDataInfo is set.
			NewRows();
		}


		/// <summary>
		/// Rebuilds the caption-to-index map and creates one grid row per caption, with the caption
		/// in the first column and the value cell left empty.
		/// </summary>
		private void NewRows() {
			try {
				m_dicRowNameIndex = new Dictionary<string, int>();
				// Each value is the Count before the add, giving RecordCount 0, BandCount 1,
				// PixelFormat 2, Resolution 3, Width 4, Height 5, Top 6, Bottom 7, Left 8, Right 9
				// and SourceFile 10. Two resource strings with the same text would make Add throw
				// and leave the map partial.
				m_dicRowNameIndex.Add(ConversionResources.String_DatasetInfoControl_RecordCount, m_dicRowNameIndex.Count);
				m_dicRowNameIndex.Add(ConversionResources.String_DatasetInfoControl_BandCount, m_dicRowNameIndex.Count);
				m_dicRowNameIndex.Add(ConversionResources.String_DatasetInfoControl_PixelFormat, m_dicRowNameIndex.Count);
				m_dicRowNameIndex.Add(ConversionResources.String_DatasetInfoControl_Resolution, m_dicRowNameIndex.Count);
				m_dicRowNameIndex.Add(ConversionResources.String_DatasetInfoControl_Width, m_dicRowNameIndex.Count);
				m_dicRowNameIndex.Add(ConversionResources.String_DatasetInfoControl_Height, m_dicRowNameIndex.Count);
				m_dicRowNameIndex.Add(ConversionResources.String_DatasetInfoControl_Top, m_dicRowNameIndex.Count);
				m_dicRowNameIndex.Add(ConversionResources.String_DatasetInfoControl_Bottom, m_dicRowNameIndex.Count);
				m_dicRowNameIndex.Add(ConversionResources.String_DatasetInfoControl_Left, m_dicRowNameIndex.Count);
				m_dicRowNameIndex.Add(ConversionResources.String_DatasetInfoControl_Right, m_dicRowNameIndex.Count);
				m_dicRowNameIndex.Add(ConversionResources.String_DatasetInfoControl_SourceFile, m_dicRowNameIndex.Count);

				// Clearing first makes the rebuild start empty. With AllowUserToAddRows off there
				// is no placeholder row, so Rows.Count - 1 is always the row just added.
				m_dataGridViewDataInfo.Rows.Clear();
				// Row positions match the stored indices because rows are appended in the
				// dictionary's enumeration order, which for a dictionary built only by Add follows
				// insertion order.
				foreach(KeyValuePair<string, int> pair in m_dicRowNameIndex) {
					DataGridViewRow row = new DataGridViewRow();
					m_dataGridViewDataInfo.Rows.Add(row);
					m_dataGridViewDataInfo.Rows[m_dataGridViewDataInfo.Rows.Count - 1].Cells[m_clmCaption.Index].Value = pair.Key;
				}
			}
			catch(Exception ex) {
				// Failures are logged by stack trace only and not rethrown, so the control can
				// exist with fewer rows than the setter expects.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Writes height, pixel format, resolution and width; BandCount is left alone, and
		/// VisibleRows hides it for this type.
		/// </summary>
		private void FillInfoBMP() {
			// The cast succeeds whenever this runs from the setter's table, which is keyed by the
			// exact type; the null check matters only for other callers.
			ImportDataInfoBMP info = m_importDataInfo as ImportDataInfoBMP;
			if(info != null) {
				int index;
				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Height];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Height;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_PixelFormat];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.PixelFormat;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Resolution];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Resolution;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Width];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Width;
			}
		}


		/// <summary>
		/// Same four rows as FillInfoBMP, for GIF.
		/// </summary>
		private void FillInfoGIF() {
			ImportDataInfoGIF info = m_importDataInfo as ImportDataInfoGIF;
			if(info != null) {
				int index;
				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Height];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Height;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_PixelFormat];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.PixelFormat;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Resolution];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Resolution;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Width];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Width;
			}
		}

		/// <summary>
		/// Same four rows as FillInfoBMP, for GRD.
		/// </summary>
		private void FillInfoGRD() {
			ImportDataInfoGRD info = m_importDataInfo as ImportDataInfoGRD;
			if(info != null) {
				int index;
				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Height];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Height;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_PixelFormat];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.PixelFormat;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Resolution];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Resolution;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Width];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Width;
			}
		}

		/// <summary>
		/// Same four rows as FillInfoBMP, for JPG.
		/// </summary>
		private void FillInfoJPG() {
			ImportDataInfoJPG info = m_importDataInfo as ImportDataInfoJPG;
			if(info != null) {
				int index;
				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Height];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Height;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_PixelFormat];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.PixelFormat;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Resolution];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Resolution;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Width];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Width;
			}
		}

		/// <summary>
		/// Same four rows as FillInfoBMP, for PNG.
		/// </summary>
		private void FillInfoPNG() {
			ImportDataInfoPNG info = m_importDataInfo as ImportDataInfoPNG;
			if(info != null) {
				int index;
				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Height];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Height;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_PixelFormat];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.PixelFormat;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Resolution];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Resolution;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Width];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Width;
			}
		}

		/// <summary>
		/// Same four rows as FillInfoBMP, for RAW.
		/// </summary>
		private void FillInfoRAW() {
			ImportDataInfoRAW info = m_importDataInfo as ImportDataInfoRAW;
			if(info != null) {
				int index;
				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Height];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Height;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_PixelFormat];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.PixelFormat;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Resolution];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Resolution;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Width];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Width;
			}
		}

		/// <summary>
		/// Adds BandCount to the four raster rows; TIF and IMG are the only types whose band count
		/// row VisibleRows shows.
		/// </summary>
		private void FillInfoIMG() {
			ImportDataInfoIMG info = m_importDataInfo as ImportDataInfoIMG;
			if(info != null) {
				int index;
				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_BandCount];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.BandCount;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Height];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Height;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_PixelFormat];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.PixelFormat;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Resolution];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Resolution;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Width];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Width;
			}
		}

		/// <summary>
		/// Same five rows as FillInfoIMG, for TIF.
		/// </summary>
		private void FillInfoTIF() {
			ImportDataInfoTIF info = m_importDataInfo as ImportDataInfoTIF;
			if(info != null) {
				int index;
				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_BandCount];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.BandCount;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Height];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Height;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_PixelFormat];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.PixelFormat;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Resolution];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Resolution;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Width];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Width;
			}
		}

		/// <summary>
		/// Same four rows as FillInfoBMP; SIT shares BMP's visibility branch.
		/// </summary>
		private void FillInfoSIT() {
			ImportDataInfoSIT info = m_importDataInfo as ImportDataInfoSIT;
			if(info != null) {
				int index;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Height];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Height;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_PixelFormat];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.PixelFormat;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Resolution];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Resolution;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Width];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Width;
			}
		}

		#region Fill矢量数据源的属性信息

		/// <summary>
		/// Vector types fill only RecordCount, the one type-specific row VisibleRows shows for
		/// them.
		/// </summary>
		private void FillInfoDWG() {
			ImportDataInfoDWG info = m_importDataInfo as ImportDataInfoDWG;
			if(info != null) {
				int index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_RecordCount];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.RecordCount;
			}
		}

		/// <summary>
		/// Record count only, as for DWG.
		/// </summary>
		private void FillInfoDXF() {
			ImportDataInfoDXF info = m_importDataInfo as ImportDataInfoDXF;
			if(info != null) {
				int index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_RecordCount];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.RecordCount;
			}
		}

		/// <summary>
		/// Record count only, as for DWG.
		/// </summary>
		private void FillInfoMIF() {
			ImportDataInfoMIF info = m_importDataInfo as ImportDataInfoMIF;
			if(info != null) {
				int index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_RecordCount];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.RecordCount;

			}
		}

		/// <summary>
		/// Record count only, as for DWG.
		/// </summary>
		private void FillInfoTAB() {
			ImportDataInfoTAB info = m_importDataInfo as ImportDataInfoTAB;
			if(info != null) {
				int index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_RecordCount];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.RecordCount;
			}
		}

		/// <summary>
		/// Record count only, as for DWG.
		/// </summary>
		private void FillInfoSHP() {
			ImportDataInfoSHP info = m_importDataInfo as ImportDataInfoSHP;
			if(info != null) {
				int index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_RecordCount];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.RecordCount;
			}
		}

		/// <summary>
		/// Record count only, as for DWG.
		/// </summary>
		private void FillInfoKML() {
			ImportDataInfoKML info = m_importDataInfo as ImportDataInfoKML;
			if(info != null) {
				int index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_RecordCount];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.RecordCount;
			}
		}

		/// <summary>
		/// Record count only, as for DWG.
		/// </summary>
		private void FillInfoKMZ() {
			ImportDataInfoKMZ info = m_importDataInfo as ImportDataInfoKMZ;
			if(info != null) {
				int index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_RecordCount];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.RecordCount;
			}
		}

		/// <summary>
		/// Record count only, as for DWG.
		/// </summary>
		private void FillInfoMAPGIS() {
			ImportDataInfoMAPGIS info = m_importDataInfo as ImportDataInfoMAPGIS;
			if(info != null) {
				int index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_RecordCount];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.RecordCount;
			}
		}

		/// <summary>
		/// Record count only, as for DWG.
		/// </summary>
		private void FillInfoTEMSBuildingVector() {
			ImportDataInfoTEMSBuildingVector info = m_importDataInfo as ImportDataInfoTEMSBuildingVector;
			if(info != null) {
				int index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_RecordCount];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.RecordCount;
			}
		}

		/// <summary>
		/// Record count only, as for DWG.
		/// </summary>
		private void FillInfoTEMSVector() {
			ImportDataInfoTEMSVector info = m_importDataInfo as ImportDataInfoTEMSVector;
			if(info != null) {
				int index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_RecordCount];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.RecordCount;
			}
		}
		#endregion //Fill矢量数据源的属性信息
		/// <summary>
		/// Filled like the raster types: height, pixel format, resolution and width, while
		/// VisibleRows hides band count and record count.
		/// </summary>
		private void FillInfoTEMSClutter() {
			ImportDataInfoTEMSClutter info = m_importDataInfo as ImportDataInfoTEMSClutter;
			if(info != null) {
				int index;
				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Height];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Height;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_PixelFormat];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.PixelFormat;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Resolution];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Resolution;

				index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Width];
				m_dataGridViewDataInfo.Rows[index].Cells[this.m_clmValue.Index].Value = info.Width;
			}
		}
		/// <summary>
		/// Shows or hides the six type-specific rows by exact type and never changes the bounds or
		/// source file rows. The four branches are: raster types without band count, TIF and IMG
		/// with band count, vector types with only record count, and any other type with all six
		/// hidden.
		/// </summary>
		private void VisibleRows(Type type) {
			try {
				// Comparisons use ==, so only these exact types match, not their subclasses.
				if(type == typeof(ImportDataInfoBMP)
			|| type == typeof(ImportDataInfoGIF)
			|| type == typeof(ImportDataInfoGRD)
			|| type == typeof(ImportDataInfoJPG)
			|| type == typeof(ImportDataInfoPNG)
			|| type == typeof(ImportDataInfoRAW)
			|| type == typeof(ImportDataInfoSIT)
			|| type == typeof(ImportDataInfoTEMSClutter)) {
					int index;
					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_BandCount];
					// Band count is hidden for this group because its fill methods never write
					// that row.
					m_dataGridViewDataInfo.Rows[index].Visible = false;

					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Height];
					m_dataGridViewDataInfo.Rows[index].Visible = true;

					

					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_PixelFormat];
					m_dataGridViewDataInfo.Rows[index].Visible = true;
					

					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_RecordCount];
					// Record count is hidden for every raster type, since no raster fill method
					// writes it.
					m_dataGridViewDataInfo.Rows[index].Visible = false;

					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Resolution];
					m_dataGridViewDataInfo.Rows[index].Visible = true;

					
					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Width];
					m_dataGridViewDataInfo.Rows[index].Visible = true;

				}
				else if(type == typeof(ImportDataInfoTIF) || type == typeof(ImportDataInfoIMG)) {
					int index;
					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_BandCount];
					// Band count is shown only in this branch, matching FillInfoTIF and
					// FillInfoIMG, the only fill methods that write it.
					m_dataGridViewDataInfo.Rows[index].Visible = true;

					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Height];
					m_dataGridViewDataInfo.Rows[index].Visible = true;



					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_PixelFormat];
					m_dataGridViewDataInfo.Rows[index].Visible = true;


					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_RecordCount];
					m_dataGridViewDataInfo.Rows[index].Visible = false;

					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Resolution];
					m_dataGridViewDataInfo.Rows[index].Visible = true;


					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Width];
					m_dataGridViewDataInfo.Rows[index].Visible = true;
				}
				else if(type == typeof(ImportDataInfoDWG)
				|| type == typeof(ImportDataInfoDXF)
				|| type == typeof(ImportDataInfoMIF)
				|| type == typeof(ImportDataInfoSHP)
				|| type == typeof(ImportDataInfoTAB)
				|| type == typeof(ImportDataInfoKML)
				|| type == typeof(ImportDataInfoKMZ)
				|| type == typeof(ImportDataInfoMAPGIS)
				|| type == typeof(ImportDataInfoTEMSBuildingVector)
				|| type == typeof(ImportDataInfoTEMSVector)) {
					int index;
					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_BandCount];
					m_dataGridViewDataInfo.Rows[index].Visible = false;

					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Height];
					m_dataGridViewDataInfo.Rows[index].Visible = false;



					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_PixelFormat];
					m_dataGridViewDataInfo.Rows[index].Visible = false;


					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_RecordCount];
					// Record count is the only type-specific row shown for vector types.
					m_dataGridViewDataInfo.Rows[index].Visible = true;

					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Resolution];
					m_dataGridViewDataInfo.Rows[index].Visible = false;


					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Width];
					m_dataGridViewDataInfo.Rows[index].Visible = false;
				}
				else {
					// For unlisted types all six rows are hidden, so only the bounds and source
					// file remain visible.
					int index;
					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_BandCount];
					m_dataGridViewDataInfo.Rows[index].Visible = false;

					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Height];
					m_dataGridViewDataInfo.Rows[index].Visible = false;



					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_PixelFormat];
					m_dataGridViewDataInfo.Rows[index].Visible = false;


					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_RecordCount];
					m_dataGridViewDataInfo.Rows[index].Visible = false;

					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Resolution];
					m_dataGridViewDataInfo.Rows[index].Visible = false;


					index = m_dicRowNameIndex[ConversionResources.String_DatasetInfoControl_Width];
					m_dataGridViewDataInfo.Rows[index].Visible = false;
				}
			}
			catch(Exception ex) {
				// Logged like in NewRows; a missing caption stops the branch part way, leaving the
				// remaining rows with their earlier visibility.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
	}
}
