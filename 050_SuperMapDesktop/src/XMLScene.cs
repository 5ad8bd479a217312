/*
 * Holds scene settings from a configuration node: a flag for automatically loading layer data, and
 * a default camera built from the XML element passed to the constructor.
 */
using System.Xml;
using System.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 配置文件里 Scene 节点
    /// </summary>
    internal class XMLScene : XMLBase
    {
        /// <summary>
        /// Not read by the constructor, so it stays false until the setter is used.
        /// </summary>
        protected bool m_autoLoadFrameData;

        protected XMLCamera m_defaultCamera;

        public XMLScene(XmlElement xmlElement)
        {
            // The camera is parsed from the same element the scene was constructed with.
            m_defaultCamera = new XMLCamera(xmlElement);
        }

        /// <summary>
        /// 获取或设置是否自动载入图层数据
        /// </summary>
        public bool AutoLoadFrameData
        {
            get
            {
                return m_autoLoadFrameData;
            }
            set
            {
                m_autoLoadFrameData = value;
            }
        }

        /// <summary>
        /// 返回默认的相机视点
        /// </summary>
        public XMLCamera DefaultCamera
        {
            get
            {
                return m_defaultCamera;
            }
        }
    }
}
