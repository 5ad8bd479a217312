/*
 * Tree node for one status-bar integer up-down control, wrapping an XMLRibbonIntegerUpDown whose
 * Label is the node text. The index is read from the element, and assignments to it are ignored.
 * FindNodeByXMLBase returns this node only for the identical element reference.
 */
using System;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    /// <summary>
	/// 状态栏项整形微调控件的节点类。
	/// </summary>
    internal class _IntegerUpDownStatusbarNode : _CustomizeNodeBase
    {
        private XMLRibbonIntegerUpDown m_xmlRibbonIntegerUpDown;
        //暴漏出来，方便其它地方调用
        internal XMLRibbonIntegerUpDown XMLRibbonIntegerUpDown
        {
            get { return m_xmlRibbonIntegerUpDown; }
        }
		/// <summary>
		/// 获取或设置节点的下标。
		/// </summary>
		internal override int NodeIndex
		{
			get
			{
				return m_xmlRibbonIntegerUpDown.Index;
			}
			set
			{
				// The value is discarded, so the element's Index stays as stored whatever the tree
				// tries to set.
				return;
			}
		}

		internal _IntegerUpDownStatusbarNode(XMLRibbonIntegerUpDown xmlRibbonIntegerUpDown)
			: base(CustomizeNodeType.IntegerUpDownStatusbar, xmlRibbonIntegerUpDown.Key)
		{
			//保存传进来的按钮
			m_xmlRibbonIntegerUpDown = xmlRibbonIntegerUpDown;
			//给节点的Text赋值
			Text = xmlRibbonIntegerUpDown.Label;
			//设置ContextMenu和Properties对象
			ContextMenuStrip = new RibbonCommandContextMenu(this);
			PropertiesObject = new IntegerUpDownStatusbarProperty(this);
		}
			
		internal override void LoadXMLRibbonElement()
		{
			base.LoadXMLRibbonElement();
		}

        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            // This is a reference comparison, so an equal but distinct element gives null.
            if (m_xmlRibbonIntegerUpDown == xmlBase)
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
			return m_xmlRibbonIntegerUpDown;
		}

    }

}
