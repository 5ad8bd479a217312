/*
 * Tree node for one status-bar combo box, wrapping an XMLRibbonComboBox whose Label becomes the
 * node text unchanged. The index is read from the element but never written through this node.
 * FindNodeByXMLBase returns the node only for the identical element reference and null otherwise.
 */
using System;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    /// <summary>
	/// 状态栏项下拉列表控件的节点类。
	/// </summary>
    internal class _ComboBoxStatusbarNode : _CustomizeNodeBase
    {
        private XMLRibbonComboBox m_xmlRibbonComboBox;
        //暴漏出来，方便其它地方调用
        internal XMLRibbonComboBox XMLRibbonComboBox
        {
            get { return m_xmlRibbonComboBox; }
        }
		/// <summary>
		/// 获取或设置节点的下标。
		/// </summary>
		internal override int NodeIndex
		{
			get
			{
				return m_xmlRibbonComboBox.Index;
			}
			set
			{
				// The assigned value is dropped, so NodeIndex keeps reporting the element's stored
				// Index after any attempted move.
				return;
			}
		}


        internal _ComboBoxStatusbarNode(XMLRibbonComboBox xmlRibbonComboBox)
            : base(CustomizeNodeType.ComboBoxStatusbar, xmlRibbonComboBox.Key)
        {
            //保存传进来的按钮
            m_xmlRibbonComboBox = xmlRibbonComboBox;
            //给节点的Text赋值
            Text = xmlRibbonComboBox.Label;
            //设置ContextMenu和Properties对象
            ContextMenuStrip = new RibbonCommandContextMenu(this);
            PropertiesObject = new ComboBoxStatusbarProperty(this);
        }
			
		internal override void LoadXMLRibbonElement()
		{
			base.LoadXMLRibbonElement();
		}

        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            // This is a reference comparison, so a different element with equal content still
            // yields null.
            if (m_xmlRibbonComboBox == xmlBase)
            {
                return this;
            }
            else
            {
                return null;
            }
        }
		internal override XMLCommandBase  GetXMLBase()
		{
			return m_xmlRibbonComboBox;
		}


    }

}
