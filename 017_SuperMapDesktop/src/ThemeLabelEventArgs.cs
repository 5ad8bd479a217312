/*
 * Two event-argument classes that each carry one value fixed at construction and expose it
 * read-only: RefreshEventArgs carries a Layer, RefreshLabelThemeEventArgs carries a ThemeLabel.
 * Neither constructor checks for null, so each property returns exactly what was passed.
 */
using System;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    public class RefreshEventArgs : System.EventArgs
    {
        private Layer m_themeLayer;
        public RefreshEventArgs(Layer themeLayer)
        {
            m_themeLayer = themeLayer;
        }
        public Layer ThemeLayer
        {
            get
            {
                return m_themeLayer;
            }
        }
    }
    public class RefreshLabelThemeEventArgs : System.EventArgs
    {
        private ThemeLabel m_themeLabel;
        public RefreshLabelThemeEventArgs(ThemeLabel themeLabel)
        {
            m_themeLabel = themeLabel;
        }
        public ThemeLabel ThemeLabel
        {
            get
            {
                return m_themeLabel;
            }
        }
    }
}
