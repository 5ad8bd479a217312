/*
 * Drop-down button holding the objects a spatial query runs against. Run stores in QueryObjects
 * the selection of the first layer that has selected objects in the active map or scene window, or
 * null when none is found. The shared workspace tree comes from the base class, and a click in
 * empty tree space also clears the stored objects.
 */
namespace SuperMap.Desktop
{
	using SuperMap.Desktop.UI;
	using SuperMap.Mapping;
	using SuperMap.UI;
	using SuperMap.Data;
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using SuperMap.Realspace;

	/// <summary>
	/// 空间查询结果集按钮
	/// </summary>
	internal class _CtrlActionSpatialQueryQueryObjects : _CtrlActionQuery
	{
		/// <summary>
		/// Typed as object because it holds either a 2D layer selection or a 3D layer selection.
		/// </summary>
		private object m_queryObjects;

		/// <summary>
		/// 返回当前查询结果集。
		/// </summary>
		public object QueryObjects
		{
			get
			{
				return this.m_queryObjects;
			}
		}

		public _CtrlActionSpatialQueryQueryObjects(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		/// <summary>
		/// TreeView#MouseDown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void m_treeView_MouseDown(object sender, MouseEventArgs e)
		{
			base.m_treeView_MouseDown(sender, e);
			if (this.m_treeView.GetNodeAt(e.Location) == null)
			{
				this.m_queryObjects = null;
			}
		}

		public override void Run()
		{
			try
			{
				// Cleared first, so an active form that is neither a map nor a scene, or one with
				// no selection, leaves null.
				this.m_queryObjects = null;
				if (SuperMap.Desktop.Application.ActiveForm is IFormMap)
				{
					IFormMap formMap = SuperMap.Desktop.Application.ActiveForm as IFormMap;
					if (formMap != null)
					{
						System.Collections.Generic.List<Layer> layes = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
						for (int i = 0; i < layes.Count; i++)
						{
							// Layers are scanned in the order GetLayers returns. The first layer
							// with at least one selected object wins, and selections in later
							// layers are ignored.
							if (layes[i].Selection != null && layes[i].Selection.Count > 0)
							{
								this.m_queryObjects = layes[i].Selection;
								break;
							}
						}
					}
				}
				else if (SuperMap.Desktop.Application.ActiveForm is IFormScene)
				{
					IFormScene formScene = SuperMap.Desktop.Application.ActiveForm as IFormScene;
					if (formScene != null)
					{
						Layer3Ds layes = formScene.SceneControl.Scene.Layers;
						for (int i = 0; i < layes.Count; i++)
						{
							// In a scene only Layer3DDataset layers count; the type test comes
							// first, so other layer kinds are skipped before their Selection is
							// read.
							if ((layes[i] is Layer3DDataset) && layes[i].Selection != null && layes[i].Selection.Count > 0)
							{
								this.m_queryObjects = layes[i].Selection;
								break;
							}
						}
					}
				}
			}
			catch (System.Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 填充数据
		/// </summary>
		private void FillDatasources()
		{
			try
			{
				// The first two root nodes are kept. Every node from index 2 onward is removed;
				// for example, with five roots, three are removed. The loop then appends one node
				// per datasource after the two kept ones.
				while (this.m_treeView.Nodes.Count > 2)
				{
					this.m_treeView.Nodes.RemoveAt(2);
				}
				foreach (SuperMap.Data.Datasource datasource in SuperMap.Desktop.Application.ActiveApplication.Workspace.Datasources)
				{
					this.FillDatasource(datasource);
				}
			}
			catch
			{
			}
		}
	}
}
