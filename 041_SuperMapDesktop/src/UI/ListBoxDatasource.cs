/*
 * Shows the current workspace's datasources in a WinForms list box, each item being a
 * ListBoxItemObject that pairs the Datasource with its alias. Items are owner-drawn: MeasureItem
 * widens the control to fit the text, and DrawItem paints the background, an engine-type icon and
 * the alias. Conversions between a datasource and its item go through a linear scan of Items that
 * compares each item's Data with ==. Initialize clears the list and refills it with workspace
 * datasources that pass the read-only and engine-type filters, then selects the application's
 * first active datasource. Many members catch and discard every exception, returning null, -1 or
 * false instead.
 */
namespace SuperMap.Desktop.UI
{
	using System;
    using System.Collections.ObjectModel;
	using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Text;
    using SuperMap.Data;
    using SuperMap.UI;
    using System.Collections.Generic;
    using StringAlignment = System.Drawing.StringAlignment;

	internal class ListBoxDatasource : ListBox
	{
		#region 字段定义
         
        /// <summary> ListBoxDatasource 的宽度 </summary>
        private int m_width;
        /// <summary> 支持的数据源类型 </summary>
        protected Collection<EngineType> m_supportedEngineTypes;
        /// <summary> 是否包括只读数据源 </summary>
        protected bool m_includedReadOnly;

		#endregion

        #region 属性

