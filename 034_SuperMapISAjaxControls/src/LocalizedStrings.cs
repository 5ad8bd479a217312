/*
 * Localization support for the controls' design-time metadata. SR lazily creates a single
 * ResourceManager over the "SuperMap.IS.AjaxControls.Resources" resources in this assembly. The
 * two attributes use SR to turn resource keys into localized property descriptions and category
 * names when they are first read.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace SuperMap.IS.AjaxControls
{
    internal sealed class SR
    {
        private SR()
        {
            // Reads resources named "SuperMap.IS.AjaxControls.Resources" from the assembly that
            // declares SR.
            m_resources = new ResourceManager("SuperMap.IS.AjaxControls.Resources", typeof(SR).Module.Assembly);
        }

        public static object GetObject(CultureInfo culture, string name)
        {
            SR loader = GetLoader();
            if (loader == null)
                return null;
            // A null culture is passed straight to ResourceManager, which then uses the current UI
            // culture.
            return loader.m_resources.GetObject(name, culture);
        }

        public static object GetObject(string name)
        {
            return GetObject(null, name);
        }

        public static string GetString(CultureInfo culture, string name)
        {
            SR loader = GetLoader();
            if (loader == null)
                return null;
            if (culture == null)
                return loader.m_resources.GetString(name, System.Globalization.CultureInfo.CurrentUICulture);
            return loader.m_resources.GetString(name, culture);
        }

        public static string GetString(string name)
        {
            return GetString(null, name);
        }


        /// <summary>
        /// Double-checked lazy creation: the unlocked check avoids taking the lock after the first
        /// call, and the second check inside the lock stops two threads from each creating a
        /// loader.
        /// </summary>
        private static SR GetLoader()
        {
            if (m_loader == null)
            {
                lock (typeof(SR))
                {
                    if (m_loader == null)
                        m_loader = new SR();
                }
            }
            return m_loader;
        }

        private static SR m_loader;
        private ResourceManager m_resources;
    }

    [AttributeUsage(AttributeTargets.All)]
    internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private bool _localized;

        public LocalizedDescriptionAttribute()
        {
        }

        public LocalizedDescriptionAttribute(string resourceKey)
            : base(resourceKey)
        {
        }

        public override string Description
        {
            get
            {
                if (!_localized)
                {
                    // Set before the lookup, so the resource lookup is attempted only once, even
                    // if it throws or finds nothing; afterwards the stored value is returned as
                    // is.
                    _localized = true;
                    try
                    {
                        string key = this.DescriptionValue;
                        string localizedValue = SR.GetString(key);
                        if (localizedValue != null)
                        {
                            // On a hit, the key is replaced by its text; on a miss, the raw key
                            // stays as the description.
                            this.DescriptionValue = localizedValue;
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

    [AttributeUsage(AttributeTargets.All)]
    internal sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string resourceKey)
            : base(resourceKey)
        {
        }

        protected override string GetLocalizedString(string value)
        {
            string local = base.GetLocalizedString(value);
            if (local == null)
            {
                // The base class resolves only the framework's built-in category names; any other
                // key is looked up with a "Category_" prefix, e.g. "Map" is looked up as
                // "Category_Map".
                local = SR.GetString("Category_" + value);
            }
            return local;
        }
    }
}
