/*
 * A context-menu action for the 3D layer tree that toggles whether the selected layers can be
 * picked in the scene. Check counts the selected layers that are selectable and reports Checked,
 * Indeterminate or Unchecked. Enable needs the visibility item in the same menu to report Checked
 * and every selected layer to pass IsLayer3DSurpportSelect. Run flips the focused node's state and
 * applies the result to all selected nodes.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 如果所有三维图层时用户可选时，设置所有UerSelectable属性值
	/// </summary>
	class _CtrlActionLayer3DManagerSelectable : CtrlAction
	{
		public _CtrlActionLayer3DManagerSelectable(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				// Records this function's use with the user info manager before acting.
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SetLayer3DManagerSelectableLayers);
				Layer3DsTree layers3DTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				Layer3DsTreeNodeBase selectNode = layers3DTree.SelectedNode as Layer3DsTreeNodeBase;
				// 设置的状态与当前选中节点的状态相反的
				bool selectedState = !(selectNode.GetData() as Layer3D).IsSelectable;
				// A mixed selection follows the focused node, e.g. focused layer selectable and
				// two others not: all three become non-selectable.
				foreach (Layer3DsTreeNodeBase node in layers3DTree.SelectedNodes)
				{
					Layer3D layer = node.Tag as Layer3D;
					layer.IsSelectable = selectedState;
					layers3DTree.Invalidate(selectNode.Bounds);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SetLayer3DManagerSelectableLayers);
			}
		}

		public override CheckState Check()
		{
			CheckState state = CheckState.Unchecked;
			try
			{
				Layer3DsTree layers3DTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				if (layers3DTree != null)
				{
					TreeNode[] nodes = layers3DTree.SelectedNodes;
					int selectableCount = 0;
					foreach (Layer3DsTreeNodeBase node in nodes)
					{
						if ((node.GetData() as Layer3D).IsSelectable)
						{
							selectableCount++;
						}
					}
					// With 3 selected, 3 selectable gives Checked, 1 gives Indeterminate, 0 gives
					// Unchecked; an empty selection gives 0 == 0, so Checked.
					if (selectableCount == nodes.Length)
					{
						state = CheckState.Checked;
					}
					else if (selectableCount > 0 && selectableCount < nodes.Length)
					{
						state = CheckState.Indeterminate;
					}
				}
			}
			catch
			{ }
			return state;
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// Finds the menu item whose action is _CtrlActionLayer3DManagerVisible; if none
				// exists, reading it throws and the catch leaves the action disabled.
				IBaseItem VisibleMenu = GetVisibleMenuItem((Caller as _ContextMenuItem).Menu);
				CheckState state = VisibleMenu.CtrlAction.Check();
				if (state == CheckState.Checked)
				{
					enable = true;
				}
				if (enable)
				{
					Layer3DsTree layers3DTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
					if (layers3DTree != null)
					{
						foreach (Layer3DsTreeNodeBase node in layers3DTree.SelectedNodes)
						{
							Layer3D layer3D = node.GetData() as Layer3D;
							if (!IsLayer3DSurpportSelect(layer3D))
							{
								enable = false;
								break;
							}
						}
					}
				}
			}
			catch
			{ }
			return enable;
		}

		internal IBaseItem GetVisibleMenuItem(IContextMenu menu)
		{
			IBaseItem menuItem = null;
			try
			{
				foreach (IContextMenuItem item in menu.Items)
				{
					if (item.CtrlAction is _CtrlActionLayer3DManagerVisible)
					{
						menuItem = item;
						break;
					}
				}
			}
			catch
			{ }
			return menuItem;
		}

		/// <summary>
		/// 获取当前的图层是否支持被选定功能
		/// </summary>
		/// <param name="layer3D"></param>
		/// <returns></returns>
		private bool IsLayer3DSurpportSelect(Layer3D layer3D)
		{
			// Dataset layers qualify unless their dataset is image, image collection, grid or grid
			// collection; other layers qualify only as KML, RuleObject, WMS, TiledImage or
			// TerrainStratum types.
			bool enable = (layer3D is Layer3DDataset && (layer3D as Layer3DDataset).Dataset.Type != DatasetType.Image && (layer3D as Layer3DDataset).Dataset.Type != DatasetType.ImageCollection && (layer3D as Layer3DDataset).Dataset.Type != DatasetType.Grid && (layer3D as Layer3DDataset).Dataset.Type != DatasetType.GridCollection)
						|| layer3D.Type == Layer3DType.KML || layer3D.Type == Layer3DType.RuleObject
						|| layer3D.Type == Layer3DType.WMS || layer3D.Type == Layer3DType.TiledImage || layer3D.Type == Layer3DType.TerrainStratum;
			return enable;
		}
	}
}
