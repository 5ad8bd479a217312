/*
 * Enables a layer-tree command when the selected node is, or lies under, a Layer3D. Unlike the KML
 * add command, it needs neither a single selection nor an editable layer. GetLayer3D climbs parent
 * nodes until it finds layer data or reaches the root, and returns null on failure or exception.
 */
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionLayer3DManagerVisibleAltitude : CtrlAction
	{
		public _CtrlActionLayer3DManagerVisibleAltitude()
		{
		}

		public override void Run()
		{
		}

		public override bool Enable()
		{
			bool result = false;
			try
			{
				SuperMap.UI.Layer3DsTree tree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				if (tree != null)
				{
					// A null selection reaches GetLayer3D, whose catch returns null, so the
					// command stays disabled.
					SuperMap.UI.Layer3DsTreeNodeBase node = tree.SelectedNode as SuperMap.UI.Layer3DsTreeNodeBase;
					SuperMap.Realspace.Layer3D layer3D = GetLayer3D(node);
					if (layer3D != null)
					{
						result = true;
					}
				}
			}
			catch
			{
			}

			return result;
		}

		/// <summary>
		/// 获取图层对象
		/// </summary>
		/// <param name="node">起始节点，向上查找其所属图层</param>
		private SuperMap.Realspace.Layer3D GetLayer3D(SuperMap.UI.Layer3DsTreeNodeBase node)
		{
			SuperMap.UI.Layer3DsTreeNodeBase layerNode = null;
			SuperMap.Realspace.Layer3D layer = null;
			try
			{
				layer = node.GetData() as SuperMap.Realspace.Layer3D;
				// Each pass moves one level up. The loop ends on the first Layer3D found or when a
				// parent is not a layers-tree node.
				while (layer == null)
				{
					layerNode = node.Parent as SuperMap.UI.Layer3DsTreeNodeBase;
					if (layerNode == null)
					{
						break;
					}

					node = layerNode;
					layer = node.GetData() as SuperMap.Realspace.Layer3D;
				}
			}
			catch
			{
			}

			return layer;
		}
	}
}
