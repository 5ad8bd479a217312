/*
 * Presents a native label table as a two-dimensional grid of managed cell objects indexed by
 * column and row. RefreshMangedTable reads the table's column and row counts, sizes m_cells to
 * match and fills each slot by the native label's type. Content and field labels become ThemeLabel
 * objects, symbol labels become LabelMatrixSymbolCell and image labels become
 * LabelMatrixImageCell; any other type leaves the slot null. Every created cell gets the owning
 * ThemeLabel as its parent. ClearHandle detaches the matrix and its cells, after which the indexer
 * and both count properties throw ObjectDisposedException.
 */
using System;
using System.Text;
using System.Runtime;
using SuperMap.Data;

namespace SuperMap.Mapping
{
	/// <summary>
	/// <para>${mapping_LabelMatrix_DocumentComment}</para>
	/// </summary>
	public unsafe partial class LabelMatrix: IDisposable
	{
        /// <summary>
        /// Compares exact runtime types with GetType(), so only objects of these three exact
        /// classes get ClearHandle. Any other object in the slot is simply dropped, and null slots
        /// are left untouched.
        /// </summary>
        private void ClearHandleByObjectType(int column, int row)
        {
            if (m_cells[column, row] != null)
            {
                if (m_cells[column, row].GetType() == typeof(LabelMatrixSymbolCell))
                {
                    ((LabelMatrixSymbolCell)m_cells[column, row]).ClearHandle();
                }
                else if (m_cells[column, row].GetType() == typeof(LabelMatrixImageCell))
                {
                    ((LabelMatrixImageCell)m_cells[column, row]).ClearHandle();
                }
                else if (m_cells[column, row].GetType() == typeof(ThemeLabel))
                {
                    ((ThemeLabel)m_cells[column, row]).ClearHandle();
                }
                m_cells[column, row] = null;
            }
        }

        /// <summary>
        /// m_themeLabel must be set before RefreshMangedTable runs, because each new cell copies it
        /// as its parent. With m_isDisposable false, calling Dispose() on instances built here
        /// throws InvalidOperationException.
        /// </summary>
        private LabelMatrix(UGC.UGThemeLabelTable* themeLabelTable, ThemeLabel parent)
        {
            m_themeLabelTable = themeLabelTable;
            m_themeLabel=parent;
            RefreshMangedTable(themeLabelTable);
            m_isDisposable = false;
        }

        /// <summary>
        /// <para>${core_internalUse}</para>
        /// </summary>
        internal UGC.UGThemeLabelTable* ugcHandle
        {
            get
            {
                return m_themeLabelTable;
            }
        }

        /// <summary>
        /// <para>${core_internalUse}</para>
        /// </summary>
        internal ThemeLabel Parent
        {
            get
            {
                return m_themeLabel;
            }
            set
            {
                m_themeLabel = value;
            }
        }
        /// <summary>
        /// <para>${core_internalUse}</para>
        /// </summary>
        internal void ClearHandle()
        {
            // The table pointer is nulled first, which makes the public members throw
            // ObjectDisposedException. The loops then visit every slot up to the inclusive
            // GetUpperBound of each dimension, detaching and dropping each cell.
            m_themeLabel = null;            
            m_themeLabelTable = null;
            for (int i = 0; i <= m_cells.GetUpperBound(0); ++i)
            {

                for (int j = 0; j <= m_cells.GetUpperBound(1); ++j)
                {
                    ClearHandleByObjectType(i, j);
                }
            }

        }
        /// <summary>
        /// <para>${core_internalUse}</para>
        /// </summary>
        /// <param name="themeLabelTable">${core_internalUse}</param>
        /// <param name="parent">${core_internalUse}</param>
        internal static LabelMatrix CreateUGCManagedInstance(UGC.UGThemeLabelTable* themeLabelTable, ThemeLabel parent)
        {
            return new LabelMatrix(themeLabelTable, parent);
        }
        /// <summary>
        /// <para>${core_internalUse}</para>
        /// </summary>
        /// <param name="ugcTable">${core_internalUse}</param>
        internal void RefreshMangedTable(UGC.UGThemeLabelTable* ugcTable)
        {
            // The column count sizes the first dimension and the row count the second, matching
            // the [column,row] order of the indexer. For example, a table with 3 columns and 2
            // rows gives m_cells of [3,2], with slots [0..2,0..1].
            int columnCount = Module1.bqgi(ugcTable);
            int rowCount =  Module1.bqgh(ugcTable);
            m_cells = new object[columnCount, rowCount];
            for (int i = 0; i < columnCount; i++)
            {
                for (int j = 0; j < rowCount; j++)
                {
                    ClearHandleByObjectType(i, j);
                    // Module1.bqgj receives j (the row) before i (the column), the reverse of the
                    // m_cells index order. The result passes through Module1.bqga, and a null
                    // pointer leaves the slot null.
                    UGC.UGThemeLabel* ugLabel = Module1.bqga(Module1.bqgj(ugcTable, j, i));
                    if (ugLabel != null)
                    {
                        UGC.UGThemeLabel.UGLabelType type = Module1.bqgd(ugLabel);
                        // Content and field labels share the ThemeLabel wrapper, which is created
                        // with false as its second argument. Symbol and image labels get their own
                        // cell classes.
                        if (type == UGC.UGThemeLabel.UGLabelType.tlContent || type == UGC.UGThemeLabel.UGLabelType.tlField)
                        {
                            m_cells[i, j] = new ThemeLabel(ugLabel, false);
                            ((ThemeLabel)m_cells[i, j]).SetParent(m_themeLabel);

                        }
                        else if (type == UGC.UGThemeLabel.UGLabelType.tlSymbol)
                        {
                            m_cells[i, j] = LabelMatrixSymbolCell.CreateUGCManagedInstance(ugLabel);
                            ((LabelMatrixSymbolCell)m_cells[i, j]).SetParent(m_themeLabel);
                        }
                        else if (type == UGC.UGThemeLabel.UGLabelType.tlImage)
                        {
                            m_cells[i, j] = LabelMatrixImageCell.CreateUGCManagedInstance(ugLabel);
                            ((LabelMatrixImageCell)m_cells[i, j]).SetParent(m_themeLabel);
                        }

                    }
                }
            }
        }

