/*
 * Holds one IChangeItemByXml item, which is fixed in the constructor and exposed read-only through
 * RibbonItem.
 */
namespace SuperMap.Desktop
{
    internal class RibbonItemRunningEventArgs
    {
        private IChangeItemByXml m_ribbonItem;
        public IChangeItemByXml RibbonItem
        {
            get
            {
                return m_ribbonItem;
            }
        }
        public RibbonItemRunningEventArgs(IChangeItemByXml ribbonItem)
        {
            m_ribbonItem = ribbonItem;
        }
    }
}
