/*
 * Gives property grid descriptions that are looked up by resource key in CustomizeResources each
 * time they are read, rather than fixed strings.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 提供一种以属性形式获取当前控件的描述属性。
    /// </summary>
    internal class _CustomizeDescriptionAttribute : DescriptionAttribute
    {
        #region 字段
        private string m_resourceName;
        #endregion

        #region 构造函数
        internal _CustomizeDescriptionAttribute(string rsourceName)
        {
            this.m_resourceName = rsourceName;
        }
        #endregion

        #region 属性
        public override string Description
        {
            get
            {
                string description = CustomizeResources.ResourceManager.GetString(m_resourceName);
                // A missing or empty resource gives the literal text NULL, so a wrong key shows up
                // in the grid instead of a blank description.
                if (string.IsNullOrEmpty(description))
                {
                    description = "NULL";
                }
                return description;
            }
        }
        #endregion
    }
}
