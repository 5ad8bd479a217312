/*
 * Switches interactive editing on and off for one screen-layer picture in the active scene. The
 * picture is the first node selected in the 3D layer tree. Enable allows this only when that node
 * is a screen-layer image, its parent is the screen-layer root, and that screen layer is visible.
 * Run flips the selected state of the matching ScreenLayer item, and Check reports it as Checked
 * when it is selected.
 */
namespace SuperMap.Desktop
{
	using System;
	using SuperMap.UI;
	using System.Windows.Forms;
	/// <summary>
	/// 打开或者关闭屏幕图片上的交互编辑功能图标
	/// </summary>
	internal class _CtrlActionPictureMouseEditor : CtrlAction
	{
		public _CtrlActionPictureMouseEditor()
		{
		}

		public _CtrlActionPictureMouseEditor(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_Scene3DLayerPicMouseEditor);
				IFormScene formScene = Application.ActiveForm as IFormScene;
				Layer3DsTree controlLayer3DTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				// Only the first selected node is used, and its Index is passed as the
				// screen-layer item index.
				Layer3DsTreeNodeBase node = controlLayer3DTree.SelectedNodes[0] as Layer3DsTreeNodeBase;
				int index = node.Index;
				// This flips the current state. Selecting an item is what turns the picture's edit
				// handles on.
				if (formScene.SceneControl.Scene.ScreenLayer.IsSelected(index))
				{
					formScene.SceneControl.Scene.ScreenLayer.SetSelected(index, false);
				}
				else
				{
					formScene.SceneControl.Scene.ScreenLayer.SetSelected(index, true);
				}
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_Scene3DLayerPicMouseEditor);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				IForm form = Application.ActiveForm;
				Layer3DsTree controlLayer3DTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				// Each step is guarded, and any exception in the chain is swallowed, leaving the
				// action disabled.
				if (controlLayer3DTree != null && controlLayer3DTree.SelectedNodes != null && controlLayer3DTree.SelectedNodes.Length > 0)
				{
					Layer3DsTreeNodeBase node = controlLayer3DTree.SelectedNodes[0] as Layer3DsTreeNodeBase;
					if (node.Type == Layer3DsTreeNodeDataType.LAYER3DS_SCREENLAYERIMAGE)
					{
						//父节点必须是LAYER3DS_SCREENLAYERROOT
						Layer3DsTreeNodeBase parent = node.Parent as Layer3DsTreeNodeBase;
						if (parent.Type == Layer3DsTreeNodeDataType.LAYER3DS_SCREENLAYERROOT)
						{
							// The parent node's data is read as the ScreenLayer3D. A hidden screen
							// layer keeps the action disabled.
							if ((parent.GetData() as SuperMap.Realspace.ScreenLayer3D).IsVisible)
							{
								enable = true;
							}
						}
					}
				}
			}
			catch
			{
			}
			return enable;
		}

		public override CheckState Check()
		{
			CheckState checkState = CheckState.Unchecked;
			try
			{
				IFormScene formScene = Application.ActiveForm as IFormScene;
				Layer3DsTree controlLayer3DTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				if (controlLayer3DTree != null)
				{
					// Errors here, for example when nothing is selected, are swallowed, so Check
					// then returns Unchecked.
					Layer3DsTreeNodeBase node = controlLayer3DTree.SelectedNodes[0] as Layer3DsTreeNodeBase;
					int index = node.Index;
					if (formScene.SceneControl.Scene.ScreenLayer.IsSelected(index))
					{
						checkState = CheckState.Checked;
					}
				}
			}
			catch
			{
			}
			return checkState;
		}
	}
}
