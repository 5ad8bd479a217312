/*
 * Ribbon gallery that lists theme template files from a folder inside a drop-down button and
 * reports the chosen template's key. Each time the parent drops down, the items are rebuilt: an
 * optional title group, then the templates in the folder itself, then one group per visible
 * subfolder that contains templates. Each template's thumbnail is a same-name image file or
 * DefaultImage. Item images are disposed when the drop-down closes, when the manager button is
 * clicked and when an item is picked. Parent must be a DropDownCommand, and assigning it moves the
 * gallery between buttons.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using Janus.Windows.Ribbon;
using System.Drawing;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _ThemeTemplateGallery : Gallery, IThemeTemplateGallery
    {
        /// <summary>
        /// Raised with the item key: the file name for root templates, or the subfolder name,
        /// separator and file name for nested ones.
        /// </summary>
        public event EventHandler<ItemClickedEventArgs> ItemClicked;

        internal _ThemeTemplateGallery()
        {
            // All setup runs inside one try, so a failure silently skips the remaining setup.
            try
            {
                m_isVisible = false;
                this.ItemsStyle = Janus.Windows.Ribbon.CommandStyle.ImageAndText;
                this.ItemsTextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                this.ItemsImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                this.ItemsTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                // Thumbnails are shown at 64 by 40 in a single column.
                this.ImageSize = new System.Drawing.Size(64, 40);
                this.MinGalleryColumns = 1;
                this.MaxGalleryColumns = 1;
                this.SelectedItemChanged += new EventHandler(_ThemeTemplateGallery_SelectedItemChanged);

                // Extra command added to the gallery; its click is forwarded to SubButtonClick.
                DropDownCommand subButton = new DropDownCommand();
                subButton.Text = CoreResources.String_ThemeTemplateManager;
                this.Commands.Add(subButton);
                subButton.Click += new CommandEventHandler(subButton_Click);
            }
            catch
            {

            }
        }

        public event EventHandler SubButtonClick;

        private void subButton_Click(object sender, CommandEventArgs e)
        {
            try
            {
                // With no subscriber nothing happens, and the current items and images are kept.
                if (SubButtonClick != null)
                {
                    // Images are released before the item list is cleared, while the items still
                    // reference them.
                    this.DisposeImageFiles();
                    this.GalleryItems.Clear();
                    SubButtonClick(this, new EventArgs());
                }
            }
            catch
            { }
        }

        private void DisposeImageFiles()
        {
            try
            {
                if (this.GalleryItems != null && this.GalleryItems.Count > 0)
                {
                    // Each item's Image is detached before disposal so that no item keeps a
                    // disposed image.
                    for (int i = this.GalleryItems.Count - 1; i > -1; i--)
                    {
                        Image img = this.GalleryItems[i].Image;
                        if (img != null)
                        {
                            this.GalleryItems[i].Image = null;
                            img.Dispose();
                            img = null;
                        }
                    }
                }
            }
            catch
            {

            }
        }

        private void _ThemeTemplateGallery_SelectedItemChanged(object sender, EventArgs e)
        {
            try
            {
                GalleryItem item = this.SelectedItem;
                // Group headers, and any selection when ItemClicked has no subscriber, are
                // ignored.
                if (item != null && this.ItemClicked != null && item.ItemType != GalleryItemType.Group)
                {
                    if (item.Image != null)
                    {
                        Image img = item.Image;
                        item.Image = null;
                        img.Dispose();
                    }
                    // The item is disposed after the handlers run, so they receive only the key.
                    this.ItemClicked(this, new ItemClickedEventArgs(item.Key));
                    item.Dispose();
                }
            }
            catch
            { }
        }

        #region IThemeTemplateGallery 成员
        string m_title;
        string m_templateFolderPath;
        IButtonDropDown m_parent;
        Image m_defaultImage;
        bool m_isVisible;
        public string Title
        {
            get
            {
                return m_title;
            }
            set
            {
                m_title = value;
            }
        }

        public string TemplateFolderPath
        {
            get
            {
                return m_templateFolderPath;
            }
            set
            {
                m_templateFolderPath = value;
            }
        }

        public IButtonDropDown Parent
        {
            get
            {
                return m_parent;
            }
            set
            {
                // The old parent is detached from its drop-down events and command list before the
                // new one is attached, so the gallery appears under only one button.
                if (m_parent != null)
                {
                    m_parent.DropDown -= this.m_parent_DropDown;
                    (m_parent as DropDownCommand).DropDownClosed -= _ThemeTemplateGallery_DropDownClosed;
                    (m_parent as DropDownCommand).Commands.Remove(this as CommandBase);
                }
                m_parent = value;
                if (m_parent != null)
                {
                    (m_parent as DropDownCommand).Commands.Add(this as CommandBase);
                    m_parent.DropDown += this.m_parent_DropDown;
                    (m_parent as DropDownCommand).DropDownClosed += new Janus.Windows.Ribbon.CommandEventHandler(_ThemeTemplateGallery_DropDownClosed);
                    // A one-shot 300 ms timer later switches the parent to auto-popup on the UI
                    // thread; the tick stops and unhooks itself.
                    Timer timer = new Timer();
                    timer.Interval = 300;
                    timer.Tick += new EventHandler(timer_Tick);
                    timer.Start();
                }
            }
        }

        void _ThemeTemplateGallery_DropDownClosed(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // Closing hides the gallery and releases the thumbnails; the items remain until the
            // next drop-down clears them.
            this.Visible = false;
            this.DisposeImageFiles();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            Timer timer = sender as Timer;
            timer.Stop();
            timer.Tick -= this.timer_Tick;
            // Parent may have been cleared during the delay.
            if (this.Parent != null)
            {
                this.Parent.DropDownStyle = DropDownButtonStyle.AutoPopup;
            }
        }

        /// <summary>
        /// 主模块被展开的事件
        /// </summary>
        /// <param name="sender"> 事件触发者</param>
        /// <param name="e">包含事件数据的EventArgs</param>
        private void m_parent_DropDown(object sender, EventArgs e)
        {
            try
            {
                // The list is rebuilt from disk on every drop-down, so added or removed template
                // files appear without restarting.
                this.Visible = true;
                (m_parent as DropDownCommand).Checked = true;
                this.GalleryItems.Clear();
                // The title becomes a leading group header only when it is non-empty.
                if (this.Title != null && this.Title != string.Empty)
                {
                    GalleryItem g = new GalleryItem(this.Title);
                    g.Text = this.Title;
                    g.ItemType = GalleryItemType.Group;

                    this.GalleryItems.Add(g);

                }
                // A missing folder leaves the list with at most the title header.
                if (Directory.Exists(this.m_templateFolderPath))
                {
                    AddFileList(this.TemplateFolderPath, string.Empty);

                    AddFolderList();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        private void AddFolderList()
        {
            try
            {
                // Only direct subfolders are scanned; deeper levels are not listed, and hidden
                // folders are skipped.
                string[] folderPaths = System.IO.Directory.GetDirectories(this.TemplateFolderPath);
                if (folderPaths != null && folderPaths.Length > 0)
                {
                    foreach (string folderPath in folderPaths)
                    {
                        DirectoryInfo dir = new DirectoryInfo(folderPath);
                        if ((dir.Attributes & FileAttributes.Hidden) != System.IO.FileAttributes.Hidden)
                        {
                            string name = Path.GetFileName(folderPath);
                            string path = this.TemplateFolderPath + Path.DirectorySeparatorChar + name;
                            string[] xmlFilePaths = System.IO.Directory.GetFiles(path, CoreResources.String_TreeViewTemplate_FormatXML);
                            // A subfolder gets a group header only when it holds at least one
                            // matching file, so empty folders add nothing.
                            if (xmlFilePaths.Length > 0)
                            {
                                GalleryItem itemGroup = new GalleryItem();
                                itemGroup.Text = name;
                                itemGroup.ItemType = GalleryItemType.Group;
                                this.GalleryItems.Add(itemGroup);
                                this.AddFileList(path, name);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 把path文件夹下的所有xml文件对应的模板添加到当前对象
        /// </summary>
        /// <param name="path"> path文件添加的路径</param>
        private void AddFileList(string path, string parentName)
        {
            try
            {
                string[] xmlFilePaths = System.IO.Directory.GetFiles(path, CoreResources.String_TreeViewTemplate_FormatXML);
                Dictionary<string, Image> othersImages = new Dictionary<string, Image>();
                foreach (string xmlFilePath in xmlFilePaths)
                {
                    string fileName = Path.GetFileNameWithoutExtension(xmlFilePath);
                    string key = fileName;
                    // Root files use the bare name as the key; nested ones are prefixed, so
                    // subfolder Sub with file A gives the key Sub\A on Windows.
                    if (parentName != string.Empty)
                    {
                        key = parentName + Path.DirectorySeparatorChar + fileName;
                    }
                    string imagefileName = GetSameNameImage(path, fileName);
                    Image image = null;
                    if (imagefileName != string.Empty)
                    {
                        try
                        {
                            // An image that exists but fails to load leaves image null, so that
                            // template is not listed at all.
                            image = Image.FromFile(imagefileName);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // With no same-name image the default is used; if DefaultImage is null,
                        // the template is skipped.
                        image = this.DefaultImage;
                    }
                    if (image != null)
                    {
                        // The item gets a clone, and the image loaded from file is disposed at
                        // once so the file is not held open; the shared default image is kept.
                        othersImages.Add(key, image.Clone() as Image);
                        if (image != this.DefaultImage)
                        {
                            image.Dispose();
                        }
                        image = null;
                        if (othersImages.ContainsKey(key))
                        {
                            GalleryItem item = new GalleryItem(key, fileName, othersImages[key]);
                            this.GalleryItems.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        private string GetSameNameImage(string path, string name)
        {
            string fileName = string.Empty;
            try
            {
                List<string> suffixs = new List<string>();
                // Extensions are tried in this order and the first existing file wins, so A.png is
                // preferred over A.jpg.
                suffixs.Add(".png");
                suffixs.Add(".tif");
                suffixs.Add(".tiff");
                suffixs.Add(".gif");
                suffixs.Add(".jpg");
                suffixs.Add(".jpeg");
                suffixs.Add(".bmp");
                string filePath = path + Path.DirectorySeparatorChar + name;
                foreach (string suffix in suffixs)
                {
                    string imagePath = filePath + suffix;
                    if (File.Exists(imagePath))
                    {
                        fileName = imagePath;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // On error the stack trace is logged and an empty name is returned, which makes
                // the caller fall back to the default image.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return fileName;
        }

        /// <summary>
        /// 没有图片时显示的图片
        /// </summary>
        public Image DefaultImage
        {
            get
            {
                return m_defaultImage;
            }
            set
            {
                m_defaultImage = value;
            }
        }

        /// <summary>
        /// Only stores the flag, which is set to true on drop-down and false on close; it does not
        /// change what the ribbon shows.
        /// </summary>
        public bool Visible
        {
            get
            {
                return m_isVisible;
            }
            set
            {
                m_isVisible = value;
            }
        }

        #endregion

    }
}
