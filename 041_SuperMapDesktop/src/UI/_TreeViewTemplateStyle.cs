/*
 * A tree template whose template root path depends on a geometry type, point by default.
 * Initialize asks PathWrap for the root path of the current type and hands it to the base
 * Initialize(path), ignoring any failure.
 */
using SuperMap.Data;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop.UI
{
    internal class _TreeViewTemplateStyle : _TreeViewTemplate
    {
        public _TreeViewTemplateStyle()
        {
            m_geometryType = GeometryType.GeoPoint;
        }

        private GeometryType m_geometryType;

        /// <summary>
        /// 模型的几何对象类型
        /// </summary>
        public GeometryType GeometryType
        {
            // A new type only takes effect at the next call to Initialize.
            set { m_geometryType = value; }
            get { return m_geometryType; }
        }

        public override void Initialize()
        {
            try
            {
                string filePath = PathWrap.GetTemplateFilePathRoot(m_geometryType);

                this.Initialize(filePath);
            }
            catch { }
        }
    }
}
