/*
 * Represents one grid column over a recordset field. It holds a header cell and a value cell
 * shared by all rows, plus field info that is null for special columns such as the index column.
 * The constructors build these cells from a field, create blank ones, or take them as given, and
 * the factory method builds the index column. CanFilter adds or removes a filter controller on the
 * header. ReadOnly is read from and written to the value cell's view, so editability depends on
 * which view object the cell holds.
 */
using System;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;

using System.Resources;
using SuperMap.Data;
using SourceGrid.Cells.Virtual;
using SuperMap.Desktop.Properties;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 扩展 SourceGrid.Column 以便更方便的显示数据表中的数据
    /// 每个对象表示数据表中的一列
    /// </summary>
    internal class SuperGridColumn : ColumnInfo
    {
        /// <summary>
        /// 用于显示列标题的单元格
        /// </summary>
        private ICellVirtual m_header;
        /// <summary>
        /// 用于显示数据的单元格
        /// </summary>
        private ICellVirtual m_valueCell;
        /// <summary>
        /// 对应的字段信息对象
        /// 如果该列是一个特殊的列（如行首列），则本属性值为 null
        /// 可以通过判断本属性是否为 null 以确认本列是否是一个特殊的列
        /// </summary>
        private FieldInfo m_fieldInfo;

        /// <summary>
        /// This is only the stored flag; it is the CanFilter setter that changes the header's
        /// controllers.
        /// </summary>
        private bool m_canFilter;
        
        /// <summary>
        /// 列宽度的设置类型
        /// </summary>
        private ColumnWidthType m_columnWidthType;
        
        /// <summary>
        /// 获取用布尔类型表示当前列右侧是否已经有隐藏的列，True 位为有
        /// </summary>
        public bool ShowHiddenFlag
        {
            get
            {
                bool res = false;
                // Throws ApplicationException when the grid or its recordset is null; read-only
                // recordsets pass because only column visibility is read here.
                SuperGridUtlities.ValidateGrid(this.Grid, true);
                // The last column has no right neighbour, so it reports false, and so does a
                // column whose Index is below 0.
                if (this.Index >= 0 && this.Index < this.Grid.Columns.Count - 1)
                {
                    // Example: if column 3 is visible and column 4 is hidden, column 3 reports
                    // true, marking the hidden column on its right.
                    res = this.Visible && !this.Grid.Columns[this.Index + 1].Visible;
                }
                return res;
            }
        }
        #region 常用属性
        /// <summary>
        /// 是否允许排序或进行数据搜索
        /// </summary>
        public bool CanFilter
        {
            get
            {
                return m_canFilter;
            }
            set
            {
                m_canFilter = value;
                
                // Looking up the existing controller first means repeated true or false
                // assignments never add a second filter controller or try to remove one that is
                // missing.
                IController controller = m_header.Controller.FindController(typeof(SuperGridColumnHeaderFilterController));
                if (value)
                {
                    if (controller == null)
                    {
                        m_header.AddController(new SuperGridColumnHeaderFilterController());
                    }
                }
                else
                {
                    if (controller != null)
                    {
                        m_header.RemoveController(controller);
                    }
                }
            }
        }

        /// <summary>
        /// 是否是只读的
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                //当前列是否是一个系统列
                if (m_valueCell.View == SuperGridDefault.SystemFieldView || this.Index == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                //值为 false 且不是系统列，则允许编辑
                if (!value && m_fieldInfo != null && !m_fieldInfo.IsSystemField)
                {
                    m_valueCell.View = SuperGridDefault.NormalView;
                }
                else
                {
                    m_valueCell.View = SuperGridDefault.SystemFieldView;
                }
            }
        }

        /// <summary>
        /// 列宽设置类型
        /// </summary>
        public ColumnWidthType ColumnWidthType
        {
            get
            {
                return m_columnWidthType;
            }
            set
            {
                // The value is only stored; nothing in this class reads it.
                m_columnWidthType = value;
            }
        }
        #endregion

        /// <summary>
        /// 在指定的 SuperGrid 上，创建一个空白的 SuperGridColumn
        /// </summary>
        /// <param name="grid"></param>
        public SuperGridColumn(SuperGrid grid)
            : base(grid)
        {
            m_header = new SuperGridColumnHeader();
            m_valueCell = new SuperGridCell();
        }

        /// <summary>
        /// 在指定的 SuperGrid 上，根据数据表中对应字段的信息，创建 SuperGridColumn
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="fieldInfo"></param>
        public SuperGridColumn(SuperGrid grid, FieldInfo fieldInfo)
            : base(grid)
        {
            m_header = new SuperGridColumnHeader(fieldInfo.Caption);
            // The cell's read-only state comes from the recordset at construction time, so
            // grid.Recordset must not be null here.
            m_valueCell = new SuperGridCell(fieldInfo, grid.Recordset.IsReadOnly);
            m_fieldInfo = fieldInfo;
        }

        /// <summary>
        /// 创建一个 SuperGridColumn，Column 的列头和数据使用指定的单元格
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="header"></param>
        /// <param name="dataCell"></param>
        public SuperGridColumn(SuperGrid grid, ICellVirtual header, ICellVirtual dataCell)
            : base(grid)
        {
            m_header = header;
            m_valueCell = dataCell;
            // Null field info marks this as a special column, so the ReadOnly setter always gives
            // it the system view.
            m_fieldInfo = null;
        }

        #region 工厂方法
        /// <summary>
        /// 创建一个行首列
        /// </summary>
        /// <returns></returns>
        public static SuperGridColumn CreateRowHeaderColumn(SuperGrid grid)
        {
            //序号列用于显示记录的序号同时通过单击选择整行
            SourceGrid.Cells.ColumnHeader indexHeader = new SourceGrid.Cells.ColumnHeader(SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Index); // 序号
            // The header gets the column-header view, a tooltip controller, resizing and centred
            // text, and its value cell is a SuperGridRowHeader.
            indexHeader.View = new SuperGridColumnHeaderView();
            indexHeader.AddController(new SuperGridColumnHeaderTipController());
            indexHeader.ResizeEnabled = true;
            indexHeader.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            SuperGridColumn column = new SuperGridColumn(grid, indexHeader, new SuperGridRowHeader());
            // The index column starts at a fixed width of 70.
            column.Width = 70;
            
            return column;
        }

        public ICellVirtual GetDataCell()
        {
            return m_valueCell;
        }

        public ICellVirtual GetHeaderCell()
        {
            return m_header;
        }
        #endregion

        /// <summary>
        /// Hides ColumnInfo.Grid with a typed property; the as cast gives null when the base grid
        /// is not a SuperGrid, and ShowHiddenFlag then throws through ValidateGrid.
        /// </summary>
        public new SuperGrid Grid
        {
            get
            {
                return base.Grid as SuperGrid;
            }
        }

        public FieldInfo FieldInfo
        {
            get
            {
                return m_fieldInfo;
            }
        }
    }
}
