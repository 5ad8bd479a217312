/*
 * Holds data-visualization settings: four boolean options with fixed starting values, plus scene
 * and map configuration objects. The constructor builds both the XMLScene and the XMLMap from the
 * same XML element. The boolean options are not read from that element here, so they keep their
 * initial values until set through the properties.
 */
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据可视化操作配置属性类。包含了缺省情况下的窗口操作和图层操作设置。
    /// </summary>
    /// <remarks>
    /// <para>
    /// 此配置类包含效果预览的相关操作设置。
    /// </para>
    /// </remarks>
    class XMLVisualization : XMLBase
    {
        /// <summary>
        /// 浏览数据时是否要自动新建一个场景窗口。
        /// </summary>
        protected bool m_autoNewWindow = true;

        /// <summary>
        /// 是否要自动移除工作区内的空图层。
        /// </summary>
        protected bool m_autoRemoveEmptyLayer = true;
        /// <summary>
        /// 当所有打开的数据预览窗口都关闭时，是否要自动关闭工作空间。
        /// </summary>
        protected bool m_autoCloseEmptyWindow;

        /// <summary>
        /// 是否要显示关闭检查数据提示窗口时的提示窗体
        /// </summary>
        protected bool m_showClosePrompt = true;



        /// <summary>
        /// 场景节点
        /// </summary>
        protected XMLScene m_xmlScene;

        /// <summary>
        /// 地图节点
        /// </summary>
        protected XMLMap m_xmlMap;

        /// <summary>
        /// 数据可视化配置构造函数。
        /// </summary>
        public XMLVisualization(XmlElement xmlNode)
        {
            // Both child objects receive the same element. The flags remain true for
            // AutoNewWindow, AutoRemoveEmptyLayer and ShowClosePrompt, and false for
            // AutoCloseEmptyWindow, which has no initializer.
            m_xmlScene = new XMLScene(xmlNode);
            m_xmlMap = new XMLMap(xmlNode);
        }

        /// <summary>
        /// 浏览数据时是否要自动新建一个场景窗口。
        /// </summary>
        public bool AutoNewWindow
        {
            get
            {
                return m_autoNewWindow;
            }
            set
            {
                m_autoNewWindow = value;
            }
        }
        /// <summary>
        /// 是否要自动移除工作区内的空图层。
        /// </summary>
        public bool AutoRemoveEmptyLayer
        {
            get
            {
                return m_autoRemoveEmptyLayer;
            }
            set
            {
                m_autoRemoveEmptyLayer = value;
            }
        }
        /// <summary>
        /// 当所有打开的数据预览窗口都关闭时，是否要自动关闭工作空间。
        /// </summary>
        public bool AutoCloseEmptyWindow
        {
            get
            {
                return m_autoCloseEmptyWindow;
            }
            set
            {
                m_autoCloseEmptyWindow = value;
            }
        }

        /// <summary>
        /// 是否要显示关闭检查数据提示窗口时的提示窗体
        /// </summary>
        public bool ShowClosePrompt
        {
            get
            {
                return m_showClosePrompt;
            }
            set
            {
                m_showClosePrompt = value;
            }
        }


        /// <summary>
        /// 获取二三维场景配置节点
        /// </summary>
        public XMLScene Scene
        {
            get
            {
                return m_xmlScene;
            }
            // The setter replaces the scene object outright; nothing links the new object to the
            // element given to the constructor.
            set
            {
                m_xmlScene = value;
            }
        }

        /// <summary>
        /// 获取二维地图配置节点
        /// </summary>
        public XMLMap Map
        {
            get
            {
                return m_xmlMap;
            }
            // Likewise, the assigned map object replaces the one built in the constructor.
            set
            {
                m_xmlMap = value;
            }
        }


    }
}
