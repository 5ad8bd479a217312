/*
 * Tree node for one status-bar separator, wrapping an XMLRibbonSeparator. The node always shows
 * "-" instead of a label. Its index is read from the element and never written. FindNodeByXMLBase
 * matches only the identical element reference.
 */
using System;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    /// <summary>
	/// 状态栏项分隔符节点类。
	/// </summary>
    internal class _SeperatorStatusbarNode : _CustomizeNodeBase
    {
        private XMLRibbonSeparator m_xmlRibbonSeparator;
        //暴漏出来，方便其它地方调用
        internal XMLRibbonSeparator XMLRibbonSeparator
        {
            get { return m_xmlRibbonSeparator; }
        }
		/// <summary>
		/// 获取或设置节点的下标。
		/// </summary>
		internal override int NodeIndex
		{
			get
			{
				return m_xmlRibbonSeparator.Index;
			}
			set
			{
				// Assignments are dropped, so NodeIndex keeps the separator's stored Index.
				return;
			}
		}
        /// <summary>
        /// The key passed to the base still comes from the separator element, while the displayed
        /// text is fixed to a dash.
        /// </summary>
        internal _SeperatorStatusbarNode(XMLRibbonSeparator xmlRibbonSeparator)
            : base(CustomizeNodeType.SeparatorStatusbar, xmlRibbonSeparator.Key)
        {
            //保存传进来的按钮
            m_xmlRibbonSeparator = xmlRibbonSeparator;
            //给节点的Text赋值
            Text = "-";
            //设置ContextMenu和Properties对象
            ContextMenuStrip = new RibbonCommandContextMenu(this);
            PropertiesObject = new SeperatorStatusbarProperty(this);
        }
			
		internal override void LoadXMLRibbonElement()
		{
			base.LoadXMLRibbonElement();
		}

        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            if (m_xmlRibbonSeparator == xmlBase)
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
			return m_xmlRibbonSeparator;
		}

    }

}
