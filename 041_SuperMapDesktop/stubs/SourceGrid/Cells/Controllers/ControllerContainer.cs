// Stands in for SourceGrid.Cells.Controllers.ControllerContainer (grid library not available): hands each event to the controllers of a cell (or grid) in order.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SourceGrid.Cells.Controllers
{
    internal class ControllerContainer : IController
    {
        private readonly List<IController> m_controllers = new List<IController>();

        public void AddController(IController controller)
        {
            if (controller != null && !m_controllers.Contains(controller))
                m_controllers.Add(controller);
        }

        public void RemoveController(IController controller)
        {
            m_controllers.Remove(controller);
        }

        public IController FindController(Type type)
        {
            foreach (IController controller in m_controllers)
                if (type.IsInstanceOfType(controller))
                    return controller;
            return null;
        }

        public int Count { get { return m_controllers.Count; } }

        // A copy, so that a controller may add or remove controllers while an event runs.
        private IController[] All { get { return m_controllers.ToArray(); } }

        public void OnMouseDown(CellContext sender, MouseEventArgs e) { foreach (IController c in All) c.OnMouseDown(sender, e); }
        public void OnMouseUp(CellContext sender, MouseEventArgs e) { foreach (IController c in All) c.OnMouseUp(sender, e); }
        public void OnMouseMove(CellContext sender, MouseEventArgs e) { foreach (IController c in All) c.OnMouseMove(sender, e); }
        public void OnMouseEnter(CellContext sender, EventArgs e) { foreach (IController c in All) c.OnMouseEnter(sender, e); }
        public void OnMouseLeave(CellContext sender, EventArgs e) { foreach (IController c in All) c.OnMouseLeave(sender, e); }
        public void OnClick(CellContext sender, EventArgs e) { foreach (IController c in All) c.OnClick(sender, e); }
        public void OnDoubleClick(CellContext sender, MouseEventArgs e) { foreach (IController c in All) c.OnDoubleClick(sender, e); }
        public void OnKeyDown(CellContext sender, KeyEventArgs e) { foreach (IController c in All) c.OnKeyDown(sender, e); }
        public void OnKeyPress(CellContext sender, KeyPressEventArgs e) { foreach (IController c in All) c.OnKeyPress(sender, e); }
        public void OnFocusEntering(CellContext sender, CancelEventArgs e) { foreach (IController c in All) c.OnFocusEntering(sender, e); }
        public void OnFocusEntered(CellContext sender, EventArgs e) { foreach (IController c in All) c.OnFocusEntered(sender, e); }
        public void OnFocusLeaving(CellContext sender, CancelEventArgs e) { foreach (IController c in All) c.OnFocusLeaving(sender, e); }
        public void OnFocusLeft(CellContext sender, EventArgs e) { foreach (IController c in All) c.OnFocusLeft(sender, e); }
        public void OnValueChanging(CellContext sender, ValueChangeEventArgs e) { foreach (IController c in All) c.OnValueChanging(sender, e); }
        public void OnValueChanged(CellContext sender, EventArgs e) { foreach (IController c in All) c.OnValueChanged(sender, e); }
        public void OnEditStarting(CellContext sender, CancelEventArgs e) { foreach (IController c in All) c.OnEditStarting(sender, e); }
        public void OnEditStarted(CellContext sender, EventArgs e) { foreach (IController c in All) c.OnEditStarted(sender, e); }
        public void OnEditEnded(CellContext sender, EventArgs e) { foreach (IController c in All) c.OnEditEnded(sender, e); }

        public bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            foreach (IController c in All)
                if (!c.CanReceiveFocus(sender, e))
                    return false;
            return true;
        }
    }
}
