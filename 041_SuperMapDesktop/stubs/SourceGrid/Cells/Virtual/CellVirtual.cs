// Stands in for SourceGrid.Cells.Virtual.CellVirtual (grid library not available): a cell whose value comes from its value model.
using System;

namespace SourceGrid.Cells.Virtual
{
    internal class CellVirtual : ICellVirtual
    {
        private readonly Models.ModelContainer m_model = new Models.ModelContainer();
        private readonly Controllers.ControllerContainer m_controller = new Controllers.ControllerContainer();
        private Views.IView m_view = Views.Cell.Default;
        private Editors.EditorBase m_editor;

        public CellVirtual()
        {
        }

        public CellVirtual(Type valueType)
        {
            if (valueType != null)
                m_editor = Editors.Factory.Create(valueType);
        }

        public Models.ModelContainer Model { get { return m_model; } }

        public Views.IView View
        {
            get { return m_view; }
            set { m_view = value; }
        }

        public Editors.EditorBase Editor
        {
            get { return m_editor; }
            set { m_editor = value; }
        }

        public Controllers.ControllerContainer Controller { get { return m_controller; } }

        public void AddController(Controllers.IController controller)
        {
            m_controller.AddController(controller);
        }

        public void RemoveController(Controllers.IController controller)
        {
            m_controller.RemoveController(controller);
        }

        public Controllers.IController FindController(Type type)
        {
            return m_controller.FindController(type);
        }
    }
}
