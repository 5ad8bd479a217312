/*
 * Tree view of 3D style templates for one geometry type. The GeometryType property, GeoPoint by
 * default, selects which template root folder Initialize loads through
 * _Theme3DToolkit.GetTemplateFilePathRoot. The type must be set before Initialize is called,
 * because the path is computed only there. Any exception during loading is swallowed.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维树形列表控件第一级目录（1级控件）为三维符号样式，
    /// 下面再套对象类型3维符号样式列表
    /// </summary>
    internal class _TreeViewTemplateStyle3D : _TreeViewTemplate3D
    {

        private GeometryType m_geometryType;

        public _TreeViewTemplateStyle3D()
        {
            this.m_geometryType = GeometryType.GeoPoint;
        }

        /// <summary>
        /// 几何对象类型
        /// </summary>
        public GeometryType GeometryType
        {
            get
            {
                return this.m_geometryType;
            }
            set
            {
                this.m_geometryType = value;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public override void Initialize()
        {
            try
            {
                string path = _Theme3DToolkit.GetTemplateFilePathRoot(this.m_geometryType);
                Initialize(path);
            }
            catch
            {
            }
        }

    }
}
