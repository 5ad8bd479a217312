// Stand-in for Janus.Windows.UI.Dock.UIPanelBase: a panel or panel group that a UIPanelManager docks on its container, floats in a window of its own or hides.
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.UI.Dock
{

    public class UIPanelBase : Control
    {
        private PanelDockState m_dockState = PanelDockState.Docked;
        private PanelDockStyle m_dockStyle = PanelDockStyle.Left;
        private bool m_closed;
        private bool m_autoHide;
        private int m_dockedExtent;
        private Form m_floatingWindow;

        public UIPanelBase()
        {
            Id = Guid.NewGuid();
            CaptionFormatStyle = new UIFormatStyle();
            FloatingSize = new Size(200, 300);
        }

        public Guid Id { get; set; }

        public UIPanelManager PanelManager { get; internal set; }

        public UIPanelGroup ParentGroup { get; set; }

        public UIFormatStyle CaptionFormatStyle { get; private set; }

        public Point FloatingLocation { get; set; }

        public Size FloatingSize { get; set; }

        public PanelDockStyle DockStyle
        {
            get { return m_dockStyle; }
            set
            {
                m_dockStyle = value;
                ApplyDock();
            }
        }

        public virtual PanelDockState DockState
        {
            get { return m_dockState; }
            set
            {
                m_dockState = value;
                m_autoHide = value == PanelDockState.AutoHide;
                ApplyDock();
            }
        }

        public bool AutoHide
        {
            get { return m_autoHide; }
            set
            {
                if (m_autoHide == value)
                {
                    return;
                }
                if (PanelManager != null && !PanelManager.OnPanelChanging(this, true))
                {
                    return;
                }
                m_autoHide = value;
                m_dockState = value ? PanelDockState.AutoHide : PanelDockState.Docked;
                ApplyDock();
                if (PanelManager != null)
                {
                    PanelManager.OnPanelChanged(this, true);
                }
            }
        }

        public bool Closed
        {
            get { return m_closed; }
            set
            {
                if (m_closed == value)
                {
                    return;
                }
                if (PanelManager != null && !PanelManager.OnPanelChanging(this, false))
                {
                    return;
                }
                m_closed = value;
                ApplyDock();
                if (PanelManager != null)
                {
                    PanelManager.OnPanelChanged(this, false);
                }
            }
        }

        /// <summary>
        /// Docks the panel on its side of the container (an auto-hidden panel shrinks to its caption and
        /// gets its size back when docked again),
        /// or moves it into a floating window, and hides it while it is closed.
        /// </summary>
        internal void ApplyDock()
        {
            if (ParentGroup != null)
            {
                Visible = !m_closed;
                return;
            }
            if (m_dockState == PanelDockState.Floating && !m_closed)
            {
                if (m_floatingWindow == null)
                {
                    m_floatingWindow = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };
                    m_floatingWindow.FormClosing += (sender, e) => { e.Cancel = true; Closed = true; };
                }
                m_floatingWindow.Text = Text;
                m_floatingWindow.Location = FloatingLocation;
                m_floatingWindow.Size = FloatingSize;
                Parent = m_floatingWindow;
                base.Dock = System.Windows.Forms.DockStyle.Fill;
                Visible = true;
                if (PanelManager != null && PanelManager.ContainerControl is Form)
                {
                    m_floatingWindow.Owner = (Form)PanelManager.ContainerControl;
                }
                m_floatingWindow.Show();
                return;
            }
            if (m_floatingWindow != null)
            {
                m_floatingWindow.Hide();
            }
            if (PanelManager != null && PanelManager.ContainerControl != null && Parent != PanelManager.ContainerControl)
            {
                Parent = PanelManager.ContainerControl;
            }
            switch (m_dockStyle)
            {
                case PanelDockStyle.Top:
                    base.Dock = System.Windows.Forms.DockStyle.Top;
                    break;
                case PanelDockStyle.Bottom:
                    base.Dock = System.Windows.Forms.DockStyle.Bottom;
                    break;
                case PanelDockStyle.Right:
                    base.Dock = System.Windows.Forms.DockStyle.Right;
                    break;
                case PanelDockStyle.Fill:
                    base.Dock = System.Windows.Forms.DockStyle.Fill;
                    break;
                default:
                    base.Dock = System.Windows.Forms.DockStyle.Left;
                    break;
            }
            bool across = m_dockStyle == PanelDockStyle.Left || m_dockStyle == PanelDockStyle.Right;
            if (m_dockState == PanelDockState.AutoHide)
            {
                if ((across ? Width : Height) != 24)
                {
                    m_dockedExtent = across ? Width : Height;
                }
                if (across)
                {
                    Width = 24;
                }
                else
                {
                    Height = 24;
                }
            }
            else if (m_dockedExtent > 0 && (across ? Width : Height) == 24)
            {
                // Docked again, the panel takes back the width or height that auto-hiding shrank.
                if (across)
                {
                    Width = m_dockedExtent;
                }
                else
                {
                    Height = m_dockedExtent;
                }
            }
            Visible = !m_closed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_floatingWindow != null)
            {
                m_floatingWindow.Dispose();
                m_floatingWindow = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The window that holds the panel while it floats; null until it first floats.
        /// </summary>
        public Form FloatingWindow
        {
            get { return m_floatingWindow; }
        }
    }
}
