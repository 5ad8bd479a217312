// Stands in for SourceGrid.Cells.Editors.EditorControlBase (grid library not available): edits a cell with a Windows Forms control laid over it.
using System;
using System.Windows.Forms;

namespace SourceGrid.Cells.Editors
{
    internal abstract class EditorControlBase : EditorBase
    {
        private Control m_control;

        protected EditorControlBase(Type type)
            : base(type)
        {
        }

        public Control Control
        {
            get
            {
                if (m_control == null)
                {
                    m_control = CreateControl();
                    m_control.Visible = false;
                    m_control.KeyDown += new KeyEventHandler(Control_KeyDown);
                    m_control.Leave += new EventHandler(Control_Leave);
                }
                return m_control;
            }
        }

        protected abstract Control CreateControl();

        public abstract void SetEditValue(object editValue);

        protected virtual void OnStartingEdit(CellContext cellContext, Control editorControl)
        {
        }

        protected override bool OnStartEdit(CellContext cellContext)
        {
            Control control = Control;
            GridVirtual grid = cellContext.Grid;
            if (control.Parent != grid)
                grid.Controls.Add(control);
            control.Bounds = grid.RangeToRectangle(cellContext.CellRange);
            OnStartingEdit(cellContext, control);
            SetEditValue(cellContext.Value);
            control.Visible = true;
            control.Focus();
            return true;
        }

        protected override void OnEndEdit(CellContext cellContext)
        {
            if (m_control != null)
                m_control.Visible = false;
            if (cellContext.Grid != null)
            {
                cellContext.Grid.Focus();
                cellContext.Grid.InvalidateCell(cellContext.Position);
            }
        }

        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                InternalEndEdit(false);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                InternalEndEdit(true);
                e.Handled = true;
            }
        }

        private void Control_Leave(object sender, EventArgs e)
        {
            if (IsEditing && !InternalEndEdit(false))
                InternalEndEdit(true);
        }
    }
}
