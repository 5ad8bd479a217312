/*
 * Wraps a Janus ribbon gallery whose content comes from an XMLRibbonGallery or, through FormXml,
 * from a raw XML element. The control's GalleryItems list holds drop-down item groups, button
 * groups and their entries mixed together. Two private lists keep the item groups sorted by
 * ItemGroupIndex and the button groups sorted by Index. The insert methods search those lists and
 * then find positions in GalleryItems with IndexOf, so both views must stay in step.
 * RefreshProperties copies changed values from the XML object onto the control, and the IGallery
 * members add or remove item groups on both the control and its XML.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘图板对象 
    /// </summary>
    internal class _Gallery : Janus.Windows.Ribbon.Gallery, IGallery, IBaseItem, IChangeItemByXml
    {
        /// <summary>
        /// Button groups in ascending Index order. AddGalleryGroup keeps this order, and
        /// AddGalleryItem uses it to find each group's range in GalleryItems.
        /// </summary>
        private System.Collections.Generic.List<_ButtonGalleryGroup> m_galleryGroups;
        /// <summary>
        /// Drop-down item groups in ascending ItemGroupIndex order. GroupCount, the indexer and
        /// RemoveGroup(int) address groups by their position in this list.
        /// </summary>
        private System.Collections.Generic.List<_GalleryItemGroup> m_galleryItemGroups;
        /// <summary>
        /// XML source. It is null for a gallery made by the id constructor, and it is read by
        /// CustomProperty, RefreshProperties and the IGallery members.
        /// </summary>
        private XMLRibbonGallery m_xmlRibbonCommand;
        /// <summary>
        /// Parent item passed to the XML constructor or set through RibbonContainer.
        /// </summary>
        private IBaseItem m_container;

        private int m_index;
        private IRibbonTip m_tip;

        #region IGalleryGroups 成员

        /// <summary>
        /// 获取分组组数
        /// </summary>
        public int GroupCount
        {
            get
            {
                // Counts only the drop-down item groups, not the button groups.
                return this.m_galleryItemGroups.Count;
            }
        }
        #endregion
        #region IItemRibbon 成员

        /// <summary>
        /// 绘图板唯一标识符
        /// </summary>
        public string ID
        {
            get
            {
                return base.Key;
            }
        }

        /// <summary>
        /// 绘图板所在的容器
        /// </summary>
        public IBaseItem RibbonContainer
        {
            get
            {
                return this.m_container;
            }
            internal set
            {
                this.m_container = value;
            }
        }

        /// <summary>
        /// 获取扩展属性，对应xml中lableContrl的CustomProperty属性
        /// </summary>
        public string CustomProperty
        {
            get
            {
                return this.m_xmlRibbonCommand.CustomProperty;
            }
            set
            {
                m_xmlRibbonCommand.CustomProperty = value;
            }
        }

        /// <summary>
        /// 返回该绘图板在桌面坐标下的区域。
        /// </summary>
        public System.Drawing.Rectangle DesktopBounds
        {
            get
            {
                // Empty while the gallery is not on a ribbon. Otherwise Bounds is treated as
                // ribbon client coordinates and moved to screen coordinates. Example: bounds (10,
                // 20, 100, 50) with the ribbon's client origin at screen (200, 300) gives (210,
                // 320, 100, 50).
                System.Drawing.Rectangle rect = System.Drawing.Rectangle.Empty;
                if (this.Ribbon != null)
                {
                    Rectangle bounds = this.Bounds;
                    Point pt = this.Ribbon.PointToScreen(new Point(bounds.X, bounds.Y));
                    rect = new System.Drawing.Rectangle(pt.X, pt.Y, bounds.Width, bounds.Height);
                }
                return rect;
            }
        }

        /// <summary>
        /// 绘图板控件在菜单中的排序。
        /// </summary>
        public int Index
        {
            get
            {
                return this.m_index;
            }
            set
            {
                this.m_index = value;
            }
        }

        /// <summary>
        /// 绘图板的ICtrlAction接口。
        /// </summary>
        public ICtrlAction CtrlAction
        {
            get
            {
                //Gallery使用XMLRibbonCommand的，会在XmlRibbonCommand<->_RibbonButton中产生联动，该处并不处理。
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Ribbon子项目的Tip
        /// </summary>
        public IRibbonTip Tip
        {
            get
            {
                return this.m_tip;
            }
            set
            {
                this.m_tip = value;
            }
        }

        /// <summary>
        /// 绘图板的子按钮项集合，用于代替IGallery上的Items属性。
        /// </summary>
        internal Janus.Windows.Ribbon.CommandCollection SubItems
        {
            get
            {
                // The buttons built from the XML items in the XML constructor live in Commands,
                // not in GalleryItems.
                return this.Commands;
            }
        }

        #endregion
        internal _Gallery(string id)
        {
            // Defaults for a gallery without an XML source. FormXml starts from these defaults and
            // overrides them from attributes.
            this.Key = id;
            this.AllowDropDownResize = true;
            this.ItemsTextAlignment = ContentAlignment.MiddleCenter;
            this.ItemsImageAlignment = ContentAlignment.MiddleCenter;
            this.ItemsTextImageRelation = TextImageRelation.ImageAboveText;
            this.m_galleryGroups = new System.Collections.Generic.List<_ButtonGalleryGroup>();
            this.m_galleryItemGroups = new System.Collections.Generic.List<_GalleryItemGroup>();
            this.Click += new Janus.Windows.Ribbon.CommandEventHandler(Gallery_Click);
        }
        internal _Gallery(XMLRibbonGallery xmlRibbonCommand, IBaseItem container)
        {
            this.AllowDropDownResize = true;
            this.m_xmlRibbonCommand = xmlRibbonCommand;
            this.m_container = container;
            this.Key = xmlRibbonCommand.Key;
            this.Visible = m_xmlRibbonCommand.Visible;
            this.ItemsTextAlignment = xmlRibbonCommand.ItemsTextAlignment;
            this.ItemsImageAlignment = xmlRibbonCommand.ItemsImageAlignment;
            this.ItemsTextImageRelation = xmlRibbonCommand.ItemsTextImageRelation;
            this.ItemsStyle = m_xmlRibbonCommand.Style;

            // ItemsStyle has just been set from the XML object. Text and text-with-image styles
            // get 28 by 28 images; only the image-only style keeps the control's default size.
            if (this.ItemsStyle != Janus.Windows.Ribbon.CommandStyle.Image)
            {
                this.ImageSize = new Size(28, 28);
            }

            this.Style = m_xmlRibbonCommand.Style;
            this.m_galleryGroups = new System.Collections.Generic.List<_ButtonGalleryGroup>();
            this.m_galleryItemGroups = new System.Collections.Generic.List<_GalleryItemGroup>();

            //宽度
            this.MaxGalleryColumns = xmlRibbonCommand.MaxGalleryColumns;
            this.ItemsWidth = xmlRibbonCommand.ItemsWidth;

            //分组按钮
            foreach (XMLRibbonCommand item in xmlRibbonCommand.Items)
            {
                // BuildCommand may return null, and such items are not added.
                var command = _RibbonGroup.BuildCommand(item, this);
                if (command != null)
                {
                    this.Commands.Add(command);
                }
            }
            //下拉项
            foreach (XMLRibbonGalleryItemGroup item in xmlRibbonCommand.ItemGroups)
            {
                // Each item group is placed by its ItemGroupIndex, so the XML order does not need
                // to be sorted.
                this.AddGalleryItemGroup(item);
            }

            // The screen tip is taken from the XML object here and from the raw element in
            // FormXml.
            _Button.SetScreenTip(this, m_xmlRibbonCommand);

            this.Click += new Janus.Windows.Ribbon.CommandEventHandler(Gallery_Click);
        }
        /// <summary>
        /// 给System.Windown.Forms.Gallery子项GalleryItems添加一个分组项
        /// </summary>
        /// <param name="xmlRibbonGalleryItemGroup">添加的项的XMLRibbonGalleryItemGroup对象</param>
        /// <returns>一个分组对象</returns>
        internal _GalleryItemGroup AddGalleryItemGroup(XMLRibbonGalleryItemGroup xmlRibbonGalleryItemGroup)
        {
            _GalleryItemGroup itemGroup = null;
            try
            {
                // A null XML group returns null without adding anything. An exception is logged,
                // and the group built so far, if any, is returned.
                if (xmlRibbonGalleryItemGroup != null)
                {
                    itemGroup = new _GalleryItemGroup(this, xmlRibbonGalleryItemGroup);
                    this.AddGalleryItemGroup(itemGroup);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return itemGroup;
        }

        /// <summary>
        /// 添加分组到绘图板
        /// </summary>
        /// <param name="galleryItemGroup">分组项</param>
        internal void AddGalleryItemGroup(_GalleryItemGroup galleryItemGroup)
        {
            // A group already present is ignored, so its items are not initialized a second time.
            if (this.m_galleryItemGroups.Contains(galleryItemGroup))
            {
                return;
            }

            int index = -1;
            // Finds the first group with a strictly larger ItemGroupIndex, so equal indices go
            // after existing ones. Example: groups with 1 and 4 plus a new group with 2 give index
            // 1, so the new group lands before the 4 group in both lists.
            for (int i = 0; i < this.m_galleryItemGroups.Count; i++)
            {
                _GalleryItemGroup item = this.m_galleryItemGroups[i];
                if (item.ItemGroupIndex > galleryItemGroup.ItemGroupIndex)
                {
                    index = i;
                    break;
                }
            }

            if (index == -1)
            {
                // No larger index exists, so the group goes at the end of both lists.
                this.GalleryItems.Add(galleryItemGroup);
                this.m_galleryItemGroups.Add(galleryItemGroup);
            }
            else
            {
                // GalleryItems also holds other groups' entries, so the list position cannot be
                // reused there; the neighbour's own position in GalleryItems is looked up instead.
                int insertIndex = this.GalleryItems.IndexOf(this.m_galleryItemGroups[index]);
                this.GalleryItems.Insert(insertIndex, galleryItemGroup);
                this.m_galleryItemGroups.Insert(index, galleryItemGroup);
            }

            //添加下拉子项
            galleryItemGroup.Initialize();
        }

        /// <summary>
        /// 根据XmlRibbonItemGroup对象获取_GalleryItemGroup对象
        /// </summary>
        /// <param name="xmlItemGroup">XmlRibbonItemGroup对象</param>
        /// <returns>group对象</returns>
        internal _GalleryItemGroup GetItemGroup(XMLRibbonGalleryItemGroup xmlItemGroup)
        {
            _GalleryItemGroup retValue = null;
            try
            {
                for (int i = 0; i < this.m_galleryItemGroups.Count; i++)
                {
                    _GalleryItemGroup group = this.m_galleryItemGroups[i];
                    // Matched by reference to the XML object; returns null when no group wraps it.
                    if (xmlItemGroup == group.XMLElements)
                    {
                        retValue = group;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return retValue;
        }

        /// <summary>
        /// 从绘图板分组列表中根据分组对象的XmlRibbonGalleryItemGroup中移除分组
        /// </summary>
        /// <param name="xmlRibbonGalleryItemGroup">XMLRibbonGalleryItemGroup对象</param>
        /// <returns>操作结果</returns>
        internal bool RemoveItemGroup(XMLRibbonGalleryItemGroup xmlRibbonGalleryItemGroup)
        {
            bool retValue = false;
            try
            {
                for (int i = 0; i < this.m_galleryItemGroups.Count; i++)
                {
                    _GalleryItemGroup group = this.m_galleryItemGroups[i];
                    // Only the first group that wraps this XML object is removed.
                    if (group != null && group.XMLElements == xmlRibbonGalleryItemGroup)
                    {
                        retValue = this.RemoveItemGroup(group);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return retValue;
        }

        /// <summary>
        /// 从绘图板分组列表中根据分组对象移除分组
        /// </summary>
        /// <param name="galleryItemGroup">Gallery分组对象</param>
        /// <returns>操作结构</returns>
        internal bool RemoveItemGroup(_GalleryItemGroup galleryItemGroup)
        {
            bool retValue = false;
            try
            {
                if (galleryItemGroup != null)
                {
                    // The group's items sit in GalleryItems next to its header, so each one is
                    // removed too. Returns true for any non-null group, whether or not it was
                    // present.
                    this.m_galleryItemGroups.Remove(galleryItemGroup);
                    this.GalleryItems.Remove(galleryItemGroup);
                    for (int i = 0; i < galleryItemGroup.Items.Count; i++)
                    {
                        _GalleryItem item = galleryItemGroup.Items[i];
                        this.GalleryItems.Remove(item);
                    }
                    retValue = true;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return retValue;
        }

        /// <summary>
        /// 绘图板单击事件
        /// </summary>
        /// <param name="sender">Gallery</param>
        /// <param name="e">事件参数</param>
        private void Gallery_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (this.m_xmlRibbonCommand != null && this.m_xmlRibbonCommand.IsDesigning
                && this.CtrlAction != null)
            {
                this.CtrlAction.Run();
                if (this.m_ctrlActionRun != null)
                {
                    this.m_ctrlActionRun(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 根据分组索引号获取分组对象
        /// </summary>
        /// <param name="id">指定的分组索引号</param>
        /// <returns>指定索引位置的分组对象</returns>
        internal _ButtonGalleryGroup GetGalleryGroup(string id)
        {
            _ButtonGalleryGroup group = null;
            // Searches a copy of the list and returns the first group whose ID equals the
            // argument, or null.
            _ButtonGalleryGroup[] groups = this.m_galleryGroups.ToArray();
            foreach (_ButtonGalleryGroup item in groups)
            {
                if (item.ID.Equals(id))
                {
                    group = item;
                    break;
                }
            }
            return group;
        }

        /// <summary>
        /// 向绘图板添加一个指定的分组对象，如果分组列表中已经有该分组则不再添加。
        /// </summary>
        /// <param name="galleryGroup">添加的分组类</param>
        internal void AddGalleryGroup(_ButtonGalleryGroup galleryGroup)
        {
            try
            {
                bool isAdded = false;
                if (galleryGroup != null)
                {
                    for (int i = 0; i < this.m_galleryGroups.Count; i++)
                    {
                        _ButtonGalleryGroup item = this.m_galleryGroups[i];
                        // The new group is inserted before the first button group with a larger
                        // Index in both lists, at the position that group holds in GalleryItems.
                        // If none is larger, it is appended to both lists.
                        if (item.Index > galleryGroup.Index)
                        {
                            int index = this.GalleryItems.IndexOf(item);
                            this.m_galleryGroups.Insert(i, galleryGroup);
                            this.GalleryItems.Insert(index, galleryGroup);
                            isAdded = true;
                            break;
                        }
                    }
                    //如果没有添加过该分组则继续添加
                    if (!isAdded)
                    {
                        this.m_galleryGroups.Add(galleryGroup);
                        this.GalleryItems.Add(galleryGroup);
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将分组图标添加到Gallery中指定的分组组中
        /// </summary>
        /// <param name="item">指定分组的图标</param>
        /// <param name="galleryGroup">指定的分组组</param>
        internal void AddGalleryItem(_ButtonGallery item, _ButtonGalleryGroup galleryGroup)
        {
            // Works out the slice of GalleryItems that belongs to the target. For null, the slice
            // is the entries before the first button group. For a group, it runs from just after
            // the group's header up to the next group's header or the end of the list.
            int start = 0;
            int end = this.GalleryItems.Count;

            if (galleryGroup == null)
            {
                if (this.m_galleryGroups.Count > 0)
                {
                    // With no button groups, end stays at Count, so the slice for null is the
                    // whole list.
                    end = this.GalleryItems.IndexOf(this.m_galleryGroups[0]);
                }
            }
            else
            {
                start = this.GalleryItems.IndexOf(galleryGroup) + 1;
                // Only a group that is not the last one has a next header bounding its slice; the
                // last group's slice runs to the end.
                if (this.m_galleryGroups.IndexOf(galleryGroup) < this.m_galleryGroups.Count - 1)
                {
                    end = this.GalleryItems.IndexOf(this.m_galleryGroups[this.m_galleryGroups.IndexOf(galleryGroup) + 1]);
                }
            }
            bool bAppended = false;
            for (int insertIndex = start; insertIndex < end; insertIndex++)
            {
                // Entries in the range that are not a _ButtonGallery are skipped.
                _ButtonGallery itemTemp = this.GalleryItems[insertIndex] as _ButtonGallery;
                // Example: GalleryItems G1, a(1), b(5), G2, c with target G1 give start 1 and end
                // 3. An item with Index 3 goes in at 2, before b. An item with Index 7 finds no
                // slot and goes in at 3, before G2.
                if (itemTemp != null && itemTemp.Index > item.Index)
                {
                    this.GalleryItems.Insert(insertIndex, item);
                    bAppended = true;
                    break;
                }
            }
            if (!bAppended)
            {
                // Add is used when the slice reaches the end of the list.
                if (end == this.GalleryItems.Count)
                {
                    this.GalleryItems.Add(item);
                }
                else
                {
                    this.GalleryItems.Insert(end, item);
                }

            }
        }

        /// <summary>
        /// 添加子项
        /// </summary>
        /// <param name="items">树列表</param>
        /// <param name="curItem">当前分组对象</param>
        /// <returns>添加结果</returns>
        private bool Additem(Janus.Windows.Ribbon.GalleryItemCollection items, Janus.Windows.Ribbon.GalleryItem curItem)
        {
            return false;
        }

        /// <summary>
        /// Backing event for CtrlActionRun; Gallery_Click raises it after running the action.
        /// </summary>
        private event EventHandler m_ctrlActionRun;

        /// <summary>
        /// CtrlAction执行后发生
        /// </summary>
        public event EventHandler CtrlActionRun
        {
            add
            {
                this.m_ctrlActionRun += value;
            }
            remove
            {
                this.m_ctrlActionRun -= value;
            }
        }

        /// <summary>
        /// 获取绘图板控件的XML实现
        /// </summary>
        /// <param name="itemNode">XML图板节点</param>
        /// <returns>Gallery对象</returns>
        internal static _Gallery FormXml(XmlElement itemNode)
        {
            _Gallery retValue = null;
            try
            {
                // Builds a gallery from a raw element without an XML object. Properties that are
                // missing or unrecognized in the element keep the id constructor's defaults.
                retValue = new _Gallery(itemNode.GetAttribute("id"));
                retValue.AllowDropDownResize = true;

                // Only "left" and "right" change the alignment, and they are matched
                // case-sensitively; any other value keeps MiddleCenter.
                switch (itemNode.GetAttribute("itemsTextAlignment"))
                {
                    case "left":
                        retValue.ItemsTextAlignment = ContentAlignment.MiddleLeft;
                        break;
                    case "right":
                        retValue.ItemsTextAlignment = ContentAlignment.MiddleRight;
                        break;
                }
                SetGalleryAttribution(retValue, itemNode);
                // Matched case-sensitively; a missing or unknown value gives ImageAboveText.
                switch (itemNode.GetAttribute("imagePosition"))
                {
                    case "top":
                        retValue.ItemsTextImageRelation = TextImageRelation.ImageAboveText;
                        break;
                    case "left":
                        retValue.ItemsTextImageRelation = TextImageRelation.ImageBeforeText;
                        break;
                    case "bottom":
                        retValue.ItemsTextImageRelation = TextImageRelation.TextAboveImage;
                        break;
                    case "right":
                        retValue.ItemsTextImageRelation = TextImageRelation.TextBeforeImage;
                        break;
                    default:
                        retValue.ItemsTextImageRelation = TextImageRelation.ImageAboveText;
                        break;
                }
                // The value is lowercased first, so "Image" and "IMAGE" both select the image
                // style; anything else gives text with image.
                switch (itemNode.GetAttribute("style").ToLower())
                {
                    case "text":
                        retValue.ItemsStyle = Janus.Windows.Ribbon.CommandStyle.Text;
                        break;
                    case "image":
                        retValue.ItemsStyle = Janus.Windows.Ribbon.CommandStyle.Image;
                        break;
                    default:
                        retValue.ItemsStyle = Janus.Windows.Ribbon.CommandStyle.TextImage;
                        break;
                }
                _Button.SetScreenTip(retValue, itemNode);
                retValue.CustomProperty = itemNode.GetAttribute("customProperty");
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return retValue;
        }

        /// <summary>
        /// 设置绘图板对象的属性
        /// </summary>
        /// <param name="gallery">绘图板控件对象</param>
        /// <param name="itemNode">绘图板控件所对应的结点对象</param>
        private static void SetGalleryAttribution(_Gallery gallery, XmlElement itemNode)
        {
            try
            {
                // Each attribute has its own try block, so a bad value skips only that one
                // property.
                gallery.Index = UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));
            }
            catch { }
            try
            {
                String attribution = itemNode.GetAttribute("galleryItemWidth");
                // An empty attribute leaves the control's current width unchanged; the column
                // count below follows the same rule.
                if (attribution.Length != 0)
                {
                    int itemWidth = Convert.ToInt32(attribution);
                    gallery.ItemsWidth = itemWidth;
                }
            }
            catch { }
            try
            {
                String attribution = itemNode.GetAttribute("galleryMaxColumns");
                if (attribution.Length != 0)
                {
                    int itemColumns = Convert.ToInt32(attribution);
                    gallery.MaxGalleryColumns = itemColumns;
                }
            }
            catch { }
        }


        #region CodeCompare

        /// <summary>
        /// 释放绘图板控件所占据的资源
        /// </summary>
        /// <param name="disposing">是否释放资源</param>
        protected override void Dispose(bool disposing)
        {
            // The main image and the screen-tip image are disposed and cleared before the base
            // dispose runs.
            if (this.Image != null)
            {
                this.Image.Dispose();
                this.Image = null;
            }

            if (this.SuperTipSettings != null && this.SuperTipSettings.Image != null)
            {
                this.SuperTipSettings.Image.Dispose();
                this.SuperTipSettings.Image = null;
            }
            base.Dispose(disposing);
        }

        //将某一类GalleryItem插入到指定的地方.
        private void AddNewGalleryGroup(_ButtonGalleryGroup galleryGroup, int index)
        {
            // Counts only GalleryItemType.Item entries, so index n means before the n-th item
            // counted from zero, with group headers skipped. Example: G, x, y, z with index 1
            // inserts before y; an index past the last item appends.
            int itemPosition = 0;
            bool appended = false;
            foreach (Janus.Windows.Ribbon.GalleryItem item in this.GalleryItems)
            {
                if (item.ItemType == Janus.Windows.Ribbon.GalleryItemType.Item)
                {
                    if (itemPosition == index)
                    {
                        int itemIndex = this.GalleryItems.IndexOf(item);
                        this.GalleryItems.Insert(itemIndex, galleryGroup);
                        appended = true;
                        break;
                    }
                    itemPosition++;
                }
            }
            if (!appended)
            {
                this.GalleryItems.Add(galleryGroup);
            }
        }

        #endregion

        #region IItemRibbon 成员


        public void Remove()
        {

        }

        #endregion

        #region IChangeItemByXml 成员
        /// <summary>
        /// 用于刷新Item的属性，当Xml对应的对象的属性发生了变化，例如Xml的String属性变为"大小按钮"，则调用本方法则可改变Ribbon栏目上的显示文本。
        /// </summary>
        public void RefreshProperties()
        {
            try
            {
                // Each value is written only when it differs from the XML object, so unchanged
                // properties are not reassigned. Exceptions are logged, including the one thrown
                // for a gallery that has no XML object.
                if (this.Key != this.m_xmlRibbonCommand.Key)
                {
                    this.Key = this.m_xmlRibbonCommand.Key;
                }
                if (this.Visible != this.m_xmlRibbonCommand.Visible)
                {
                    this.Visible = this.m_xmlRibbonCommand.Visible;
                }
                if (this.ItemsTextAlignment != this.m_xmlRibbonCommand.ItemsTextAlignment)
                {
                    this.ItemsTextAlignment = this.m_xmlRibbonCommand.ItemsTextAlignment;
                }
                if (this.ItemsImageAlignment != this.m_xmlRibbonCommand.ItemsImageAlignment)
                {
                    this.ItemsImageAlignment = this.m_xmlRibbonCommand.ItemsImageAlignment;
                }
                if (this.ItemsTextImageRelation != this.m_xmlRibbonCommand.ItemsTextImageRelation)
                {
                    this.ItemsTextImageRelation = this.m_xmlRibbonCommand.ItemsTextImageRelation;
                }
                if (this.Style != this.m_xmlRibbonCommand.Style)
                {
                    this.Style = this.m_xmlRibbonCommand.Style;
                }
                if (this.MaxGalleryColumns != this.m_xmlRibbonCommand.MaxGalleryColumns)
                {
                    this.MaxGalleryColumns = this.m_xmlRibbonCommand.MaxGalleryColumns;
                }
                if (this.ItemsWidth != this.m_xmlRibbonCommand.ItemsWidth)
                {
                    this.ItemsWidth = this.m_xmlRibbonCommand.ItemsWidth;
                }
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region IGallery 成员

        public XMLCommandBase XMLElements
        {
            get { return this.m_xmlRibbonCommand; }
        }

        public IGalleryItemGroup this[int index]
        {
            // Positions follow the ItemGroupIndex order, not insertion order; an index outside the
            // list throws.
            get { return this.m_galleryItemGroups[index]; }
        }

        public IGalleryItemGroup AddNewGroup()
        {
            IGalleryItemGroup gallery = null;
            try
            {
                // Creates the XML group first and then wraps it, so the new group is placed by
                // that element's ItemGroupIndex. Returns null when creation yields no gallery item
                // group or either step throws.
                XMLRibbonGalleryItemGroup itemGroup = this.m_xmlRibbonCommand.CreateElement(XMLCommandType.GalleryItemGroup) as XMLRibbonGalleryItemGroup;
                gallery = this.AddGalleryItemGroup(itemGroup);
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
            return gallery;
        }

        public void RemoveGroup(int groupIndex)
        {
            try
            {
                // The control's group is removed before its XML element. If the index is out of
                // range, nothing is removed and the exception is logged.
                IGalleryItemGroup itemGroup = this[groupIndex];
                this.RemoveItemGroup(itemGroup as _GalleryItemGroup);

                XMLRibbonGalleryItemGroup gallery = (itemGroup as _GalleryItemGroup).XMLElements as XMLRibbonGalleryItemGroup;
                gallery.Remove();
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }

        public void RemoveGroup(IGalleryItemGroup galleryItemGroup)
        {
            try
            {
                // Same steps as the overload that takes a position, for a group the caller already
                // holds.
                this.RemoveItemGroup(galleryItemGroup as _GalleryItemGroup);
                XMLRibbonGalleryItemGroup gallery = (galleryItemGroup as _GalleryItemGroup).XMLElements as XMLRibbonGalleryItemGroup;
                gallery.Remove();
            }
            catch (Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region IBaseItem 成员

        /// <summary>
        /// These explicit interface members forward to the control's own Visible and Text.
        /// </summary>
        bool IBaseItem.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        string IBaseItem.Text
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        #endregion
    }
}
