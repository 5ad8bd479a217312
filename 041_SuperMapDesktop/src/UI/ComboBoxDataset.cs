/*
 * A drop-down that lists the datasets of one datasource and draws each entry with a type icon and
 * a name. Setting Datasource or DatasetTypes rebuilds the list through UpdateItems, which skips
 * chart datasets and types outside the filter, then preselects the application's first active
 * dataset. Each entry is a ComboBoxItem whose Data holds the Dataset, and ItemObjectToDataset and
 * DatasetToItemObject convert between the two. An entry whose Data is not a Dataset counts as the
 * empty first item, so IsFirstItemEmpty, SetPassOnDataset and SelectedDataset all depend on that
 * rule. Most members swallow exceptions and leave the list as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;
using SuperMap.UI;
using SuperMap.Chart;
using StringAlignment = System.Drawing.StringAlignment;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 数据集下拉框
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(ComboBoxDataset), "Resources.Toolbox.ComboBoxDataset.png")]
    public class ComboBoxDataset : SuperMap.Desktop.UI.UIComboBox
    {
        /// <summary>
        /// When true, the list keeps one entry with no dataset at index 0, and the IsFirstItemEmpty
        /// setter adds or removes it.
        /// </summary>
        private bool m_isFirstItemEmpty;
        private Datasource m_datasource;
        private DatasetType[] m_datasetTypes;

        /// <summary>
        /// This goes through the hidden DrawMode property, whose setter always stores
        /// OwnerDrawVariable so that OnDrawItem is called for every entry.
        /// </summary>
        public ComboBoxDataset()
        {
            this.DrawMode = DrawMode.OwnerDrawVariable;
            this.m_isFirstItemEmpty = false;
        }

        /// <summary>
        /// 重写设置下拉宽度方法
        /// </summary>
        protected override void SetDropDownWidth()
        {
            base.SetDropDownWidth();
        }
         
        /// <summary>
        /// 第一个选项显示为空
        /// </summary>
        [DefaultValue(false)]
        public bool IsFirstItemEmpty
        {
            get
            {
                return this.m_isFirstItemEmpty;
            }
            // The setter syncs the items even when the value is unchanged, and UpdateItems relies
            // on this by assigning the property to itself after clearing the list.
            set
            {
                try
                {
                    if (this.m_isFirstItemEmpty != value)
                    {
                        this.m_isFirstItemEmpty = value;
                    }
                    // Index 0 counts as the empty entry when its Data is not a Dataset, so an
                    // entry from SetPassOnDataset also counts and is removed when the flag is
                    // turned off.
                    if (this.Items.Count > 0)
                    {
                        ComboBoxItem item = (this.Items[0]) as ComboBoxItem;
                        Dataset dt = ItemObjectToDataset(item);
                        if (this.m_isFirstItemEmpty)
                        {
                            if (dt != null)
                            {
                                ComboBoxItem itemObject = this.BuildItemObject(null);
                                this.Items.Insert(0, itemObject);
                            }
                        }
                        else if (dt ==null)
                        {
                            // With the flag off and a non-dataset entry at index 0, that entry is
                            // dropped, for example a list of [empty, A, B] becomes [A, B].
                            this.Items.RemoveAt(0);
                        }
                    }
                    else if (this.Items.Count == 0 && this.m_isFirstItemEmpty)
                    {
                        // An empty list gets only the placeholder, which is the state UpdateItems
                        // starts from before adding datasets.
                        ComboBoxItem itemObject = this.BuildItemObject(null);
                        this.Items.Insert(0, itemObject);
                    }
                }
                catch
                {
                    //ignore;
                }
            }
        }
       
        #region 类的属性

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        internal new bool AutoDropDownWidth
        {
            get
            {
                return base.AutoDropDownWidth;
            }
            set
            {
                // The assigned value is ignored and the base property is always set to true.
                base.AutoDropDownWidth = true;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new DrawMode DrawMode
        {
            get
            {
                return base.DrawMode;
            }
            internal set
            {
                // Whatever is assigned, the base mode is always OwnerDrawVariable, because the
                // custom drawing in OnDrawItem needs it.
                base.DrawMode = DrawMode.OwnerDrawVariable;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string SelectedText
        {
            get
            {
                string result = string.Empty;
                // Returns the stored item name rather than the text box contents, and an empty
                // string when nothing is selected or the entry is not a ComboBoxItem.
                if (this.SelectedIndex>=0 && this.Items.Count>0)
                {
                    ComboBoxItem item = this.Items[this.SelectedIndex] as ComboBoxItem;
                    if (item!=null)
                    {
                        result = item.Name;
                    }
                }
                return result; 
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Dataset SelectedDataset
        {
            get
            {
                Dataset result = null;
                    try
                    {
                        // Yields null for the empty first entry or a pass-on entry as well as for
                        // no selection.
                        result = this.ItemObjectToDataset(this.SelectedItem as ComboBoxItem);
                    }
                    catch
                    {
                        // ignore
                    }
                return result;
            }
            set
            {
                try
                {
                    if (value != null)
                    {
                        // If the dataset is not in the list, DatasetToItemObject returns null and
                        // the selection is cleared.
                        this.SelectedItem = this.DatasetToItemObject(value);
                    }
                    else
                    {
                        this.SelectedItem = null;
                    }
                }
                catch
                {
                    //ignore;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Datasource Datasource
        {
            get
            {
                return this.m_datasource;
            }
            set
            {
                this.m_datasource = value;
                // Each assignment rebuilds the whole list, even when the same datasource is
                // assigned again.
                this.UpdateItems();

            }
        }

        /// <summary>
        /// 支持的数据集类型，null表示所有
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DatasetType[] DatasetTypes
        {
            get
            {
                return this.m_datasetTypes;
            }
            set
            {
                // Null or an empty array means every dataset type is listed, and a new array also
                // triggers a full rebuild.
                this.m_datasetTypes = value;
                this.UpdateItems();
            }
        }

        /// <summary>
        /// When false, UpdateItems fills the list but does not change SelectedIndex.
        /// </summary>
        private bool m_autoSelect = true;
        /// <summary>
        /// 自动选中活动数据集
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true)]
        internal bool AutoSelectActiveDataset
        {
            get
            {
                return this.m_autoSelect;
            }
            set
            {
                this.m_autoSelect = value;
            }
        }

        #endregion

        #region 方法
        /// <summary>
        /// 重绘，显示矢量图标和名称
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                // Skips the -1 index that WinForms passes when there is no item to draw.
                if (e.Index >= 0 && e.Index < this.Items.Count)
                {
                    //最先的一部分，就是让绘制的文本显示的更清晰(LCD方式)；
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                    // 绘制背景
                    Brush backBrush = null;
                    Brush foreBrush = null;
                    // 灰掉的时候
                    if (!this.Enabled)
                    {
                        foreBrush = new SolidBrush(Color.Gray);
                        backBrush = new SolidBrush(SystemColors.Control);
                    }
                    else
                    {
                        backBrush = new SolidBrush(e.BackColor);
                        foreBrush = new SolidBrush(e.ForeColor);
                    }
                    // A disabled control is painted gray on the system control color, ignoring the
                    // colors that the selection state would give.
                    e.Graphics.FillRectangle(backBrush, e.Bounds);
                    if (backBrush != null)
                    {
                        backBrush.Dispose();
                    }

                    ComboBoxItem item = this.Items[e.Index] as ComboBoxItem;
                    // For an entry with no dataset, such as a pass-on item, dataset is null, so
                    // only the entry's own Image and Name are drawn.
                    Dataset dataset = ItemObjectToDataset(this.Items[e.Index] as ComboBoxItem);
                    Image icon = item.Image;

                    string displayName = item.Name;

                    //数据集类型图片
                    if (dataset != null)
                    {
                        // The entry's own Image takes priority, and only when it is missing is the
                        // icon looked up in the resources by dataset type.
                        if (icon == null)
                        {
                            string imageKey = WorkspaceManagerImageList.GetImageKeyDataset(dataset.Type, WorkspaceTreeNodeStatus.Normal);
                            icon = UI.Properties.ControlsResources.ResourceManager.GetObject(imageKey) as Image;
                        }
                        if (displayName == null || displayName.Equals(String.Empty))
                        {
                            displayName = dataset.Name;
                        }
                    }

                    // 绘制图标
                    Rectangle rec = new Rectangle();
                    {
                        // The icon is a square as tall as the row and inset by 2 px, so a row 16
                        // px high at x = 0 draws the icon from x = 2 to x = 18.
                        rec.Location = new Point(e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                        rec.Width = e.Bounds.Height;
                        rec.Height = e.Bounds.Height;
                    }
                    if (icon != null)
                    {
                        e.Graphics.DrawImage(icon, rec);
                    }

                    // 绘制自定义文本
                    StringFormat sf = new StringFormat();
                    sf.LineAlignment = StringAlignment.Center;
                    RectangleF titleRect = new RectangleF();
                    {
                        // The text starts 2 px right of the icon and is trimmed by 1 px top and
                        // bottom, then centered vertically through LineAlignment.
                        titleRect.Location = new Point(rec.Right + 2, e.Bounds.Top + 1);
                        titleRect.Height = e.Bounds.Height - 2;
                    }
                    e.Graphics.DrawString(displayName, e.Font, foreBrush, titleRect, sf);
                    if (foreBrush != null)
                    {
                        foreBrush.Dispose();
                    }
                }
            }
            catch
            {
                // ignore
            }

        }
        #endregion

        #region 函数

        /// <summary>
        /// 创建数据集对应的选项对象
        /// </summary>
        /// <param name="dataset">指定的数据集，为null时返回默认的数组集选项对象</param>
        /// <returns></returns>
        private ComboBoxItem BuildItemObject(Dataset dataset)
        {
            // A null dataset yields the placeholder entry with an empty name, which OnDrawItem
            // draws as a blank row.
            string name = string.Empty;
            if (dataset != null)
            {
                name = dataset.Name;
            }

            return new ComboBoxItem(dataset, name);
        }

        /// <summary>
        /// 数据集对应的选项对象转为数据集
        /// </summary>
        /// <param name="itemObject"></param>
        /// <returns></returns>
        Dataset ItemObjectToDataset(ComboBoxItem itemObject)
        {
            Dataset result = null;

            try
            {
                if (itemObject != null)
                {
                    // The as-cast turns any non-Dataset Data into null, and that is what makes an
                    // entry count as the empty or pass-on item.
                    result = itemObject.Data as Dataset;
                }
            }
            catch
            {
                // ignore
            }

            return result;
        }

        /// <summary>
        /// 数据集转为选项对象
        /// 如果存在，返回数据集对应的选项对象，否则返回null
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        internal ComboBoxItem DatasetToItemObject(Dataset dataset)
        {
            ComboBoxItem result = null;
            try
            {
                foreach (ComboBoxItem item in this.Items)
                {
                    Dataset itemDataset = ItemObjectToDataset(item);
                    // Compares by reference and returns the first match, so passing null returns
                    // the first entry with no dataset, such as the empty first item.
                    if (itemDataset == dataset)
                    {
                        result = item;
                        break;
                    }
                }
            }
            catch
            {
                // ignore
            }

            return result;
        }

        /// <summary>
        /// 过渡数据集设置为首选项
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        internal void SetPassOnDataset(string name,DatasetType type)
        {
            // Inserts a name-only entry at index 0 with the icon for the given type, and an empty
            // name adds nothing.
            if (!name.Equals(String.Empty))
            {
                ComboBoxItem item = new ComboBoxItem(null,name);
                string key = WorkspaceManagerImageList.GetImageKeyDataset(type, WorkspaceTreeNodeStatus.Normal);
                Image img = UI.Properties.ControlsResources.ResourceManager.GetObject(key) as Image;
                item.Image = img;
                this.Items.Insert(0, item);
            }
        }

        /// <summary>
        /// 更新数据集显示项
        /// </summary>
        private void UpdateItems()
        {
            try
            {
                // Clearing also removes any pass-on entry, so SetPassOnDataset must be called
                // again after a rebuild.
                this.Items.Clear();
                // Self-assignment re-runs the setter on the now empty list, which inserts the
                // placeholder when IsFirstItemEmpty is true.
                this.IsFirstItemEmpty = this.IsFirstItemEmpty;

                // Defaults to index 0, which is the placeholder when there is one and otherwise
                // the first listed dataset.
                int selectedIndex = 0;

                if (this.Datasource != null)
                {
                    // Read once before the loop and matched by reference against each dataset that
                    // is added.
                    Dataset dataset = this.GetActiveDataset();
                    try
                    {
                        foreach (Dataset item in this.Datasource.Datasets)
                        {
                            // The wrapper is disposed on every pass, and datasets it reports as
                            // chart datasets are left out.
                            using (S57DatasetExtInfo chartDataset = new S57DatasetExtInfo(item))
                            {
                                if (!chartDataset.IsChartDataset())
                                {
                                    DatasetType type = item.Type;
                                    // This check only runs when a non-empty type filter is set,
                                    // and IsSupportDatasetType then does the matching.
                                    if (this.DatasetTypes != null && this.DatasetTypes.Length > 0 && !this.IsSupportDatasetType(type))
                                    {
                                        continue;
                                    }

                                    // Add returns the real list index, which already accounts for
                                    // a placeholder at index 0, so [empty, A, B] with B active
                                    // selects index 2.
                                    int index = this.Add(item);
                                    if (item == dataset)
                                    {
                                        selectedIndex = index;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        // If the datasource's datasets cannot be enumerated, the method leaves the
                        // partly filled list without selecting anything.
                        return;
                    }
                }


                // With a placeholder and no active dataset found, this selects the empty entry.
                if (this.Items.Count > 0 && m_autoSelect)
                {
                    this.SelectedIndex = selectedIndex;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断数据集的类型是否支持
        /// 如果支持返回true，否则返回false
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool IsSupportDatasetType(DatasetType type)
        {
            bool result = false;
            try
            {
                // A null or empty filter accepts every type, and otherwise the type must appear in
                // the array.
                if (this.m_datasetTypes == null || (this.m_datasetTypes != null && this.m_datasetTypes.Length == 0))
                {
                    //如果当前传入的数据集类型为null指可以支持所有数据集类型，返回true
                    result = true;
                }
                else
                {
                    for (int i = 0; i < this.m_datasetTypes.Length; i++)
                    {
                        if (this.m_datasetTypes[i] == type)
                        {
                            result = true;
                            break;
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
        /// 获取活动数据集
        /// </summary>
        /// <returns></returns>
        private Dataset GetActiveDataset()
        {
            Dataset dataset = null;

            try
            {
                // Only the first of the application's active datasets is used, and null is
                // returned when there are none.
                if (Application.ActiveApplication != null && Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0)
                {
                    dataset = Application.ActiveDatasets[0];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return dataset;
        }

        /// <summary>
        /// 从控件中移除数据集
        /// </summary>
        /// <param name="datasetName">数据集名称</param>
        public void Remove(string datasetName)
        {
            try
            {
                foreach (ComboBoxItem item in Items)
                {
                    // Matches by display name and removes only the first match, and the break also
                    // stops enumeration before the changed collection is used again.
                    if (item.Name.Equals(datasetName))
                    {
                        Items.Remove(item);
                        break;
                    }
                }
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// 从控件中移除数据集
        /// </summary>
        /// <param name="dataset">数据集</param>
        public void Remove(Dataset dataset)
        {
            try
            {
                // When the dataset is not listed, Remove gets null and the list is left unchanged.
                this.Items.Remove(DatasetToItemObject(dataset));
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// 将指定的数据添加到控件中
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        public int Add(Dataset dataset)
        {
            int index = -1;
            try
            {
                // Returns -1 when the add throws, and the index from Items.Add otherwise.
                index = this.Items.Add(BuildItemObject(dataset));
            }
            catch
            {
                // ignore
            }

            return index;
        }

        /// <summary>
        /// 将指定的数据一次性添加到控件中
        /// </summary>
        /// <param name="datasets"></param>
        public void AddRange(Dataset[] datasets)
        {
            try
            {
                List<ComboBoxItem> newItems = new List<ComboBoxItem>();
                foreach (Dataset dataset in datasets)
                {
                    // A null element in the array adds a placeholder entry, and the items are
                    // added in one call only after all of them are built.
                    newItems.Add(BuildItemObject(dataset));
                }
                this.Items.AddRange(newItems.ToArray());
            }
            catch
            {
                // ignore
            }
        }
        #endregion
    }
}