        #region Private Field
		private unsafe UGC.UGThemeLabelTable* m_themeLabelTable;
        private object[,] m_cells;
        private ThemeLabel m_themeLabel;

        #endregion

        #region Construction and Destruction
        
        /// <summary>
        /// <para>${core_invalid_Title}</para>
        /// </summary>
        private bool m_isDisposable;
        ///<overloads>
        /// <summary>
        /// <para>${core_dispose_Title}</para>
        /// </summary> 
        /// <param name="disposing">${core_dispose_Title}</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // With disposing true the call goes through DisposeManagedObject, which refuses when
            // m_isDisposable is false. With disposing false it goes straight to
            // DisposeUnmanagedObject.
            if (disposing)
            {
                DisposeManagedObject();
            }
            else
            {
                DisposeUnmanagedObject();
            }
        }
       

        private void DisposeManagedObject()
        {
            if (!m_isDisposable)
            {
                throw new System.InvalidOperationException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.CannotDispose));
            }

            DisposeUnmanagedObject();
        }

      
        /// <summary>
        /// <para>${core_dispose_Title}</para>
        /// </summary>
        public void Dispose()
        {
            // For matrices made by CreateUGCManagedInstance this throws InvalidOperationException
            // before GC.SuppressFinalize runs.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Public Property
		/// <summary>
		/// <para>${mapping_LabelMatrix_attribute_this_Description}</para>
		///</summary>
		public object this[int column, int row]
		{
			get
			{
				if (m_themeLabelTable == null)
				{
					throw new System.ObjectDisposedException("LabelMatrix", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
                // Bounds are read from the native table through ColumnCount and RowCount on each
                // call. For a table with 3 columns and 2 rows, a column of 3 or a row of -1 throws
                // ArgumentOutOfRangeException naming that argument.
                if (column < 0 || column >= this.ColumnCount)
                {
                    throw new System.ArgumentOutOfRangeException("column", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
                }
                else if (row < 0 || row >= this.RowCount)
                {
                    throw new System.ArgumentOutOfRangeException("row", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
                }

                return m_cells[column, row];
			}
			set
			{
				if (m_themeLabelTable == null)
				{
				    throw new System.ObjectDisposedException("LabelMatrix", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				// Stores any object in the managed slot only; nothing is written to the native
				// table. An out-of-range index surfaces as the array's IndexOutOfRangeException.
				m_cells[column, row] = value;
			}
		}
		/// <summary>
		/// <para>${mapping_LabelMatrix_attribute_ColumnCountDescription}</para>
		///</summary>
		public int ColumnCount
		{
			get
			{
			    UGC.UGThemeLabelTable* pUGLabelTable = m_themeLabelTable;
			    if (pUGLabelTable == null)
			    {
					throw new System.ObjectDisposedException("LabelMatrix", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			    }

                // The count is read from the native table on every call rather than from m_cells.
                return Module1.bqgi(pUGLabelTable);
			}
		}
		/// <summary>
		/// <para>${mapping_LabelMatrix_attribute_RowCountDescription}</para>
		///</summary>
		public int RowCount
		{
			get
			{
				UGC.UGThemeLabelTable* pUGLabelTable = m_themeLabelTable;
			    if (pUGLabelTable == null)
			    {
					throw new System.ObjectDisposedException("LabelMatrix", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			    }

                return Module1.bqgh(pUGLabelTable);
			}
		}
		#endregion
	}
}
