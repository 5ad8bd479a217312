/*
 * A ListBox that lists datasets, each held in a ListBoxItemObject wrapper built by
 * BuildItemObject. It draws every row itself, with the dataset-type icon followed by the dataset
 * name. Items are added and removed through the dataset methods, and lookups from dataset to
 * wrapper scan Items and compare with ==. An optional leading item without a dataset can be kept
 * at index 0 so that an empty choice is selectable. Every public member swallows exceptions, so
 * failures surface only as null, -1 or an unchanged list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.UI;
using StringAlignment = System.Drawing.StringAlignment;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 显示数据集的列表控件
    /// </summary>
    internal class ListBoxDataset : ListBox
    {
        /// <summary>
        /// Tracks whether index 0 currently holds the placeholder item; the setter keeps the two in
        /// step.
        /// </summary>
        private bool m_allowFirstNullValue;      // 是否允许第一个值为空

        /// <summary>
        /// 是否允许ListBoxItem的第一个值为空
        /// </summary>
        public bool IsAllowFirstNullValue
        {
            get
            {
                return this.m_allowFirstNullValue;
            }
            set
            {
                try
                {
                    // Acts only on a change, so setting true twice does not insert a second
                    // placeholder.
                    if ( this.m_allowFirstNullValue != value )
                    {
                        this.m_allowFirstNullValue = value;
                        if ( this.m_allowFirstNullValue )
                        {
                            ListBoxItemObject itemObject = BuildItemObject( null );
                            // Inserted at the front so it comes first even when datasets were
                            // added earlier.
                            this.Items.Insert( 0, itemObject );
                        }
                        else
                        {
                            // Removes whatever item sits at index 0, so this relies on the
                            // placeholder still being first; on an empty list the call throws, the
                            // exception is swallowed and the flag stays false.
                            this.Items.RemoveAt( 0 );
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 当前被选中的数据集
        /// </summary>
        public Dataset SelectedDataset
        {
            get
            {
                Dataset dataset = null;
                try
                {
                    // No selection and the placeholder both give null, because neither yields a
                    // Dataset.
                    dataset = ItemObjectToDataset( this.SelectedItem as ListBoxItemObject );
                }
                catch
                {
                }

                return dataset;
            }
            set
            {
                try
                {
                    // Null is ignored, so this setter cannot clear the selection; a dataset that
                    // is not in the list looks up to a null wrapper.
                    if ( value != null )
                    {
                        this.SelectedItem = DatasetToItemObject( value );
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 数据集列表控件构造函数
        /// </summary>
        public ListBoxDataset()
            : base()
        {
            // OwnerDrawVariable makes the ListBox raise MeasureItem for each item and DrawItem for
            // each row, which the handlers below supply.
            this.DrawMode = DrawMode.OwnerDrawVariable;
            // Starts without a placeholder, since the list is empty at construction.
            this.m_allowFirstNullValue = false;

            this.DrawItem += new DrawItemEventHandler( ListBoxDataset_DrawItem );
            this.MeasureItem += new MeasureItemEventHandler( ListBoxDataset_MeasureItem );
        }

        private void ListBoxDataset_MeasureItem( object sender, MeasureItemEventArgs e )
        {
            try
            {
                // Measures the wrapper's ToString text, while DrawItem paints dataset.Name.
                SizeF size = e.Graphics.MeasureString( this.Items[e.Index].ToString(), this.Font );
                // 加上图标宽度和一部分bounds宽度
                if ( ( size.Width + e.ItemHeight + 10 ) > this.Width )
                {
                    // Widens the whole control, not the item: the allowance is the text width,
                    // plus one item height for the square icon, plus padding. Example: text 120
                    // px, item height 13, control width 130 gives 120 + 13 + 10 = 143 > 130, so
                    // Width becomes 120 + 13 + 25 = 158.
                    this.Width = ( int )( size.Width + e.ItemHeight + 25 );
                }
            }
            catch
            {
            }
        }

        private void ListBoxDataset_DrawItem( object sender, DrawItemEventArgs e )
        {
            try
            {
                // DrawItem can be raised with index -1 when the list is empty, so out-of-range
                // indexes draw nothing.
                if ( e.Index >= 0 && e.Index < this.Items.Count )
                {
                    e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                    Brush bgBrush = new SolidBrush( e.BackColor );
                    Brush foreBrush = new SolidBrush( e.ForeColor );
                    if ( !this.Enabled )
                    {
                        // 如果列表框状态为Disable状态，则选用特定的前景色和背景色
                        foreBrush = new SolidBrush( Color.Gray );
                        // Disabled rows ignore selection colours and always paint gray text on the
                        // control background.
                        bgBrush = new SolidBrush( SystemColors.Control );
                    }

                    // 填充所需区域
                    e.Graphics.FillRectangle( bgBrush, e.Bounds );
                    if ( bgBrush != null )
                    {
                        bgBrush.Dispose();
                    }

                    Dataset dataset = this.ItemObjectToDataset( this.Items[e.Index] as ListBoxItemObject );
                    // The placeholder item has no dataset, so only its background is painted.
                    if ( dataset != null )
                    {
                        DatasetType datasetType = dataset.Type;
                        // The icon resource key depends only on the dataset type, in its normal
                        // state.
                        string strKey = WorkspaceManagerImageList.GetImageKeyDataset( datasetType, WorkspaceTreeNodeStatus.Normal );
                        Image image = Properties.ControlsResources.ResourceManager.GetObject( strKey ) as Image;
                        Rectangle imageRec = new Rectangle();
                        // image显示的范围和listBoxItem显示的上下边界相同
                        imageRec.Location = new Point( e.Bounds.Location.X + 2, e.Bounds.Location.Y );
                        // The icon is a square as tall as the row, placed 2 px in from the left
                        // edge.
                        imageRec.Width = e.Bounds.Height;
                        imageRec.Height = e.Bounds.Height;
                        // A key with no matching image leaves the icon area blank, and the name
                        // still starts after it.
                        if ( image != null )
                        {
                            e.Graphics.DrawImage( image, imageRec );
                        }

                        StringFormat format = new StringFormat();
                        format.LineAlignment = StringAlignment.Center;
                        // 数据集名称字符串
                        RectangleF stringRec = new RectangleF();
                        // The name starts 2 px right of the icon and 1 px below the row top, and
                        // its height is 2 px less, so LineAlignment.Center centres it inside the
                        // row.
                        stringRec.Location = new PointF( imageRec.Right + 2, e.Bounds.Top + 1 );
                        stringRec.Height = e.Bounds.Height - 2;
                        e.Graphics.DrawString( dataset.Name, e.Font, foreBrush, stringRec, format );
                    }

                    if ( foreBrush != null )
                    {
                        // Disposed only after the text is drawn, since DrawString still needs it.
                        foreBrush.Dispose();
                    }
                }
            }
            catch
            {
            }
        }

        #region ListBoxItem的外部操作

        /// <summary>
        /// 移除名称与指定数据集名称相同的ListBoxItem。
        /// </summary>
        public void RemoveDataset(string datasetName)
        {
            try
            {
                // foreach casts each item to ListBoxItemObject, so an item of any other type
                // throws and ends the search silently.
                foreach (ListBoxItemObject itemObj in this.Items)
                {
                    if (itemObj.Name.Equals(datasetName))
                    {
                        this.Items.Remove(itemObj);
                        // Leaving the loop right after Remove is required because changing Items
                        // invalidates the running enumerator; only the first matching name is
                        // removed.
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 移除了包含相同Dataset的ListBoxItem。
        /// </summary>
        public void RemoveDataset( Dataset dataset )
        {
            try
            {
                // Removes the wrapper found by DatasetToItemObject; when no item holds the
                // dataset, the lookup gives null and any resulting exception is swallowed.
                this.Items.Remove( this.DatasetToItemObject( dataset ) );
            }
            catch
            {
            }
        }

        /// <summary>
        /// 添加一个Dataset至ListBoxItem
        /// </summary>
        public int AddDataset( Dataset dataset )
        {
            int index = -1;
            try
            {
                // Items.Add returns the new item's index, which can differ from Count - 1 when
                // Sorted is on; -1 is kept if adding throws.
                index = this.Items.Add( BuildItemObject( dataset ) );
            }
            catch
            {
            }

            return index;
        }

        /// <summary>
        /// 批量添加Dataset
        /// </summary>
        public void AddDatasetRange( Dataset[] datasets )
        {
            try
            {
                // All wrappers are built before the single AddRange call, so a failure while
                // building adds nothing; a null array throws and is swallowed.
                List<ListBoxItemObject> listItemObject = new List<ListBoxItemObject>();
                foreach ( Dataset dataset in datasets )
                {
                    // Null entries in the array become wrappers with no dataset, built the same
                    // way as the placeholder.
                    listItemObject.Add( BuildItemObject( dataset ) );
                }
                this.Items.AddRange( listItemObject.ToArray() );
            }
            catch
            {
            }
        }

        /// <summary>
        /// 通过Dataset查找到相应的ListBoxItem
        /// </summary>
        public ListBoxItemObject DatasetToItemObject( Dataset dataset )
        {
            ListBoxItemObject listItemObject = null;
            try
            {
                foreach ( ListBoxItemObject item in this.Items )
                {
                    Dataset ds = ItemObjectToDataset( item );
                    // Compared with ==; a null argument matches the first item that has no
                    // dataset, such as the placeholder.
                    if ( ds == dataset )
                    {
                        listItemObject = item;
                        break;
                    }
                }
            }
            catch
            {
            }
            // Null when no item matches or the scan threw.
            return listItemObject;
        }

        /// <summary>
        /// 通过Dataset构造ListBoxItem
        /// </summary>
        private ListBoxItemObject BuildItemObject( Dataset dataset )
        {
            // A null dataset still yields a wrapper, which is how the placeholder item is built.
            string datasetName = string.Empty;
            if ( dataset != null )
            {
                datasetName = dataset.Name;
            }
            ListBoxItemObject itemObject = new ListBoxItemObject( dataset, datasetName );

            return itemObject;
        }

        /// <summary>
        /// 通过ListBoxItem获取相关联的Dataset
        /// </summary>
        private Dataset ItemObjectToDataset( ListBoxItemObject itemObject )
        {
            Dataset dataset = null;
            try
            {
                // A null wrapper throws here and is swallowed, and Data that is not a Dataset
                // becomes null through as, so callers only ever get a Dataset or null.
                dataset = itemObject.Data as Dataset;
            }
            catch
            {
            }

            return dataset;
        }

        #endregion
    }
}
