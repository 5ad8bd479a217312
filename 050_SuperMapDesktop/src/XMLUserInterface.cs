/*
 * Holds user-interface preferences: screen tooltips, the automatic output-window popup and the
 * workspace-close prompt are all on by default. The decimal-place count defaults to 4 and the UI
 * type to Ribbon. Every property stores the value it receives without checking it.
 */
using System.Xml;
namespace SuperMap.Desktop
{
    internal class XMLUserInterface : XMLBase
    {
        protected bool m_showScreenTooltip = true;
        protected bool m_autoPopupOutputWindow = true;
        protected bool m_workspaceClosePrompt = true;
        /// <summary>
        /// There is no range check, so zero or negative counts are stored as given.
        /// </summary>
        protected int m_decimalPlaces = 4;
        /// <summary>
        /// Stays Ribbon until a caller assigns another UIType through the property.
        /// </summary>
        private UIType m_uiType = UIType.Ribbon;

        public XMLUserInterface(XmlElement xmlNode)
        {
        }

        public bool ShowScreenTooltip
        {
            get
            {
                return m_showScreenTooltip;
            }
            set
            {
                m_showScreenTooltip = value;
            }
        }
        public bool AutoPopupOutputWindow
        {
            get
            {
                return m_autoPopupOutputWindow;
            }
            set
            {
                m_autoPopupOutputWindow = value;
            }
        }
        public bool WorkspaceClosePrompt
        {
            get
            {
                return m_workspaceClosePrompt;
            }
            set
            {
                m_workspaceClosePrompt = value;
            }
        }
        public int DecimalPlaces
        {
            get
            {
                return m_decimalPlaces;
            }
            set
            {
                m_decimalPlaces = value;
            }
        }
        public UIType UIType
        {
            get
            {
                return m_uiType;
            }
            set
            {
                m_uiType = value;
            }
        }
    }
}
