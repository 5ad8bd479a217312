/*
 * Tree node for the recent-files entry, holding its XMLRecentFile so the shared tree code can
 * reach the XML model through GetXMLBase.
 */
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 最近访问文件节点
    /// </summary>
    internal class _RecentFileNode : _RibbonCommandsNodeBase
    {
        #region 字段

        private XMLRecentFile m_xmlRecentFile;

        #endregion

        #region 构造函数

        /// <summary>
        /// 最近访问文件构造函数
        /// </summary>
        /// <param name="xmlRecentFile"></param>
        internal _RecentFileNode(XMLRecentFile xmlRecentFile)
            : base(CustomizeNodeType.RecentFile, xmlRecentFile.Key)
        {
            // The base constructor has already read Key, so a null argument fails before this
            // line. Only the caption is set here; no context menu or properties object is assigned
            // in this class.
            m_xmlRecentFile = xmlRecentFile;            
            Text = xmlRecentFile.Label;
        }

        #endregion
        #region 方法

        /// <summary>
        /// 获取XML节点
        /// </summary>
        /// <returns></returns>
        internal override XMLCommandBase GetXMLBase()
        {
            return this.m_xmlRecentFile;
        }

        #endregion


    }
}
