/*
 * Binds a combo box to the maximum object visible distance of the selected 3D layers. Only CAD
 * dataset layers and vector file layers qualify. Enable accepts one qualifying current layer, or a
 * multi-selection in which every layer qualifies. UpdateControl and the active-layers handler copy
 * the value into the combo and show INF for double.MaxValue; with several layers, a value is shown
 * only when all of them agree. Run reads the combo back: index 0 or the text INF means unlimited,
 * and other text is parsed and written to the current layer or to every selected layer. The
 * control is then refreshed and the scene redrawn.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionLayer3DMaxVisibleDistance : _CtrlActionCurrentLayer3D
	{
		public _CtrlActionLayer3DMaxVisibleDistance(IBaseItem caller, IForm form)
			: base(caller, form)
		{

		}

		public override void FormScene_ActiveLayer3DsChanged(object sender, EventArgs e)
		{
			IComboBox cmb = Caller as IComboBox;
			SuperMap.UI.Layer3DsTree tree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
			if (tree != null)
			{
				TreeNode[] nodes = tree.SelectedNodes;
				if (nodes.Length == 1)
				{
					// CurrentLayer3D comes from the base class. Non-qualifying layers leave the
					// combo text unchanged.
					if (CurrentLayer3D != null)
					{
						Layer3DDataset layer = CurrentLayer3D as Layer3DDataset;
						Layer3DVectorFile layerFile = CurrentLayer3D as Layer3DVectorFile;
						if ((layer != null && layer.Dataset.Type == DatasetType.CAD) ||
							layerFile != null)
						{
							if (double.MaxValue == CurrentLayer3D.MaxObjectVisibleDistance)
							{
								cmb.SelectedText = @"INF";
							}
							else
							{
								cmb.SelectedText = CurrentLayer3D.MaxObjectVisibleDistance.ToString();
							}
						}
					}
				}
				else if (nodes.Length > 1)
				{
					// The combo still shows CurrentLayer3D's value, which equals every other
					// selected value when this check passes.
					if (IsSamePropertyRestults())
					{
						if (double.MaxValue == CurrentLayer3D.MaxObjectVisibleDistance)
						{
							cmb.SelectedText = @"INF";
						}
						else
						{
							cmb.SelectedText = CurrentLayer3D.MaxObjectVisibleDistance.ToString();
						}
					}
					else
					{
						// Blank when the values differ, so the combo does not suggest one shared
						// value.
						cmb.SelectedText = string.Empty;
					}
				}
			}
		}

		/// <summary>
		/// Returns true when every selected layer has the same distance as the first, and false
		/// when Enable fails. With one node it returns true without comparing. An exception is
		/// logged, and the result so far is returned, which is still true unless a mismatch was
		/// already found.
		/// </summary>
		private bool IsSamePropertyRestults()
		{
			bool bResult = true;
			try
			{
				if (Enable())
				{
					SuperMap.UI.Layer3DsTree tree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
					TreeNode[] selectedNodes = tree.SelectedNodes;
					if (selectedNodes.Length > 1)
					{
						// The first node is the reference, and comparison uses exact equality. For
						// example, distances 500, 500, 800 stop at the third with false.
						Layer3D firstLayer3d = (selectedNodes[0] as Layer3DsTreeNodeBase).GetData() as Layer3D;
						for (int i = 1; i < selectedNodes.Length; i++)
						{
							Layer3D layer3d = (selectedNodes[i] as Layer3DsTreeNodeBase).GetData() as Layer3D;
							if (layer3d.MaxObjectVisibleDistance != firstLayer3d.MaxObjectVisibleDistance)
							{
								bResult = false;
								break;
							}
						}
					}
				}
				else
				{
					bResult = false;
				}
			}
			catch (Exception except)
			{
				Application.ActiveApplication.Output.Output(except.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
			return bResult;
		}

		internal override void UpdateControl()
		{
			try
			{
				IComboBox cmb = Caller as IComboBox;
				// When Enable is false the combo is left untouched, so its last text remains.
				if (Enable())
				{
					if (double.MaxValue == CurrentLayer3D.MaxObjectVisibleDistance)
					{
						// Text mode is needed to display INF. Any finite value switches the box
						// back to numeric input.
						cmb.TextType = TextType.Text;
						cmb.SelectedText = @"INF";
					}
					else
					{
						cmb.TextType = TextType.Number;
						cmb.SelectedText = CurrentLayer3D.MaxObjectVisibleDistance.ToString();
					}
				}
			}
			catch (Exception except)
			{
				Application.ActiveApplication.Output.Output(except.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}
		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DMaxVisibleDistance);
				// Uses Application.ActiveForm. If that is not a scene form, filmView is null and
				// the closing Refresh throws into the catch after the value has already been set.
				IFormScene filmView = Application.ActiveForm as IFormScene;
				IComboBox cmb = Caller as IComboBox;
				// Reset to Number before reading. UpdateControl switches back to Text when the
				// result is INF.
				cmb.TextType = TextType.Number;
				SuperMap.UI.Layer3DsTree tree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				TreeNode[] nodes = tree.SelectedNodes;
				if (nodes.Length == 1)
				{
					if (CurrentLayer3D != null)
					{
						Layer3DDataset layer = CurrentLayer3D as Layer3DDataset;
						Layer3DVectorFile layerFile = CurrentLayer3D as Layer3DVectorFile;
						if ((layer != null && layer.Dataset.Type == DatasetType.CAD) ||
							layerFile != null)
						{
							// Starts from the current distance, so text that cannot be parsed
							// keeps it. For example, "abc" makes double.Parse throw, and the old
							// value is written back.
							double maxDistance = CurrentLayer3D.MaxObjectVisibleDistance;
							// Index 0 means unlimited whatever its displayed text is.
							if (cmb.SelectedIndex == 0)
							{
								maxDistance = double.MaxValue;
							}
							else
							{
								try
								{
									if (cmb.SelectedText == "INF")
									{
										maxDistance = double.MaxValue;
									}
									else
									{
										maxDistance = double.Parse(cmb.SelectedText);
									}
								}
								catch
								{
								}
							}
							// The value is written even when it is unchanged, followed by a UI
							// refresh and a scene redraw.
							CurrentLayer3D.MaxObjectVisibleDistance = maxDistance;
							UpdateControl();
							filmView.SceneControl.Scene.Refresh();
						}
					}
				}
				else if (nodes.Length > 1)
				{
					// -9999 marks that nothing was parsed. If it remains, no layer is changed. A
					// typed -9999 looks the same and is also ignored.
					double maxDistance = -9999;
					if (cmb.SelectedIndex == 0)
					{
						maxDistance = double.MaxValue;
					}
					else
					{
						try
						{
							if (cmb.SelectedText == "INF")
							{
								maxDistance = double.MaxValue;
							}
							else
							{
								maxDistance = double.Parse(cmb.SelectedText);
							}
						}
						catch
						{
						}
					}

					if (maxDistance != -9999)
					{
						Layer3DsTreeNodeBase node = null;
						Layer3D layer3d = null;
						// The direct cast throws for a node that is not a layers-tree node. That
						// aborts the loop partway, with earlier layers already updated.
						foreach (TreeNode n in nodes)
						{
							node = (Layer3DsTreeNodeBase)n;
							layer3d = node.GetData() as Layer3D;
							layer3d.MaxObjectVisibleDistance = maxDistance;
						}
					}
					// UpdateControl reads CurrentLayer3D back, so the combo shows the applied
					// value, or INF.
					UpdateControl();
					filmView.SceneControl.Scene.Refresh();
				}
			}
			catch (Exception except)
			{
				Application.ActiveApplication.Output.Output(except, InfoType.Exception, FunctionID.Layer3DMaxVisibleDistance);
			}
		}

		/// <summary>
		/// With several nodes, the result is true only if the loop finishes; it breaks on the first
		/// layer that is neither a CAD dataset nor a vector file. No selection, a null tree, or any
		/// exception gives false.
		/// </summary>
		public override bool Enable()
		{
			bool result = false;
			try
			{
				SuperMap.UI.Layer3DsTree tree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				TreeNode[] nodes = tree.SelectedNodes;
				if (nodes.Length == 1)
				{
					if (CurrentLayer3D != null)
					{
						Layer3DDataset layer = CurrentLayer3D as Layer3DDataset;
						Layer3DVectorFile layerFile = CurrentLayer3D as Layer3DVectorFile;
						if ((layer != null && layer.Dataset.Type == DatasetType.CAD) ||
							(layerFile != null))
						{
							result = true;
						}
					}
				}
				else if (nodes.Length > 1)
				{
					Layer3DsTreeNodeBase node = null;
					Layer3D layer3d = null;
					Layer3DDataset layer = null;
					Layer3DVectorFile layerFile = null;
					foreach (TreeNode n in nodes)
					{
						node = (Layer3DsTreeNodeBase)n;
						layer3d = node.GetData() as Layer3D;
						layer = layer3d as Layer3DDataset;
						layerFile = layer3d as Layer3DVectorFile;
						if ((layer != null && layer.Dataset.Type == DatasetType.CAD) ||
							(layerFile != null))
						{
							result = true;
						}
						else
						{
							result = false;
							break ;
						}
					}
				}
			}
			catch (Exception)
			{
			}

			return result;
		}
	}
}
