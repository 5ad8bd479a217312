/*
 * Backstage tab item node that takes all of its tree behaviour from the ribbon button node and
 * differs only in the property-grid object it exposes.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Backstage选项卡Item
    /// </summary>
    internal class _BackstageTabItemNode : _RibbonButtonNode
    {
        #region 构造函数

        /// <summary>
        /// Backstage选项卡Item构造函数
        /// </summary>
        /// <param name="xmlRibbonButton"></param>
        internal _BackstageTabItemNode(XMLRibbonButton xmlRibbonButton)
            : base(xmlRibbonButton)
        {
            // Assigned after the base constructor has run, so the grid receives
            // _BackstageTabItemProperty for this node.
            this.PropertiesObject = new _BackstageTabItemProperty(this);
        }
        #endregion
    }
}
