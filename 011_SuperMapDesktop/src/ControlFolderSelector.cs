/*
 * Shows the top level of one root folder in a checkable details list, with folders and files in
 * separate groups, and keeps two lists of the full paths that are checked. A caller sets the root
 * and any preselected paths through a constructor or InitializeSelector. That call rebuilds the
 * columns, clears and refills the list, then sizes the columns. While the list refills,
 * m_isInitial is true, so the check handler ignores the changes. Afterwards each user check or
 * uncheck updates the matching path list and raises ItemChecked. System entries, and files whose
 * extension is in HideExtensions, are not listed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using SuperMap.Desktop.Properties;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class ControlFolderSelector : SuperMap.Desktop.UI.UIUserControl 
    {
        /// <summary>
        /// Chooses whether FillListView reads folders, files or both; FileAndDirectory fills both
        /// groups.
        /// </summary>
        private DisplayContent m_displayContent = DisplayContent.FileAndDirectory;
        /// <summary>
        /// Root path read by FillListView; a null or missing path makes that read throw, and the
        /// failure is logged instead of propagating.
        /// </summary>
        private string m_rootDirectory;
        /// <summary>
        /// Full paths of checked folders, matching the Tag of each folder item; the handler keeps
        /// each path at most once.
        /// </summary>
        private List<string> m_selectedDirectories;
        /// <summary>
        /// Full paths of checked files, kept the same way as the folder list but for items in the
        /// file group.
        /// </summary>
        private List<string> m_selectedFiles;
        /// <summary>
        /// Entries are compared with FileInfo.Extension, which includes the leading dot, so an
        /// entry must be written as ".bak", not "bak".
        /// </summary>
        private List<string> m_hideExtensions = new List<string>();
        /// <summary>
        /// Backing delegate for the public ItemChecked event; it is null while no one is
        /// subscribed.
        /// </summary>
        private EventHandler ItemCheckedEvent;
        /// <summary>
        /// True only while FillListView rebuilds the list, so the check handler skips changes made
        /// by the code itself.
        /// </summary>
        private bool m_isInitial = false;
        /// <summary>
        /// Read by SetIsShowHide and both fill methods, so a change only shows after the next
        /// InitializeSelector.
        /// </summary>
        private bool m_isShowHide = true;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView m_listView;

        /// <summary>
        /// 选项被选中改变之后发生
        /// </summary>
        public event EventHandler ItemChecked
        {
            add
            {
                ItemCheckedEvent += value;
            }
            remove
            {
                ItemCheckedEvent -= value;
            }
        }

        /// <summary>
        /// 是否显示出隐藏的文件夹与文件。
        /// </summary>
        public bool IsShowHide
        {
            get
            {
                return this.m_isShowHide;
            }
            set
            {
                // Only stores the flag; the IsHide column and the rows stay as they are until
                // InitializeSelector runs again.
                this.m_isShowHide = value;
            }
        }

        /// <summary>
        /// 获取选中文件夹
        /// </summary>
        public List<string> SelectedDirectories
        {
            get
            {
                // Returns the control's own list rather than a copy, so edits by a caller change
                // what the next fill checks.
                return this.m_selectedDirectories;
            }
        }

        /// <summary>
        /// 获取选中文件
        /// </summary>
        public List<string> SelectedFiles
        {
            get
            {
                return this.m_selectedFiles;
            }
        }

        /// <summary>
        /// 被隐藏的扩展名
        /// </summary>
        public List<string> HideExtensions
        {
            get
            {
                // Read on every fill, so entries added here hide matching files at the next
                // InitializeSelector.
                return this.m_hideExtensions;
            }
        }

        /// <summary>
        /// 文件夹
        /// </summary>
        private ListViewGroup GroupDirectories
        {
            get
            {
                // The key is set in InitializeListView; the check handler compares an item's group
                // with this object by reference.
                return this.m_listView.Groups["GroupDirectory"];
            }
        }

        /// <summary>
        /// 文件
        /// </summary>
        private ListViewGroup GroupFiles
        {
            get
            {
                return this.m_listView.Groups["GroupFile"];
            }
        }

        public ControlFolderSelector()
        {
            // InitializeComponent must run first because it creates m_listView, which
            // InitializeListView then configures; no root is set here, so the list stays empty
            // until InitializeSelector is called.
            InitializeComponent();
            InitializeListView();
            this.m_isInitial = false;
            this.m_isShowHide = true;
            this.m_displayContent = DisplayContent.FileAndDirectory;
            this.m_hideExtensions = new List<string>();
            this.m_selectedDirectories = new List<string>();
            this.m_selectedFiles = new List<string>();
        }

        /// <summary>
        /// 初始化文件夹选择控件。
        /// </summary>
        /// <param name="rootDirectory">根目录。</param>
        internal void InitializeSelector(string rootDirectory)
        {
            // Clears any earlier selection and rebuilds for the new root; SetIsShowHide runs
            // before FillListView so the IsHide column exists exactly when the fill adds a hide
            // subitem to each row.
            this.m_isInitial = false;
            SetIsShowHide();
            this.m_rootDirectory = rootDirectory;
            this.m_selectedDirectories.Clear();
            this.m_selectedFiles.Clear();
            FillListView();
            ResizeColumnHeader();
        }

        /// <summary>
        /// 初始化文件夹选择控件。
        /// </summary>
        /// <param name="rootDirectory">根目录。</param>
        /// <param name="selectedDirectories">选中的文件夹列表。</param>
        /// <param name="selectedFiles">选中的文件列表。</param>
        internal void InitializeSelector(string rootDirectory, List<string> selectedDirectories, List<string> selectedFiles)
        {
            // Same rebuild as the one-argument overload, but first copies the given paths into the
            // control's own lists.
            this.m_isInitial = false;
            SetIsShowHide();
            this.m_rootDirectory = rootDirectory;
            this.m_selectedDirectories.Clear();
            // A null list means nothing is preselected. Because the elements are copied, later
            // edits to the caller's lists do not reach the control.
            if (selectedDirectories != null)
            {
                this.m_selectedDirectories.AddRange(selectedDirectories.ToArray());
            }
            this.m_selectedFiles.Clear();
            if (selectedFiles != null)
            {
                this.m_selectedFiles.AddRange(selectedFiles.ToArray());
            }
            // During the fill, preselected paths that turn out to be system entries or hidden
            // extensions are removed. Paths that are not among the root's entries are never
            // visited and so stay in the lists.
            FillListView();
            ResizeColumnHeader();
        }

        public ControlFolderSelector(string rootDirectory)
        {

            InitializeComponent();
            InitializeListView();
            this.m_isInitial = false;
            this.m_isShowHide = true;
            this.m_displayContent = DisplayContent.FileAndDirectory;
            this.m_hideExtensions = new List<string>();
            this.m_selectedDirectories = new List<string>();
            this.m_selectedFiles = new List<string>();
            // Same setup as the parameterless constructor, then fills the list from the given root
            // at once.
            InitializeSelector(rootDirectory);
        }

        public ControlFolderSelector(string rootDirectory, List<string> selectedDirectories, List<string> selectedFiles)
        {
            InitializeComponent();
            InitializeListView();
            this.m_isInitial = false;
            this.m_isShowHide = true;
            this.m_displayContent = DisplayContent.FileAndDirectory;
            this.m_hideExtensions = new List<string>();
            this.m_selectedDirectories = new List<string>();
            this.m_selectedFiles = new List<string>();

            // Same setup, then fills the list and checks any entry whose full path is in the given
            // lists.
            InitializeSelector(rootDirectory, selectedDirectories, selectedFiles);
        }

        /// <summary>
        /// 调整ListView的列标题的宽度。
        /// </summary>
        private void ResizeColumnHeader()
        {
            // With no items, the widths stay at header size as set by InitializeListView;
            // otherwise the three data columns fit their longest text, and IsHide fits its header
            // only if that column is present.
            if (this.m_listView.Items.Count > 0)
            {
                this.m_listView.Columns["Name"].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                this.m_listView.Columns["Size"].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                this.m_listView.Columns["ModifiedTime"].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                if (this.m_listView.Columns.ContainsKey("IsHide"))
                {
                    this.m_listView.Columns["IsHide"].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                }
            }
        }

        /// <summary>
        /// 初始化列表视图。
        /// </summary>
        private void InitializeListView()
        {
            // The column keys and group keys set here are the names that ResizeColumnHeader,
            // SetIsShowHide and the group properties look up, so renaming one means renaming every
            // use.
            this.m_listView.View = View.Details;
            this.m_listView.CheckBoxes = true;
            this.m_listView.Columns.Add("Name", NetServicesResources.String_FolderSelector_ColName);
            this.m_listView.Columns.Add("Size", NetServicesResources.String_FolderSelector_ColSize);
            this.m_listView.Columns.Add("ModifiedTime", NetServicesResources.String_FolderSelector_ColModifiedTime);
            SetIsShowHide();

            ListViewGroup directoryGroup = new ListViewGroup("GroupDirectory", NetServicesResources.String_FolderSelector_GroupFolder);
            ListViewGroup fileGroup = new ListViewGroup("GroupFile", NetServicesResources.String_FolderSelector_GroupFile);
            this.m_listView.Groups.Add(directoryGroup);
            this.m_listView.Groups.Add(fileGroup);

            this.m_listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            // Subscribed only here, not in InitializeSelector, so repeated initialization does not
            // stack handlers.
            this.m_listView.ItemChecked += new ItemCheckedEventHandler(m_listView_ItemChecked);
        }

        /// <summary>
        /// 当列表视图中的项目被选中或不选中后触发。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Skipped while FillListView sets Checked on preselected items, so a rebuild neither
            // edits the path lists nor raises ItemChecked.
            if (!this.m_isInitial)
            {
                if (e.Item != null)
                {
                    if (e.Item.Group == this.GroupDirectories)
                    {
                        // Tag holds the full path. The Contains checks keep each path once, so
                        // re-checking a listed folder adds nothing and unchecking an unlisted one
                        // removes nothing.
                        if (e.Item.Checked && !this.m_selectedDirectories.Contains(e.Item.Tag.ToString()))
                        {
                            this.m_selectedDirectories.Add(e.Item.Tag.ToString());
                        }
                        if (!e.Item.Checked && this.m_selectedDirectories.Contains(e.Item.Tag.ToString()))
                        {
                            this.m_selectedDirectories.Remove(e.Item.Tag.ToString());
                        }
                    }

                    else if (e.Item.Group == this.GroupFiles)
                    {
                        if (e.Item.Checked && !this.m_selectedFiles.Contains(e.Item.Tag.ToString()))
                        {
                            this.m_selectedFiles.Add(e.Item.Tag.ToString());
                        }
                        if (!e.Item.Checked && this.m_selectedFiles.Contains(e.Item.Tag.ToString()))
                        {
                            this.m_selectedFiles.Remove(e.Item.Tag.ToString());
                        }
                    }
                }
                // Raised for each user change with empty arguments; subscribers read
                // SelectedDirectories and SelectedFiles to learn the new state.
                if (ItemCheckedEvent != null)
                {
                    ItemCheckedEvent(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 设置是否显示出隐藏的文件。
        /// </summary>
        private void SetIsShowHide()
        {
            // The ContainsKey guards let this run on every initialization: it adds at most one
            // IsHide column and removes it only if present.
            if (this.m_isShowHide)
            {
                if (!this.m_listView.Columns.ContainsKey("IsHide"))
                {
                    this.m_listView.Columns.Add("IsHide", NetServicesResources.String_FolderSelector_ColHide);
                }
            }
            else
            {
                if (this.m_listView.Columns.ContainsKey("IsHide"))
                {
                    this.m_listView.Columns.RemoveByKey("IsHide");
                }
            }
        }

        /// <summary>
        /// 填充列表视图。
        /// </summary>
        private void FillListView()
        {
            try
            {
                // Set before clearing and refilling so that setting Checked on preselected items
                // does not reach the selection logic in the handler.
                this.m_isInitial = true;
                this.m_listView.Items.Clear();
                DirectoryInfo info = new DirectoryInfo(this.m_rootDirectory);
                // Folders are read and added before files; DisplayContent.Directory or File limits
                // the list to one group.
                if (this.m_displayContent == DisplayContent.Directory || this.m_displayContent == DisplayContent.FileAndDirectory)
                {
                    //找到所有的文件夹
                    DirectoryInfo[] directories = info.GetDirectories();
                    FillGroupDirectories(directories);
                }

                if (this.m_displayContent == DisplayContent.File || this.m_displayContent == DisplayContent.FileAndDirectory)
                {
                    //找到所有的文件
                    FileInfo[] files = info.GetFiles();
                    FillGroupFiles(files);
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a missing root or denied access, is written as its stack
                // trace to the application output, leaving the list cleared or partly filled.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            finally
            {
                // Reset even after a failure; otherwise every later user check would be ignored.
                this.m_isInitial = false;
            }
        }

        /// <summary>
        /// 判断文件是否在列表显示中。
        /// </summary>
        /// <param name="fileInfo">文件信息类。</param>
        /// <returns></returns>
        private bool FileNeedDisplay(FileInfo fileInfo)
        {
            // The match ignores case and stops at the first hit. For example, the entry ".tmp"
            // hides "a.TMP", while "tmp" hides nothing because the file's Extension is ".TMP". Any
            // exception is logged and the file stays shown.
            bool needDisplay = true;
            try
            {
                string fileExtension = fileInfo.Extension;
                foreach (string hideExtension in m_hideExtensions)
                {
                    if (fileExtension.Equals(hideExtension, StringComparison.CurrentCultureIgnoreCase))
                    {
                        needDisplay = false;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return needDisplay;
        }

        /// <summary>
        /// 往列表中添加文件夹组。
        /// </summary>
        /// <param name="directories">文件夹数组。</param>
        private void FillGroupDirectories(DirectoryInfo[] directories)
        {
            // Each non-system folder becomes one row in the folder group with name, size, modified
            // time and, when enabled, a hidden Yes/No. A system folder gets no row and is dropped
            // from the selection, so a preselected system folder leaves SelectedDirectories.
            if (directories != null && directories.Length > 0)
            {
                for (int i = 0; i < directories.Length; i++)
                {
                    DirectoryInfo directory = directories[i];
                    // The bit test skips any folder carrying System, even with other flags. For
                    // example, Hidden|System is skipped, while Hidden alone is listed with Yes in
                    // the hide column.
                    if ((directory.Attributes & FileAttributes.System) != FileAttributes.System)
                    {
                        ListViewItem directoryItem = new ListViewItem(directory.Name, this.GroupDirectories);
                        directoryItem.Tag = directory.FullName;
                        // The byte count from DirectoryWrap.GetDirectorySize is shown as the text
                        // FileSize.ToStringClever produces for it.
                        long size = DirectoryWrap.GetDirectorySize(directory);
                        FileSize fileSize = new FileSize(size, FileSizeType.Byte);
                        ListViewItem.ListViewSubItem sizeSubItem = new ListViewItem.ListViewSubItem(directoryItem, fileSize.ToStringClever());
                        directoryItem.SubItems.Add(sizeSubItem);
                        DateTime lastWriteTime = directory.LastWriteTime;
                        ListViewItem.ListViewSubItem modifiedTimeSubItem = new ListViewItem.ListViewSubItem(directoryItem, lastWriteTime.ToString());
                        directoryItem.SubItems.Add(modifiedTimeSubItem);
                        if (this.m_isShowHide)
                        {
                            bool isHide = (directory.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden;
                            string hideText = isHide ? NetServicesResources.String_Yes : NetServicesResources.String_No;
                            ListViewItem.ListViewSubItem isHideSubItem = new ListViewItem.ListViewSubItem(directoryItem, hideText);
                            directoryItem.SubItems.Add(isHideSubItem);
                        }
                        if (this.m_selectedDirectories.Contains(directory.FullName))
                        {
                            // Checked is set before the row is added while m_isInitial is true, so
                            // the handler leaves the lists alone.
                            directoryItem.Checked = true;
                        }
                        this.m_listView.Items.Add(directoryItem);
                    }
                    else if (this.m_selectedDirectories.Contains(directory.FullName))
                    {
                        this.m_selectedDirectories.Remove(directory.FullName);
                    }
                }
            }
        }

        /// <summary>
        /// 往列表中添加文件组
        /// </summary>
        /// <param name="files">文件数组。</param>
        private void FillGroupFiles(FileInfo[] files)
        {
            // Works like FillGroupDirectories, but a file is also left out when its extension is
            // in HideExtensions. Any skipped file is removed from SelectedFiles.
            if (files != null && files.Length > 0)
            {
                for (int i = 0; i < files.Length; i++)
                {
                    FileInfo file = files[i];
                    if ((file.Attributes & FileAttributes.System) != FileAttributes.System && FileNeedDisplay(file))
                    {
                        ListViewItem fileItem = new ListViewItem(file.Name, this.GroupFiles);
                        fileItem.Tag = file.FullName;
                        // FileInfo.Length is the file's size in bytes, formatted the same way as a
                        // folder's size.
                        long size = file.Length;
                        FileSize fileSize = new FileSize(size, FileSizeType.Byte);
                        ListViewItem.ListViewSubItem sizeSubItem = new ListViewItem.ListViewSubItem(fileItem, fileSize.ToStringClever());
                        fileItem.SubItems.Add(sizeSubItem);
                        DateTime lastWriteTime = file.LastWriteTime;
                        ListViewItem.ListViewSubItem modifiedTimeSubItem = new ListViewItem.ListViewSubItem(fileItem, lastWriteTime.ToString());
                        fileItem.SubItems.Add(modifiedTimeSubItem);
                        if (this.m_isShowHide)
                        {
                            bool isHide = (file.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden;
                            string hideText = isHide ? NetServicesResources.String_Yes : NetServicesResources.String_No;
                            ListViewItem.ListViewSubItem isHideSubItem = new ListViewItem.ListViewSubItem(fileItem, hideText);
                            fileItem.SubItems.Add(isHideSubItem);
                        }
                        if (this.m_selectedFiles.Contains(file.FullName))
                        {
                            fileItem.Checked = true;
                        }
                        this.m_listView.Items.Add(fileItem);
                    }
                    else if (this.m_selectedFiles.Contains(file.FullName))
                    {
                        this.m_selectedFiles.Remove(file.FullName);
                    }
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing is true, then the base
            // control releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the list view docked to fill the control; it must run before InitializeListView,
        /// which uses m_listView.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_listView = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // m_listView
            // 
            this.m_listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listView.Location = new System.Drawing.Point(0, 0);
            this.m_listView.Name = "m_listView";
            this.m_listView.Size = new System.Drawing.Size(267, 273);
            this.m_listView.TabIndex = 0;
            this.m_listView.UseCompatibleStateImageBehavior = false;
            // 
            // ControlFolderSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_listView);
            this.Name = "ControlFolderSelector";
            this.Size = new System.Drawing.Size(267, 273);
            this.ResumeLayout(false);
        }

    }
}
