/*
 * Lets a property category be given as a resource key. The framework's own category names are
 * localized by CategoryAttribute; any other name is looked up in the assembly resources through SR
 * under "Category_" followed by that name.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace SuperMap.IS.WebControls
{
    /// <summary>
    /// 用于本地化类别特性的值。
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
        
        /// <summary>
        /// 使用国际化资源文件的键值初始化类别的新实例。
        /// </summary>
        /// <param name="resourceKey">国际化资源文件的键值。</param>
        public LocalizedCategoryAttribute(string resourceKey) : base(resourceKey)
        {
        }

        /// <summary>
        /// 返回当前类别的键值。
        /// </summary>
        /// <param name="value">当前的类别值。</param>
        /// <returns>返回当前类别的键值。</returns>
        protected override string GetLocalizedString(string value)
        {
            // CategoryAttribute returns text for its built-in names such as Appearance, and null
            // for any other name.
            string key = base.GetLocalizedString(value);
            if (key == null)
            {
                // For a category "Map" this reads the key "Category_Map"; if that resource is
                // missing as well, null is returned.
                key = SR.GetString("Category_" + value);
            }
            return key;
        }
    }
}
