/*
 * A WinForms user control for the item list of a unique-value thematic map, vector or grid: it
 * lets the user move values between an unshown list and a shown list, and type in new values. Each
 * kind keeps two themes: the shown theme holds the displayed items, and the full theme holds every
 * known value for the current layer and is cached per layer in m_layerAndTheme. Callers set
 * UniqueType, assign ThemeUnique, call SetThemeFromLayer and then ShowThemeUniqueItems, which
 * fills the two list boxes from those themes. After that, the button and double-click handlers
 * keep the list boxes and themes in step. The color, reverse and sort methods edit the themes in
 * place, and most of them act only on the vector kind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Mapping;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Every public member branches on m_themeUniqueType, so a value other than VectorUnique or
    /// GridUnique makes the methods do nothing, ThemeUnique return null and ThemeUniqueCount return
    /// 0.
    /// </summary>
    internal class ThemeUniqueItemAddManager : UIUserControl
    {
        //主要属性和变量
        public enum ThemeUniqueType
        {
            /// <summary>
            /// No member is 0, so default(ThemeUniqueType) matches neither branch anywhere in the
            /// class.
            /// </summary>
            VectorUnique = 1,
            GridUnique = 2,
        }

        /// <summary>
        /// Only the close handler uses this; while it is null, closing does nothing.
        /// </summary>
        private ToolStripDropDown m_toolStripDropDown;//显示时的控件
        /// <summary>
        /// Chooses which pair of themes every method reads and writes; it defaults to vector.
        /// </summary>
        private ThemeUniqueType m_themeUniqueType = ThemeUniqueType.VectorUnique;//当前唯一值专题图类型
        /// <summary>
        /// Items in this theme are the ones listed in the shown list box; the ThemeUnique setter
        /// replaces the whole object rather than copying into it.
        /// </summary>
        private ThemeUnique m_themeVectorUnique = new ThemeUnique();//当前显示的矢量专题图
        /// <summary>
        /// The grid counterpart of the shown vector theme, also replaced wholesale by the
        /// ThemeUnique setter.
        /// </summary>
        private ThemeGridUnique m_themeGridUnique = new ThemeGridUnique();//当前显示的栅格专题图
        /// <summary>
        /// The first visit to a layer stores a copy of layer.Theme; later visits reuse that entry,
        /// so values found or added for a layer persist while this control lives.
        /// </summary>
        private Dictionary<Layer, Theme> m_layerAndTheme = new Dictionary<Layer, Theme>();//图层和对应专题图
        /// <summary>
        /// Set by SetThemeFromLayer; UpdateThemeUniqueItemCaption indexes the cache with it, so
        /// that method needs a layer that SetThemeFromLayer has already added.
        /// </summary>
        private Layer m_currentLayer;//当前操作的图层
        /// <summary>
        /// After SetThemeFromLayer this is the same object stored in m_layerAndTheme, so edits made
        /// through it also change the cached entry.
        /// </summary>
        private ThemeUnique m_CurrentFullThemeVectorUnique = new ThemeUnique();//辅助专题图,记录当前单值专题图的各个值
        /// <summary>
        /// For grids, after SetThemeFromLayer this also refers to the cached entry for the current
        /// layer, so edits through it change that entry.
        /// </summary>
        private ThemeGridUnique m_CurrentFullThemeGridUnique = new ThemeGridUnique();//辅助专题图，记录当前栅格单值专题图的各个值

        /// <summary>
        /// The designer texts of the group boxes and the add button are replaced with localized
        /// resources; the two move buttons keep "&gt;&gt;" and "&lt;&lt;".
        /// </summary>
        public ThemeUniqueItemAddManager()
        {
            this.InitializeComponent();

            //国际化
            this.m_groupBoxUnShownItems.Text = Properties.ControlsResources.String_ThemeUnique_UnShownItems;
            this.m_groupBoxShownItems.Text = Properties.ControlsResources.String_ThemeUnique_ShownItems;
            this.m_ButtonAddNew.Text = (Desktop.Properties.Resources.String_ToolBar_Add);
        }

        #region 基本属性的get,set
        /// <summary>
        /// The setter only stores the reference; no events are hooked to the drop-down.
        /// </summary>
        public ToolStripDropDown ToolStripDropDown
        {
            get
            {
                return this.m_toolStripDropDown;
            }
            set
            {
                this.m_toolStripDropDown = value;
            }
        }

        /// <summary>
        /// Changing the type does not reload anything; the themes and lists change only on later
        /// calls such as ShowThemeUniqueItems.
        /// </summary>
        public ThemeUniqueType UniqueType
        {
            get
            {
                return this.m_themeUniqueType;
            }
            set
            {
                this.m_themeUniqueType = value;
            }
        }

        /// <summary>
        /// The getter returns the live shown theme, so later edits made here are visible to the
        /// caller. The setter casts by the current type, so the type must be set first; for
        /// example, a ThemeGridUnique assigned while the type is VectorUnique throws
        /// InvalidCastException.
        /// </summary>
        public Theme ThemeUnique
        {
            get
            {
                Theme theme = null;
                if (this.m_themeUniqueType == ThemeUniqueType.VectorUnique)
                {
                    theme = this.m_themeVectorUnique;
                }
                else if (this.m_themeUniqueType == ThemeUniqueType.GridUnique)
                {
                    theme = this.m_themeGridUnique;
                }
                return theme;
            }
            set
            {
                if (this.m_themeUniqueType == ThemeUniqueType.VectorUnique)
                {
                    this.m_themeVectorUnique = (ThemeUnique)value;
                }
                else if (this.m_themeUniqueType == ThemeUniqueType.GridUnique)
                {
                    this.m_themeGridUnique = (ThemeGridUnique)value;
                }
            }
        }

        /// <summary>
        /// Counts the full theme, not the shown one, so values sitting in the unshown list are
        /// included.
        /// </summary>
        public int ThemeUniqueCount
        {
            get
            {
                int count = 0;
                if (this.m_themeUniqueType == ThemeUniqueType.VectorUnique)
                {
                    count = this.m_CurrentFullThemeVectorUnique.Count;
                }
                else if (this.m_themeUniqueType == ThemeUniqueType.GridUnique)
                {
                    count = this.m_CurrentFullThemeGridUnique.Count;
                }
                return count;
            }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// Each colors[i] goes onto full-theme item i, so colors.Count must not exceed the full
        /// theme's Count. For vectors, dataset must be a DatasetVector because its Type decides
        /// which color is written. Example: a region dataset with full items A,B, colors red,blue
        /// and shown items [B] ends with fill red on A, fill blue on full B, and fill blue on shown
        /// B.
        /// </summary>
        public void SetThemeUniqueColors(Colors colors, Dataset dataset)
        {
            if (this.m_themeUniqueType == ThemeUniqueType.VectorUnique)
            {
                DatasetType type = (dataset as DatasetVector).Type;
                for (int i = 0; i < colors.Count; i++)
                {
                    // Region and Region3D items get the fill color; every other vector type gets
                    // the line color.
                    if (type == DatasetType.Region || type == DatasetType.Region3D)//面数据集修改填充色
                    {
                        this.m_CurrentFullThemeVectorUnique[i].Style.FillForeColor = colors[i];
                    }
                    else//线，点数据集让其修改线颜色
                    {
                        this.m_CurrentFullThemeVectorUnique[i].Style.LineColor = colors[i];
                    }
                    // Both fill and line colors are copied from the full item, so the shown item's
                    // other color is also reset to the full item's value; only the first shown
                    // item with that unique is updated.
                    for (int j = 0; j < this.m_themeVectorUnique.Count; j++)
                    {
                        if (this.m_CurrentFullThemeVectorUnique[i].Unique.Equals(this.m_themeVectorUnique[j].Unique))
                        {
                            this.m_themeVectorUnique[j].Style.FillForeColor = this.m_CurrentFullThemeVectorUnique[i].Style.FillForeColor;
                            this.m_themeVectorUnique[j].Style.LineColor = this.m_CurrentFullThemeVectorUnique[i].Style.LineColor;
                            break;
                        }
                    }

                }
            }
            else if (this.m_themeUniqueType == ThemeUniqueType.GridUnique)
            {
                // Grid items have one Color; it is written to full item i and then copied to the
                // first shown item with the same unique value.
                for (int i = 0; i < colors.Count; i++)
                {
                    this.m_CurrentFullThemeGridUnique[i].Color = colors[i];
                    for (int j = 0; j < this.m_themeGridUnique.Count; j++)
                    {
                        if (this.m_CurrentFullThemeGridUnique[i].Unique.Equals(this.m_themeGridUnique[j].Unique))
                        {
                            this.m_themeGridUnique[j].Color = this.m_CurrentFullThemeGridUnique[i].Color;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Grid themes are left untouched. Each vector theme is first copied with the copy
        /// constructor because Clear empties the same object, and is then refilled from the copy's
        /// last item to its first, so [A,B,C] becomes [C,B,A]. The full and shown themes are
        /// reversed independently.
        /// </summary>
        public void ReverseItemIndex()
        {
            try
            {
                if (this.m_themeUniqueType == ThemeUniqueType.VectorUnique)
                {
                    ThemeUnique fullThemeTemp = new ThemeUnique(this.m_CurrentFullThemeVectorUnique);
                    this.m_CurrentFullThemeVectorUnique.Clear();
                    for (int i = fullThemeTemp.Count - 1; i >= 0; i--)
                    {
                        this.m_CurrentFullThemeVectorUnique.Add(new ThemeUniqueItem(fullThemeTemp[i]));
                    }

                    fullThemeTemp = new ThemeUnique(this.m_themeVectorUnique);
                    this.m_themeVectorUnique.Clear();
                    for (int i = fullThemeTemp.Count - 1; i >= 0; i--)
                    {
                        this.m_themeVectorUnique.Add(new ThemeUniqueItem(fullThemeTemp[i]));
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output window, and a theme cleared before
                // the failure stays as far as it was rebuilt.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Swaps styles between mirrored positions of the shown vector theme while each unique
        /// stays in place; the full theme keeps its styles. With 5 items, max is 4 and 5/2 is 2, so
        /// pairs (0,4) and (1,3) swap and index 2 keeps its style.
        /// </summary>
        public void ReverseColorScheme()
        {
            try
            {
                if (this.m_themeUniqueType == ThemeUniqueType.VectorUnique)
                {
                    int ruangeCountMax = this.m_themeVectorUnique.Count - 1;
                    int ruangeCount = this.m_themeVectorUnique.Count / 2;
                    for (int i = 0; i < ruangeCount; i++)
                    {
                        // Item i's style is cloned before it is overwritten, otherwise both ends
                        // would end up with the same style.
                        GeoStyle geoStyleTemp = this.m_themeVectorUnique[i].Style.Clone();
                        this.m_themeVectorUnique[i].Style = this.m_themeVectorUnique[ruangeCountMax - i].Style.Clone();
                        this.m_themeVectorUnique[ruangeCountMax - i].Style = geoStyleTemp;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Vector only. Both themes are sorted separately: copies of their items go into a List,
        /// are ordered by UniqueItemCompare, and are added back after Clear.
        /// </summary>
        public void SortItemAsc()
        {
            try
            {
                if (this.m_themeUniqueType == ThemeUniqueType.VectorUnique)
                {
                    List<ThemeUniqueItem> fullThemeDesc = new List<ThemeUniqueItem>();
                    for (int i = 0; i < this.m_CurrentFullThemeVectorUnique.Count; i++)
                    {
                        fullThemeDesc.Add(new ThemeUniqueItem(this.m_CurrentFullThemeVectorUnique[i]));
                    }
                    // The sorted copies are the only holders of the items once Clear runs, so the
                    // order of copy, sort, clear and refill matters.
                    fullThemeDesc.Sort(new UniqueItemCompare());
                    this.m_CurrentFullThemeVectorUnique.Clear();
                    for (int i = 0; i < fullThemeDesc.Count; i++)
                    {
                        this.m_CurrentFullThemeVectorUnique.Add(fullThemeDesc[i]);
                    }

                    fullThemeDesc = new List<ThemeUniqueItem>();
                    for (int i = 0; i < this.m_themeVectorUnique.Count; i++)
                    {
                        fullThemeDesc.Add(new ThemeUniqueItem(this.m_themeVectorUnique[i]));
                    }
                    fullThemeDesc.Sort(new UniqueItemCompare());
                    this.m_themeVectorUnique.Clear();
                    for (int i = 0; i < fullThemeDesc.Count; i++)
                    {
                        this.m_themeVectorUnique.Add(fullThemeDesc[i]);
                    }
                }
            
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Uses the same comparer as SortItemAsc but refills each theme from the last sorted item
        /// to the first, giving the reverse of that order.
        /// </summary>
        public void SortItemDesc()
        {
            try
            {
                if (this.m_themeUniqueType == ThemeUniqueType.VectorUnique)
                {
                    List<ThemeUniqueItem> fullThemeAsc = new List<ThemeUniqueItem>();
                    for (int i = 0; i < this.m_CurrentFullThemeVectorUnique.Count; i++)
                    {
                        fullThemeAsc.Add(new ThemeUniqueItem(this.m_CurrentFullThemeVectorUnique[i]));
                    }
                    fullThemeAsc.Sort(new UniqueItemCompare());
                    this.m_CurrentFullThemeVectorUnique.Clear();
                    for (int i = fullThemeAsc.Count - 1; i >= 0; i--)
                    {
                        this.m_CurrentFullThemeVectorUnique.Add(fullThemeAsc[i]);
                    }

                    fullThemeAsc = new List<ThemeUniqueItem>();
                    for (int i = 0; i < this.m_themeVectorUnique.Count; i++)
                    {
                        fullThemeAsc.Add(new ThemeUniqueItem(this.m_themeVectorUnique[i]));
                    }
                    fullThemeAsc.Sort(new UniqueItemCompare());
                    this.m_themeVectorUnique.Clear();
                    for (int i = fullThemeAsc.Count - 1; i >= 0; i--)
                    {
                        this.m_themeVectorUnique.Add(fullThemeAsc[i]);
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The grid path ignores the dataset. For vectors, a dataset that is not a DatasetVector
        /// becomes null, and the field scan is then skipped.
        /// </summary>
        public void ShowThemeUniqueItems(Dataset dataset)
        {
            if (this.m_themeUniqueType == ThemeUniqueType.VectorUnique)
            {
                this.ShowThemeVectorUniqueItems(dataset as DatasetVector);
            }
            else if (this.m_themeUniqueType == ThemeUniqueType.GridUnique)
            {
                this.ShowThemeGridUniqueItems();
            }
        }

        /// <summary>
        /// Renames the first item whose caption equals oldCaption, once in the cached full theme
        /// for m_currentLayer and once in the shown theme, each searched on its own. Any exception,
        /// such as a null m_currentLayer or a layer not yet cached, is swallowed and leaves the
        /// captions unchanged.
        /// </summary>
        public void UpdateThemeUniqueItemCaption(string oldCaption, string newCaption)
        {

            try
            {
                int index;
                if (this.m_themeUniqueType == ThemeUniqueType.VectorUnique)
                {
                    // After SetThemeFromLayer the cached entry is the same object as the full
                    // theme, so this edits m_CurrentFullThemeVectorUnique directly.
                    ThemeUnique fullTheme = this.m_layerAndTheme[m_currentLayer] as ThemeUnique;
                    index = 0;
                    while (index < fullTheme.Count)
                    {
                        if (fullTheme[index].Caption == oldCaption)
                        {
                            fullTheme[index].Caption = newCaption;
                            break;
                        }
                        index++;
                    }

                    index = 0;
                    while (index < this.m_themeVectorUnique.Count)
                    {
                        if (this.m_themeVectorUnique[index].Caption == oldCaption)
                        {
                            this.m_themeVectorUnique[index].Caption = newCaption;
                            break;
                        }
                        index++;
                    }
                }
                else if (this.m_themeUniqueType == ThemeUniqueType.GridUnique)
                {
                    ThemeGridUnique fullTheme = this.m_layerAndTheme[m_currentLayer] as ThemeGridUnique;
                    index = 0;
                    while (index < fullTheme.Count)
                    {
                        if (fullTheme[index].Caption == oldCaption)
                        {
                            fullTheme[index].Caption = newCaption;
                            break;
                        }
                        index++;
                    }
                    index = 0;
                    while (index < m_themeGridUnique.Count)
                    {
                        if (this.m_themeGridUnique[index].Caption == oldCaption)
                        {
                            this.m_themeGridUnique[index].Caption = newCaption;
                            break;
                        }
                        index++;
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// A null layer is stored but leaves both full themes as they were. Otherwise the layer's
        /// cached full theme becomes the current one, and it is created from a copy of layer.Theme
        /// on first visit. The vector branch compares expressions with the shown theme, so
        /// ThemeUnique should be assigned before this call.
        /// </summary>
        public void SetThemeFromLayer(Layer layer)
        {
            this.m_currentLayer = layer;
            if (this.m_currentLayer != null && this.m_layerAndTheme != null)
            {
                if (this.m_themeUniqueType == ThemeUniqueType.VectorUnique)
                {
                    //如果还没有添加到字典中，则添加，如果发生了改变。则更新
                    if (!this.m_layerAndTheme.ContainsKey(this.m_currentLayer))
                    {
                        this.m_layerAndTheme.Add(this.m_currentLayer, new ThemeUnique(this.m_currentLayer.Theme as ThemeUnique));
                    }
                    else if (this.m_CurrentFullThemeVectorUnique != null && this.m_CurrentFullThemeVectorUnique.UniqueExpression != this.m_themeVectorUnique.UniqueExpression)
                    {
                        this.m_layerAndTheme[this.m_currentLayer] = new ThemeUnique(this.m_themeVectorUnique);
                    }

                    this.m_CurrentFullThemeVectorUnique = this.m_layerAndTheme[this.m_currentLayer] as SuperMap.Mapping.ThemeUnique;
                }
                else if (this.m_themeUniqueType == ThemeUniqueType.GridUnique)
                {
                    // The grid branch has no expression check, so an already cached grid entry is
                    // reused unchanged.
                    if (!this.m_layerAndTheme.ContainsKey(this.m_currentLayer))
                    {
                        this.m_layerAndTheme.Add(this.m_currentLayer, new ThemeGridUnique(this.m_currentLayer.Theme as ThemeGridUnique));
                    }
                    this.m_CurrentFullThemeGridUnique = this.m_layerAndTheme[this.m_currentLayer] as SuperMap.Mapping.ThemeGridUnique;
                }
            }
        }
        #endregion

        #region 控件事件和方法

        /// <summary>
        /// Closes the hosting drop-down when one has been assigned.
        /// </summary>
        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            if (this.m_toolStripDropDown != null)
            {
                this.m_toolStripDropDown.Close();
            }
        }

        /// <summary>
        /// Only spaces are trimmed, not tabs. Blank input adds nothing, but the text box is cleared
        /// either way. Vector text goes straight to the shown list. Grid text must parse as a
        /// double, or the add fails silently inside AddThemeGridUniqueItem.
        /// </summary>
        private void m_ButtonAddNew_Click(object sender, EventArgs e)
        {
            if (this.m_themeUniqueType == ThemeUniqueType.VectorUnique)
            {
                if (!this.m_textBoxAddNew.Text.Trim(' ').Equals(string.Empty))
                {
                    this.AddThemeVectorUniqueItem(this.m_textBoxAddNew.Text.Trim(' '), false);
                }
                m_textBoxAddNew.Text = "";
            }
            else if (this.m_themeUniqueType == ThemeUniqueType.GridUnique)
            {
                if (!this.m_textBoxAddNew.Text.Trim(' ').Equals(string.Empty))
                {
                    this.AddThemeGridUniqueItem(this.m_textBoxAddNew.Text.Trim(' '));
                }
                m_textBoxAddNew.Text = "";
            }
        }

        //双击未选中项，添加到选中项
        private void m_listBoxUnShownItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a double-click on an item that is already selected acts, and it moves every
            // selected item, not just the clicked one; a click below the last item does nothing.
            for (int i = 0; i < this.m_listBoxUnShownItems.Items.Count; i++)
            {
                if (this.m_listBoxUnShownItems.GetItemRectangle(i).Contains(e.Location))
                {
                    if (this.m_listBoxUnShownItems.GetSelected(i))
                    {
                        this.m_buttonAddUniqueItems_Click(null, null);
                        return;
                    }
                }
            }
        }
        //双击选中项，移除到未选中项
        private void m_listBoxShownItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Mirrors the unshown list's double-click: a click on a selected item runs the "<<"
            // handler for all selected items.
            for (int i = 0; i < this.m_listBoxShownItems.Items.Count; i++)
            {
                if (this.m_listBoxShownItems.GetItemRectangle(i).Contains(e.Location))
                {
                    if (this.m_listBoxShownItems.GetSelected(i))
                    {
                        this.m_buttonDelUniqueItems_Click(null, null);
                        return;
                    }
                }
            }
        }

        //选中新添加项
        private void m_buttonAddUniqueItems_Click(object sender, EventArgs e)
        {
            // Each add call removes its item from the unshown list, and so from SelectedItems. The
            // inner for loop therefore skips items as indices shift, and the outer while repeats
            // until the selection is empty. The loop ends only because each pass removes at least
            // one item.
            while (this.m_listBoxUnShownItems.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.m_listBoxUnShownItems.SelectedItems.Count; i++)
                {
                    Object selectedItem = this.m_listBoxUnShownItems.SelectedItems[i];
                    if (this.m_themeUniqueType == ThemeUniqueType.VectorUnique && this.m_CurrentFullThemeVectorUnique != null)
                    {
                        // Passing false sends the value to the shown side;
                        // AddThemeVectorUniqueItem takes the matching full-theme item's style if
                        // one exists.
                        AddThemeVectorUniqueItem(selectedItem.ToString(), false);

                    }
                    else if (this.m_themeUniqueType == ThemeUniqueType.GridUnique && this.m_CurrentFullThemeGridUnique != null)
                    {
                        AddThemeGridUniqueItem(selectedItem.ToString());
                    }
                }
            }
        }

        //删除选中项
        private void m_buttonDelUniqueItems_Click(object sender, EventArgs e)
        {
            // Each selected shown item moves to the unshown list box, and the while loop repeats
            // because removals shift SelectedItems. Vector items are removed from the shown theme
            // after their style is copied back; grid items are matched numerically.
            while (this.m_listBoxShownItems.SelectedItems.Count > 0)
            {
                for (int i = 0; i < this.m_listBoxShownItems.SelectedItems.Count; i++)
                {
                    Object selectedItem = this.m_listBoxShownItems.SelectedItems[i];
                    this.m_listBoxUnShownItems.Items.Add(selectedItem);
                    this.m_listBoxShownItems.Items.Remove(selectedItem);
                    if (this.m_themeUniqueType == ThemeUniqueType.VectorUnique && this.m_CurrentFullThemeVectorUnique != null)
                    {
                        for (int j = 0; j < this.m_themeVectorUnique.Count; j++)
                        {
                            // Vector uniques are strings compared by exact text with the list
                            // item's ToString.
                            if (this.m_themeVectorUnique[j].Unique.Equals(selectedItem.ToString()))
                            {
                                for (int k = 0; k < this.m_CurrentFullThemeVectorUnique.Count; k++)
                                {
                                    if (this.m_CurrentFullThemeVectorUnique[k].Unique.Equals(selectedItem.ToString()))
                                    {
                                        // The style is copied back so that a value moved out and
                                        // later moved in again keeps the colors it had while
                                        // shown, since AddThemeVectorUniqueItem copies from the
                                        // full item.
                                        this.m_CurrentFullThemeVectorUnique[k].Style = this.m_themeVectorUnique[j].Style;
                                        this.m_CurrentFullThemeVectorUnique[k].Unique = this.m_themeVectorUnique[j].Unique;
                                        break;
                                    }
                                }
                                this.m_themeVectorUnique.Remove(j);
                            }
                        }
                    }
                    else if (this.m_themeUniqueType == ThemeUniqueType.GridUnique)
                    {
                        for (int j = 0; j < this.m_themeGridUnique.Count; j++)
                        {
                            // Grid list items are doubles from the theme or strings typed by the
                            // user, so the text is parsed and compared numerically with
                            // _Toolkit.IsZero on the difference; text that does not parse removes
                            // nothing.
                            double uniqueValue = 0;
                            if (double.TryParse(selectedItem.ToString(), out uniqueValue))
                            {
                                if (_Toolkit.IsZero(this.m_themeGridUnique[j].Unique - uniqueValue))
                                {
                                    this.m_themeGridUnique.Remove(j);
                                }
                            }
                        }
                    }
                }
            }
        }

        //显示矢量专题图的唯一值
        private void ShowThemeVectorUniqueItems(DatasetVector datasetVector)
        {
            try
            {
                this.m_listBoxShownItems.Items.Clear();
                int i;
                if (this.m_themeVectorUnique != null)
                {
                    for (i = 0; i < this.m_themeVectorUnique.Count; i++)
                    {
                        this.m_listBoxShownItems.Items.Add(this.m_themeVectorUnique[i].Unique);
                    }
                }
                this.m_listBoxUnShownItems.Items.Clear();
                bool isShown;
                int j;
                if (this.m_CurrentFullThemeVectorUnique != null)
                {
                    for (i = 0; i < this.m_CurrentFullThemeVectorUnique.Count; i++)
                    {
                        isShown = false;
                        for (j = 0; j < this.m_themeVectorUnique.Count; j++)
                        {
                            // Matching is by exact string equality of the uniques, so "1.0" and
                            // "1" count as different values here.
                            if (this.m_CurrentFullThemeVectorUnique[i].Unique.Equals(this.m_themeVectorUnique[j].Unique))
                            {
                                isShown = true;
                                break;
                            }
                        }
                        if (!isShown)
                        {
                            this.m_listBoxUnShownItems.Items.Add(this.m_CurrentFullThemeVectorUnique[i].Unique);
                        }
                    }
                }
                // The expression must equal "DatasetName.FieldCaption" ignoring case. For a
                // dataset Roads with field caption Type, "roads.TYPE" matches but plain "Type"
                // does not, and then no records are read.
                string expression = this.m_themeVectorUnique.UniqueExpression;
                string expressionFieldName = string.Empty;
                if (datasetVector != null)//根据数据集的字段信息和专题图自动进行填充
                {
                    bool containedField = false;
                    foreach (FieldInfo fieldInfo in datasetVector.FieldInfos)
                    {
                        if (((datasetVector as Dataset).Name + "." + fieldInfo.Caption).ToLower().Equals(expression.ToLower()))
                        {
                            containedField = true;
                            expressionFieldName = fieldInfo.Caption;
                            break;
                        }
                    }
                    if (containedField)
                    {
                        // The field's type from this recordset decides how each value is turned
                        // into text below.
                        Recordset recordset = datasetVector.GetRecordset(false, CursorType.Static);
                        FieldInfo fieldInfo_tmp = recordset.GetFieldInfos()[expressionFieldName];
                        if (recordset != null)
                        {
                            recordset.MoveFirst();

                            while (!recordset.IsEOF)
                            {
                                object value = recordset.GetFieldValue(expressionFieldName);
                                // Values already in either list, compared numerically when their
                                // text has a period, are skipped, so each distinct value is added
                                // once.
                                if (value != null && !this.ContainedInListItems(value))
                                {
                                    string uniqueTmp = "";
                                    // The period test uses the value's current-culture text. Such
                                    // values use the round-trip "R" format, so a double keeps all
                                    // digits that identify it.
                                    if (value.ToString().Contains("."))
                                    {
                                        uniqueTmp = String.Format("{0:R}", value);
                                    }
                                    else
                                    {
                                        if (fieldInfo_tmp.Type == FieldType.Boolean)
                                        {
                                            // Booleans become "1" or "0", which is also how
                                            // ContainedInDatasetVector renders them.
                                            uniqueTmp = (Convert.ToInt32(value)).ToString();
                                        }
                                        else if (fieldInfo_tmp.Type == FieldType.DateTime)
                                        {
                                            DateTime dateTimeShow = Convert.ToDateTime(value.ToString());
                                            // A midnight time is shown as date only ("yyyy-M-d");
                                            // any other time gets the full "yyyy-MM-dd HH:mm:ss".
                                            // ContainedInDatasetVector uses the same two formats,
                                            // so both sides compare equal.
                                            if (dateTimeShow.TimeOfDay.ToString().Equals("00:00:00"))
                                            {
                                                uniqueTmp = (dateTimeShow.ToString("yyyy-M-d"));
                                            }
                                            else
                                            {
                                                uniqueTmp = (dateTimeShow.ToString("yyyy-MM-dd HH:mm:ss"));
                                            }

                                        }
                                        else
                                        {
                                            uniqueTmp = value.ToString();
                                        }
                                    }
                                    // Passing true puts the value in the full theme and the
                                    // unshown list, never in the shown theme.
                                    AddThemeVectorUniqueItem(uniqueTmp, true);//添加唯一值
                                }
                                else if (value == null && !this.ContainedInListItems("<NULL>"))
                                {
                                    // Null records are collected once under the text "<NULL>".
                                    this.AddThemeVectorUniqueItem("<NULL>", true);//添加唯一值
                                }
                                recordset.MoveNext();
                            }
                            Desktop.CommonToolkit.ReleaseRecordset(ref recordset);
                        }
                        // Unshown values that no record holds any more are removed from the full
                        // theme and the list. The loop runs backwards because each removal shifts
                        // the later indices, and each check opens its own recordset over the whole
                        // dataset.
                        for (int i_removeUninqueItem = this.m_listBoxUnShownItems.Items.Count - 1; i_removeUninqueItem >= 0; i_removeUninqueItem--)
                        {
                            string uniqueItemText = this.m_listBoxUnShownItems.Items[i_removeUninqueItem].ToString();
                            if (!this.ContainedInDatasetVector(uniqueItemText, datasetVector, expressionFieldName))
                            {
                                this.RemoveThemeVectorUniqueItem(uniqueItemText, true);//移除唯一值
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

        //判断值是否已经存在于当前列表中
        private bool ContainedInListItems(Object value)
        {
            bool contained = false;
            try
            {
                int i;
                for (i = 0; i < this.m_listBoxShownItems.Items.Count; i++)
                {
                    string item = this.m_listBoxShownItems.GetItemText(this.m_listBoxShownItems.Items[i]);
                    if (item != null)
                    {
                        // The condition groups as (both parse && IsZero(difference)) || exact
                        // text, so "2.0" matches a listed "2" and "1.50" matches "1.5". For a
                        // string argument, String.Format ignores the "R" specifier and returns the
                        // string.
                        if (value.ToString().Contains(".")) //当值为小数
                        {
                            double itemValue = 0;
                            double dbConvertValue = 0;
                            string value_str = String.Format("{0:R}", value);
                            if (double.TryParse(value_str, out itemValue)
                                && double.TryParse(item, out dbConvertValue)
                                && Toolkit.IsZero(itemValue - dbConvertValue)
                                || item.Equals(value.ToString()))
                            {
                                return true;
                            }
                        }
                        else if (item.Equals(value.ToString()))//当值不是小数
                        {
                            return true;
                        }
                    }
                }
                // Same test against the unshown list, so a value counts as present if it appears
                // on either side.
                for (i = 0; i < this.m_listBoxUnShownItems.Items.Count; i++)
                {
                    string item = this.m_listBoxUnShownItems.GetItemText(this.m_listBoxUnShownItems.Items[i]);
                    if (item != null)
                    {
                        if (value.ToString().Contains(".")) //当值为小数
                        {
                            double itemValue = 0;
                            double dbConvertValue = 0;
                            string value_str = String.Format("{0:R}", value);
                            if (double.TryParse(value_str, out itemValue)
                                && double.TryParse(item, out dbConvertValue)
                                && Toolkit.IsZero(itemValue - dbConvertValue)
                                || item.Equals(value.ToString()))
                            {
                                return true;
                            }
                        }
                        else if (item.Equals(value.ToString()))//当值不是小数
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return contained;
        }

        //判断值是否数据集中存在
        private bool ContainedInDatasetVector(string value, DatasetVector datasetVector, string expressionField)
        {
            bool contained = false;
            try
            {
                Recordset recordset = datasetVector.GetRecordset(false, CursorType.Static);
                FieldInfo fieldInfo_tmp = datasetVector.FieldInfos[expressionField];
                if (recordset != null)
                {
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        object recordValue = recordset.GetFieldValue(expressionField);
                        if (recordValue != null)
                        {
                            // Double and integer fields are compared as doubles. For example, a
                            // value "3" parses to 3.0 and matches a record 3 once Toolkit.IsZero
                            // accepts the difference.
                            if (fieldInfo_tmp.Type == FieldType.Double
                                || fieldInfo_tmp.Type == FieldType.Int64
                                || fieldInfo_tmp.Type == FieldType.Int32
                                || fieldInfo_tmp.Type == FieldType.Int16)//数值型
                            {
                                double recordValueDouble = Convert.ToDouble(recordValue);
                                double recordValueConvert;
                                if (double.TryParse(value, out recordValueConvert) && Toolkit.IsZero(recordValueDouble - recordValueConvert))
                                {
                                    contained = true;
                                    break;
                                }
                            }
                            else if (fieldInfo_tmp.Type == FieldType.Single)
                            {
                                // Single fields compare as float, so "0.1" is parsed at float
                                // precision before the difference is tested.
                                float recordValueDouble = Convert.ToSingle(recordValue);
                                float recordValueConvert;
                                if (float.TryParse(value, out recordValueConvert) && Toolkit.IsZero(recordValueDouble - recordValueConvert))
                                {
                                    contained = true;
                                    break;
                                }
                            }
                            else if (fieldInfo_tmp.Type == FieldType.Boolean)
                            {
                                string recordValueStr = Convert.ToInt32(recordValue).ToString();
                                if (recordValueStr.Equals(value.ToString()))
                                {
                                    contained = true;
                                    break;
                                }
                            }
                            else if (fieldInfo_tmp.Type == FieldType.DateTime)
                            {
                                string recordValueStr = string.Empty;
                                DateTime dateTimeConvert = Convert.ToDateTime(recordValue.ToString());
                                if (dateTimeConvert.TimeOfDay.ToString().Equals("00:00:00"))
                                {
                                    recordValueStr = dateTimeConvert.ToString("yyyy-M-d");
                                }
                                else
                                {
                                    recordValueStr = dateTimeConvert.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                if (recordValueStr.Equals(value.ToString()))
                                {
                                    contained = true;
                                    break;
                                }
                            }
                            else
                            {
                                // Other types, text among them, need an exact match with the
                                // record's ToString.
                                string recordValueStr = recordValue.ToString();
                                string uniqueStr = value.ToString();
                                if (recordValueStr.Equals(uniqueStr))
                                {
                                    contained = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if(value.Equals("<NULL>",StringComparison.CurrentCultureIgnoreCase))
                            {
                                contained = true;
                                break;
                            }
                        }
                        recordset.MoveNext();
                    }
                    // The recordset is released only after a normal scan; a failure goes to the
                    // catch and is logged, and the method returns false.
                    Desktop.CommonToolkit.ReleaseRecordset(ref recordset);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return contained;
        }

        //显示栅格专题图唯一值
        private void ShowThemeGridUniqueItems()
        {
            try
            {
                this.m_listBoxShownItems.Items.Clear();
                if (this.m_themeGridUnique != null)
                {
                    for (int i = 0; i < this.m_themeGridUnique.Count; i++)
                    {
                        this.m_listBoxShownItems.Items.Add(this.m_themeGridUnique[i].Unique);
                    }
                }
                this.m_listBoxUnShownItems.Items.Clear();
                if (this.m_CurrentFullThemeGridUnique != null)
                {
                    for (int i = 0; i < this.m_CurrentFullThemeGridUnique.Count; i++)
                    {
                        bool isShown = false;
                        for (int j = 0; j < this.m_themeGridUnique.Count; j++)
                        {
                            if (this.m_CurrentFullThemeGridUnique[i].Unique.Equals(this.m_themeGridUnique[j].Unique))
                            {
                                isShown = true;
                                break;
                            }
                        }
                        if (!isShown)
                        {
                            this.m_listBoxUnShownItems.Items.Add(this.m_CurrentFullThemeGridUnique[i].Unique);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //添加新的矢量唯一值
        private void AddThemeVectorUniqueItem(string newItem, bool addToUnShown)
        {
            try
            {
                if (addToUnShown)
                {
                    if (!ContainedInListItems(newItem))
                    {

                        // New items get a fresh GeoStyle with line width 0.1, are visible, and use
                        // the value as caption, or "item" when the value is empty.
                        ThemeUniqueItem uniqueItem = new ThemeUniqueItem();
                        uniqueItem.Style = new GeoStyle();
                        uniqueItem.Style.LineWidth = 0.1;
                        uniqueItem.Unique = newItem;
                        uniqueItem.IsVisible = true;
                        if (newItem.Length == 0)
                        {
                            uniqueItem.Caption = "item";
                        }
                        else
                        {
                            uniqueItem.Caption = newItem;
                        }
                        this.m_CurrentFullThemeVectorUnique.Add(uniqueItem);
                        this.m_listBoxUnShownItems.Items.Add(newItem);
                    }
                }
                else
                {
                    // The shown-list check uses object equality on the strings listed there.
                    if (!this.m_listBoxShownItems.Items.Contains(newItem))
                    {
                        bool contains = false;
                        int i = 0;
                        while (i < this.m_listBoxUnShownItems.Items.Count)
                        {
                            if (this.m_listBoxUnShownItems.Items[i].ToString().Equals(newItem))
                            {
                                // The list entry is removed before the full theme is searched; if
                                // no full item has that unique, contains stays false and the
                                // default item below is created instead.
                                this.m_listBoxUnShownItems.Items.Remove(this.m_listBoxUnShownItems.Items[i]);
                                for (int j = 0; j < this.m_CurrentFullThemeVectorUnique.Count; j++)
                                {
                                    if (this.m_CurrentFullThemeVectorUnique[j].Unique.Equals(newItem))
                                    {
                                        contains = true;
                                        this.m_themeVectorUnique.Add(new ThemeUniqueItem(this.m_CurrentFullThemeVectorUnique[j]));
                                        this.m_listBoxShownItems.Items.Add(newItem);
                                        break;
                                    }
                                }
                                break;
                            }
                            i++;
                        }

                        if (!contains)
                        {
                            ThemeUniqueItem uniqueItem = new ThemeUniqueItem();
                            uniqueItem.Style = new GeoStyle();
                            uniqueItem.Style.LineWidth = 0.1;
                            uniqueItem.Unique = newItem;
                            uniqueItem.IsVisible = true;
                            if (newItem.Length == 0)
                            {
                                uniqueItem.Caption = "item";
                            }
                            else
                            {
                                uniqueItem.Caption = newItem;
                            }
                            this.m_themeVectorUnique.Add(uniqueItem);
                            this.m_listBoxShownItems.Items.Add(newItem);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        //添加新的栅格唯一值
        private void AddThemeGridUniqueItem(string newItem)
        {
            try
            {
                // Shown items are compared by text, so typed "1.0" does not match a listed 1 whose
                // text is "1".
                if (!newItem.Equals(string.Empty))
                {
                    int i = 0;
                    bool contains = false;
                    while (i < this.m_listBoxShownItems.Items.Count)
                    {
                        if (this.m_listBoxShownItems.Items[i].ToString().Equals(newItem))
                        {
                            contains = true;
                            break;
                        }
                        i++;
                    }
                    if (!contains)
                    {
                        bool inUnShown = false;
                        i = 0;
                        while (i < this.m_listBoxUnShownItems.Items.Count)
                        {
                            if (this.m_listBoxUnShownItems.Items[i].ToString().Equals(newItem))
                            {
                                // A value found in the unshown list is removed from it and copied
                                // from the full theme into the shown theme.
                                this.m_listBoxUnShownItems.Items.Remove(this.m_listBoxUnShownItems.Items[i]);
                                for (int j = 0; j < this.m_CurrentFullThemeGridUnique.Count; j++)
                                {
                                    if (this.m_CurrentFullThemeGridUnique[j].Unique.ToString().Equals(newItem))
                                    {
                                        inUnShown = true;
                                        this.m_themeGridUnique.Add(new ThemeGridUniqueItem(this.m_CurrentFullThemeGridUnique[j]));
                                        this.m_listBoxShownItems.Items.Add(newItem);
                                        break;
                                    }
                                }
                                break;
                            }
                            i++;
                        }

                        if (!inUnShown)
                        {
                            // New grid items are light blue. double.Parse throws FormatException
                            // for non-numeric text, and the empty catch then leaves the theme and
                            // both lists unchanged.
                            ThemeGridUniqueItem uniqueItem = new ThemeGridUniqueItem();
                            uniqueItem.Color = Color.LightBlue;
                            uniqueItem.Unique = double.Parse(newItem);
                            uniqueItem.IsVisible = true;
                            if (newItem.Length == 0)
                            {
                                uniqueItem.Caption = "item";
                            }
                            else
                            {
                                uniqueItem.Caption = newItem;
                            }
                            this.m_themeGridUnique.Add(uniqueItem);
                            this.m_listBoxShownItems.Items.Add(newItem);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        //移除当前唯一值
        private void RemoveThemeVectorUniqueItem(string unique, bool fromUnShown)
        {
            try
            {
                for (int i = 0; i < this.m_CurrentFullThemeVectorUnique.Count; i++)
                {
                    if (this.m_CurrentFullThemeVectorUnique[i].Unique.Equals(unique))
                    {
                        this.m_CurrentFullThemeVectorUnique.Remove(i);
                        this.m_listBoxUnShownItems.Items.Remove(unique);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private UIGroupBox m_groupBoxUnShownItems;
        private UIGroupBox m_groupBoxShownItems;
        private UIButton m_buttonAddUniqueItems;
        private UIButton m_buttonDelUniqueItems;
        /// <summary>
        /// Both list boxes allow extended multi-selection, which is why the move handlers loop
        /// until SelectedItems is empty.
        /// </summary>
        private ListBox m_listBoxUnShownItems;
        private ListBox m_listBoxShownItems;
        private UITextBox m_textBoxAddNew;
        private UIButton m_ButtonAddNew;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the child controls and wires the move, add and double-click handlers.
        /// The group box and add-button texts set here are overwritten by the constructor's
        /// localized strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxUnShownItems = new UIGroupBox();
            this.m_listBoxUnShownItems = new ListBox();
            this.m_groupBoxShownItems = new UIGroupBox();
            this.m_listBoxShownItems = new ListBox();
            this.m_buttonAddUniqueItems = new UIButton();
            this.m_buttonDelUniqueItems = new UIButton();
            this.m_textBoxAddNew = new UITextBox();
            this.m_ButtonAddNew = new UIButton();
            this.m_groupBoxUnShownItems.SuspendLayout();
            this.m_groupBoxShownItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxUnShownItems
            // 
            this.m_groupBoxUnShownItems.BackColor = Color.Transparent;
            this.m_groupBoxUnShownItems.Controls.Add(this.m_listBoxUnShownItems);
            this.m_groupBoxUnShownItems.Location = new Point(3, 3);
            this.m_groupBoxUnShownItems.Name = "m_groupBoxUnShownItems";
            this.m_groupBoxUnShownItems.Size = new Size(136, 185);
            this.m_groupBoxUnShownItems.TabIndex = 0;
            this.m_groupBoxUnShownItems.TabStop = false;
            this.m_groupBoxUnShownItems.Text = "UnShownItems";
            // 
            // m_listBoxUnShownItems
            // 
            this.m_listBoxUnShownItems.FormattingEnabled = true;
            this.m_listBoxUnShownItems.HorizontalScrollbar = true;
            this.m_listBoxUnShownItems.ItemHeight = 12;
            this.m_listBoxUnShownItems.Location = new Point(6, 20);
            this.m_listBoxUnShownItems.Name = "m_listBoxUnShownItems";
            this.m_listBoxUnShownItems.SelectionMode = SelectionMode.MultiExtended;
            this.m_listBoxUnShownItems.Size = new Size(124, 160);
            this.m_listBoxUnShownItems.TabIndex = 0;
            this.m_listBoxUnShownItems.MouseDoubleClick += new MouseEventHandler(this.m_listBoxUnShownItems_MouseDoubleClick);
            // 
            // m_groupBoxShownItems
            // 
            this.m_groupBoxShownItems.BackColor = Color.Transparent;
            this.m_groupBoxShownItems.Controls.Add(this.m_listBoxShownItems);
            this.m_groupBoxShownItems.Location = new Point(189, 3);
            this.m_groupBoxShownItems.Name = "m_groupBoxShownItems";
            this.m_groupBoxShownItems.Size = new Size(136, 185);
            this.m_groupBoxShownItems.TabIndex = 0;
            this.m_groupBoxShownItems.TabStop = false;
            this.m_groupBoxShownItems.Text = "ShowItems";
            // 
            // m_listBoxShownItems
            // 
            this.m_listBoxShownItems.FormattingEnabled = true;
            this.m_listBoxShownItems.HorizontalScrollbar = true;
            this.m_listBoxShownItems.ItemHeight = 12;
            this.m_listBoxShownItems.Location = new Point(6, 20);
            this.m_listBoxShownItems.Name = "m_listBoxShownItems";
            this.m_listBoxShownItems.SelectionMode = SelectionMode.MultiExtended;
            this.m_listBoxShownItems.Size = new Size(124, 160);
            this.m_listBoxShownItems.TabIndex = 0;
            this.m_listBoxShownItems.MouseDoubleClick += new MouseEventHandler(this.m_listBoxShownItems_MouseDoubleClick);
            // 
            // m_buttonAddUniqueItems
            // 
            this.m_buttonAddUniqueItems.Location = new Point(145, 37);
            this.m_buttonAddUniqueItems.Name = "m_buttonAddUniqueItems";
            this.m_buttonAddUniqueItems.Size = new Size(38, 23);
            this.m_buttonAddUniqueItems.TabIndex = 1;
            this.m_buttonAddUniqueItems.Text = ">>";
            this.m_buttonAddUniqueItems.UseVisualStyleBackColor = true;
            this.m_buttonAddUniqueItems.Click += new EventHandler(this.m_buttonAddUniqueItems_Click);
            // 
            // m_buttonDelUniqueItems
            // 
            this.m_buttonDelUniqueItems.Location = new Point(145, 66);
            this.m_buttonDelUniqueItems.Name = "m_buttonDelUniqueItems";
            this.m_buttonDelUniqueItems.Size = new Size(38, 23);
            this.m_buttonDelUniqueItems.TabIndex = 1;
            this.m_buttonDelUniqueItems.Text = "<<";
            this.m_buttonDelUniqueItems.UseVisualStyleBackColor = true;
            this.m_buttonDelUniqueItems.Click += new EventHandler(this.m_buttonDelUniqueItems_Click);
            // 
            // m_textBoxAddNew
            // 
            this.m_textBoxAddNew.Location = new Point(137, 196);
            this.m_textBoxAddNew.Name = "m_textBoxAddNew";
            this.m_textBoxAddNew.Size = new Size(124, 21);
            this.m_textBoxAddNew.TabIndex = 4;
            // 
            // m_ButtonAddNew
            // 
            this.m_ButtonAddNew.Location = new Point(267, 195);
            this.m_ButtonAddNew.Name = "m_ButtonAddNew";
            this.m_ButtonAddNew.Size = new Size(51, 23);
            this.m_ButtonAddNew.TabIndex = 2;
            this.m_ButtonAddNew.Text = "AddNew";
            this.m_ButtonAddNew.UseVisualStyleBackColor = true;
            this.m_ButtonAddNew.Click += new EventHandler(this.m_ButtonAddNew_Click);
            // 
            // ThemeUniqueItemAddManager
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_textBoxAddNew);
            this.Controls.Add(this.m_ButtonAddNew);
            this.Controls.Add(this.m_buttonDelUniqueItems);
            this.Controls.Add(this.m_buttonAddUniqueItems);
            this.Controls.Add(this.m_groupBoxShownItems);
            this.Controls.Add(this.m_groupBoxUnShownItems);
            this.Name = "ThemeUniqueItemAddManager";
            this.Size = new Size(328, 223);
            this.m_groupBoxUnShownItems.ResumeLayout(false);
            this.m_groupBoxShownItems.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
