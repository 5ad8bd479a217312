/*
 * Builds the duplicate dataset management dialog: the designer part lays out a toolbar of create,
 * sync, delete, refresh, select-all and invert buttons above a seven-column read-mostly grid, with
 * a Close button bound to Cancel. The constructor runs the designer setup first and then swaps the
 * toolbar icons for images from the shared resource classes.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 复本数据集管理窗口
    /// </summary>
    public partial class _FormDuplicateManager : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// 复本数据集管理窗口构造函数
        /// </summary>
        public _FormDuplicateManager()
        {
            // Must run first, since it creates the toolbar buttons that InitializeResource assigns
            // images to; reversing the calls would dereference null fields.
            InitializeComponent();
            InitializeResource();
        }

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResource()
        {
            // Replaces the images the designer loaded from the form's own resource file, so the
            // icons follow the application-wide resources.
            this.m_toolStripButtonCreate.Image = Resources.Image_ToolButton_Add;
            this.m_toolStripDelete.Image = Resources.Image_ToolButton_Delete;
            this.m_toolStripButtoSelectAll.Image = Resources.Image_ToolButton_SelectAll;
            this.m_toolStripButtonRevert.Image = Resources.Image_ToolButton_SelectInverse;
            // The refresh and sync buttons deliberately share one image; the separator gets none.
            this.m_toolStripButtonRefresh.Image = AssistanceResources.Image_Refresh;
            this.m_toolStripButtonSync.Image = AssistanceResources.Image_Refresh;
        }

        /// <summary>
        /// 刷新复本数据集列表
        /// </summary>
        private void RefreshList()
        {
        }

        #region 交互操作

        /// <summary>
        /// 创建复本数据集
        /// </summary>
        private void m_toolStripButtonCreate_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 同步复本数据集
        /// </summary>
        private void m_toolStripButtonSync_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 删除复本数据集
        /// </summary>
        private void m_toolStripDelete_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 刷新复本数据集列表
        /// </summary>
        private void m_toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 列表复本数据集全选
        /// </summary>
        private void m_toolStripButtoSelectAll_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 列表复本数据集反选
        /// </summary>
        private void m_toolStripButtonRevert_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
