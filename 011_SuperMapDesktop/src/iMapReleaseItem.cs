/*
 * Holds one release entry: a map name, a scene name, a route file path and an IsRelate flag, each
 * readable and writable without checks.
 */
namespace SuperMap.Desktop
{
    internal class iMapReleaseItem
    {
        private string m_map;
        private string m_scene;
        private string m_routeFilePath;
        private bool m_isRelate;

        /// <summary>
        /// The strings start empty rather than null, so callers can read them without a null check
        /// until a setter stores null; IsRelate starts false.
        /// </summary>
        public iMapReleaseItem()
        {
            m_map = string.Empty;
            m_scene = string.Empty;
            m_routeFilePath = string.Empty;
            m_isRelate = false;
        }

        public string Map
        {
            get
            {
                return m_map;
            }
            set
            {
                m_map = value;
            }
        }

        public string Scene
        {
            get
            {
                return m_scene;
            }
            set
            {
                m_scene = value;
            }
        }

        public string RouteFilePath
        {
            get
            {
                return m_routeFilePath;
            }
            set
            {
                m_routeFilePath = value;
            }
        }

        public bool IsRelate
        {
            get
            {
                return m_isRelate;
            }
            set
            {
                m_isRelate = value;
            }
        }
    }
}
