/*
 * Holds two helpers. One is a grid column whose cells are DataGridViewColorCell and which creates
 * one ColorDropDown on first request, disposing it with the column. The other is a ListView
 * comparer that orders items by subitem text in the first two columns, and for other columns by
 * dataset type, looking the datasource and dataset up in the active workspace by the item's text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    // The hosting control for the color column
    [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    internal class DataGridViewColorColumn : DataGridViewColumn
    {
        /// <summary>
        /// Null until ColorDropdown is first read, and reset to null when the column is disposed.
        /// </summary>
        private ColorDropDown m_colorDropdown;

        public ColorDropDown ColorDropdown
        {
            get
            {
                // Lazy creation: the drop-down is built only on first access, with the constructor
                // argument true.
                if (this.m_colorDropdown == null)
                {
                    this.m_colorDropdown = new ColorDropDown(true);
                }
                return this.m_colorDropdown;
            }
        }
        // Inherit the base constructor, and create a new ColorCell
        public DataGridViewColorColumn()
        {
            this.m_colorDropdown = null;
            // The grid creates cells for this column from this template, so every cell is a
            // DataGridViewColorCell.
            this.CellTemplate = new DataGridViewColorCell();

            // Register for Disposed event so that we dispose of our ColorDropDown.
            this.Disposed += new EventHandler(this.DataGridViewColorColumn_Disposed);
        }

        /// <summary>
        /// Runs on the column's Disposed event; when the drop-down was never requested, the null
        /// check makes this a no-op.
        /// </summary>
        private void DataGridViewColorColumn_Disposed(object sender, EventArgs e)
        {
            if (this.m_colorDropdown != null)
            {
                this.m_colorDropdown.Dispose();
                this.m_colorDropdown = null;
            }
        }
    }

    /// <summary>
    /// List View 项比较
    /// </summary>
    internal class ListViewItemCompare : System.Collections.IComparer
    {

        /// <summary>
        /// Subitem index to compare: 0 or 1 compare text, and any other value switches to comparing
        /// dataset types.
        /// </summary>
        private int m_column; 
        /// <summary>
        /// When true, the operands are swapped and the order is descending.
        /// </summary>
        private bool m_bSort;//默认升序
        /// <summary>
        /// Fixed subitem positions used for the type sort: subitem 0 gives the dataset key and
        /// subitem 1 the datasource key.
        /// </summary>
        private int m_columnIndexDataset = 0;
        private int m_columnIndexDatasource = 1;

        /// <summary>
        /// Compares column 0, and m_bSort keeps its default of false.
        /// </summary>
        public ListViewItemCompare()
        {
            m_column = 0;
        }
        public ListViewItemCompare(int column, bool bSort)
        {
            this.m_column = column;
            this.m_bSort = bSort;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public int Compare(object x, object y)
        {
            int iReturn = 0;
            try
            {

                System.Windows.Forms.ListViewItem viewX = (System.Windows.Forms.ListViewItem)x;
                System.Windows.Forms.ListViewItem viewY = (System.Windows.Forms.ListViewItem)y;
                if (m_column == 0 || m_column == 1)
                {
                    if (!m_bSort)
                    {
                        // The culture-sensitive string.Compare is used: comparing "Roads" with
                        // "Rivers" gives a positive value, so "Rivers" comes first in ascending
                        // order.
                        iReturn = string.Compare(viewX.SubItems[m_column].Text, viewY.SubItems[m_column].Text);
                    }
                    else
                    {
                        iReturn = string.Compare(viewY.SubItems[m_column].Text, viewX.SubItems[m_column].Text);
                    }
                }
                else
                {
                    SuperMap.Data.Datasource x1 = Application.ActiveApplication.Workspace.Datasources[viewX.SubItems[m_columnIndexDatasource].Text];
                    SuperMap.Data.Datasource y1 = Application.ActiveApplication.Workspace.Datasources[viewY.SubItems[m_columnIndexDatasource].Text];
                    // If either datasource is not found, iReturn stays 0 and the two items compare
                    // as equal.
                    if (x1 != null && y1 != null)
                    {
                        if (!m_bSort)
                        {
                           
                            // The result is the difference of the DatasetType integer values:
                            // values 1 and 3 would give -2, placing x first.
                            iReturn = (int)(x1.Datasets[viewX.SubItems[m_columnIndexDataset].Text].Type) - (int)(y1.Datasets[viewY.SubItems[m_columnIndexDataset].Text].Type);
                        }
                        else
                        {
                            iReturn = (int)(y1.Datasets[viewY.SubItems[m_columnIndexDataset].Text].Type) - (int)( x1.Datasets[viewX.SubItems[m_columnIndexDataset].Text].Type);
                        }
                    }

                }
            }
            #pragma warning disable 0168
            catch (Exception ex)
            {
            }
            #pragma warning restore 0168
            // If any step above throws, the caught exception leaves the result at 0, so that pair
            // compares as equal.
            return iReturn;
        }



    }
}
