/*
 * Tree node for a ribbon group's dialog box launcher. It keeps the XML launcher it wraps, takes
 * its title from the label, key or a launcher resource string through GetRealText, and attaches a
 * RibbonDialogBoxLauncherProperty for the grid. FindNodeByXMLBase matches only its own XML object
 * and searches no child nodes.
 */
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 皇带对话框为按钮节点
    /// </summary>
    internal class _DialogBoxLauncherNode : _CustomizeNodeBase
    {
        private XMLRibbonGroupDialogBoxLauncher m_xmlRibbonGroupDBLauncher;

        internal XMLRibbonGroupDialogBoxLauncher XMLRibbonGroupDBLauncher
        {
            get
            {
                return m_xmlRibbonGroupDBLauncher;
            }
        }

        internal _DialogBoxLauncherNode(XMLRibbonGroupDialogBoxLauncher xmlRibbonGroupDBLauncher)
            : base(CustomizeNodeType.DialogBoxLauncher, xmlRibbonGroupDBLauncher.Key)
        {
            m_xmlRibbonGroupDBLauncher = xmlRibbonGroupDBLauncher;
            this.Text = GetRealText(m_xmlRibbonGroupDBLauncher.Label, m_xmlRibbonGroupDBLauncher.Key, CustomizeResources.String_Ribbon_DialogBoxLauncher);
            // If GetRealText still yields an empty title, the group dialog-box-button caption is
            // used so the tree item shows some text.
            if (string.IsNullOrEmpty(this.Text))
            {
                this.Text = CustomizeResources.String_GroupDialogBoxButton;
            }
            PropertiesObject = new RibbonDialogBoxLauncherProperty(this);
        }

     
      
        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            if (m_xmlRibbonGroupDBLauncher == xmlBase)
            {
                return this;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 获取 节点对象相关联的XMLCommandBase 对象
        /// </summary>
        /// <returns></returns>
        internal override XMLCommandBase GetXMLBase()
        {
            // Returns the wrapped launcher, the same object FindNodeByXMLBase compares against.
            return m_xmlRibbonGroupDBLauncher;

        }

        
    }
}
