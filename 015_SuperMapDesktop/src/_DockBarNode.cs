/*
 * Tree node for a dock bar that wraps an XMLDockBar. It uses the dock bar's Label as its text and
 * offers only a delete context menu and DockBarProperty.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;


namespace SuperMap.Desktop
{
	///<summary>
	/// 节点类，用于动态加载DockBar类型。
	///</summary>
	internal class _DockBarNode : _CustomizeNodeBase
	{
        private XMLDockBar m_dockBar;//用于放置XMLDockBar
        internal XMLDockBar XMLDockBar
        {
            get { return m_dockBar; }
        }
        internal _DockBarNode(XMLDockBar xmlDockBar)
            : base(CustomizeNodeType.DockBar, xmlDockBar.Key)
        {
            // The base constructor call runs before this try, so a failure reading Key is not
            // caught here. Failures inside are written to the application output and can leave the
            // node partly set up.
            try
            {
                this.m_dockBar = xmlDockBar;
                this.Text = xmlDockBar.Label;

                ContextMenuStrip = new DeleteContextMenu(this);
                PropertiesObject = new DockBarProperty(this);
            }
            catch (Exception tmpExp)
            {
                Application.ActiveApplication.Output.Output(tmpExp.StackTrace, InfoType.Exception);
            }
        }
        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
        }
        internal override XMLCommandBase GetXMLBase()
        {
            return m_dockBar;
        }
	}
}
