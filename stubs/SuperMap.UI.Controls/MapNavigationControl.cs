// Stand-in for the engine's SuperMap.UI.MapNavigationControl: plain, only the members that callers use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.UI
{
    /// <summary>
    /// The navigation bar laid on a map control: zoom in, zoom out and full extent buttons.
    /// </summary>
    public class MapNavigationControl : UserControl
    {
        private readonly MapControl m_mapControl;

        public MapNavigationControl(MapControl mapControl)
        {
            m_mapControl = mapControl;
            Size = new Size(28, 84);
            AddButton("+", 0, delegate { Zoom(2.0); });
            AddButton("-", 28, delegate { Zoom(0.5); });
            AddButton("[ ]", 56, delegate { m_mapControl.Map.ViewEntire(); });
            if (mapControl != null)
            {
                mapControl.Controls.Add(this);
            }
        }

        private void AddButton(string text, int top, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.Bounds = new Rectangle(0, top, 28, 28);
            button.Click += click;
            Controls.Add(button);
        }

        private void Zoom(double ratio)
        {
            m_mapControl.Map.Zoom(ratio);
            m_mapControl.Map.Refresh();
        }
    }
}
