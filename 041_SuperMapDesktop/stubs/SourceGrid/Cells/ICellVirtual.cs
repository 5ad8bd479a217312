// Stands in for SourceGrid.Cells.ICellVirtual (grid library not available): a cell's model, view, editor and controllers, shared by many positions.
using System;

namespace SourceGrid.Cells
{
    internal interface ICellVirtual
    {
        Models.ModelContainer Model { get; }
        Views.IView View { get; set; }
        Editors.EditorBase Editor { get; set; }
        Controllers.ControllerContainer Controller { get; }
        void AddController(Controllers.IController controller);
        void RemoveController(Controllers.IController controller);
        Controllers.IController FindController(Type type);
    }
}
