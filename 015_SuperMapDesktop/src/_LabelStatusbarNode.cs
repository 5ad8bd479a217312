/*
 * Tree node for one status-bar label, wrapping an XMLRibbonLabel and showing its Label text. Index
 * assignments are ignored, so NodeIndex always reports the element's stored Index.
 * FindNodeByXMLBase matches only the identical element reference.
 */
using System;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    /// <summary>
	/// 状态栏项标签控件的节点类。
	/// </summary>
    internal class _LabelStatusbarNode : _CustomizeNodeBase
    {
        private XMLRibbonLabel m_xmlRibbonLabel;
        //暴漏出来，方便其它地方调用
        internal XMLRibbonLabel XMLRibbonLabel
        {
            get { return m_xmlRibbonLabel; }
        }
		/// <summary>
		/// 获取或设置节点的下标。
		/// </summary>
		internal override int NodeIndex
		{
			get
			{
				return m_xmlRibbonLabel.Index;
			}
			set
			{
				// The value is discarded, so the label's index cannot be changed through this
				// node.
				return;
			}
		}

        internal _LabelStatusbarNode(XMLRibbonLabel xmlRibbonLabel)
            : base(CustomizeNodeType.LabelStatusbar, xmlRibbonLabel.Key)
        {
            //保存传进来的按钮
            m_xmlRibbonLabel = xmlRibbonLabel;
            //给节点的Text赋值
            Text = xmlRibbonLabel.Label;
            //设置ContextMenu和Properties对象
            ContextMenuStrip = new RibbonCommandContextMenu(this);
            PropertiesObject = new LabelStatusbarProperty(this);
        }
			
		internal override void LoadXMLRibbonElement()
		{
			base.LoadXMLRibbonElement();
		}

        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            // This is a reference comparison, so an equal but distinct element gives null.
            if (m_xmlRibbonLabel == xmlBase)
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
			return m_xmlRibbonLabel;
		}

    }

}
