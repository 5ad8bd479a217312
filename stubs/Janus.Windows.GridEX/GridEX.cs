// Stand-in for Janus.Windows.GridEX.GridEX: a grid that shows the rows added to it, each with a check box, and hands back the checked ones.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{

    public class GridEX : DataGridView
    {
        internal const string CheckColumnName = "GridEXRowCheck";
        private InheritableBoolean m_allowEdit = InheritableBoolean.True;
        private RowHeaderContent m_rowHeaderContent;

        public GridEX()
        {
            AllowUserToAddRows = false;
            BuiltInTexts = new Dictionary<GridEXBuiltInText, string>();
            Columns.Add(new DataGridViewCheckBoxColumn { Name = CheckColumnName, HeaderText = string.Empty, Width = 24 });
        }

        public Dictionary<GridEXBuiltInText, string> BuiltInTexts { get; private set; }

        public GridEXLayout DesignTimeLayout { get; set; }

        public BoundMode BoundMode { get; set; }

        public InheritableBoolean HideColumnsWhenGrouped { get; set; }

        public bool GroupByBoxVisible { get; set; }

        /// <summary>
        /// False leaves only the check boxes editable.
        /// </summary>
        public InheritableBoolean AllowEdit
        {
            get { return m_allowEdit; }
            set
            {
                m_allowEdit = value;
                foreach (DataGridViewColumn column in Columns)
                {
                    column.ReadOnly = value == InheritableBoolean.False && column.Name != CheckColumnName;
                }
            }
        }

        public RowHeaderContent RowHeaderContent
        {
            get { return m_rowHeaderContent; }
            set
            {
                m_rowHeaderContent = value;
                Invalidate();
            }
        }

        public GridEXRow AddItem()
        {
            int index = Rows.Add();
            return new GridEXRow(this, Rows[index]);
        }

        public void ClearItems()
        {
            Rows.Clear();
        }

        public GridEXRow[] GetCheckedRows()
        {
            List<GridEXRow> rows = new List<GridEXRow>();
            foreach (DataGridViewRow row in Rows)
            {
                if (true.Equals(row.Cells[CheckColumnName].Value))
                {
                    rows.Add(new GridEXRow(this, row));
                }
            }
            return rows.ToArray();
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            e.Column.ReadOnly = m_allowEdit == InheritableBoolean.False && e.Column.Name != CheckColumnName;
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            if (m_rowHeaderContent == RowHeaderContent.RowPosition && RowHeadersVisible)
            {
                Rectangle header = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, RowHeadersWidth, e.RowBounds.Height);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), Font, header, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
