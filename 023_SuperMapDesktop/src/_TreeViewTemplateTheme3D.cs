/*
 * Template tree for 3D theme styles. Initialize resolves the template root folder for the current
 * Theme3DType, which defaults to Unique, and passes it to the base Initialize(string). Any
 * exception there is swallowed.
 */
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 专题图风格模板界面
    /// </summary>
    internal class _TreeViewTemplateTheme3D : _TreeViewTemplate3D
    {
        private Theme3DType m_theme3DType;
        public _TreeViewTemplateTheme3D()
        {
            m_theme3DType = Theme3DType.Unique;
        }

        public Theme3DType Theme3DType
        {
            set
            {
                m_theme3DType = value;
            }
            get
            {
                return m_theme3DType;
            }
        }
        /// <summary>
        /// Set Theme3DType before calling this, because the root path is read only at this point.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                string rootPath = _Theme3DToolkit.GetTemplateFilePathRoot(m_theme3DType);
                Initialize(rootPath);
            }
            catch
            {
            }
        }
    }
}
