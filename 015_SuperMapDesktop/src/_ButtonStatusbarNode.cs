/*
 * Tree node for one status-bar button in the customize tree, wrapping a single XMLRibbonButton.
 * Its index reads and writes the element's Index directly. Its text comes from GetRealText over
 * the label and key. FindNodeByXMLBase matches only by reference to that same element.
 */
using System;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    /// <summary>
	/// 状态栏项按钮控件的节点类。
	/// </summary>
    internal class _ButtonStatusbarNode : _CustomizeNodeBase
    {
        /// <summary>
        /// The wrapped element. GetXMLBase returns it, and ButtonStatusbarProperty reads and writes
        /// through it.
        /// </summary>
        private XMLRibbonButton m_xmlRibbonButton;
        //暴漏出来，方便其它地方调用
        internal XMLRibbonButton XMLRibbonButton
        {
            get { return m_xmlRibbonButton; }
        }

		/// <summary>
		/// 获取或设置节点的下标。
		/// </summary>
		internal override int NodeIndex
		{
			get
			{
				return m_xmlRibbonButton.Index;
			}
			set
			{
				// This setter writes through, unlike the other status-bar item nodes here, so
				// moving the node changes the stored Index.
				m_xmlRibbonButton.Index = value;
			}
		}
        internal _ButtonStatusbarNode(XMLRibbonButton xmlRibbonButton)
            : base(CustomizeNodeType.ButtonStatusbar, xmlRibbonButton.Key)
        {
            //保存传进来的按钮
            m_xmlRibbonButton = xmlRibbonButton;
            //给节点的Text赋值
            Text = GetRealText(xmlRibbonButton.Label,xmlRibbonButton.Key);
            //设置ContextMenu和Properties对象
            ContextMenuStrip = new RibbonCommandContextMenu(this);
            PropertiesObject = new ButtonStatusbarProperty(this);
        }
			
		internal override void LoadXMLRibbonElement()
		{
			base.LoadXMLRibbonElement();
		}

        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            if (m_xmlRibbonButton == xmlBase)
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
			return m_xmlRibbonButton;
    }

}

}
