/*
 * Lists the coordinate system files read from disk and reports the one the user picks. At
 * construction each stored path becomes a row with the file name without extension, an icon chosen
 * by the system's type, and the full path as tooltip. Clicking a row reloads the system from that
 * tooltip path, and the design button takes one from the settings dialog. Either way the result is
 * stored in m_prjCoordSys and, when not null, subscribers of SelectedPrjCoordSys are notified.
 * Exceptions in each step are caught and ignored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Data;
namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 最近使用坐标系列表控件
    /// </summary>
    partial class RecentlyUsedPrjCoordSysListControl : UIUserControl
    {
        public RecentlyUsedPrjCoordSysListControl()
        {
            InitializeComponent();
            // The image list must exist before InitializeListView assigns it to the list view.
            // Index 0 is the geographic icon and index 1 the projected icon, matching the values
            // returned by GetPrjCoordSysImageIndex.
            m_imageList = new ImageList();
            //存储地理坐标系图标和投影坐标系图标
            m_imageList.Images.Add(ControlsResources.Image_GeoCoordSysFile16);
            m_imageList.Images.Add(ControlsResources.Image_PrjCoordSysFile16);
            //初始化ListView列
            this.InitializeListView();

            this.Load += new EventHandler(RecentlyUsedPrjCoordSysListControl_Load);
        }

        void RecentlyUsedPrjCoordSysListControl_Load(object sender, EventArgs e)
        {
            // Runs on Load, after construction, so the resource text replaces the designer's
            // placeholder button caption.
            this.ProcessUIString();
        }

        /// <summary>
        /// 显示字符串资源化
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                m_buttonPrjDesign.Text = ControlsResources.String_RecentlyUsedPrjCoordSysListControl_ButtonPrjDesign;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 初始化ListView的列的信息
        /// </summary>
        private void InitializeListView()
        {
            try
            {
                m_listViewRecentlyList.Items.Clear();
                //第一列
                m_listViewRecentlyList.Alignment = ListViewAlignment.Top;
                m_listViewRecentlyList.ShowItemToolTips = true;
                m_listViewRecentlyList.HotTracking = true;
                m_listViewRecentlyList.View = View.Details;
                m_listViewRecentlyList.Columns.Add(CoreResources.String_CommonPrjCoordSys, 272, HorizontalAlignment.Left);

                m_listViewRecentlyList.SmallImageList = m_imageList;
                m_listViewRecentlyList.LargeImageList = m_imageList;
                m_listViewRecentlyList.GridLines = true;
                _LoadMyFavoritePrjCoordSys.GetMyFavoritePrjCoordSysListFromDisk();
                // The full path is kept in each item's ToolTipText because the click handler reads
                // it back to reload the system. If an exception occurs partway through, the rows
                // added so far stay in the list.
                string[] m_FilesPaths = _LoadMyFavoritePrjCoordSys.m_FilesPathList.ToArray();
                foreach (string PrjCoordSysFilePath in m_FilesPaths)
                {
                    //得到PrjCoordSysFilePath中的名称但是不包括后缀
                    string PrjCoordSysName = Path.GetFileNameWithoutExtension(PrjCoordSysFilePath);
                    int imageIndex = this.GetPrjCoordSysImageIndex(PrjCoordSysFilePath);
                    ListViewItem item = new ListViewItem(PrjCoordSysName, imageIndex);
                    item.ToolTipText = PrjCoordSysFilePath;
                    m_listViewRecentlyList.Items.Add(item);
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns 1 only for a readable system whose type is neither NonEarth nor
        /// EarthLongitudeLatitude. A null result, a NonEarth or longitude/latitude type, or any
        /// exception all give 0, the geographic icon.
        /// </summary>
        private int GetPrjCoordSysImageIndex(string strFilePath)
        {
            int imageIndex = 0;
            try
            {
                PrjCoordSys prj = _LoadMyFavoritePrjCoordSys.GetPrjCoordSysFromFile(strFilePath);
                if (prj != null)
                {
                    if (prj.Type != PrjCoordSysType.NonEarth)
                    {
                        if (prj.Type == PrjCoordSysType.EarthLongitudeLatitude)
                        {
                            imageIndex = 0;
                        }
                        else
                        {
                            imageIndex = 1;
                        }
                    }
                }
            }
            catch
            {
                
            }
            return imageIndex;
                        
        }

        private void m_listViewRecentlyList_MouseHover(object sender, EventArgs e)
        {
           
        }

        private PrjCoordSys m_prjCoordSys;
        /// <summary>
        /// Holds the last system chosen by a row click or the design dialog; it is null until one
        /// is chosen.
        /// </summary>
        public PrjCoordSys PrjCoordSysObj
        {
            get
            {
                return this.m_prjCoordSys;
            }
        }

       private EventHandler m_selectedPrjCoordSysHandler;
       /// <summary>
       /// 选择的坐标系已经发生改变
       /// </summary>
        internal event EventHandler SelectedPrjCoordSys
        {
            add
            {
                this.m_selectedPrjCoordSysHandler = (EventHandler)Delegate.Combine(this.m_selectedPrjCoordSysHandler, value);
            }
            remove
            {
                this.m_selectedPrjCoordSysHandler = (EventHandler)Delegate.Remove(this.m_selectedPrjCoordSysHandler, value);
            }
        }

        private void m_listViewRecentlyList_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // With MultiSelect off there is at most one selected item; if none is selected
                // this throws and the catch ends the handler silently.
                ListViewItem currentItem = m_listViewRecentlyList.SelectedItems[0];
                //得到坐标系文件的完整路径
                string PrjCoordSysFilePath = currentItem.ToolTipText;
                // m_prjCoordSys is overwritten even when loading returns null, so PrjCoordSysObj
                // can become null without the event being raised.
                this.m_prjCoordSys = _LoadMyFavoritePrjCoordSys.GetPrjCoordSysFromFile(PrjCoordSysFilePath);
                if (m_prjCoordSys != null && m_selectedPrjCoordSysHandler != null)
                {
                    m_selectedPrjCoordSysHandler(this, new EventArgs());
                }
            }
            catch{}
        }

        private void m_buttonPrjDesign_Click(object sender, EventArgs e)
        {
            try
            {
                //打开坐标系设置对话框,得到自定义的坐标系
                FormCoordSysSetting fcss = new FormCoordSysSetting();
                if (fcss.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result changes the stored system; cancelling leaves the previous
                    // selection in place.
                    m_prjCoordSys = fcss.CurrentPrjCoordSys;                    
                    if (m_prjCoordSys != null && m_selectedPrjCoordSysHandler != null)
                    {
                        m_selectedPrjCoordSysHandler(this, new EventArgs());
                    }
                }
            }
            catch { }
        }
    }

}
