/*
 * Action that opens the dialog for saving a thematic layer as a dataset. It is enabled only when
 * exactly one node is selected in the layers tree and that node is a layer node. The dialog is
 * opened without arguments.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Mapping;
	using SuperMap.UI;

	internal class _CtrlActionSaveThemeAsDataset : CtrlAction
	{
		public _CtrlActionSaveThemeAsDataset()
			: base()
		{
		}

		public _CtrlActionSaveThemeAsDataset(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.ThemeSaveAsDataset);
				_FormSaveThemeAsDataset form = new _FormSaveThemeAsDataset();
				form.ShowDialog();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// Takes the first selected node of the layers tree and returns its layer, or null if that
		/// node is not a layer node or the tree is missing. The layer's kind is not checked here.
		/// </summary>
		private Layer GetSelectedThemeLayer()
		{
			Layer layer = null;
			try
			{
				LayersTree layers = Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
				if (layers != null && layers.SelectedNodes.Length > 0)
				{
					LayersTreeNodeLayer node = layers.SelectedNodes[0] as LayersTreeNodeLayer;
					if (node != null)
					{
						layer = node.GetData() as Layer;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}

			return layer;
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				LayersTree layers = Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
				// The count check runs first. A null layers tree throws, is caught, and leaves the
				// action disabled.
				enable = layers.SelectedNodes.Length == 1 && GetSelectedThemeLayer() != null;
			}
			catch
			{
			}

			return enable;
		}

		public override System.Windows.Forms.CheckState Check()
		{
			return CheckState.Unchecked;
		}
	}}
