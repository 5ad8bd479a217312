/*
 * Menu action that opens the dialog for adding a 3D layer from an iServer service. Run logs the
 * function use and then shows the form modally. Enable turns the command on only when the node
 * selected in the scene layer tree holds the Layer3Ds collection.
 */
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using System;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 图层菜单中打开IServer服务的三维图层的动作
	/// </summary>
	internal class _CtrlActionLayer3DManagerOpenIServerLayer3D : CtrlAction
	{
		public _CtrlActionLayer3DManagerOpenIServerLayer3D()
		{
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.d3LayersIServerLayer);
				_FormOpenIServerLayer3D form = new _FormOpenIServerLayer3D();
				form.ShowDialog();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				Layer3DsTree layer3DsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				if (layer3DsTree != null)
				{
					Layer3DsTreeNodeBase selectedNode = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
					// With no selected node this call throws, the empty catch swallows the error,
					// and the command stays disabled.
					Layer3Ds layer3Ds = selectedNode.GetData() as Layer3Ds;
					enable = layer3Ds != null;
				}
			}
			catch
			{
			}
			return enable;
		}
	}
}
