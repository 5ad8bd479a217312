/*
 * Supplies a property-grid display name looked up by resource name in CustomizeResources on every
 * read of DisplayName, so the name follows the resource manager's current lookup. A missing or
 * empty resource shows the text "NULL".
 */
using System.Text;

namespace SuperMap.Desktop
{
    /// <summary>
    /// _CustomizeNodeBase 显示名的自定义属性
    /// </summary>
    internal class _CustomizeDisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {
        /// <summary>
        /// Holds the resource key passed to the constructor, not the display text itself.
        /// </summary>
        string m_resourceName;

        internal _CustomizeDisplayNameAttribute(string rsourceName)
        {
            m_resourceName = rsourceName;
        }

        public override string DisplayName
        {
            get
            {
                string displayName = SuperMap.Desktop.Properties.CustomizeResources.ResourceManager.GetString(m_resourceName);
                // A key with no entry returns null, so the grid shows "NULL" instead of a blank
                // name.
                if (string.IsNullOrEmpty(displayName))
                {
                    displayName = "NULL";
                }
                return displayName;
            }
        }
    }
}
