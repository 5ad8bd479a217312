/*
 * Shows 3D layer datasets in an owner-drawn combo box. Each item is a ComboBoxItem whose Data is
 * the Layer3DDataset and whose name is the layer's Name. Add and AddRange build these items,
 * Remove finds an item by name or by layer reference, and SelectedLayer converts between the
 * selected item and its layer through LayerToItemObject and ItemObjectToLayer. Each row is drawn
 * as a square icon from _ImageBuilder followed by the layer's Caption. The public methods catch
 * exceptions and write the stack trace to the application output, while the property accessors and
 * drawing swallow them silently.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 下拉框控件显示 3D 图层数据集对象
    /// </summary>
    [ToolboxBitmap(typeof(ComboBoxLayer3D), "Resources.Toolbox.ComboBoxLayer3D.png")]
    public class ComboBoxLayer3D : UIComboBox
    {
        /// <summary>
        /// 获取或设置当前选择的 3D 图层数据集
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Layer3DDataset SelectedLayer
        {
            get
            {
                // Stays null when nothing is selected or the selected item is not a ComboBoxItem.
                Layer3DDataset layer = null;

                try
                {
                    layer = ItemObjectToLayer(this.SelectedItem as ComboBoxItem);
                }
                catch
                {
                }

                return layer;
            }
            set
            {
                try
                {
                    // If the layer is not in the list, LayerToItemObject returns null, and
                    // assigning null clears the selection.
                    this.SelectedItem = this.LayerToItemObject(value);
                }
                catch
                {
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal new bool AutoDropDownWidth
        {
            get
            {
                return base.AutoDropDownWidth;
            }
            set
            {
                // The assigned value is ignored, so automatic drop-down width always stays on.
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
                // The assigned value is ignored, so the mode stays OwnerDrawVariable, which
                // OnDrawItem depends on.
                base.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            }
        }

        public ComboBoxLayer3D()
        {
            // This goes through the internal setter, which forces OwnerDrawVariable regardless of
            // the value passed.
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                // An index of -1 is raised when there is no item to draw, and that case paints
                // nothing.
                if (e.Index >= 0)
                {
                    e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                    e.Graphics.FillRectangle(new SolidBrush(e.BackColor), e.Bounds);

                    Layer3DDataset layer = this.ItemObjectToLayer(this.Items[e.Index] as ComboBoxItem);

                    Image image = _ImageBuilder.BuildImage(layer);
                    Rectangle rect = new Rectangle();
                    rect.Location = new Point(e.Bounds.Location.X, e.Bounds.Location.Y);
                    // The icon is a square sized to the row height; for example, a 16-pixel row
                    // gets a 16×16 icon at the left edge, and the text starts 18 pixels to the
                    // right.
                    rect.Width = e.Bounds.Height;
                    rect.Height = e.Bounds.Height;
                    e.Graphics.DrawImage(image, rect);
                    // If the item's Data is not a Layer3DDataset, layer is null, and the resulting
                    // exception is swallowed, so that row is left with only its background.
                    TextRenderer.DrawText(e.Graphics, layer.Caption, e.Font, new Point(rect.Right + 2, e.Bounds.Top + 2), e.ForeColor);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 从下拉框中移除指定名称的 3D 图层数据集对象
        /// </summary>
        /// <param name="layerName">3D 图层数据集的名称</param>
        public void Remove(String layerName)
        {
            try
            {
                // Only the first item whose Name matches is removed. Breaking right after Remove
                // also avoids continuing a foreach over a collection that has just changed.
                foreach (ComboBoxItem item in this.Items)
                {
                    // string.Equals is an ordinal, case-sensitive comparison, and a null layerName
                    // never matches.
                    if (item.Name.Equals(layerName))
                    {
                        this.Items.Remove(item);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 从下拉框中移除指定的 3D 图层数据集对象
        /// </summary>
        /// <param name="layer">3D 图层数据集</param>
        public void Remove(Layer3DDataset layer)
        {
            try
            {
                // The item is found by layer reference, so a different instance with the same name
                // is not removed.
                this.Items.Remove(this.LayerToItemObject(layer));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 增加 3D 图层数据集对象到下拉框
        /// </summary>
        /// <param name="layer">3D 图层数据集对象</param>
        public int Add(Layer3DDataset layer)
        {
            // The value stays -1 when adding fails.
            int index = -1;

            try
            {
                index = this.Items.Add(this.BuildItemObject(layer));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return index;
        }

        /// <summary>
        /// 增加一组 3D 图层数据集对象到下拉框
        /// </summary>
        /// <param name="layers">3D 图层数据集对象数组</param>
        public void AddRange(Layer3DDataset[] layers)
        {
            try
            {
                // Items are built first and then added in one call, so if building any item throws
                // (for example, for a null layer), none of the layers are added.
                List<ComboBoxItem> itemObjects = new List<ComboBoxItem>();

                foreach (Layer3DDataset layer3DDataset in layers)
                {
                    itemObjects.Add(this.BuildItemObject(layer3DDataset));
                }

                this.Items.AddRange(itemObjects.ToArray());
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private ComboBoxItem BuildItemObject(Layer3DDataset layer3DDataset)
        {
            // The Name is what Remove(string) matches against; the layer object itself is kept as
            // Data.
            return new ComboBoxItem(layer3DDataset, layer3DDataset.Name);
        }

        internal ComboBoxItem LayerToItemObject(Layer3DDataset layer)
        {
            ComboBoxItem itemObject = null;

            try
            {
                foreach (ComboBoxItem item in this.Items)
                {
                    Layer3DDataset itemLayer = this.ItemObjectToLayer(item);
                    // Casting both sides to object forces reference comparison even if the type
                    // overloads ==.
                    if ((object)itemLayer == (object)layer)
                    {
                        itemObject = item;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return itemObject;
        }

        private Layer3DDataset ItemObjectToLayer(ComboBoxItem itemObject)
        {
            Layer3DDataset layer3DDataset = null;

            try
            {
                if (itemObject != null)
                {
                    // The 'as' cast yields null when Data holds something other than a
                    // Layer3DDataset.
                    layer3DDataset = itemObject.Data as Layer3DDataset;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return layer3DDataset;
        }
    }
}
