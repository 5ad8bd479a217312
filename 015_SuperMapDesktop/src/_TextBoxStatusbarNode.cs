/*
 * Tree node for one status-bar text box, wrapping an XMLRibbonTextBox whose Label is the node
 * text. Index assignments are ignored. TextBoxStatusbarProperty reaches the element both through
 * GetXMLBase and through the XMLRibbonTextBox accessor, and both return the same object.
 */
using System;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    /// <summary>
	/// 状态栏项编辑框控件的节点类。
	/// </summary>
    internal class _TextBoxStatusbarNode : _CustomizeNodeBase
    {
        private XMLRibbonTextBox m_xmlRibbonTextBox;
        //暴漏出来，方便其它地方调用
        internal XMLRibbonTextBox XMLRibbonTextBox
        {
            // TextBoxStatusbarProperty uses this accessor for the DynamicCode script type.
            get { return m_xmlRibbonTextBox; }
        }
		/// <summary>
		/// 获取或设置节点的下标。
		/// </summary>
		internal override int NodeIndex
		{
			get
			{
				return m_xmlRibbonTextBox.Index;
			}
			set
			{
				// The value is dropped, so NodeIndex always reports the element's stored Index.
				return;
			}
		}

        internal _TextBoxStatusbarNode(XMLRibbonTextBox xmlRibbonTextBox)
            : base(CustomizeNodeType.TextBoxStatusbar, xmlRibbonTextBox.Key)
        {
            //保存传进来的按钮
            m_xmlRibbonTextBox = xmlRibbonTextBox;
            //给节点的Text赋值
            Text = xmlRibbonTextBox.Label;
            //设置ContextMenu和Properties对象
            ContextMenuStrip = new RibbonCommandContextMenu(this);
            PropertiesObject = new TextBoxStatusbarProperty(this);
        }
			
		internal override void LoadXMLRibbonElement()
		{
			base.LoadXMLRibbonElement();
		}

        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            // This is a reference comparison, and any other element gives null.
            if (m_xmlRibbonTextBox == xmlBase)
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
			return m_xmlRibbonTextBox;
		}

    }

}
