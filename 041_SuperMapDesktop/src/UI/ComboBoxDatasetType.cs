/*
 * Shows a drop-down of dataset types, each drawn by the control itself with an icon and a display
 * name. Assigning SupportedDatasetTypes replaces the internal list and rebuilds Items through
 * Initialize, so it must be set before any selection is made. Each entry is a ComboBoxItem whose
 * Data holds its DatasetType. The MeasureItem and DrawItem handlers wired in the constructor size
 * and paint the entries, which depends on DrawMode staying OwnerDrawVariable. The selection
 * properties read or pick the selected ComboBoxItem by its Name, its DatasetType or the string
 * form of its Data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing;
using SuperMap.Desktop.UI.Properties;

using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 数据集类型 ComboBox 基类
    /// </summary>
    public class ComboBoxDatasetType : UIComboBox
    {
        #region 字段

        /// <summary>
        /// 支持的数据集类型
        /// </summary>
        private List<SuperMap.Data.DatasetType> m_supportedDatasetTypes;

        #endregion 字段

        #region 属性

        /// <summary>
        /// 重写此属性 不能修改其值
        /// </summary>
        public new DrawMode DrawMode
        {
            get
            {
                return base.DrawMode;
            }
            set
            {
                // The assigned value is ignored and OwnerDrawVariable is forced, because the
                // MeasureItem and DrawItem handlers only run in owner-draw mode.
                base.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            }
        }

        /// <summary>
        /// 当前选中项的名称
        /// </summary>
        public string SelectedText
        {
            get
            {
                string result = string.Empty;
                // With no selection (index -1) or an empty list, the empty string is returned.
                if (this.SelectedIndex >= 0 && this.Items.Count > 0)
                {
                    ComboBoxItem datasetItem = this.Items[this.SelectedIndex] as ComboBoxItem;
                    if (datasetItem != null)
                    {
                        result = datasetItem.Name;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// 支持的数据集类型
        /// </summary>
        public SuperMap.Data.DatasetType[] SupportedDatasetTypes
        {
            get
            {
                // ToArray returns a copy, so changing the returned array does not change the
                // supported types.
                return this.m_supportedDatasetTypes.ToArray();
            }
            set
            {
                // Assigning null clears the list, and Initialize then leaves the control with no
                // items.
                this.m_supportedDatasetTypes.Clear();
                if (value != null)
                {
                    this.m_supportedDatasetTypes.AddRange(value);
                }
                this.Initialize();
            }
        }

        /// <summary>
        /// 获取或设置列表中选中的选项类型
        /// </summary>
        public SuperMap.Data.DatasetType SelectedDatasetType
        {
            get
            {
                // DatasetType.Text is the fallback result whenever no item is selected or the
                // selected item's Data is not a DatasetType.
                SuperMap.Data.DatasetType result = SuperMap.Data.DatasetType.Text;

                try
                {
                    ComboBoxItem selectItem = null;
                    if (this.SelectedItem != null)
                    {
                        selectItem = this.SelectedItem as ComboBoxItem;
                    }
                    // When nothing is selected, selectItem is still null here, so the access
                    // throws, the exception is logged below and the Text fallback is returned.
                    result = (SuperMap.Data.DatasetType)(selectItem.Data);
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }

                return result;
            }
            set
            {
                try
                {
                    ComboBoxItem selectItem = null;
                    // The first item whose Data equals the value is chosen. If none matches,
                    // selectItem stays null and the assignment below clears the selection.
                    foreach (ComboBoxItem comboxItem in this.Items)
                    {
                        if ((SuperMap.Data.DatasetType)(comboxItem.Data) == value)
                        {
                            selectItem = comboxItem;
                            break;
                        }
                    }

                    this.SelectedItem = selectItem;
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// 获取或设置列表中选中的选项类型
        /// </summary>
        public object SelectItemData
        {
            get
            {
                object result = null;
                try
                {
                    ComboBoxItem selectItem = null;
                    if (this.SelectedItem != null)
                    {
                        selectItem = this.SelectedItem as ComboBoxItem;
                    }
                    // With no selection this throws, and the empty catch leaves the result as
                    // null.
                    result = selectItem.Data;
                }
                catch
                {
                }
                return result;
            }
            set
            {
                if (value != null)
                {
                    foreach (ComboBoxItem comboxItem in this.Items)
                    {
                        // Items are compared by the string form of their Data, so a value of
                        // another type with the same text also matches. Only the first match is
                        // selected, and if nothing matches the current selection is kept.
                        if (comboxItem.Data.ToString().Equals(value.ToString()))
                        {
                            this.SelectedItem = comboxItem;
                            break;
                        }
                    }
                }
                else
                {
                    // A null value clears the selection.
                    this.SelectedItem = value;
                }
            }
        }

        #endregion 属性

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ComboBoxDatasetType()
        {
            this.m_supportedDatasetTypes = new List<SuperMap.Data.DatasetType>();
            // base.DrawMode is set directly; the hiding property would force the same value
            // anyway.
            base.DrawMode = DrawMode.OwnerDrawVariable;
            this.DrawItem += new DrawItemEventHandler(ComboBoxDatasetType_DrawItem);
            this.MeasureItem += new MeasureItemEventHandler(ComboBoxDatasetType_MeasureItem);
        }

        #endregion 构造函数

        #region 事件

        /// <summary>
        /// 测量控件文本宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxDatasetType_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            try
            {
                // The width is measured from the item's ToString() text, while DrawItem draws
                // item.Name.
                SizeF sizeText = e.Graphics.MeasureString(this.Items[e.Index].ToString(), this.Font);
                int borderWidth, dropDownWidth;
                borderWidth = SystemInformation.FrameBorderSize.Width;
                if (this.MaxDropDownItems < this.Items.Count)
                {
                    borderWidth += SystemInformation.VerticalScrollBarWidth;
                }
                // Example: text width 80.4, frame border 4, plus scroll bar 17 when there are more
                // items than MaxDropDownItems, plus small icon width 16, gives Math.Ceiling(117.4)
                // = 118.
                dropDownWidth = (int)Math.Ceiling(sizeText.Width + borderWidth + SystemInformation.SmallIconSize.Width);
                // DropDownWidth only grows, so the widest item measured so far sets the final
                // width.
                if (this.DropDownWidth < dropDownWidth)
                {
                    this.DropDownWidth = dropDownWidth;
                }

            }
            catch
            {
                // 不进行记录
            }
        }

        /// <summary>
        /// 绘制控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxDatasetType_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                ////绘制下拉列表的项
                if (e.Index >= 0 && e.Index < this.Items.Count)
                {
                    // Index -1 is raised for the edit area when the list is empty, and the range
                    // check above skips drawing for it.
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    e.DrawBackground();

                    Brush brush = new System.Drawing.SolidBrush(e.ForeColor);
                    ComboBoxItem item = this.Items[e.Index] as ComboBoxItem;
                    Size border = SystemInformation.FixedFrameBorderSize;

                    //绘制Item图像，一定按照Item.Height来画
                    Rectangle rect = new Rectangle(e.Bounds.Left + border.Width, e.Bounds.Top, e.Bounds.Height, e.Bounds.Height);
                    if (item.Image != null)
                    {
                        e.Graphics.DrawImageUnscaledAndClipped(item.Image, rect);
                    }

                    //绘制Item文字
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Center;
                    sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                    sf.Trimming = StringTrimming.None;

                    //Item文字实际显示区域
                    Rectangle rectText = new Rectangle(rect.Right + border.Width, e.Bounds.Top, e.Bounds.Width - rect.Right - border.Width, e.Bounds.Height);

                    e.Graphics.DrawString(item.Name, e.Font, brush, rectText, sf);
                    sf.Dispose();
                    if (brush != null)
                        brush.Dispose();
                    // The focus rectangle is drawn only for the selected item.
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        e.DrawFocusRectangle();
                    }
                }
            }
            catch
            {
                //此处不记录错误日志
            }
        }
        #endregion 事件

        #region 方法

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // Items are cleared first, so each call rebuilds the list from
            // m_supportedDatasetTypes.
            this.Items.Clear();
            try
            {
                foreach (SuperMap.Data.DatasetType datasetType in this.m_supportedDatasetTypes)
                {
                    string imageKey = WorkspaceManagerImageList.GetImageKeyDataset(datasetType, SuperMap.UI.WorkspaceTreeNodeStatus.Normal);
                    // If no resource matches the key, the image is null and DrawItem skips drawing
                    // an icon for that item.
                    var image = Properties.ControlsResources.ResourceManager.GetObject(imageKey) as Image;
                    ComboBoxItem item = new ComboBoxItem(datasetType, SuperMap.Desktop.CommonToolkit.DatasetTypeWrap.FindName(datasetType), image);
                    this.Items.Add(item);
                }
            }
            catch (Exception exception)
            {
                // An exception partway through the loop leaves only the items added before it.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        #endregion 方法
    }
}
