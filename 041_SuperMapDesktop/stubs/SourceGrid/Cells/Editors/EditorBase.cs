// Stands in for SourceGrid.Cells.Editors.EditorBase (grid library not available): converts a cell's value and edits it.
using System;
using System.Windows.Forms;

namespace SourceGrid.Cells.Editors
{
    internal abstract class EditorBase : DevAge.ComponentModel.Validator.ValidatorTypeConverter
    {
        private bool m_enableEdit = true;
        private CellContext m_editCellContext = CellContext.Empty;

        protected EditorBase(Type type)
            : base(type)
        {
        }

        public bool EnableEdit
        {
            get { return m_enableEdit; }
            set { m_enableEdit = value; }
        }

        public CellContext EditCellContext { get { return m_editCellContext; } }
        public ICellVirtual EditCell { get { return m_editCellContext.Cell; } }
        public Position EditPosition { get { return m_editCellContext.Position; } }

        public bool IsEditing { get { return !m_editCellContext.Position.IsEmpty() && m_editCellContext.Grid != null; } }

        public bool IsEditingCell(CellContext cellContext)
        {
            return IsEditing && m_editCellContext.Grid == cellContext.Grid && m_editCellContext.Position == cellContext.Position;
        }

        /// <summary>Converts the value and writes it through the cell's value model; false when it can't be converted.</summary>
        public bool SetCellValue(CellContext cellContext, object newValue)
        {
            object value;
            if (!IsValidObject(newValue, out value))
                return false;
            cellContext.Cell.Model.ValueModel.SetValue(cellContext, value);
            return true;
        }

        internal bool InternalStartEdit(CellContext cellContext)
        {
            if (!m_enableEdit || IsEditing)
                return false;
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
            cellContext.Grid.Controller.OnEditStarting(cellContext, e);
            cellContext.Cell.Controller.OnEditStarting(cellContext, e);
            if (e.Cancel)
                return false;
            m_editCellContext = cellContext;
            if (!OnStartEdit(cellContext))
            {
                m_editCellContext = CellContext.Empty;
                return false;
            }
            cellContext.Grid.Controller.OnEditStarted(cellContext, EventArgs.Empty);
            cellContext.Cell.Controller.OnEditStarted(cellContext, EventArgs.Empty);
            return true;
        }

        internal bool InternalEndEdit(bool cancel)
        {
            if (!IsEditing)
                return true;
            CellContext context = m_editCellContext;
            if (!cancel)
            {
                object value;
                try
                {
                    value = GetEditedValue();
                }
                catch (Exception)
                {
                    return false;
                }
                if (!SetCellValue(context, value))
                    return false;
            }
            m_editCellContext = CellContext.Empty;
            OnEndEdit(context);
            context.Grid.Controller.OnEditEnded(context, EventArgs.Empty);
            context.Cell.Controller.OnEditEnded(context, EventArgs.Empty);
            return true;
        }

        protected abstract bool OnStartEdit(CellContext cellContext);

        protected abstract void OnEndEdit(CellContext cellContext);

        public abstract object GetEditedValue();

        internal void SendCharToEditor(char key)
        {
            OnSendCharToEditor(key);
        }

        protected virtual void OnSendCharToEditor(char key)
        {
        }
    }
}