        /// <summary>
        /// The getter unwraps SelectedItem and yields null when nothing is selected. The setter
        /// looks up the matching item, so a datasource that is not in the list clears the
        /// selection.
        /// </summary>
        public Datasource SelectedDatasource 
        {
            get
            {
                Datasource ds = null;
                try
                {
                    ds = ItemObjectToDatasource(this.SelectedItem as ListBoxItemObject);
                }
                catch
                { }

                return ds;
            }
            set
            {
                try
                {
                    if (value != null)
                    {
                        this.SelectedItem = DatasourceToItemObject(value);
                    }
                    else
                    {
                        this.SelectedItem = null;
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        ///  支持的数据源类型
        /// </summary>
        public Collection<EngineType> SupportedEngineTypes
        {
            get
            {
                return this.m_supportedEngineTypes;
            }
        }

        /// <summary>
        /// 是否包括只读数据源
        /// </summary>
        public bool IncludedReadOnly
        {
            get
            {
                return this.m_includedReadOnly;
            }
            set
            {
                this.m_includedReadOnly = value;
            }
        }

        #endregion 属性

        #region 构造函数和析构函数
        public ListBoxDatasource()
		{
            // Left empty, this collection means every engine type is accepted by
            // IsSupportDatasourceType.
            this.m_supportedEngineTypes = new Collection<EngineType>();
            // OwnerDrawVariable makes the list box raise MeasureItem per item and DrawItem for
            // painting, which the two handlers below take over.
            this.DrawMode = DrawMode.OwnerDrawVariable;
            this.m_width = Width;
            this.DrawItem +=new DrawItemEventHandler(ListBoxDatasource_DrawItem);
            this.MeasureItem += new MeasureItemEventHandler(ListBoxDatasource_MeasureItem);
        }

		#endregion

        #region 重载函数
        protected override void CreateHandle()
        {
            base.CreateHandle();
        }

        /// <summary>
        /// The needed width is text width plus ItemHeight for the square icon plus 10 px of
        /// padding. For example, 120 px of text with 16 px rows needs 146 px, so a 130 px control
        /// grows to 146. The control only grows here and is never narrowed.
        /// </summary>
        private void ListBoxDatasource_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            try
            {
                SizeF size = e.Graphics.MeasureString(this.Items[e.Index].ToString(), Font);
                if (size.Width + e.ItemHeight + 10 > this.Width)
                {
                    //用这个写法，能让控件自动出现滚动条
                    this.Width = (int)(size.Width + e.ItemHeight + 10);
                }
            }
            catch
            { }
        }

        private void ListBoxDatasource_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // DrawItem can be raised with an index outside the items, such as -1, and those
                // calls are skipped.
                if (e.Index >= 0 && e.Index < this.Items.Count)
                {
                    // The caller's text hint is saved here and restored after drawing so other
                    // painting on this Graphics is unaffected.
                    TextRenderingHint hint = e.Graphics.TextRenderingHint;
                    e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                    Brush brushBackground = new SolidBrush(e.BackColor);
                    Brush brushForeColor = new SolidBrush(e.ForeColor);
                    // A disabled control ignores the state colors from e and draws gray text on
                    // the Control background.
                    if (!Enabled)
                    {
                        brushForeColor = new SolidBrush(Color.Gray);
                        brushBackground = new SolidBrush(System.Drawing.SystemColors.Control);
                    }

                    // 绘制背景色
                    e.Graphics.FillRectangle(brushBackground, e.Bounds);
                    if (brushBackground != null)
                    {
                        brushBackground.Dispose();
                    }

                    // If this fails, for example because the item holds no Datasource, the
                    // exception is swallowed and only the background is drawn.
                    Datasource datasource = ItemObjectToDatasource(this.Items[e.Index] as ListBoxItemObject);
                    // The icon is chosen from the datasource's engine type with the default node
                    // status and loaded from the control resources.
                    string imageKey = WorkspaceManagerImageList.GetImageKeyDatasource(datasource.EngineType, default(WorkspaceTreeNodeStatus));
                    Image imageIcon = SuperMap.Desktop.UI.Properties.ControlsResources.ResourceManager.GetObject(imageKey) as Image;
                    // 绘制图标

                    //用来绘制图标的矩形，默认为正方形
                    Rectangle rect = new Rectangle();
                    // The icon square's side equals the row height and sits 2 px in from the left
                    // edge, which matches the ItemHeight allowance in MeasureItem.
                    rect.Location = new Point(e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                    rect.Width = e.Bounds.Height;
                    rect.Height = e.Bounds.Height;
                    e.Graphics.DrawImage(imageIcon, rect);


                    // 绘制数据源别名
                    StringFormat sf = new StringFormat();
                    sf.LineAlignment = StringAlignment.Center;
                    //以下3句是为了正确计算rectange里的文字位置
                    RectangleF r = new RectangleF();
                    // Text starts 2 px right of the icon and is inset 1 px top and bottom, so the
                    // center alignment in sf centers it within the row.
                    r.Location = new PointF(rect.Right + 2, e.Bounds.Top + 1);
                    r.Height = e.Bounds.Height - 2;
                    e.Graphics.DrawString(datasource.Alias, e.Font, brushForeColor, r, sf);


                    e.Graphics.TextRenderingHint = hint;
                    if (brushForeColor != null)
                    {
                        brushForeColor.Dispose();
                    }
                }
            }
            catch
            { }
        }
		#endregion

        #region 方法定义
        #region 向控件中添加数据源，删除数据源
        /// <summary>
        /// This matches on the item Name, which BuildItemObject sets from the alias, and the
        /// comparison is case-sensitive. Only the first match is removed, and the break is needed
        /// because changing Items inside the foreach would break the enumeration.
        /// </summary>
        public void RemoveDatasource(string datasetName)
        {
            try
            {
                foreach (ListBoxItemObject item in this.Items)
                {
                    if (item.Name.Equals(datasetName))
                    {
                        this.Items.Remove(item);
                        break;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// This finds the item whose Data is this datasource via DatasourceToItemObject and removes
        /// it.
        /// </summary>
        public void RemoveDatasource(Datasource datasource)
        {
            try
            {
                this.Items.Remove(DatasourceToItemObject(datasource));
            }
            catch
            { }
        }

        /// <summary>
        /// 向控件中添加一个数据源
        /// </summary>
        public int AddDatasource(Datasource datasource)
        {
            // The index stays -1 when building or adding the item throws, for example for a null
            // datasource.
            int itemIndex = -1;

            try
            {
                itemIndex = this.Items.Add(BuildItemObject(datasource));
            }
            catch
            { }

            return itemIndex;
        }

        /// <summary>
        /// All items are built before the single AddRange call, so a failure while building any
        /// item adds none of them.
        /// </summary>
        public void AddDatasourceRange(Datasource[] datasources)
        {
            try
            {
                List<ListBoxItemObject> newItems = new List<ListBoxItemObject>();
                foreach (Datasource datasource in datasources)
                {
                    newItems.Add(BuildItemObject(datasource));
                }
                this.Items.AddRange(newItems.ToArray());
            }
            catch
            { }
        }
        #endregion 向控件中添加数据源，删除数据源

        /// <summary>
        /// The result is true only when DatasourceToItemObject finds an item whose Data equals the
        /// argument.
        /// </summary>
        public bool ContainsDatasource(Datasource datasource)
        {
            bool contains = false;

            try
            {
                ListBoxItemObject itemObject = DatasourceToItemObject(datasource);
                contains = itemObject != null;
            }
            catch
            { }

            return contains;
        }

        /// <summary>
        /// This refreshes an item's Name after the datasource alias changes. DrawItem reads the
        /// alias directly, but Name drives ToString, text measuring and removal by name, and
        /// Invalidate repaints the list.
        /// </summary>
        public void UpDataListBoxItem(Datasource datasource)
        {
            ListBoxItemObject itemObject = null;

            try
            {
                itemObject = DatasourceToItemObject(datasource);
                if (itemObject != null)
                {
                    itemObject.Name = datasource.Alias;

                    this.Invalidate();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// This scans Items in order and returns the first item whose unwrapped datasource is == to
        /// the argument, or null when none matches.
        /// </summary>
        public ListBoxItemObject DatasourceToItemObject(Datasource datasource)
        {
            ListBoxItemObject itemObj = null;

            try
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    ListBoxItemObject currentItem = this.Items[i] as ListBoxItemObject;
                    Datasource dt = ItemObjectToDatasource(currentItem);
                    if (dt == datasource)
                    {
                        itemObj = currentItem;
                        break;
                    }
                }
            }
            catch
            { }

            return itemObj;
        }
        #endregion 方法定义

        /// <summary>
        /// An empty supported-type list accepts every datasource; otherwise the engine type must
        /// equal one listed entry. An exception yields false.
        /// </summary>
        protected bool IsSupportDatasourceType(Datasource ds)
        {
            bool isSupported = false;

            try
            {
                if (m_supportedEngineTypes.Count > 0)
                {
                    foreach (EngineType item in m_supportedEngineTypes)
                    {
                        if (item == ds.EngineType)
                        {
                            isSupported = true;
                            break;
                        }
                    }
                }
                else
                {
                    isSupported = true;
                }
            }
            catch
            { }

            return isSupported;
        }

        /// <summary>
        /// This returns the first of the application's active datasources, or null when there are
        /// none.
        /// </summary>
        protected Datasource GetActiveDatasource()
        {
            Datasource datasource = null;

            try
            {
				if(SuperMap.Desktop.Application.ActiveDatasources.Length > 0)
				{
					datasource = SuperMap.Desktop.Application.ActiveDatasources[0];
				}
            }
            catch
            { }

            return datasource;
        }

        /// <summary>
        /// The read-only filter runs first, and the engine-type check runs only if it passes.
        /// Read-only datasources pass only when m_includedReadOnly is set.
        /// </summary>
        protected bool IsSupportDatasource(Datasource ds)
        {
            bool isSupported = true;

            try
            {
                // 不包括只读数据源时，排除只读数据源
                isSupported = (this.m_includedReadOnly || !ds.IsReadOnly);

                if (isSupported)
                {
                    isSupported = IsSupportDatasourceType(ds);
                }
            }
            catch
            { }

            return isSupported;
        }

        /// <summary>
        /// For example, given workspace datasources A, B (read-only) and C with C active and
        /// read-only excluded, the list becomes A, C and index 1 is selected. The method returns
        /// true even when a step throws.
        /// </summary>
        protected bool Initialize()
        {
            try
            {
                Datasource datasource = GetActiveDatasource();

                int selectedItemIndex = -1;
                Items.Clear();
                foreach (Datasource item in SuperMap.Desktop.Application.ActiveApplication.Workspace.Datasources)
                {
                    if (IsSupportDatasource(item))
                    {
                        int itemIndex = AddDatasource(item);
                        if (item == datasource)
                        {
                            selectedItemIndex = itemIndex;
                        }
                    }
                }

                if (selectedItemIndex >= 0)
                {
                    this.SelectedItem = Items[selectedItemIndex];
                }
            }
            catch
            { }

            return true;
        }

        /// <summary>
        /// A null item or non-Datasource Data throws inside the try, so the result is null.
        /// </summary>
        private Datasource ItemObjectToDatasource(ListBoxItemObject itemObject)
        {
            Datasource ds = null;

            try
            {
                ds = (Datasource)itemObject.Data;
            }
            catch
            { }

            return ds;
        }

        /// <summary>
        /// The alias becomes the display name. This method has no catch, so a null datasource
        /// throws to its callers, which catch it.
        /// </summary>
        private ListBoxItemObject BuildItemObject(Datasource datasource)
        {
            ListBoxItemObject itemObject = new ListBoxItemObject(datasource, datasource.Alias);

            return itemObject;
        }
	}
}
