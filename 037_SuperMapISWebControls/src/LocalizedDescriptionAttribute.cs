/*
 * Turns a Description attribute that holds a resource key into localized text on first read. The
 * key given to the constructor is looked up through SR, and the result replaces the stored
 * description for all later reads. If the lookup throws or finds nothing, the key itself stays as
 * the description.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace SuperMap.IS.WebControls
{
    /// <summary>
    /// 本地化指定项的 Description 特性。
    /// </summary>
    [AttributeUsage(
         AttributeTargets.All)]
    internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        
        /// <summary>
        /// 描述符是否被本地化。
        /// </summary>
        private bool _localized;

        /// <summary> 
        /// 初始化 LocalizedDescriptionAttribute 类的新实例。
        /// </summary>
        public LocalizedDescriptionAttribute()
        {
        }

        /// <summary>
        /// 使用国际化资源文件的键值初始化特性的新实例。
        /// </summary>
        /// <param name="resourceKey">国际化资源文件的键值。</param>
        public LocalizedDescriptionAttribute(string resourceKey)
            : base(resourceKey)
        {
        }

        /// <summary>
        /// 获取描述符的值。
        /// </summary>
        public override string Description
        {
            get
            {
                // The flag is set before the lookup, so a failed or empty lookup is never retried
                // and the key remains the description.
                if (_localized == false)
                {
                    _localized = true;
                    try
                    {
                        string resourceKey = base.Description;
                        // Looked up under the current UI culture, since SR.GetString uses
                        // CurrentUICulture when no culture is given; the first read therefore
                        // fixes the text for this attribute instance.
                        string localizedValue = SR.GetString(resourceKey);
                        if (localizedValue != null)
                        {
                            // DescriptionValue is DescriptionAttribute's protected setter; writing
                            // it makes base.Description return the localized text.
                            DescriptionValue = localizedValue;
                        }
                    }
                    catch 
                    {
                    }
                }
                return base.Description;
            }
        }
    }
}
