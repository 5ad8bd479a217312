/*
 * Property-grid category attribute whose caption is looked up by resource key in
 * CustomizeResources, so category names follow the current UI culture.
 */
using System.ComponentModel;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// _CustomizeCategoryAttribute，属性使用多语言显示的关键
    /// </summary>
    internal class _CustomizeCategoryAttribute : CategoryAttribute
    {
        private string m_resourceName;
        /// <summary>
        ///_CustomizeCategoryAttribute，构造函数
        /// </summary>
        /// <param name="rsourceName"></param>
        internal _CustomizeCategoryAttribute(string rsourceName)
        {
            m_resourceName = rsourceName;
        }

        /// <summary>
        /// 覆盖这个方法使属性根据地域显示不同的语言
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected override string GetLocalizedString(string value)
        {
            // The value passed in by the base class is ignored in favour of the constructor's key.
            // A key not found in the resources makes ResourceManager.GetString return null.
            return CustomizeResources.ResourceManager.GetString(m_resourceName);
        }
    }
}
