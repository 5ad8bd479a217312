/*
 * Tree node for one command button inside a context menu, wrapping an XMLContextMenuButton. Its
 * index writes through to the element. Deletion is refused for the first command of a menu node,
 * and dragging is ignored when the parent is the tree view's FindNode. LoadImage shows the
 * element's repaired image. Properties are edited through ContextMenuButtonProperty, which the
 * constructor creates with this node.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
	/// 右键菜单按钮控件的节点类。
	/// </summary>
	internal class _ContextMenuButtonNode : _CustomizeNodeBase
	{
	    private XMLContextMenuButton m_xmlRibbonButton;
        //暴漏出来，方便其它地方调用
        internal XMLContextMenuButton XMLContextMenuButton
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
                // Writing through means that reordering the node changes the index stored in the
                // XML element.
                m_xmlRibbonButton.Index = value;
            }
        }

	    internal _ContextMenuButtonNode(XMLContextMenuButton xmlRibbonButton)
            : base(CustomizeNodeType.ContextMenuButton, xmlRibbonButton.Key)
	    {
            //保存传进来的按钮
            m_xmlRibbonButton = xmlRibbonButton;
            //给节点的Text赋值
            Text = GetRealText(xmlRibbonButton.Label,xmlRibbonButton.Key);
            //设置ContextMenu和Properties对象
	        ContextMenuStrip = new RibbonCommandContextMenu(this);
	        PropertiesObject = new ContextMenuButtonProperty(this);
	    }
        /// <summary>
        /// This refuses deletion only for the first command under a _ContextMenuNode;
        /// other commands under a menu node are removed normally.
        /// </summary>
        public override void RemoveMeFromParent()
        {
            // The exact-type test uses GetType, so a parent whose class derives from
            // _ContextMenuNode does not trigger the refusal. The Count check keeps Nodes[0] from
            // being read on an empty collection.
            if (Parent.Nodes.Count >0  && Parent.Nodes[0] == this && Parent.GetType().Equals(typeof(_ContextMenuNode)))
            {
                MessageBox.Show("菜单的第一个命令不能删除", "CRCustomize", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                base.RemoveMeFromParent();
            }
        }

        /// <summary>
		/// 响应节点的左键拖拽。
		/// </summary>
		/// <param name="e">事件参数。</param>
		internal override void DoDragDrop(ObjectPanelDragEventArgs e)
		{
        	//拖拽时判断一下节点是否为二级节点，如果是就不让拖拽
            if (this.Parent == _ParentTreeView.FindNode)
            {
                // Returning early leaves the node where it is, and no base drag handling runs.
                return;
            }
			base.DoDragDrop(e);
		}

        internal override void LoadImage()
        {
            //加载状态下，将节点图片置为空
            this.Image = null;
            //先判断按钮的ImageFile是否为空
            if (m_xmlRibbonButton.ImageFile != "")
            {
                Image buttonImage = m_xmlRibbonButton.RepairedImage;
                if (buttonImage != null)
	            {
		            this.Image = buttonImage;
	            }
            }
        }

        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            // This is a reference comparison only, and any other element yields null.
            if (m_xmlRibbonButton == xmlBase)
            {
                return this;
            }
            else
            {
                return null;
            }
        }
        internal override XMLCommandBase GetXMLBase()
        {
            return m_xmlRibbonButton;
        }
    }
}
