using System.Windows;
using System.Windows.Input;

namespace PluginsManager
{
    /// <summary>
    /// Base of the manager's own windows: no system border or caption, the window draws its own
    /// header. A left press within the top DragMoveHeight pixels moves the window.
    /// </summary>
    public class WindowNoBorder : Window
    {
        private double m_dragMoveHeight;

        public WindowNoBorder()
        {
            WindowStyle = WindowStyle.None;
        }

        /// <summary>
        /// Height of the strip at the top that drags the window; 0 leaves dragging to the window.
        /// </summary>
        public double DragMoveHeight
        {
            get { return m_dragMoveHeight; }
            set { m_dragMoveHeight = value; }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (e.GetPosition(this).Y < m_dragMoveHeight && WindowState != WindowState.Maximized)
            {
                DragMove();
            }
        }
    }
}
