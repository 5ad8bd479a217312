/*
 * Calls UpdateData on every selected node in the 3D layer tree whose data is a Layer3D and skips
 * the rest, then puts input focus back on the scene control. Any exception, including a node that
 * is not a Layer3DsTreeNodeBase, ends the loop and its stack trace is logged.
 */
namespace SuperMap.Desktop
{
	using System;
	using SuperMap.Desktop.UI;
	using SuperMap.Realspace;
	using System.Windows.Forms;

	internal class _CtrlActionLayer3DManagerUpdateData : CtrlAction
	{
		public override void  Run()
		{
			try
			{
                SuperMap.UI.Layer3DsTree host = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				TreeNode[] selectNodes = host.SelectedNodes;
                SuperMap.UI.Layer3DsTreeNodeBase node;
				Layer3D layer3D;
				foreach (TreeNode item in selectNodes)
				{
                    node = (SuperMap.UI.Layer3DsTreeNodeBase)item;
					layer3D = node.GetData() as Layer3D;
					if (layer3D != null)
					{
						layer3D.UpdateData();
					}
				}
				host.Scene.SceneControl.Focus();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}
	}
}
