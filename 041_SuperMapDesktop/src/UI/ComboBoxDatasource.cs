/*
 * A drop-down list that shows the datasources of the active application's workspace, each drawn
 * with an engine-type icon and its alias, and lets callers read or set the selection as a
 * Datasource. Initialize fills the list only when it is empty, and it runs from both the
 * constructor and CreateHandle. UpdateItems rebuilds the list from scratch when the engine-type
 * filter changes. Both filter through IsSupportDatasource and add through Add, which skips aliases
 * already listed and may select the first item. Items carry the datasource in their Data and its
 * alias in their Name. DatasourceToItemObject and ItemObjectToDatasource map between the two by
 * scanning the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using System.ComponentModel;
using SuperMap.UI;
using StringAlignment = System.Drawing.StringAlignment;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 数据源下拉框控件
    /// </summary>
    [ToolboxBitmap(typeof(ComboBoxDatasource), "Resources.Toolbox.ComboBoxDatasource.png")]
    public class ComboBoxDatasource : UIComboBox
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public ComboBoxDatasource()
            : base()
        {
            // An empty array means no engine-type filter: IsSupportDatasourceType accepts every
            // type while it is empty.
            m_engineTypes = new EngineType[] { };
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // Owner drawing is what lets OnDrawItem paint an icon beside each alias.
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            m_includeReadOnly = true;
            m_autoSelect = true;
            m_dropDownWidth = this.DropDownWidth;
            // Initialize runs here and again in CreateHandle, but it only fills an empty list, so
            // the second call adds nothing once items exist.
            if (!_Toolkit.IsDesignTime())
            {
                Initialize();
            }
        }

        protected override void CreateHandle()
        {
            base.CreateHandle();

            if (!this.DesignMode)
            {
                Initialize();
            }
        }

        /// <summary>
        /// 获取或设置下拉框中的数据源支持的类型
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EngineType[] EnginTypes
        {
            get
            {
                return m_engineTypes;
            }
            set
            {
                m_engineTypes = value;
                // Each assignment clears and rebuilds the whole list under the new filter.
                UpdateItems();
            }
        }

        /// <summary>
        /// 下拉框宽度
        /// </summary>
        protected override void SetDropDownWidth()
        {
            base.SetDropDownWidth();
            // Widens the list by one item height to leave room for the square icon that OnDrawItem
            // draws before each name.
            this.DropDownWidth += ItemHeight;
        }

        /// <summary>
        /// 获取或设置是否自动调整下拉框宽度
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool AutoDropDownWidth
        {
            get { return base.AutoDropDownWidth; }
            set
            {
                base.AutoDropDownWidth = true;
            }
        }

        /// <summary>
        /// 绘制样式
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DrawMode DrawMode
        {
            get { return base.DrawMode; }
            // Whatever is assigned, the stored mode stays OwnerDrawVariable, so OnDrawItem keeps
            // handling the painting.
            internal set { base.DrawMode = DrawMode.OwnerDrawVariable; }
        }

        /// <summary>
        /// 当前选中项文本
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedText
        {
            get
            {
                string name = string.Empty;

                // Yields an empty string when nothing is selected, the index is out of range, or
                // the selected item is not a ComboBoxItem.
                if (this.SelectedIndex >= 0 && this.Items.Count > 0 && this.SelectedIndex < this.Items.Count)
                {
                    ComboBoxItem item = this.Items[this.SelectedIndex] as ComboBoxItem;
                    if (item != null)
                    {
                        name = item.Name;
                    }
                }

                return name;
            }
        }

        /// <summary>
        /// 获取或设置选项
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Datasource SelectedDatasource
        {
            get
            {
                Datasource datasource = null;

                try
                {
                    // Any failure during the lookup is swallowed and reads as null.
                    datasource = ItemObjectToDatasource(this.SelectedItem as ComboBoxItem);
                }
                catch
                {
                    // ignored
                }

                return datasource;
            }
            set
            {
                try
                {
                    if (value != null)
                    {
                        // Selection is by reference lookup, so a datasource that is not in the
                        // list maps to null and clears the current selection.
                        this.SelectedItem = DatasourceToItemObject(value);
                    }
                    else
                    {
                        this.SelectedItem = null;
                    }
                }
                catch
                {
                    // ignored
                }
            }
        }


        /// <summary>
        /// 是否自动选中数据源
        /// </summary>
        [Browsable(false)]
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool AutoSelectActiveDatasource
        {
            get
            {
                return m_autoSelect;
            }
            set
            {
                m_autoSelect = value;
            }
        }



        /// <summary>
        /// 是否包含只读的数据源
        /// </summary>
        [DefaultValue(true)]
        public bool IncludeReadOnly
        {
            get
            {
                return m_includeReadOnly;
            }
            set
            {
                m_includeReadOnly = value;
                if (this.Items.Count != 0)
                {
                    // The clear is required because Initialize only repopulates an empty list, so
                    // a changed read-only rule would otherwise have no effect.
                    this.Items.Clear();
                }
                this.Initialize();
            }
        }


        /// <summary>
        /// 绘制下拉项
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                // The system can request index -1, for example when the list is empty, so such
                // calls draw nothing.
                if (e.Index < 0 || e.Index >= this.Items.Count)
                {
                    return;
                }

                //绘制下拉项内容
                Brush backgroundBrush;
                Brush foreBrush;

                // The caller's rendering hint is saved here and restored after the text is drawn,
                // so later drawing on the same Graphics is unaffected.
                var oldRenderText = e.Graphics.TextRenderingHint;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                // A disabled control draws gray text on the control colour, ignoring the selection
                // colours carried in the event.
                if (!this.Enabled)
                {
                    foreBrush = new SolidBrush(Color.Gray);
                    backgroundBrush = new SolidBrush(SystemColors.Control);
                }
                else
                {
                    backgroundBrush = new SolidBrush(e.BackColor);
                    foreBrush = new SolidBrush(e.ForeColor);
                }

                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);

                if (backgroundBrush != null)
                {
                    backgroundBrush.Dispose();
                }

                //获取要绘制的图片和对象
                ComboBoxItem comboBoxItem = this.Items[e.Index] as ComboBoxItem;
                Datasource datasource = this.ItemObjectToDatasource(this.Items[e.Index] as ComboBoxItem);
                Image icon = comboBoxItem.Image;
                string displayName = comboBoxItem.Name;
                if (datasource != null)
                {
                    // An item image takes priority; otherwise the icon is looked up by engine type
                    // in the normal tree-node state.
                    if (icon == null)
                    {
                        string imageKey = WorkspaceManagerImageList.GetImageKeyDatasource(datasource.EngineType, WorkspaceTreeNodeStatus.Normal);
                        icon = Properties.ControlsResources.ResourceManager.GetObject(imageKey) as Image;
                    }

                    // A null or empty item name falls back to the datasource's current alias.
                    if (displayName == null || displayName.Equals(string.Empty))
                    {
                        displayName = datasource.Alias;
                    }
                }

                //绘制图标
                Rectangle rectangleImg = new Rectangle();
                // The icon is a square as tall as the item, 2 px in from the left. With Bounds at
                // (0, 40) and height 18, it fills (2, 40) to 18×18 and the text starts at x = 22,
                // y = 41, 16 px high and vertically centred.
                rectangleImg.Location = new Point(e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                rectangleImg.Width = e.Bounds.Height;
                rectangleImg.Height = e.Bounds.Height;
                e.Graphics.DrawImage(icon, rectangleImg);

                //绘制文本
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                RectangleF textRectangle = new RectangleF();
                textRectangle.Location = new Point(rectangleImg.Right + 2, e.Bounds.Top + 1);
                textRectangle.Height = e.Bounds.Height - 2;
                e.Graphics.DrawString(displayName, e.Font, foreBrush, textRectangle, sf);
                e.Graphics.TextRenderingHint = oldRenderText;

                if (foreBrush != null)
                {
                    foreBrush.Dispose();
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 移除指定名称的数据源
        /// </summary>
        /// <param name="datasetName"></param>
        public void Remove(string datasetName)
        {
            try
            {
                // The break is needed because removing from Items inside a foreach over it would
                // make the enumerator throw on the next step; only the first matching name is
                // removed.
                foreach (ComboBoxItem item in this.Items)
                {
                    if (item.Name.Equals(datasetName))
                    {
                        this.Items.Remove(item);
                        break;
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 移除指定数据源
        /// </summary>
        /// <param name="datasource"></param>
        public void Remove(Datasource datasource)
        {
            try
            {
                // The item is found by datasource reference, not by name; any failure is
                // swallowed.
                this.Items.Remove(DatasourceToItemObject(datasource));
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 添加指定数据源
        /// </summary>
        /// <param name="datasource"></param>
        public int Add(Datasource datasource)
        {
            int index = -1;

            try
            {
                // 首先检查是否已经添加
                bool datasourceExisted = false;

                // Duplicates are detected by alias, so a different datasource with the same alias
                // is not added either.
                for (int i = 0; i < this.Items.Count; i++)
                {
                    ComboBoxItem item = this.Items[i] as ComboBoxItem;
                    if (item.Name.Equals(datasource.Alias))
                    {
                        datasourceExisted = true;

                        break;
                    }
                }

                // 如果没有添加到组合框中
                if (!datasourceExisted)
                {
                    index = this.Items.Add(BuildItemObject(datasource));

                    // 默认选择第一个
                    if (index >= 0)
                    {
                        // Auto-selection only picks the new item when nothing is selected yet, so
                        // in practice only the first datasource added becomes selected.
                        if (m_autoSelect && this.SelectedDatasource == null)
                        {
                            this.SelectedIndex = index;
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }

            // Returns -1 when the alias is already listed or when adding failed.
            return index;
        }

        /// <summary>
        /// 添加数据源列表
        /// </summary>
        /// <param name="datasources"></param>
        public void AddRange(Datasource[] datasources)
        {
            try
            {
                List<ComboBoxItem> comboBoxItems = new List<ComboBoxItem>();

                // Unlike Add, no duplicate check or auto-selection happens here, and the whole
                // range is skipped if any item cannot be built.
                foreach (Datasource datasource in datasources)
                {
                    comboBoxItems.Add(BuildItemObject(datasource)); ;
                }

                this.Items.AddRange(comboBoxItems.ToArray());
            }
            catch
            {
                // ignored
            }
        }

        #region 手动添加以及初始化

        /// <summary>
        /// 初始化下拉框
        /// </summary>
        /// <returns></returns>
        protected bool Initialize()
        {
            try
            {
                // A non-empty list is left untouched, which makes repeated calls from the
                // constructor and CreateHandle harmless.
                if (this.Items.Count == 0)
                {
                    Datasource activeDatasource = GetActiveDatasource();
                    int selTarIndex = -1;

                    // 从工作空间的数据源集合中添加数据源项
                    if (Application.ActiveApplication.Workspace != null)
                    {
                        int index;

                        foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                        {
                            if (IsSupportDatasource(datasource))
                            {
                                index = this.Add(datasource);

                                // 如果是活动数据源，记录索引
                                if (datasource == activeDatasource)
                                {
                                    selTarIndex = index;
                                }
                            }
                        }
                    }

                    // 选中活动数据源
                    if (selTarIndex >= 0)
                    {
                        this.SelectedItem = this.Items[selTarIndex];
                    }
                    else if (this.Items.Count > 0 && m_autoSelect)
                    {
                        this.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
                // ignored
            }

            // The result is always true, even when populating failed.
            return true;
        }

        /// <summary>
        /// 是否包含指定数据源
        /// </summary>
        /// <param name="datasource"></param>
        /// <returns></returns>
        internal bool ContainsDatasource(Datasource datasource)
        {
            bool contained = false;

            try
            {
                ComboBoxItem comboItem = DatasourceToItemObject(datasource);
                // Membership is by datasource reference through DatasourceToItemObject, not by
                // alias.
                contained = (comboItem != null);
            }
            catch
            {
                // ignored
            }

            return contained;
        }

        internal bool IsSupportDatasourceType(EngineType type)
        {
            bool isSupport = false;
            try
            {
                // With a filter such as { UDB }, only UDB passes; with an empty array every engine
                // type passes.
                if (this.m_engineTypes.Length > 0)
                {
                    foreach (var itemType in m_engineTypes)
                    {
                        if (itemType == type)
                        {
                            isSupport = true;
                            break;
                        }
                    }
                }
                else
                {
                    isSupport = true;
                }
            }
            catch
            {
            }

            return isSupport;
        }

        internal bool IsSupportDatasource(Datasource ds)
        {
            bool isSupport = true;

            try
            {
                // The read-only rule is checked first; a datasource that fails it never reaches
                // the type check.
                if (!m_includeReadOnly)
                {
                    isSupport = !ds.IsReadOnly;
                }
                if (isSupport)
                {
                    isSupport = IsSupportDatasourceType(ds.EngineType);
                }
            }
            catch
            {
            }

            return isSupport;
        }

        /// <summary>
        /// 更新组合框
        /// </summary>
        /// <returns></returns>
        private void UpdateItems()
        {
            //添加数据源
            try
            {
                this.Items.Clear();
                Datasource activeDatasource = GetActiveDatasource();
                // Starts at 0, so the first item is selected when the active datasource is not
                // among the added ones.
                int selIndex = 0;
                int itemIndex;
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (EnginTypes == null || EnginTypes.Length <= 0 || IsSupportDatasource(datasource))
                    {
                        itemIndex = this.Add(datasource);
                        if (datasource == activeDatasource)
                        {
                            selIndex = itemIndex;
                        }
                    }
                }
                if (this.Items.Count > 0 && m_autoSelect)
                {
                    // 默认选择第一个
                    this.SelectedIndex = selIndex;
                }


            }
            catch (Exception ex)
            {
                // Unlike most methods here, failures are reported as the stack trace to the
                // application output instead of being ignored.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        #endregion

        /// <summary>
        /// 更新组合框
        /// </summary>
        /// <param name="datasource">需要更新的数据源</param>
        internal void UpdateComboBoxItem(Datasource datasource)
        {
            ComboBoxItem comboBoxItem = null;

            try
            {
                comboBoxItem = DatasourceToItemObject(datasource);

                if (comboBoxItem != null)
                {
                    // Only the stored name changes; Invalidate makes the owner-drawn text repaint
                    // with the new alias.
                    comboBoxItem.Name = datasource.Alias;

                    // 刷新控件
                    this.Invalidate();
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 数据源对象转换为下拉项对象
        /// </summary>
        /// <param name="datasource"></param>
        internal ComboBoxItem DatasourceToItemObject(Datasource datasource)
        {
            ComboBoxItem itemObject = null;

            try
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    ComboBoxItem item = this.Items[i] as ComboBoxItem;
                    Datasource itemDatasource = ItemObjectToDatasource(item);
                    // Items whose Data is not a Datasource map to null and so can only match a
                    // null argument.
                    if (itemDatasource == datasource)
                    {
                        itemObject = item;
                        break;
                    }
                }
            }
            catch
            {
                // ignored
            }

            return itemObject;
        }

        /// <summary>
        /// 下拉项对象转换为数据源对象
        /// </summary>
        /// <param name="itemObject"></param>
        /// <returns></returns>
        private Datasource ItemObjectToDatasource(ComboBoxItem itemObject)
        {
            Datasource datasource = null;

            try
            {
                // A null item throws here and is caught, giving null; a non-Datasource Data also
                // gives null.
                datasource = itemObject.Data as Datasource;
            }
            catch
            {
                // ignored
            }

            return datasource;
        }

        /// <summary>
        /// 构造组合框的项对象
        /// </summary>
        /// <param name="datasource"></param>
        /// <returns></returns>
        private ComboBoxItem BuildItemObject(Datasource datasource)
        {
            // The alias given here is the Name that Add and Remove(string) compare against.
            return new ComboBoxItem(datasource, datasource.Alias);
        }

        /// <summary>
        /// 获取活动数据源
        /// </summary>
        /// <returns></returns>
        private Datasource GetActiveDatasource()
        {
            Datasource activeDs = null;

            try
            {
                if (Application.ActiveApplication != null && Application.ActiveDatasources != null && Application.ActiveDatasources.Length>0)
                {
                    // 取第一个活动数据源
                    activeDs = Application.ActiveDatasources[0];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return activeDs;
        }

        private int m_dropDownWidth;
        /// <summary>
        /// Engine types the list is restricted to; empty means all.
        /// </summary>
        private EngineType[] m_engineTypes;
        /// <summary>
        /// When false, IsSupportDatasource rejects read-only datasources.
        /// </summary>
        private bool m_includeReadOnly;
        /// <summary>
        /// Controls whether Add, Initialize and UpdateItems select an item automatically.
        /// </summary>
        private bool m_autoSelect;
    }
}
