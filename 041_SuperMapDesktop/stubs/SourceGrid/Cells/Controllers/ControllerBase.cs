// Stands in for SourceGrid.Cells.Controllers.ControllerBase (grid library not available): a controller that does nothing until overridden.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SourceGrid.Cells.Controllers
{
    internal class ControllerBase : IController
    {
        public virtual void OnMouseDown(CellContext sender, MouseEventArgs e) { }
        public virtual void OnMouseUp(CellContext sender, MouseEventArgs e) { }
        public virtual void OnMouseMove(CellContext sender, MouseEventArgs e) { }
        public virtual void OnMouseEnter(CellContext sender, EventArgs e) { }
        public virtual void OnMouseLeave(CellContext sender, EventArgs e) { }
        public virtual void OnClick(CellContext sender, EventArgs e) { }
        public virtual void OnDoubleClick(CellContext sender, MouseEventArgs e) { }
        public virtual void OnKeyDown(CellContext sender, KeyEventArgs e) { }
        public virtual void OnKeyPress(CellContext sender, KeyPressEventArgs e) { }
        public virtual void OnFocusEntering(CellContext sender, CancelEventArgs e) { }
        public virtual void OnFocusEntered(CellContext sender, EventArgs e) { }
        public virtual void OnFocusLeaving(CellContext sender, CancelEventArgs e) { }
        public virtual void OnFocusLeft(CellContext sender, EventArgs e) { }
        public virtual void OnValueChanging(CellContext sender, ValueChangeEventArgs e) { }
        public virtual void OnValueChanged(CellContext sender, EventArgs e) { }
        public virtual void OnEditStarting(CellContext sender, CancelEventArgs e) { }
        public virtual void OnEditStarted(CellContext sender, EventArgs e) { }
        public virtual void OnEditEnded(CellContext sender, EventArgs e) { }

        public virtual bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            return true;
        }
    }
}
