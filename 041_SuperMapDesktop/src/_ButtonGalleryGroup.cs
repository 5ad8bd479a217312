/*
 * Builds a ribbon gallery item that works as a bold, command-type group header, taking its key,
 * sort index and label from an XML element. Remove takes out items after this group in the parent
 * gallery whose Tag refers back to it, then removes the group itself. Bounds maps the item's
 * ribbon-relative rectangle to screen coordinates, and Dispose releases its images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using Janus.Windows.Ribbon;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    class _ButtonGalleryGroup : GalleryItem, IChangeItemByXml
    {
        #region 字段
        /// <summary>
        /// 按钮组排序的索引
        /// </summary>
        private int m_index = 0;
        #endregion

        #region 属性
        internal string ID
        {
            // The key comes from the XML "id" attribute.
            get { return this.Key; }
        }

        public int Index
        {
            get { return this.m_index; }
            set { this.m_index = value; }
        }

        /// <summary>
        /// 获得按钮组对应的屏幕坐标
        /// </summary>
        public Rectangle Bounds
        {
            get
            {
                Rectangle rect = Rectangle.Empty;
                // Without a ribbon there is nothing to map, so Rectangle.Empty is returned.
                if (this.Ribbon != null)
                {
                    Rectangle rc = base.Bounds;
                    // Only the corner is converted; width and height are used as they are.
                    Point p = this.Ribbon.PointToScreen(new Point(rc.X, rc.Y));
                    rect = new Rectangle(p.X, p.Y, rc.Width, rc.Height);
                }
                return rect;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化按钮组实例
        /// </summary>
        /// <param name="ID">标识</param>
        private _ButtonGalleryGroup(string ID)
        {
            this.Key = ID;
            this.ItemType = GalleryItemType.Command;
            this.ForegroundStyle.FontBold = true;
        }
        #endregion

        #region 注意：功能类方法
        // 从xml描述文件中初始化对象
        internal static _ButtonGalleryGroup FromXml(XmlElement galleryGroupNode)
        {
            _ButtonGalleryGroup group = null;

            try
            {
                //必须属性：标识
                group = new _ButtonGalleryGroup(galleryGroupNode.GetAttribute("id"));
                try
                {
                    // 可以没有这个索引
                    group.Index = UI.CommonToolkit.ConvertStringToInt(galleryGroupNode.GetAttribute("index"));
                }
                catch
                {
                }

                group.Text = galleryGroupNode.GetAttribute("label");
            }
            catch (Exception ex)
            {
                // If the constructor throws, null is returned; a later failure returns the group
                // partly filled.
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return group;
        }

        /// <summary>
        /// 移除按钮组
        /// </summary>
        void IChangeItemByXml.Remove()
        {
            // The parent gallery is read from Tag.
            _Gallery parent = base.Tag as _Gallery;

            int index = parent.GalleryItems.IndexOf(this);
            int matchCount = parent.GalleryItems.Count - 1;
            // Walking down from the end keeps indexes that have not been visited yet valid as
            // items are removed, and stops at this group, so only items after it are checked.
            for (int i = matchCount; i > index; i--)
            {
                if (((parent.GalleryItems[i] as GalleryItem).Tag as _ButtonGalleryGroup) != null)
                {
                    if ((parent.GalleryItems[i] as GalleryItem).Tag as _ButtonGalleryGroup == this)
                    {
                        parent.GalleryItems.Remove(parent.GalleryItems[i]);
                    }
                }
            }
            parent.GalleryItems.Remove(this);
        }

        public XMLCommandBase XMLElements
        {
            get { return null; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {

            // Images are disposed and cleared before the base dispose, so they are not disposed
            // twice.
            if (base.Image != null)
            {
                base.Image.Dispose();
                base.Image = null;
            }
            if (base.SuperTipSettings != null)
            {
                if (base.SuperTipSettings.Image != null)
                {
                    base.SuperTipSettings.Image.Dispose();
                    base.SuperTipSettings.Image = null;
                }
            }
            base.Dispose(disposing);

        }

        public void RefreshProperties()
        {
        }
    }
}
