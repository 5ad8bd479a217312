/*
 * Edits the list of image files and image datasets that make up an image-collection dataset, and
 * writes that list back into the dataset. The grid runs in virtual mode, so every cell is read
 * from, and caption edits written to, the shared m_items list. Toolbar buttons add files, whole
 * folders or datasets, and select, remove and reorder entries in that list. Entries not yet in the
 * dataset are recognised by an Order of -1. SaveImageCollection then removes stale entries,
 * renames, adds, rewrites the order and, when m_needBuildPyramid was set along the way, rebuilds
 * the pyramid, in that order. Progress windows are fed through Stepped events and the shared
 * m_progressAddFolder, and two cancel flags stop folder searches and file adds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.UI;
namespace SuperMap.Desktop
{
    /// <summary>
    /// Callers either assign Dataset, which loads its entries, or fill the list first and call
    /// CreateImageCollection. Row order matters: SortDatasetItems reverses it, so the top row ends
    /// up with the highest order value in the dataset.
    /// </summary>
    internal class ControlDatasetImageCollectionSetting : UIUserControl
    {
        #region 界面控件
        /// <summary>
        /// Holds designer components such as the tool strip and context menu; Dispose releases it
        /// only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView m_dataGridView;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAddFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelRev;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonTop;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonUp;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDown;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonBottom;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAddFolder;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem pNGFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bitmapFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem searchSubDirectoryToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripProgressBar m_toolStripProgressBar;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAddDataset;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRefresh;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnCaption;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnStatus;
        #endregion

        #region 自定义变量
        /// <summary>
        /// 添加文件夹窗口
        /// </summary>
        private _FormAddImageFolder m_formAddImageFolder;
        /// <summary>
        /// 添加子项的进度窗口
        /// </summary>
        private MyFormProgress m_formProgressBar;
        /// <summary>
        /// 创建金字塔的进度窗口
        /// </summary>
        private MyFormProgressTotal m_formProgressBarTotal;
        /// <summary>
        /// 新添加的数据集是否需要构建金字塔,当调整图层顺序的时候需要重新创建金字塔
        /// </summary>
        private bool m_needBuildPyramid = false;
        /// <summary>
        /// 图像文件过滤条件对应的文件扩展名数组
        /// </summary>
        private string[] m_fileNameExtensionArray;
        /// <summary>
        /// 添加图像文件时是否搜索子目录
        /// </summary>
        private SearchOption m_searchOption;
        /// <summary>
        /// 添加图像文件时按图像文件过滤条件搜索到目标文件对应的文件列表
        /// </summary>
        private List<string> m_filteredFileNames;
        /// <summary>
        /// 添加图像文件和数据集等操作的进度提示窗口
        /// </summary>
        private _FormProgressBar m_progressAddFolder = null;
        /// <summary>
        /// 是否取消搜索文件
        /// </summary>
        private bool m_isSearchFilesCancel = false;
        /// <summary>
        /// 是否取消添加文件
        /// </summary>
        private bool m_isAddFilesCancel = false;
        /// <summary>
        /// 无地理原点
        /// </summary>
        private PrjCoordSys m_noneEarthPrjCoordSys;
        /// <summary>
        /// 影像子项列表
        /// </summary>
        private List<ImageCollectionItem> m_items;
        /// <summary>
        /// 影像集数据集
        /// </summary>
        private DatasetImageCollection m_imageCollection;
        /// <summary>
        /// 数据源
        /// </summary>
        private Datasource m_datasource;
        #endregion

        #region 自定义事件
        /// <summary>
        /// Raised after adds and removals with the item count before and after. It fires even when
        /// nothing was added or removed, in which case both counts are equal.
        /// </summary>
        public event ImageCollectionItemChangedEventHandler ImageCollectionItemChanged;
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard disposing pattern: designer components are released only on an explicit
            // Dispose, then the base control disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: a tool strip on top and a full-row-select grid of four text
        /// columns below. Order and Name are read-only and Caption is editable. Only the toolbar
        /// Click handlers are wired here; grid events, images and localized texts are attached
        /// later by the constructor and InitializeResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlDatasetImageCollectionSetting));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAddDataset = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonAddFile = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonAddFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelRev = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonTop = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonUp = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonDown = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonBottom = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.pNGFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bitmapFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.searchSubDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_columnOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnOrder,
            this.m_columnCaption,
            this.m_columnName,
            this.m_columnStatus});
            this.m_dataGridView.Location = new System.Drawing.Point(0, 34);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(629, 332);
            this.m_dataGridView.TabIndex = 0;
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAddDataset,
            this.m_toolStripButtonAddFile,
            this.m_toolStripButtonAddFolder,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelAll,
            this.m_toolStripButtonSelRev,
            this.toolStripSeparator2,
            this.m_toolStripButtonRemove,
            this.toolStripSeparator3,
            this.m_toolStripButtonTop,
            this.m_toolStripButtonUp,
            this.m_toolStripButtonDown,
            this.m_toolStripButtonBottom,
            this.m_toolStripButtonRefresh,
            this.m_toolStripProgressBar});
            this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(630, 31);
            this.m_toolStrip.TabIndex = 1;
            this.m_toolStrip.Text = "toolStrip1";
            // 
            // m_toolStripButtonAddDataset
            // 
            this.m_toolStripButtonAddDataset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddDataset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddDataset.Name = "m_toolStripButtonAddDataset";
            this.m_toolStripButtonAddDataset.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonAddDataset.Text = "toolStripButton1";
            this.m_toolStripButtonAddDataset.Click += new System.EventHandler(this.m_toolStripButtonAddDataset_Click);
            // 
            // m_toolStripButtonAddFile
            // 
            this.m_toolStripButtonAddFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddFile.Name = "m_toolStripButtonAddFile";
            this.m_toolStripButtonAddFile.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonAddFile.Text = "toolStripButton1";
            this.m_toolStripButtonAddFile.Click += new System.EventHandler(this.m_toolStripButtonAddFile_Click);
            // 
            // m_toolStripButtonAddFolder
            // 
            this.m_toolStripButtonAddFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddFolder.Name = "m_toolStripButtonAddFolder";
            this.m_toolStripButtonAddFolder.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonAddFolder.Text = "toolStripSplitButton1";
            this.m_toolStripButtonAddFolder.Click += new System.EventHandler(this.m_toolStripButtonAddFolder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonSelAll
            // 
            this.m_toolStripButtonSelAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelAll.Name = "m_toolStripButtonSelAll";
            this.m_toolStripButtonSelAll.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonSelAll.Text = "toolStripButton3";
            this.m_toolStripButtonSelAll.Click += new System.EventHandler(this.m_toolStripButtonSelAll_Click);
            // 
            // m_toolStripButtonSelRev
            // 
            this.m_toolStripButtonSelRev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelRev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelRev.Name = "m_toolStripButtonSelRev";
            this.m_toolStripButtonSelRev.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonSelRev.Text = "toolStripButton4";
            this.m_toolStripButtonSelRev.Click += new System.EventHandler(this.m_toolStripButtonSelRev_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonRemove.Text = "toolStripButton5";
            this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonTop
            // 
            this.m_toolStripButtonTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonTop.Name = "m_toolStripButtonTop";
            this.m_toolStripButtonTop.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonTop.Text = "toolStripButton1";
            this.m_toolStripButtonTop.Click += new System.EventHandler(this.m_toolStripButtonTop_Click);
            // 
            // m_toolStripButtonUp
            // 
            this.m_toolStripButtonUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonUp.Name = "m_toolStripButtonUp";
            this.m_toolStripButtonUp.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonUp.Text = "toolStripButton2";
            this.m_toolStripButtonUp.Click += new System.EventHandler(this.m_toolStripButtonUp_Click);
            // 
            // m_toolStripButtonDown
            // 
            this.m_toolStripButtonDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDown.Name = "m_toolStripButtonDown";
            this.m_toolStripButtonDown.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonDown.Text = "toolStripButton3";
            this.m_toolStripButtonDown.Click += new System.EventHandler(this.m_toolStripButtonDown_Click);
            // 
            // m_toolStripButtonBottom
            // 
            this.m_toolStripButtonBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonBottom.Name = "m_toolStripButtonBottom";
            this.m_toolStripButtonBottom.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonBottom.Text = "toolStripButton4";
            this.m_toolStripButtonBottom.Click += new System.EventHandler(this.m_toolStripButtonBottom_Click);
            // 
            // m_toolStripButtonRefresh
            // 
            this.m_toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRefresh.Image")));
            this.m_toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRefresh.Name = "m_toolStripButtonRefresh";
            this.m_toolStripButtonRefresh.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonRefresh.Text = "Refresh";
            this.m_toolStripButtonRefresh.Click += new System.EventHandler(this.m_toolStripButtonRefresh_Click);
            // 
            // m_toolStripProgressBar
            // 
            this.m_toolStripProgressBar.Name = "m_toolStripProgressBar";
            this.m_toolStripProgressBar.Size = new System.Drawing.Size(150, 28);
            this.m_toolStripProgressBar.Visible = false;
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Enabled = false;
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.ReadOnly = true;
            this.toolStripTextBox1.Size = new System.Drawing.Size(150, 23);
            this.toolStripTextBox1.Text = "Supported file types";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Checked = true;
            this.toolStripMenuItem1.CheckOnClick = true;
            this.toolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItem1.Text = "IMG File";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Checked = true;
            this.toolStripMenuItem2.CheckOnClick = true;
            this.toolStripMenuItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItem2.Text = "TIFF File";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Checked = true;
            this.toolStripMenuItem3.CheckOnClick = true;
            this.toolStripMenuItem3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItem3.Text = "JPEG File";
            // 
            // pNGFileToolStripMenuItem
            // 
            this.pNGFileToolStripMenuItem.Checked = true;
            this.pNGFileToolStripMenuItem.CheckOnClick = true;
            this.pNGFileToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pNGFileToolStripMenuItem.Name = "pNGFileToolStripMenuItem";
            this.pNGFileToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.pNGFileToolStripMenuItem.Text = "PNG File";
            // 
            // bitmapFileToolStripMenuItem
            // 
            this.bitmapFileToolStripMenuItem.Checked = true;
            this.bitmapFileToolStripMenuItem.CheckOnClick = true;
            this.bitmapFileToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitmapFileToolStripMenuItem.Name = "bitmapFileToolStripMenuItem";
            this.bitmapFileToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.bitmapFileToolStripMenuItem.Text = "Bitmap File";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(207, 6);
            // 
            // searchSubDirectoryToolStripMenuItem
            // 
            this.searchSubDirectoryToolStripMenuItem.Checked = true;
            this.searchSubDirectoryToolStripMenuItem.CheckOnClick = true;
            this.searchSubDirectoryToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.searchSubDirectoryToolStripMenuItem.Name = "searchSubDirectoryToolStripMenuItem";
            this.searchSubDirectoryToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.searchSubDirectoryToolStripMenuItem.Text = "Search Sub Directory";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // m_columnOrder
            // 
            this.m_columnOrder.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnOrder.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_columnOrder.HeaderText = "Order";
            this.m_columnOrder.Name = "m_columnOrder";
            this.m_columnOrder.ReadOnly = true;
            this.m_columnOrder.Width = 60;
            // 
            // m_columnCaption
            // 
            this.m_columnCaption.HeaderText = "Caption";
            this.m_columnCaption.Name = "m_columnCaption";
            this.m_columnCaption.Width = 160;
            // 
            // m_columnName
            // 
            this.m_columnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnName.HeaderText = "Name";
            this.m_columnName.Name = "m_columnName";
            this.m_columnName.ReadOnly = true;
            // 
            // m_columnStatus
            // 
            this.m_columnStatus.HeaderText = "Status";
            this.m_columnStatus.Name = "m_columnStatus";
            this.m_columnStatus.Width = 70;
            // 
            // ControlDatasetImageCollectionSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_dataGridView);
            this.Name = "ControlDatasetImageCollectionSetting";
            this.Size = new System.Drawing.Size(630, 369);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        public ControlDatasetImageCollectionSetting()
        {
            // Must run first, because every following statement touches controls it creates.
            InitializeComponent();
            //对齐方式
            m_columnOrder.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The list exists before any grid handler can fire, because CellValueNeeded and the
            // button-state helpers index into it.
            m_items = new List<ImageCollectionItem>();
            // One instance is handed out by GetPrjCoordSysFromImageFile for every plain raster
            // format. Two PNG or JPEG files therefore report the very same object and pass the
            // coordinate-system equality check against each other.
            m_noneEarthPrjCoordSys = new PrjCoordSys(PrjCoordSysType.NonEarth);

            // Selection changes refresh the button states. The value events below are what feed
            // and read the grid once VirtualMode is switched on.
            this.m_dataGridView.SelectionChanged += new EventHandler(this.m_dataGridView_SelectionChanged);
            // In virtual mode the grid stores no cell values. CellValueNeeded reads each cell from
            // m_items, and CellValuePushed writes caption edits back into it.
            this.m_dataGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(this.m_dataGridView_CellValueNeeded);
            this.m_dataGridView.CellValuePushed += new DataGridViewCellValueEventHandler(this.m_dataGridView_CellValuePushed);
            this.m_dataGridView.MouseDoubleClick += new MouseEventHandler(this.m_dataGridView_MouseDoubleClick);
            this.m_dataGridView.KeyDown += new KeyEventHandler(this.m_dataGridView_KeyDown);
            //采用虚拟模式
            this.m_dataGridView.VirtualMode = true;
            // Replaces designer placeholders such as 'toolStripButton1' with resource images and
            // localized tooltips and headers.
            InitializeResources();

            // Called here so the buttons start disabled for the empty list and the empty
            // selection.
            SetToolStripButtonSelectEnabled();
            SetToolStripButtonMoveEnabled();
        }

        #region 转换属性与方法

        /// <summary>
        /// 影像子项列表
        /// </summary>
        public List<ImageCollectionItem> Items
        {
            get
            {
                // Returns the live list, not a copy. A change made through it shows in the virtual
                // grid only after RowCount is reset or the grid is invalidated.
                return m_items;
            }
        }

        /// <summary>
        /// 影像集数据集
        /// </summary>
        public DatasetImageCollection Dataset
        {
            get
            {
                return m_imageCollection;
            }
            // Assigning reloads m_items from the dataset and replaces Datasource with the
            // dataset's own, discarding unsaved list edits. Assigning null clears the list but
            // leaves Datasource and the row count as they were.
            set
            {
                m_imageCollection = value;
                OnDatasetChanged();
            }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public Datasource Datasource
        {
            get
            {
                return m_datasource;
            }
            // Stored as is. It is the only datasource offered by the add-dataset button, and
            // SaveImageCollection and RefreshStatus use it for dataset existence checks.
            set
            {
                m_datasource = value;
            }
        }

        /// <summary>
        /// 创建数据集金字塔
        /// </summary>
        /// <returns></returns>
        public bool BuildPyramid()
        {
            // Returns true without any work when nothing set m_needBuildPyramid or the dataset has
            // no pyramid. Otherwise the result is whether the progress dialog, which runs
            // DoBuildPyramid, closed with OK.
            bool result = false;
            try
            {
                if (m_needBuildPyramid && m_imageCollection.HasPyramid)
                {
                    this.m_formProgressBarTotal = new MyFormProgressTotal();
                    this.m_formProgressBarTotal.StartPosition = FormStartPosition.CenterScreen;
                    this.m_formProgressBarTotal.IsShowRemainTime = true;
                    this.m_formProgressBarTotal.TopMost = false;
                    this.m_formProgressBarTotal.DoWork = new MyFormProgressTotal.DoWorkDelegate(this.DoBuildPyramid);
                    result = this.m_formProgressBarTotal.ShowDialog() == System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Cleared even when the build failed or threw, so a second call returns true
                // without rebuilding until another change sets the flag again.
                m_needBuildPyramid = false;
            }

            return result;
        }

        /// <summary>
        /// 保存当前设置,用于将对影像集数据集的设置保存到磁盘文件,采用变更项目的方式
        /// </summary>
        /// <returns>保存是否成功</returns>
        public bool SaveImageCollection()
        {
            // Returns false when no dataset is set, when the user declines to drop missing
            // entries, or when any step of the save chain fails or throws.
            bool result = false;
            try
            {
                if (m_imageCollection != null)
                {
                    //检查列表中不存在的文件
                    int itemCount = m_items.Count;
                    bool isNotExistFileContained = false;
                    bool needRefresh = false;
                    // Scans from the end and stops at the first entry whose file is gone or whose
                    // dataset name is absent from m_datasource. This scan only decides whether to
                    // ask the user.
                    for (int i = itemCount - 1; i >= 0; i--)
                    {
                        if (m_items[i].Type == ImageCollectionItemType.File && !System.IO.File.Exists(m_items[i].Path))
                        {
                            isNotExistFileContained = true;
                            break;
                        }
                        else if (m_items[i].Type == ImageCollectionItemType.Dataset && (!m_datasource.Datasets.Contains(m_items[i].Name)))
                        {
                            isNotExistFileContained = true;
                            break;
                        }
                    }

                    if (isNotExistFileContained)
                    {
                        string message = SuperMap.Desktop.Properties.DataViewResources.String_MSG_ImageCollectionFileNotExist;
                        // Answering No leaves needRefresh false, so nothing is written and the
                        // method returns false.
                        if (MessageBox.Show(message, Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Walks backwards so that RemoveAt does not shift indexes still to be
                            // visited. For example, removing index 4 leaves indexes 0 to 3 in
                            // place.
                            for (int i = itemCount - 1; i >= 0; i--)
                            {
                                if (m_items[i].Type == ImageCollectionItemType.File && !System.IO.File.Exists(m_items[i].Path))
                                {
                                    m_items.RemoveAt(i);
                                }
                                else if (m_items[i].Type == ImageCollectionItemType.Dataset && (!m_datasource.Datasets.Contains(m_items[i].Name)))
                                {
                                    m_items.RemoveAt(i);
                                }
                            }
                            needRefresh = true;
                        }
                    }
                    else
                    {
                        needRefresh = true;
                    }
                    // The steps are chained with &&, so the first one to return false skips all
                    // later ones. Stale entries are removed first, then stored entries are renamed
                    // to their list aliases and new entries are added. After that the order is
                    // rewritten, and the pyramid is rebuilt if a step set m_needBuildPyramid.
                    if (needRefresh)
                    {
                        //删除已经不存在的项
                        result = RemoveItemsFromDataset() && RenameItems() && AddItemsToDataset() && SortDatasetItems() && BuildPyramid();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 创建影像集数据集
        /// </summary>
        /// <param name="datasource">新数据集的所属数据源</param>
        /// <param name="info">新数据集的信息</param>
        /// <param name="noData">新数据集的非值</param>
        /// <returns></returns>
        public bool CreateImageCollection(Datasource datasource, DatasetImageCollectionInfo info, double noData)
        {
            // Returns false for a null or read-only datasource, null info, failed creation or any
            // exception. With an empty list the new dataset is kept and true is returned without
            // saving anything into it.
            bool result = false;
            try
            {
                if (datasource != null && !datasource.IsReadOnly && info != null)
                {
                    // The new dataset is stored directly, not through the Dataset setter, so the
                    // entries already listed are kept instead of being replaced by the empty
                    // dataset's contents.
                    DatasetImageCollection dataset = datasource.Datasets.CreateImageCollection(info);
                    if (dataset != null)
                    {
                        m_imageCollection = dataset;
                        // The same NoData value is written to every band, indexes 0 through
                        // BandCount - 1.
                        for (int i = 0; i < m_imageCollection.BandCount; i++)
                        {
                            m_imageCollection.SetNoData(noData, i);
                        }
                        // The first list entry decides the coordinate system. That is the same
                        // reference AddFiles and AddDatasets used to admit the later entries.
                        if (m_items.Count > 0)
                        {
                            if (m_items[0].Type == ImageCollectionItemType.Dataset)
                            {
                                dataset.PrjCoordSys = m_items[0].Dataset.PrjCoordSys;
                            }
                            else if (m_items[0].Type == ImageCollectionItemType.File)
                            {
                                dataset.PrjCoordSys = GetPrjCoordSysFromImageFile(m_items[0].Path);
                            }

                            //添加新的影像列表项
                            result = SaveImageCollection();
                        }
                        else
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        #endregion

        #region 事件定义

        #region ListView事件响应
        /// <summary>
        /// Keeps Remove and the move and select buttons in step with the current selection.
        /// </summary>
        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                SetToolStripButtonSelectEnabled();
                SetToolStripButtonMoveEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Delete removes the selected rows' items. RowCount is then shrunk to the new list length
        /// so the virtual grid no longer asks for removed indexes.
        /// </summary>
        private void m_dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    RemoveItemRange(GetSelectedRowIndexes());
                    this.m_dataGridView.RowCount = m_items.Count;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Double-clicking anywhere but the Caption column commits any pending edit and opens the
        /// add-files dialog. That includes headers and empty space, where HitTest gives ColumnIndex
        /// -1. The Caption column is left for in-place editing.
        /// </summary>
        private void m_dataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView.HitTestInfo info = this.m_dataGridView.HitTest(e.X, e.Y);
                if (info.ColumnIndex != m_columnCaption.Index)
                {
                    CommitEdit();
                    m_toolStripButtonAddFile_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Only caption edits are written back, and the alias goes through GetAvailableAlias.
        /// Typing 'a b-c' therefore stores 'ab_c', or a variant derived from it when that alias is
        /// taken.
        /// </summary>
        private void m_dataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (m_columnCaption.Index == e.ColumnIndex && e.RowIndex >= 0)
                {
                    // A null cell value throws here and lands in the catch, leaving the alias
                    // unchanged.
                    string alias = e.Value.ToString();
                    // Text equal to the current alias (case-sensitive) is ignored. Otherwise
                    // GetAvailableAlias would find this very entry as an exact match and append
                    // '_1'.
                    if (!string.Equals(m_items[e.RowIndex].Alias, alias, StringComparison.CurrentCulture))
                    {
                        m_items[e.RowIndex].Alias = GetAvailableAlias(alias);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Supplies every visible cell from m_items on demand. Exceptions are swallowed, so a
        /// failed lookup leaves the cell blank instead of interrupting painting.
        /// </summary>
        private void m_dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                ImageCollectionItem item = m_items[e.RowIndex];
                if (m_columnOrder.Index == e.ColumnIndex)
                {
                    // Shows the 1-based row position, not the entry's stored Order, so the number
                    // follows moves at once: row index 0 shows 1.
                    e.Value = e.RowIndex + 1;
                }
                else if (m_columnName.Index == (e.ColumnIndex))
                {
                    // File entries show their full path and dataset entries their dataset name.
                    e.Value = item.Type == ImageCollectionItemType.File ? item.Path : item.Name;
                }
                else if (m_columnCaption.Index == e.ColumnIndex)
                {
                    DataGridViewRow row = this.m_dataGridView.Rows[e.RowIndex];
                    e.Value = item.Alias;
                }
                else if (m_columnStatus.Index == e.ColumnIndex)
                {
                    // Reflects IsExist as last set by RefreshStatus; existence is not rechecked
                    // while painting.
                    e.Value = item.IsExist ? SuperMap.Desktop.Properties.DataViewResources.String_Status_Exist : SuperMap.Desktop.Properties.DataViewResources.String_Status_NotExist;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region UIToolStrip按钮定义
        /// <summary>
        /// Lets the user pick image datasets from the current datasource only. The chosen ones go
        /// through AddDatasets, which rejects duplicates and coordinate-system mismatches.
        /// </summary>
        private void m_toolStripButtonAddDataset_Click(object sender, EventArgs e)
        {
            try
            {
                FormDatasetBrowse form = new FormDatasetBrowse();
                form.DatasetTypes = new DatasetType[] { DatasetType.Image };
                form.Datasources = new Datasource[] { m_datasource };
                if (form.ShowDialog() == DialogResult.OK)
                {
                    AddDatasets(form.ListDatasets.ToArray());
                    this.m_dataGridView.Invalidate();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Multi-select file dialog limited by the resource filter. The chosen paths go through
        /// AddSelectedFiles, which wraps AddFiles in the progress window.
        /// </summary>
        private void m_toolStripButtonAddFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = SuperMap.Desktop.Properties.DataViewResources.String_Filter_ImageCollection_FileTypes;
                openFileDialog.CheckFileExists = true;
                openFileDialog.Multiselect = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    AddSelectedFiles(openFileDialog.FileNames);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The folder dialog is created lazily and kept in m_formAddImageFolder. On OK,
        /// AddFolderFiles reads its Option for the directory, file types and subfolder choice.
        /// </summary>
        private void m_toolStripButtonAddFolder_Click(object sender, EventArgs e)
        {
            try
            {
                CommitEdit();
                if (m_formAddImageFolder == null)
                {
                    m_formAddImageFolder = new _FormAddImageFolder();
                }

                if (this.m_formAddImageFolder.ShowDialog() == DialogResult.OK)
                {
                    AddFolderFiles();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// CommitEdit runs first so a pending caption edit is pushed into m_items before the
        /// selection changes.
        /// </summary>
        private void m_toolStripButtonSelAll_Click(object sender, EventArgs e)
        {
            try
            {
                CommitEdit();
                this.m_dataGridView.SelectAll();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Inverts the selection row by row; each toggle raises SelectionChanged, which refreshes
        /// the button states.
        /// </summary>
        private void m_toolStripButtonSelRev_Click(object sender, EventArgs e)
        {
            try
            {
                CommitEdit();
                foreach (DataGridViewRow row in this.m_dataGridView.Rows)
                {
                    row.Selected = !row.Selected;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same removal path as the Delete key, preceded by a commit of any pending caption edit.
        /// </summary>
        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                CommitEdit();
                RemoveItemRange(GetSelectedRowIndexes());
                this.m_dataGridView.RowCount = m_items.Count;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Moves the selected items toward the top by shifting each one up by the first selected
        /// index, so their spacing is kept. With rows 2 and 4 selected they end at 0 and 2. Nothing
        /// moves when row 0 is already selected.
        /// </summary>
        private void m_toolStripButtonTop_Click(object sender, EventArgs e)
        {
            CommitEdit();
            List<int> selectedIndexes = GetSelectedRowIndexes();
            //选中项中包含第一项时不进行移动
            if (selectedIndexes.Count > 0)
            {
                bool isContains = false;
                for (int i = 0; i < selectedIndexes.Count; i++)
                {
                    if (selectedIndexes[i] == 0)
                    {
                        isContains = true;
                        break;
                    }
                }
                if (!isContains)
                {
                    this.m_dataGridView.ClearSelection();
                    // zero is the distance the first selected item travels. In ascending order
                    // each remove and insert shifts only rows at or above the current index, so
                    // the indexes still to come stay valid.
                    int zero = selectedIndexes[0];
                    for (int i = 0; i < selectedIndexes.Count; i++)
                    {
                        ImageCollectionItem item = m_items[selectedIndexes[i]];
                        m_items.RemoveAt(selectedIndexes[i]);
                        m_items.Insert(selectedIndexes[i] - zero, item);
                        // Rows are reselected at their new positions, so repeated clicks keep
                        // acting on the same items.
                        this.m_dataGridView.Rows[selectedIndexes[i] - zero].Selected = true;
                    }
                    // Any reorder marks the pyramid for rebuilding on the next BuildPyramid call.
                    m_needBuildPyramid = true;
                    this.m_dataGridView.Invalidate();
                }
            }
        }

        /// <summary>
        /// Moves each selected item up one row by taking the item just above it and reinserting it
        /// at the selected index. With rows 2 and 3 selected, the item at 1 moves to 2 and then to
        /// 3, leaving the selected items at 1 and 2. Blocked when row 0 is selected.
        /// </summary>
        private void m_toolStripButtonUp_Click(object sender, EventArgs e)
        {
            CommitEdit();
            List<int> selectedIndexes = GetSelectedRowIndexes();
            if (selectedIndexes.Count > 0)
            {
                bool isContains = false;
                for (int i = 0; i < selectedIndexes.Count; i++)
                {
                    if (selectedIndexes[i] == 0)
                    {
                        isContains = true;
                        break;
                    }
                }
                if (!isContains)
                {
                    this.m_dataGridView.ClearSelection();
                    for (int i = 0; i < selectedIndexes.Count; i++)
                    {
                        // Ascending order matters here: the displaced item is carried past a
                        // contiguous selected block one step per selected row.
                        ImageCollectionItem item = m_items[selectedIndexes[i] - 1];
                        m_items.RemoveAt(selectedIndexes[i] - 1);
                        m_items.Insert(selectedIndexes[i], item);
                        this.m_dataGridView.Rows[selectedIndexes[i] - 1].Selected = true;
                    }
                    m_needBuildPyramid = true;
                    this.m_dataGridView.Invalidate();
                }
            }
        }

        /// <summary>
        /// Mirror of the Up button. Walking the selected indexes from last to first, it takes the
        /// item just below each one and reinserts it above. With 5 items and rows 1 and 2 selected,
        /// the item at 3 moves to 2 and then to 1, so the selected items end at 2 and 3.
        /// </summary>
        private void m_toolStripButtonDown_Click(object sender, EventArgs e)
        {
            CommitEdit();
            List<int> selectedIndexes = GetSelectedRowIndexes();//升序排序
            if (selectedIndexes.Count > 0)
            {
                bool isContains = false;
                List<int> indexes = new List<int>();
                for (int i = 0; i < selectedIndexes.Count; i++)
                {
                    // Only the last row blocks the move, because there is no item below it to swap
                    // with.
                    if (selectedIndexes[i] == (m_items.Count - 1))
                    {
                        isContains = true;
                        break;
                    }
                }
                if (!isContains)
                {
                    this.m_dataGridView.ClearSelection();
                    for (int i = selectedIndexes.Count - 1; i >= 0; i--)
                    {
                        ImageCollectionItem item = m_items[selectedIndexes[i] + 1];
                        m_items.RemoveAt(selectedIndexes[i] + 1);
                        m_items.Insert(selectedIndexes[i], item);
                        this.m_dataGridView.Rows[selectedIndexes[i] + 1].Selected = true;
                    }
                    m_needBuildPyramid = true;
                    this.m_dataGridView.Invalidate();
                }
            }
        }

        /// <summary>
        /// Moves the selected items down by the gap between the last selected row and the end of
        /// the list, keeping their spacing. With 6 items and rows 1 and 3 selected, zero is 2 and
        /// they end at 3 and 5. Blocked when the last row is selected.
        /// </summary>
        private void m_toolStripButtonBottom_Click(object sender, EventArgs e)
        {
            CommitEdit();
            List<int> selectedIndexes = GetSelectedRowIndexes();//升序排序
            if (selectedIndexes.Count > 0)
            {
                bool isContains = false;
                List<int> indexes = new List<int>();
                for (int i = 0; i < selectedIndexes.Count; i++)
                {
                    if (selectedIndexes[i] == (m_items.Count - 1))
                    {
                        isContains = true;
                        break;
                    }
                }
                if (!isContains)
                {
                    this.m_dataGridView.ClearSelection();
                    // Processing from last to first means each remove and insert shifts only rows
                    // at or below the current index, so the smaller indexes still to come stay
                    // valid.
                    int zero = m_items.Count - 1 - selectedIndexes[selectedIndexes.Count - 1];
                    for (int i = selectedIndexes.Count - 1; i >= 0; i--)
                    {
                        ImageCollectionItem item = m_items[selectedIndexes[i]];
                        m_items.RemoveAt(selectedIndexes[i]);
                        m_items.Insert(selectedIndexes[i] + zero, item);
                        this.m_dataGridView.Rows[selectedIndexes[i] + zero].Selected = true;
                    }
                    m_needBuildPyramid = true;
                    this.m_dataGridView.Invalidate();
                }
            }
        }

        private void m_toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Rechecks file and dataset existence. Only the Status column is repainted, since
                // no other column depends on IsExist.
                RefreshStatus();
                this.m_dataGridView.InvalidateColumn(m_columnStatus.Index);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region Dataset操作事件响应
        /// <summary>
        /// 将要创建的影像集数据集的处理进度通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_imageCollection_Stepped(object sender, SteppedEventArgs e)
        {
            // Forwards item-adding progress from the dataset to the dialog opened by
            // AddItemsToDataset. It is subscribed only while AddItemsToDatasetInternal runs its
            // Add call.
            this.m_formProgressBar.UpdateProgress(e.Title, e.Message, e.Percent, e.RemainTime);
        }

        /// <summary>
        /// 将要创建的影像集数据集的金字塔创建的处理进度通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_imageCollection_BuildPyramid_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_formProgressBarTotal != null)
                {
                    // The pyramid dialog has two progress levels. The same percent feeds both, and
                    // the middle message slots stay empty.
                    this.m_formProgressBarTotal.UpdateProgress(e.Title, e.Message, e.Percent,
                        string.Empty, e.Percent,
                        string.Empty, e.RemainTime);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #endregion

        #region 自定义方法
        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            // Replaces designer placeholder images and texts with application resources; it runs
            // once from the constructor.
            this.m_toolStripButtonAddDataset.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_AddDataset;
            this.m_toolStripButtonAddFile.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_New;
            this.m_toolStripButtonAddFolder.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Add;
            this.m_toolStripButtonSelAll.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll;
            this.m_toolStripButtonSelRev.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse;
            this.m_toolStripButtonRemove.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete;
            this.m_toolStripButtonTop.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveFirst;
            this.m_toolStripButtonUp.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveUp;
            this.m_toolStripButtonDown.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveDown;
            this.m_toolStripButtonBottom.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_MoveLast;
            this.m_toolStripButtonRefresh.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Refresh;
            this.m_toolStripButtonAddDataset.ToolTipText = SuperMap.Desktop.Properties.DataViewResources.String_Tooltip_AddDataset;
            this.m_toolStripButtonAddFile.ToolTipText = SuperMap.Desktop.Properties.DataViewResources.String_Tooltip_AddFiles;
            this.m_toolStripButtonAddFolder.ToolTipText = SuperMap.Desktop.Properties.DataViewResources.String_Tooltip_AddFolder;
            this.m_toolStripButtonSelAll.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
            this.m_toolStripButtonSelRev.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
            this.m_toolStripButtonRemove.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Remove;
            this.m_toolStripButtonTop.ToolTipText = SuperMap.Desktop.Properties.DataViewResources.String_Tooltip_MoveTop;
            this.m_toolStripButtonBottom.ToolTipText = SuperMap.Desktop.Properties.DataViewResources.String_Tooltip_MoveBottom;
            this.m_toolStripButtonUp.ToolTipText = SuperMap.Desktop.Properties.DataViewResources.String_Tooltip_MoveUp;
            this.m_toolStripButtonDown.ToolTipText = SuperMap.Desktop.Properties.DataViewResources.String_Tooltip_MoveDown;
            this.m_toolStripButtonRefresh.ToolTipText = SuperMap.Desktop.Properties.DataViewResources.String_Tooltip_RefreshStatus;
            this.m_columnOrder.HeaderText = SuperMap.Desktop.Properties.DataViewResources.String_DataGridViewColumn_SerialNumber;
            this.m_columnCaption.HeaderText = SuperMap.Desktop.Properties.DataViewResources.String_DataGridViewColumn_Alias;
            this.m_columnName.HeaderText= SuperMap.Desktop.Properties.DataViewResources.String_DataGridViewColumn_Name;
            this.m_columnStatus.HeaderText = SuperMap.Desktop.Properties.DataViewResources.String_DataGridViewColumn_Status;
        }

        /// <summary>
        /// 处理影像集数据集变化后的逻辑
        /// </summary>
        private void OnDatasetChanged()
        {
            // The list is rebuilt from the dataset's item infos, so unsaved additions, removals
            // and moves are lost.
            m_items.Clear();
            if (m_imageCollection != null)
            {
                var info = m_imageCollection.GetItemInfos();
                if (info != null && info.Length > 0)
                {
                    m_items.Capacity = info.Length;
                    ImageCollectionItem item;
                    foreach (var itemInfo in info)
                    {
                        item = new ImageCollectionItem(itemInfo);
                        m_items.Add(item);
                    }
                    // Status is computed only when the dataset has at least one entry.
                    RefreshStatus();
                }
                // The dataset's own datasource replaces whatever Datasource was set before, so
                // later existence checks and dataset browsing use it.
                m_datasource = m_imageCollection.Datasource;
                // Resizing the virtual grid makes it request fresh cell values for the reloaded
                // list.
                this.m_dataGridView.RowCount = m_items.Count;
            }
        }

        /// <summary>
        /// 确保对应行在显示范围内
        /// </summary>
        /// <param name="rowIndex">行索引</param>
        private void EnsureVisible(int rowIndex)
        {
            // Scrolls rowIndex to the top when it lies outside the displayed window. With first
            // displayed row 10 and 15 fully visible rows, lastRow is 25, so row 30 or row 5 is
            // scrolled to, while row 20 is left alone. Exceptions, for example on an empty grid,
            // are ignored.
            try
            {
                int firstRow = this.m_dataGridView.FirstDisplayedScrollingRowIndex;
                int count = this.m_dataGridView.DisplayedRowCount(false);
                int lastRow = firstRow + count;
                if (rowIndex < firstRow || rowIndex > lastRow)
                {
                    this.m_dataGridView.FirstDisplayedScrollingRowIndex = rowIndex;
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置全选按钮是否可用:Enabled
        /// </summary>
        private void SetToolStripButtonSelectEnabled()
        {
            try
            {
                // Select-all and invert need at least one item. Enabled is written only when it
                // actually changes.
                bool isEnabled = m_items.Count > 0;
                if (this.m_toolStripButtonSelAll.Enabled != isEnabled)
                {
                    this.m_toolStripButtonSelAll.Enabled = isEnabled;
                }
                if (this.m_toolStripButtonSelRev.Enabled != isEnabled)
                {
                    this.m_toolStripButtonSelRev.Enabled = isEnabled;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置移动按钮是否可用:Enabled
        /// </summary>
        private void SetToolStripButtonMoveEnabled()
        {
            try
            {
                // Remove and all four move buttons depend only on whether any row is selected.
                // Blocked cases such as Top with row 0 selected are handled inside the click
                // handlers.
                bool isEnabled = this.m_dataGridView.SelectedRows.Count > 0;
                if (this.m_toolStripButtonRemove.Enabled != isEnabled)
                {
                    this.m_toolStripButtonRemove.Enabled = isEnabled;
                }
                if (this.m_toolStripButtonTop.Enabled != isEnabled)
                {
                    this.m_toolStripButtonTop.Enabled = isEnabled;
                }
                if (this.m_toolStripButtonUp.Enabled != isEnabled)
                {
                    this.m_toolStripButtonUp.Enabled = isEnabled;
                }
                if (this.m_toolStripButtonBottom.Enabled != isEnabled)
                {
                    this.m_toolStripButtonBottom.Enabled = isEnabled;
                }
                if (this.m_toolStripButtonDown.Enabled != isEnabled)
                {
                    this.m_toolStripButtonDown.Enabled = isEnabled;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns the run of digits at the end of text, scanning backwards until the first
        /// non-digit. For example, 'B07x12' gives '12' and 'abc' gives an empty string.
        /// </summary>
        private string GetNumberText(string text)
        {
            string digits = string.Empty;
            for (int i = text.Length - 1; i >= 0; i--)
            {
                if (!Char.IsDigit(text, i))
                {
                    break;
                }
                digits = text.Substring(i, 1) + digits;
            }
            return digits;
        }

        /// <summary>
        /// Hyphens become underscores and spaces are dropped, and an empty result becomes
        /// 'New_Dataset'. When a dataset is set, the candidate is whatever its
        /// GetAvailableAliasName returns for the cleaned alias. Returns an empty string if anything
        /// throws.
        /// </summary>
        private string GetAvailableAlias(string alias)
        {
            string result = string.Empty;
            try
            {
                alias = alias.Replace("-", "_");
                alias = alias.Replace(" ", string.Empty);
                string candidateAlias = string.Empty;
                if (string.IsNullOrEmpty(alias))
                {
                    candidateAlias = "New_Dataset";
                }
                else
                {
                    candidateAlias = alias;
                }
                if (this.m_imageCollection != null)
                {
                    candidateAlias = m_imageCollection.GetAvailableAliasName(alias);
                }
                // Only the first entry matching the candidate case-insensitively is inspected. An
                // exact match rejects the candidate, while a match that differs only in case
                // accepts it.
                bool isOK = true;
                for (int i = 0; i < m_items.Count; i++)
                {
                    if (string.Equals(m_items[i].Alias, candidateAlias, StringComparison.CurrentCultureIgnoreCase))
                    {
                        isOK = !string.Equals(m_items[i].Alias, candidateAlias, StringComparison.CurrentCulture);
                        break;
                    }
                }
                if (!isOK)
                {
                    // A rejected candidate gets '_1' appended and is checked again recursively. If
                    // 'Tile' is taken the result is 'Tile_1', and if that is taken too,
                    // 'Tile_1_1'.
                    string suffixedAlias = string.Format("{0}_1", candidateAlias);
                    candidateAlias = GetAvailableAlias(suffixedAlias);
                }
                result = candidateAlias;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 获取已经存在的子项列对应的地理坐标系
        /// </summary>
        /// <returns></returns>
        private PrjCoordSys GetExistedItemPrjCoordSys()
        {
            // Uses the first list entry as the reference. Returns null for an empty list, an
            // unrecognised file type or an exception.
            PrjCoordSys prjCoordSys = null;
            try
            {
                if (m_items.Count > 0)
                {
                    if (m_items[0].Type == ImageCollectionItemType.Dataset)
                    {
                        prjCoordSys = m_items[0].Dataset.PrjCoordSys;
                    }
                    else if (m_items[0].Type == ImageCollectionItemType.File)
                    {
                        prjCoordSys = GetPrjCoordSysFromImageFile(m_items[0].Path);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return prjCoordSys;
        }

        /// <summary>
        /// 添加数据集
        /// </summary>
        /// <param name="alias">别名</param>
        /// <param name="dataset">数据集</param>
        private void AddDataset(string alias, Dataset dataset)
        {
            // Name comes from the dataset and alias from the caller, and the entry keeps the
            // Dataset object itself, which GetAddItems reads later. AddFile passes the same
            // trailing -1.
            ImageCollectionItem item = new ImageCollectionItem(dataset.Name, alias, dataset, -1);
            m_items.Add(item);
        }

        /// <summary>
        /// 批量添加数据集
        /// </summary>
        /// <param name="datasets">数据集列表</param>
        private void AddDatasets(Dataset[] datasets)
        {
            // Adds the picked datasets with a progress window. Each dataset must not already be
            // listed (name, ignoring case) and must have a coordinate system equal to the
            // reference. Rejected ones are reported to the output window instead of being added.
            try
            {
                try
                {
                    // The progress window is shared with the file-adding paths through
                    // m_progressAddFolder. The finally block closes it and resets the field to
                    // null, so the next operation builds a fresh one.
                    if (m_progressAddFolder == null)
                    {
                        m_progressAddFolder = new _FormProgressBar();
                        m_progressAddFolder.Title = this.Text;
                        m_progressAddFolder.CancelButtonVisiable = true;
                        m_progressAddFolder.PauseButtonVisiable = false;
                        m_progressAddFolder.CurrentMessageVisible = true;
                        m_progressAddFolder.UseDoEvnets = false;
                    }
                    m_progressAddFolder.BeginShow();

                    // Commits a pending caption edit into m_items before rows are appended and the
                    // selection is replaced.
                    CommitEdit();
                    int oldItemCount = m_items.Count;
                    // The wait cursor is reset after the inner try even when that try throws,
                    // because its catch is empty.
                    System.Windows.Forms.Application.UseWaitCursor = true;
                    try
                    {
                        //设置总数
                        m_items.Capacity = m_items.Count + datasets.Length;
                        //保存当前行数
                        int pre = this.m_dataGridView.RowCount;
                        //清空选择
                        this.m_dataGridView.ClearSelection();
                        //返回待添加的地理坐标系信息，或者返回当前列表中第一个有效项对应的地理坐标系
                        PrjCoordSys targetPrjCoordSys = null;
                        string informationImageFilePrjCoordSysError = SuperMap.Desktop.Properties.DataViewResources.String_MSG_ImageCollectionFileExistPrjError;
                        string informationAlreadyExist = SuperMap.Desktop.Properties.DataViewResources.String_MSG_DatasetAlreadyExist;
                        if (m_imageCollection != null)
                        {
                            // With a dataset already set, its own coordinate system is the
                            // reference, and mismatches use the dataset-specific message.
                            targetPrjCoordSys = m_imageCollection.PrjCoordSys;
                            informationImageFilePrjCoordSysError = SuperMap.Desktop.Properties.DataViewResources.String_MSG_ImageCollectionDatasetItemPrjError;
                        }
                        else
                        {
                            // Otherwise the first listed entry sets the reference, falling back to
                            // the first picked dataset. With an empty array and nothing listed,
                            // datasets[0] throws and the empty catch skips the rest.
                            targetPrjCoordSys = GetExistedItemPrjCoordSys();
                            if (targetPrjCoordSys == null)
                            {
                                targetPrjCoordSys = datasets[0].PrjCoordSys;
                            }
                        }
                        //添加数据集
                        for (int i = 0; i < datasets.Length; i++)
                        {
                            if (!IsItemExistListView(datasets[i].Name, m_items, ImageCollectionItemType.Dataset))
                            {
                                if (targetPrjCoordSys.Equals(datasets[i].PrjCoordSys))
                                {
                                    AddDataset(GetAvailableAlias(Path.GetFileNameWithoutExtension(datasets[i].Name)), datasets[i]);
                                    // Progress advances only for datasets actually added, and this
                                    // loop reads no cancel state.
                                    UpdateAddDatasetsProgress(i, datasets.Length);
                                }
                                else
                                {
                                    Application.ActiveApplication.Output.Output(string.Format(informationImageFilePrjCoordSysError, datasets[i].Name));
                                }
                            }
                            else
                            {
                                Application.ActiveApplication.Output.Output(string.Format(informationAlreadyExist, datasets[i].Name));
                            }
                        }
                        //通知关注Item变化的客户端
                        if (ImageCollectionItemChanged != null)
                        {
                            // Raised even when nothing was added; both counts are then equal.
                            ImageCollectionItemChanged(this, new ImageCollectionItemChangedEventArgs(oldItemCount, m_items.Count));
                        }
                        //设置行数，引发DataGridView的CellValueNeeded事件
                        this.m_dataGridView.RowCount = m_items.Count;
                        //将新添加的行选中
                        for (int i = pre; i < this.m_dataGridView.RowCount; i++)
                        {
                            // Rows from the old row count onward are exactly the newly appended
                            // entries, so selecting them highlights what was added.
                            this.m_dataGridView.Rows[i].Selected = true;
                        }
                        //确保对应位置可见
                        this.EnsureVisible(pre);
                    }
                    catch { }

                    SetToolStripButtonSelectEnabled();
                    System.Windows.Forms.Application.UseWaitCursor = false;
                    this.m_dataGridView.Invalidate();
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            finally
            {
                if (m_progressAddFolder != null)
                {
                    m_progressAddFolder.Close();
                    m_progressAddFolder = null;
                }
            }
        }

        /// <summary>
        /// 添加文件
        /// </summary>
        /// <param name="alias">别名</param>
        /// <param name="fileName">文件名称</param>
        private void AddFile(string alias, string fileName)
        {
            // The alias serves as both name and alias of a file entry. The full path is kept
            // separately and is what the Name column shows.
            ImageCollectionItem item = new ImageCollectionItem(alias, alias, fileName, -1);
            m_items.Add(item);
        }

        /// <summary>
        /// 添加文件
        /// </summary>
        /// <param name="fileNames">文件列表</param>
        private void AddFiles(string[] fileNames)
        {
            // Core of both file-adding paths. The reference coordinate system comes from the
            // dataset, else from the first listed entry, else from the first file. Each file must
            // not already be listed (full path, ignoring case) and must report an equal coordinate
            // system. Two PNG files, for example, both yield the shared non-earth instance and are
            // accepted.
            CommitEdit();
            int oldItemCount = m_items.Count;
            System.Windows.Forms.Application.UseWaitCursor = true;

            try
            {
                //设置总数
                m_items.Capacity = m_items.Count + fileNames.Length;
                //保存当前行数
                int pre = this.m_dataGridView.RowCount;
                //清空选择
                this.m_dataGridView.ClearSelection();
                //返回待添加的地理坐标系信息，或者返回当前列表中第一个有效项对应的地理坐标系
                PrjCoordSys targetPrjCoordSys = null;
                string informationImageFilePrjCoordSysError = SuperMap.Desktop.Properties.DataViewResources.String_MSG_ImageCollectionFileExistPrjError;
                string informationAlreadyExist = SuperMap.Desktop.Properties.DataViewResources.String_MSG_FileAlreadyExist;
                if (m_imageCollection != null)
                {
                    targetPrjCoordSys = m_imageCollection.PrjCoordSys;
                    informationImageFilePrjCoordSysError = SuperMap.Desktop.Properties.DataViewResources.String_MSG_ImageCollectionFileItemPrjError;
                }
                else
                {
                    targetPrjCoordSys = GetExistedItemPrjCoordSys();
                    if (targetPrjCoordSys == null)
                    {
                        targetPrjCoordSys = GetPrjCoordSysFromImageFile(fileNames[0]);
                    }
                }
                //添加文件
                for (int i = 0; i < fileNames.Length; i++)
                {
                    // Checked before each file. UpdateAddFilesProgress sets this flag when the
                    // user cancels, so later files are skipped while those already added stay in
                    // the list.
                    if (this.m_isAddFilesCancel)
                    {
                        break;
                    }
                    if (!IsItemExistListView(fileNames[i], m_items, ImageCollectionItemType.File))
                    {
                        if (targetPrjCoordSys.Equals(GetPrjCoordSysFromImageFile(fileNames[i])))
                        {
                            // The alias starts from the file name without its extension, so
                            // 'a-1.tif' becomes 'a_1' after GetAvailableAlias.
                            AddFile(GetAvailableAlias(Path.GetFileNameWithoutExtension(fileNames[i])), fileNames[i]);
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(string.Format(informationImageFilePrjCoordSysError, fileNames[i]));
                        }
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(string.Format(informationAlreadyExist, fileNames[i]));
                    }
                    // Progress advances for every file, including rejected ones, so the bar tracks
                    // the position in the input rather than the number added.
                    UpdateAddFilesProgress(i, fileNames.Length);
                }
                //通知关注Item变化的客户端
                if (ImageCollectionItemChanged != null)
                {
                    ImageCollectionItemChanged(this, new ImageCollectionItemChangedEventArgs(oldItemCount, m_items.Count));
                }
                //设置行数，引发DataGridView的CellValueNeeded事件
                this.m_dataGridView.RowCount = m_items.Count;
                //将新添加的行选中
                for (int i = pre; i < this.m_dataGridView.RowCount; i++)
                {
                    this.m_dataGridView.Rows[i].Selected = true;
                }
                //确保对应位置可见
                this.EnsureVisible(pre);
            }
            catch
            {

            }
            // Runs after the empty catch, so button state and cursor are restored even when adding
            // stopped midway.
            SetToolStripButtonSelectEnabled();
            System.Windows.Forms.Application.UseWaitCursor = false;
        }

        /// <summary>
        /// Wraps AddFiles in the shared progress window so the user can cancel between files.
        /// </summary>
        private void AddSelectedFiles(string[] files)
        {
            try
            {

                try
                {
                    if (m_progressAddFolder == null)
                    {
                        m_progressAddFolder = new _FormProgressBar();
                        m_progressAddFolder.Title = this.Text;
                        m_progressAddFolder.CancelButtonVisiable = true;
                        m_progressAddFolder.PauseButtonVisiable = false;
                        m_progressAddFolder.CurrentMessageVisible = true;
                        m_progressAddFolder.UseDoEvnets = false;
                    }
                    m_progressAddFolder.BeginShow();

                    this.AddFiles(files);
                    this.m_dataGridView.Invalidate();
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            finally
            {
                // Both cancel flags are reset, so a cancel in this run does not stop the next one.
                this.m_isSearchFilesCancel = false;
                this.m_isAddFilesCancel = false;
                if (m_progressAddFolder != null)
                {
                    m_progressAddFolder.Close();
                    m_progressAddFolder = null;
                }
            }

        }

        /// <summary>
        /// Searches the chosen directory for files of the chosen types, then hands them to
        /// AddFiles. A directory that does not exist does nothing.
        /// </summary>
        private void AddFolderFiles()
        {
            try
            {

                try
                {
                    if (Directory.Exists(this.m_formAddImageFolder.Option.Directory))
                    {
                        if (m_progressAddFolder == null)
                        {
                            m_progressAddFolder = new _FormProgressBar();
                            m_progressAddFolder.Title = this.Text;
                            m_progressAddFolder.CancelButtonVisiable = true;
                            m_progressAddFolder.PauseButtonVisiable = false;
                            m_progressAddFolder.CurrentMessageVisible = true;
                            m_progressAddFolder.UseDoEvnets = false;
                        }
                        m_progressAddFolder.BeginShow();

                        // The result list is reused between runs and emptied in the finally block
                        // as well, so files found in one search do not carry into the next.
                        if (this.m_filteredFileNames == null)
                        {
                            this.m_filteredFileNames = new List<string>();
                        }
                        else
                        {
                            this.m_filteredFileNames.Clear();
                        }
                        //以转小写的形式保存文件扩展名列表
                        this.m_fileNameExtensionArray = FileSearchOption.GetFileNameExtensions(m_formAddImageFolder.Option.FileTypes);
                        //判断是否需要搜索子目录
                        this.m_searchOption = m_formAddImageFolder.Option.SearchSubfolder ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly;
                        //根据过滤条件搜索目标目录下的文件
                        //遍历Options.SelectedFolder目录及可能存在的子目录
                        SearchFiles(m_formAddImageFolder.Option.Directory);
                        // A cancelled search adds nothing, not even the files found before
                        // cancelling.
                        if (!this.m_isSearchFilesCancel)
                        {
                            AddFiles(this.m_filteredFileNames.ToArray());
                        }
                        this.m_dataGridView.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

            }
            finally
            {
                if (this.m_filteredFileNames != null)
                {
                    this.m_filteredFileNames.Clear();
                }
                this.m_isSearchFilesCancel = false;
                this.m_isAddFilesCancel = false;
                if (m_progressAddFolder != null)
                {
                    m_progressAddFolder.Close();
                    m_progressAddFolder = null;
                }
            }

        }

        /// <summary>
        /// 根据过滤条件搜索目标目录下的文件
        /// 遍历folder目录及可能存在的子目录
        /// </summary>
        /// <param name="folder">目标目录</param>
        private void SearchFiles(string folder)
        {
            // Each call lists only the files directly in folder and, when subfolders are wanted,
            // calls itself once per subfolder. A folder whose files cannot be listed is skipped
            // through hasException without losing its siblings. A failing subfolder listing is
            // ignored.
            try
            {
                // Cancel is checked on entry, so after a cancel the rest of the recursion returns
                // without listing anything.
                if (!this.m_isSearchFilesCancel)
                {
                    //文件扩展名列表，按IO.Directory惯用的过滤方式("*.bmp"或"*.bmp;*.jpg")无法做到准确过滤
                    //如bmp之外可能包含bmpx、bmp008等文件不应进行搜索
                    //因此只能通过搜索所有文件，手工做精准匹配的方式
                    string[] tempfiles = null;
                    bool hasException = false;
                    try
                    {
                        tempfiles = Directory.GetFiles(folder, "*.*", SearchOption.TopDirectoryOnly);//搜索一级目录
                    }
                    catch
                    {
                        hasException = true;
                    }

                    if (!hasException)
                    {
                        for (int i = 0; i < tempfiles.Length; i++)
                        {
                            //这里通过任意过滤方式获取的文件可能带有不同的大小写，需要通过比较确认其是否存在于过滤条件中
                            for (int j = 0; j < m_fileNameExtensionArray.Length; j++)
                            {
                                // Path.GetExtension keeps the dot, so 'scan.TIF' yields '.TIF'.
                                // The first matching extension adds the file once and ends the
                                // inner loop.
                                if (m_fileNameExtensionArray[j].Equals(
                                    Path.GetExtension(tempfiles[i]), StringComparison.CurrentCultureIgnoreCase))
                                {
                                    this.m_filteredFileNames.Add(tempfiles[i]);
                                    UpdateSearchFilesProgress(this.m_filteredFileNames.Count);
                                    break;
                                }
                            }
                        }
                        //判断是否搜索目标文件夹的子目录
                        if (m_searchOption == SearchOption.AllDirectories)
                        {
                            // Subfolders are searched after the folder's own files, giving
                            // depth-first order in m_filteredFileNames.
                            try
                            {
                                //递归查找目录时，远程目录可能导致查找出错
                                string[] tempFolders = Directory.GetDirectories(folder);
                                for (int i = 0; i < tempFolders.Length; i++)
                                {
                                    //递归查找指定格式的文件(包括查找当前目录)
                                    SearchFiles(tempFolders[i]);
                                }
                            }
                            catch
                            {
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }
        /// <summary>
        /// During the search there is no known total, so the message shows the number of matches
        /// found so far and the bar stays at 0. It also polls the window for a user cancel, which
        /// SearchFiles checks on entry and AddFolderFiles checks before adding.
        /// </summary>
        private void UpdateSearchFilesProgress(int count)
        {
            try
            {
                if (this.m_progressAddFolder != null)
                {
                    this.m_progressAddFolder.Title = SuperMap.Desktop.Properties.DataViewResources.String_Tooltip_AddFolder;
                    this.m_progressAddFolder.ProgressTitle = SuperMap.Desktop.Properties.DataViewResources.String_MSG_SearchingImageFiles;
                    this.m_progressAddFolder.ProgressMessage = string.Format("[{0} \\ {1}]", 0, count);
                    this.m_progressAddFolder.Value = 0;
                    if (this.m_progressAddFolder == null || this.m_progressAddFolder.ProgressFormAction == SuperMap.Desktop.UI.ProgressFormAction.UserCancel)
                    {
                        this.m_isSearchFilesCancel = true;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets the percent from position. The 4th file (index 3) of 8 gives 3 / 8 * 100 = 37.5,
        /// truncated to 37. The first file shows 0 and the last (n - 1) / n * 100. A user cancel
        /// sets m_isAddFilesCancel for the AddFiles loop.
        /// </summary>
        private void UpdateAddFilesProgress(int currentIndex, int totalCount)
        {
            try
            {
                if (this.m_progressAddFolder != null)
                {
                    this.m_progressAddFolder.Title = SuperMap.Desktop.Properties.DataViewResources.String_Tooltip_AddFiles;
                    this.m_progressAddFolder.ProgressTitle = SuperMap.Desktop.Properties.DataViewResources.String_MSG_AddingImageFiles;
                    this.m_progressAddFolder.ProgressMessage = string.Format("[{0} \\ {1}]", currentIndex, totalCount);
                    this.m_progressAddFolder.Value = (int)(currentIndex * 1.0 / totalCount * 100.0);
                    if (this.m_progressAddFolder == null || this.m_progressAddFolder.ProgressFormAction == SuperMap.Desktop.UI.ProgressFormAction.UserCancel)
                    {
                        this.m_isAddFilesCancel = true;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same display as the file variant, but it does not poll for a cancel.
        /// </summary>
        private void UpdateAddDatasetsProgress(int currentIndex, int totalCount)
        {
            try
            {
                if (this.m_progressAddFolder != null)
                {
                    this.m_progressAddFolder.Title = SuperMap.Desktop.Properties.DataViewResources.String_Tooltip_AddDataset;
                    this.m_progressAddFolder.ProgressTitle = SuperMap.Desktop.Properties.DataViewResources.String_MSG_AddingImageDatasets;
                    this.m_progressAddFolder.ProgressMessage = string.Format("[{0} \\ {1}]", currentIndex, totalCount);
                    this.m_progressAddFolder.Value = (int)(currentIndex * 1.0 / totalCount * 100.0);
                }
            }
            catch { }
        }

        /// <summary>
        /// 移除选择的项
        /// </summary>
        private void RemoveItemRange(List<int> itemIDs)
        {
            // Expects ascending indexes, as GetSelectedRowIndexes returns them, and removes from
            // the highest down so earlier removals do not shift later ones. For [1, 3], index 3
            // goes first, then 1. The grid row count is not touched here; both callers reset it
            // afterwards.
            try
            {
                int oldItemCount = m_items.Count;
                for (int i = itemIDs.Count - 1; i >= 0; i--)
                {
                    m_items.RemoveAt(itemIDs[i]);
                }
                //通知关注Item变化的客户端
                if (ImageCollectionItemChanged != null)
                {
                    ImageCollectionItemChanged(this, new ImageCollectionItemChangedEventArgs(oldItemCount, m_items.Count));
                }
                SetToolStripButtonSelectEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取影像数据的地理坐标系信息
        /// </summary>
        /// <param name="strFileName">影像文件全路径</param>
        /// <returns>地理坐标系</returns>
        private PrjCoordSys GetPrjCoordSysFromImageFile(string strFileName)
        {
            // Chooses the reader by upper-cased extension. TIFF, IMG and SIT files are read
            // through import settings with no target datasource. PNG, JPEG, BMP and GIF get the
            // shared non-earth system. Any other extension, or any exception, returns null.
            PrjCoordSys prjCoordSys = null;
            try
            {
                string type = string.Empty;
                Datasource sourceDatasource = null;

                //获取文件类型
                type = Path.GetExtension(strFileName);
                type = type.ToUpper();

                switch (type)
                {
                    case ".TIF":
                    case ".TIFF":
                        {
                            ImportSettingTIF tifImportSetting = new ImportSettingTIF(strFileName, sourceDatasource);
                            prjCoordSys = tifImportSetting.GetSourcePrjCoordSys();
                            break;
                        }

                    case ".IMG":
                        {
                            ImportSettingIMG imgImportSetting = new ImportSettingIMG(strFileName, sourceDatasource);
                            prjCoordSys = imgImportSetting.GetSourcePrjCoordSys();
                            break;
                        }

                    case ".SIT":
                        {
                            ImportSettingSIT sitImportSetting = new ImportSettingSIT(strFileName, sourceDatasource);
                            prjCoordSys = sitImportSetting.GetSourcePrjCoordSys();
                            break;
                        }
                    case ".PNG":
                    case ".JPG":
                    case ".JPEG":
                    case ".BMP":
                    case ".GIF":
                        {
                            prjCoordSys = m_noneEarthPrjCoordSys;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return prjCoordSys;
        }

        /// <summary>
        /// 获取选择行的索引列表
        /// </summary>
        /// <returns></returns>
        private List<int> GetSelectedRowIndexes()
        {
            // SelectedRows is not guaranteed to be in row order, so the indexes are sorted
            // ascending. The remove and move code relies on that order.
            List<int> selectedIndex = new List<int>(this.m_dataGridView.SelectedRows.Count);
            foreach (DataGridViewRow var in this.m_dataGridView.SelectedRows)
            {
                selectedIndex.Add(var.Index);
            }
            selectedIndex.Sort();
            return selectedIndex;
        }

        /// <summary>
        /// 重置ImageCollectionItem的Index属性
        /// </summary>
        private void ResetItemIndexes()
        {
            // Writes each entry's 0-based list position into its Index property.
            for (int i = 0; i < m_items.Count; i++)
            {
                m_items[i].Index = i;
            }
        }

        /// <summary>
        /// 检查文件存在性并刷新
        /// </summary>
        private void RefreshStatus()
        {
            try
            {
                // Falls back to the dataset's datasource when none was set; without either, every
                // dataset entry is marked missing. Files are checked with File.Exists and datasets
                // by name in the datasource.
                Datasource datasource = m_datasource;
                if (datasource == null && m_imageCollection != null)
                {
                    datasource = m_imageCollection.Datasource;
                }
                for (int i = 0; i < m_items.Count; i++)
                {
                    if (m_items[i].Type == ImageCollectionItemType.File)
                    {
                        m_items[i].IsExist = File.Exists(m_items[i].Path);
                    }
                    else
                    {
                        bool isExist = false;
                        if (datasource != null)
                        {
                            isExist = datasource.Datasets.Contains(m_items[i].Name);
                        }
                        m_items[i].IsExist = isExist;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 提交当前单元格的编辑结果
        /// </summary>
        private void CommitEdit()
        {
            try
            {
                // Pushing a dirty edit raises CellValuePushed, which stores the caption in
                // m_items. EndEdit then leaves edit mode before the caller reorders, removes or
                // adds rows.
                if (this.m_dataGridView.IsCurrentRowDirty)
                {
                    this.m_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
                this.m_dataGridView.EndEdit();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除列表中已经不存在的子项(按子项名称)
        /// </summary>
        private bool RemoveItemsFromDataset()
        {
            // Removes from the dataset every stored entry whose Order equals no list entry's
            // Order; isExisted stays true only when no list entry matched. Each failed removal is
            // logged as 'name@datasource' and makes the result false, but the remaining entries
            // are still tried.
            bool result = false;
            try
            {
                var containedItems = m_imageCollection.GetItemInfos();
                bool isSuccessful = true;
                int oldItemCount = m_imageCollection.Count;
                bool isExisted;
                foreach (var containedItem in containedItems)
                {
                    isExisted = true;
                    foreach (ImageCollectionItem item in m_items)
                    {
                        if (containedItem.Order == item.Order)
                        {
                            isExisted = false;
                            break;
                        }
                    }

                    if (isExisted && !m_imageCollection.Remove(containedItem.Alias))
                    {
                        isSuccessful = false;
                        string informationRemoveFailed = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_MSG_RemoveImageCollectionItemFailed,
                                string.Format("{0}@{1}", m_imageCollection.Name, m_imageCollection.Datasource.Alias),
                                containedItem.Alias);
                        Application.ActiveApplication.Output.Output(informationRemoveFailed);
                    }
                }
                // A changed entry count marks the pyramid for rebuilding.
                if (oldItemCount != m_imageCollection.Count)
                {
                    m_needBuildPyramid = true;
                }
                result = isSuccessful;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        #region 按名称过滤及重命名操作
        /// <summary>
        /// 判断容器中是否存在与选择的项名称一致或路径一致的项
        /// 返回重名的项名称(如果是文件则是完整路径)
        /// 没有找到返回空
        /// </summary>
        /// <param name="item">选择的项</param>
        /// <param name="items">ImageCollection已经存在的项容器</param>
        /// <returns></returns>
        private string IsItemExistSourceDataset(ImageCollectionItem item, CollectionItemInfo[] items)
        {
            // Returns the stored alias of the dataset entry that matches item, or an empty string.
            // Files match by full path and datasets by name, both ignoring case. A file entry is
            // compared only with file-type infos and a dataset entry only with the others.
            string result = string.Empty;
            try
            {
                if (items != null && item != null)
                {
                    if (item.Type == ImageCollectionItemType.File)
                    {
                        // GetFullPath normalises relative or differently written paths, so two
                        // spellings of the same file compare equal.
                        string fullPath = System.IO.Path.GetFullPath(item.Path);
                        for (int i = 0; i < items.Length; i++)
                        {
                            if (items[i].IsFileType && string.Equals(fullPath, System.IO.Path.GetFullPath(items[i].Path), StringComparison.CurrentCultureIgnoreCase))
                            {
                                result = items[i].Alias;
                                break;
                            }
                        }
                    }
                    else if (item.Type == ImageCollectionItemType.Dataset)
                    {
                        string datasetName = item.Name;
                        for (int i = 0; i < items.Length; i++)
                        {
                            if (!items[i].IsFileType && string.Equals(datasetName, items[i].Name, StringComparison.CurrentCultureIgnoreCase))
                            {
                                result = items[i].Alias;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 判断Listview的已经存在的项中是否已经包含指定名称或路径的项
        /// 匹配过程中忽略大小写，用于添加文件时判重
        /// </summary>
        /// <param name="item">自定义ListViewItem</param>
        /// <param name="items">ListView容器</param>
        /// <returns></returns>
        private bool IsItemExistListView(ImageCollectionItem item, ImageCollectionItem[] items)
        {
            // Same matching rules as the string overload, but takes a whole item. Returns false
            // for a null array or when the check throws.
            bool result = false;
            try
            {
                if (items != null)
                {
                    if (item.Type == ImageCollectionItemType.File)
                    {
                        string fullPath = System.IO.Path.GetFullPath(item.Path);
                        for (int i = 0; i < items.Length; i++)
                        {
                            if (items[i].Type == item.Type && string.Equals(fullPath, System.IO.Path.GetFullPath(items[i].Path), StringComparison.CurrentCultureIgnoreCase))
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                    else if (item.Type == ImageCollectionItemType.Dataset)
                    {
                        string datasetName = item.Name;
                        for (int i = 0; i < items.Length; i++)
                        {
                            if (items[i].Type == item.Type && string.Equals(datasetName, items[i].Name, StringComparison.CurrentCultureIgnoreCase))
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 判断已经存在项中是否已经包含指定名称或路径的项
        /// 匹配过程中忽略大小写，用于添加文件时判重
        /// </summary>
        /// <param name="nameOrPath">名称或路径</param>
        /// <param name="items">容器</param>
        /// <returns></returns>
        private bool IsItemExistListView(string nameOrPath, List<ImageCollectionItem> items, ImageCollectionItemType type)
        {
            // Duplicate check used while adding. A file path is compared by full path and a
            // dataset by name, ignoring case and only against entries of the same type.
            bool result = false;
            try
            {
                if (items != null)
                {
                    if (type == ImageCollectionItemType.File)
                    {
                        string fullPath = System.IO.Path.GetFullPath(nameOrPath);
                        for (int i = 0; i < items.Count; i++)
                        {
                            if (items[i].Type == type && string.Equals(fullPath, System.IO.Path.GetFullPath(items[i].Path), StringComparison.CurrentCultureIgnoreCase))
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                    else if (type == ImageCollectionItemType.Dataset)
                    {
                        string datasetName = nameOrPath;
                        for (int i = 0; i < items.Count; i++)
                        {
                            if (items[i].Type == type && string.Equals(datasetName, items[i].Name, StringComparison.CurrentCultureIgnoreCase))
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 计算新添加的项的总数
        /// </summary>
        /// <returns></returns>
        private int CalcAddedItemsCount(ImageCollectionItemType itemType)
        {
            // Counts entries of the given type whose Order is -1, the marker for entries not yet
            // written to the dataset.
            int result = 0;
            foreach (ImageCollectionItem item in m_items)
            {
                if (item.Order == -1 && item.Type == itemType)
                {
                    result++;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取新添加的文件，key为别名,value为文件路径
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetAddedFileItems()
        {
            // Maps alias to path for new file entries. The count is taken first only to presize
            // the dictionary.
            int count = CalcAddedItemsCount(ImageCollectionItemType.File);
            Dictionary<string, string> result = new Dictionary<string, string>(count);
            if (count > 0)
            {
                foreach (ImageCollectionItem item in m_items)
                {
                    if (item.Order == -1 && item.Type == ImageCollectionItemType.File)
                    {
                        result.Add(item.Alias, item.Path);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获取新添加的数据集，key为数据集别名，value为数据集
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, Dataset> GetAddedDatasetItems()
        {
            // Same as GetAddedFileItems for dataset entries, mapping alias to the Dataset object.
            int count = CalcAddedItemsCount(ImageCollectionItemType.Dataset);
            Dictionary<string, Dataset> result = new Dictionary<string, Dataset>(count);
            if (count > 0)
            {
                foreach (ImageCollectionItem item in m_items)
                {
                    if (item.Order == -1 && item.Type == ImageCollectionItemType.Dataset)
                    {
                        result.Add(item.Alias, item.Dataset);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获取要添加到影像集数据集中的项ItemInfo的Alias及FileName或DatasetName
        /// </summary>
        /// <returns>依添加次序排序</returns>
        private Dictionary<string, string> GetAddItems()
        {
            // Collects all new entries, files and datasets alike, as alias mapped to path or
            // dataset name, the form that m_imageCollection.Add takes. The list is walked from
            // last to first, so later rows are inserted first. On an exception, whatever was
            // collected so far is returned.
            Dictionary<string, string> result = new Dictionary<string, string>();
            try
            {
                for (int i = m_items.Count - 1; i >= 0; i--)
                {
                    if (m_items[i].Order == -1)
                    {
                        if (m_items[i].Type == ImageCollectionItemType.File)
                        {
                            result.Add(m_items[i].Alias, m_items[i].Path);
                        }
                        else if (m_items[i].Type == ImageCollectionItemType.Dataset)
                        {
                            result.Add(m_items[i].Alias, m_items[i].Dataset.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 向影像集数据集中批量添加数据
        /// </summary>
        /// <returns></returns>
        private bool AddItemsToDataset()
        {
            // Runs AddItemsToDatasetInternal inside a modal progress dialog without a cancel
            // button; success means the dialog closed with OK. The dialog is kept in
            // m_formProgressBar so m_imageCollection_Stepped can update it.
            m_formProgressBar = new MyFormProgress();
            m_formProgressBar.StartPosition = FormStartPosition.CenterParent;
            m_formProgressBar.TopMost = false;
            m_formProgressBar.CancelButtonVisible = false;
            m_formProgressBar.DoWork = new MyFormProgress.DoWorkDelegate(this.AddItemsToDatasetInternal);
            return m_formProgressBar.ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 向影像集数据集中批量添加数据
        /// </summary>
        /// <returns></returns>
        private bool AddItemsToDatasetInternal()
        {
            // Adds all new entries in one call, and no new entries means success without touching
            // the dataset. Success is judged by comparing entry counts: with 5 rows, 3 stored and
            // 2 new, the dataset must hold 5 afterwards. Otherwise each error info is logged.
            bool result = false;
            try
            {
                try
                {
                    var addItems = GetAddItems();
                    if (addItems.Count == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        // Progress events are forwarded to the dialog only while Add runs; the
                        // finally block detaches them.
                        m_imageCollection.Stepped += new SteppedEventHandler(this.m_imageCollection_Stepped);
                        int originalCount = m_imageCollection.Count;
                        m_imageCollection.Add(addItems);
                        if (m_imageCollection.Count != m_items.Count)
                        {
                            result = false;
                            var errorItems = m_imageCollection.GetErrorInfos();
                            for (int i = 0; i < errorItems.Length; i++)
                            {
                                Application.ActiveApplication.Output.Output(string.Format(
                                   SuperMap.Desktop.UI.Properties.ControlsResources.String_MSG_AddImageCollectionItemFailed,
                                   errorItems[i].Name, errorItems[i].ErrorInfo));
                            }
                        }
                        else
                        {
                            result = true;
                        }
                        //如果子项数量发生变化则需要重建金字塔
                        if (originalCount != m_imageCollection.Count)
                        {
                            // Any change in count, even a partial add, marks the pyramid for
                            // rebuilding.
                            m_needBuildPyramid = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            finally
            {
                // Removing a handler built from the same method and target detaches the earlier
                // subscription; when nothing was subscribed it has no effect.
                m_imageCollection.Stepped -= new SteppedEventHandler(this.m_imageCollection_Stepped);
            }

            return result;
        }

        /// <summary>
        /// 按列表顺序修改影像集数据集中已经存在的子项的别名(文件、数据集名称有效)
        /// </summary>
        /// <returns></returns>
        private bool RenameItems()
        {
            // Gives stored entries the alias their list row now shows. A listed file whose stored
            // entry is called 'A' but whose row shows 'B' triggers Rename('A', 'B'). New entries
            // and unchanged aliases are left alone.
            bool result = false;
            try
            {
                var containedItems = m_imageCollection.GetItemInfos();
                //查找对应的已有项
                for (int i = 0; i < m_items.Count; i++)
                {
                    // The lookup goes by path or dataset name rather than alias, because the alias
                    // is what may have changed.
                    string tem = IsItemExistSourceDataset(m_items[i], containedItems);
                    if (!string.IsNullOrEmpty(tem) && !string.Equals(tem, m_items[i].Alias))
                    {
                        m_imageCollection.Rename(tem, m_items[i].Alias);
                    }
                }
                result = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按照列表中的项目顺序改变影像集数据集中的子项的位置
        /// </summary>
        /// <returns></returns>
        private bool SortDatasetItems()
        {
            // Writes the list order into the dataset. The list is reversed first, so rows [a, b,
            // c] become ChangeOrder(c, 0), ChangeOrder(b, 1) and ChangeOrder(a, 2).
            bool result = false;
            try
            {
                bool isRight = true;
                List<ImageCollectionItem> items = new List<ImageCollectionItem>();
                items.AddRange(m_items);
                items.Reverse();

                // When list and dataset hold the same number of entries, each alias is placed at
                // its reversed index, and the list is then reloaded from the dataset through
                // OnDatasetChanged.
                if (items.Count == m_imageCollection.Count)
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        if (!m_imageCollection.ChangeOrder(items[i].Alias, i))
                        {
                            isRight = false;
                            var message = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_MSG_SortImageCollectionItemFailed,
                                string.Format("{0}@{1}", m_imageCollection.Name, m_imageCollection.Datasource.Alias),
                                items[i].Alias);
                            Application.ActiveApplication.Output.Output(message);
                        }
                    }
                    OnDatasetChanged();
                    result = isRight;
                }
                else if (m_imageCollection.Count > 1)
                {
                    // With differing counts and more than one stored entry, only list entries
                    // found in the dataset (by path or name) are renumbered. They are numbered
                    // consecutively from 0 in reversed list order, and each stored alias is
                    // numbered once.
                    Dictionary<string, int> altered = new Dictionary<string, int>();
                    var source = m_imageCollection.GetItemInfos();
                    int index = 0;
                    int j = 0;
                    string alias;
                    for (; index < items.Count; index++)
                    {
                        alias = IsItemExistSourceDataset(items[index], source);
                        if (!string.IsNullOrEmpty(alias) && !(altered.ContainsKey(alias)))
                        {
                            altered.Add(alias, j);
                            j++;
                        }
                    }

                    foreach (var entry in altered)
                    {
                        if (!m_imageCollection.ChangeOrder(entry.Key, entry.Value))
                        {
                            isRight = false;
                            string message = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_MSG_SortImageCollectionItemFailed,
                                    string.Format("{0}@{1}", m_imageCollection.Name, m_imageCollection.Datasource.Alias),
                                    entry.Key);
                            Application.ActiveApplication.Output.Output(message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 为影像集数据集创建金字塔
        /// </summary>
        /// <returns></returns>
        private bool DoBuildPyramid()
        {
            // Rebuilds the pyramid only for a writable dataset in a writable datasource. The
            // dataset is closed first, and the old pyramid is removed and a new one built only
            // once it reports closed. Otherwise false is returned.
            bool result = false;
            try
            {
                if (!m_imageCollection.IsReadOnly && !m_imageCollection.Datasource.IsReadOnly)
                {
                    if (m_imageCollection.IsOpen)
                    {
                        m_imageCollection.Close();
                    }
                    if (!m_imageCollection.IsOpen)
                    {
                        //先删除
                        m_imageCollection.RemovePyramid();
                        // Pyramid progress is forwarded to the two-level dialog opened by
                        // BuildPyramid.
                        m_imageCollection.Stepped += new SteppedEventHandler(this.m_imageCollection_BuildPyramid_Stepped);
                        result = m_imageCollection.BuildPyramid();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_imageCollection.Stepped -= new SteppedEventHandler(this.m_imageCollection_BuildPyramid_Stepped);
            }
            return result;
        }
        #endregion
    }
}
