// Stands in for SourceGrid.Cells.Controllers.IController (grid library not available): what a cell or grid does on mouse, key, focus and value events.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SourceGrid.Cells.Controllers
{
    internal interface IController
    {
        void OnMouseDown(CellContext sender, MouseEventArgs e);
        void OnMouseUp(CellContext sender, MouseEventArgs e);
        void OnMouseMove(CellContext sender, MouseEventArgs e);
        void OnMouseEnter(CellContext sender, EventArgs e);
        void OnMouseLeave(CellContext sender, EventArgs e);
        void OnClick(CellContext sender, EventArgs e);
        void OnDoubleClick(CellContext sender, MouseEventArgs e);
        void OnKeyDown(CellContext sender, KeyEventArgs e);
        void OnKeyPress(CellContext sender, KeyPressEventArgs e);
        void OnFocusEntering(CellContext sender, CancelEventArgs e);
        void OnFocusEntered(CellContext sender, EventArgs e);
        void OnFocusLeaving(CellContext sender, CancelEventArgs e);
        void OnFocusLeft(CellContext sender, EventArgs e);
        void OnValueChanging(CellContext sender, ValueChangeEventArgs e);
        void OnValueChanged(CellContext sender, EventArgs e);
        void OnEditStarting(CellContext sender, CancelEventArgs e);
        void OnEditStarted(CellContext sender, EventArgs e);
        void OnEditEnded(CellContext sender, EventArgs e);
        bool CanReceiveFocus(CellContext sender, EventArgs e);
    }
}
