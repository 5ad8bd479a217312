/*
 * Moves the active scene's camera to the layer selected in the 3D layers tree. A 3D layer with
 * non-empty bounds, or a terrain layer, is brought into view with Scene.EnsureVisible. A dataset
 * layer whose bounds have zero width and height instead flies the camera above the inner point of
 * the first geometry in its vector dataset. Enable allows the action only when exactly one tree
 * node is selected.
 */
using System;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Data;
using LayersTreeWarp = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	internal class _CtrlActionLayer3DManagerZoomToLayer : CtrlAction
	{
		public _CtrlActionLayer3DManagerZoomToLayer()
		{
		}

		public _CtrlActionLayer3DManagerZoomToLayer(IBaseItem caller, SuperMap.Desktop.IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.scene_layer3dManager_zoomToLayer);
				IFormScene formScene = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
				Layer3DsTree layerTree = LayersTreeWarp.GetLayer3DsTree();
				Layer3DsTreeNodeBase curnode = layerTree.SelectedNode as Layer3DsTreeNodeBase;
				
				if (curnode.Type == Layer3DsTreeNodeDataType.Layer3D)
				{
					Layer3D l3d = curnode.GetData() as Layer3D;
					Rectangle2D bounds = l3d.Bounds;
					//如果地形图层的Bounds为0，需要手动定位
					if (l3d.Type == Layer3DType.Dataset && bounds.Height==0.0 && bounds.Width ==0.0)
					{
						// Zero-size bounds give EnsureVisible nothing to frame, so the first
						// record's geometry is used to place the camera instead.
						DatasetVector dv = (l3d as Layer3DDataset).Dataset as DatasetVector;
						Recordset rs = dv.GetRecordset(false,CursorType.Static);
						Geometry geo = null;
						if (rs != null)
						{
							rs.MoveFirst();
							geo = rs.GetGeometry();
							// The recordset is closed and disposed as soon as the first geometry
							// is read, because only that geometry is used.
							rs.Close();
							rs.Dispose();
							rs = null;
						}
						if (geo != null)
						{
							Camera camera = formScene.SceneControl.Scene.Camera;

							// The inner point's X and Y become the camera's longitude and
							// latitude, so the dataset's coordinates are taken as degrees. The
							// altitude is fixed at 1000.
							camera.Longitude = geo.InnerPoint.X;
							camera.Latitude = geo.InnerPoint.Y;
							camera.Altitude = 1000.0;
							formScene.SceneControl.Scene.Fly(camera);
						}

					}
					else
					{
						// The terrain branch below passes the same 2000 to EnsureVisible.
						formScene.SceneControl.Scene.EnsureVisible(bounds, 2000);
					}
					
					// The refresh runs after both the fly and the EnsureVisible path.
					formScene.SceneControl.Scene.Refresh();
				}
				else if (curnode.Type == Layer3DsTreeNodeDataType.TerrainLayer)
				{
					TerrainLayer terrainLayer = curnode.GetData() as TerrainLayer;
					Rectangle2D bounds = terrainLayer.Bounds;
					formScene.SceneControl.Scene.EnsureVisible(bounds, 2000);
					formScene.SceneControl.Scene.Refresh();
				}

			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.scene_layer3dManager_zoomToLayer);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				Layer3DsTree layerTree = LayersTreeWarp.GetLayer3DsTree();
				// With zero or several selected nodes the action is disabled. Any exception, such
				// as a missing tree, also leaves it disabled.
				if (layerTree != null && layerTree.SelectedNodes.Length == 1)
				{
					enable = true;
				}
			}
			catch
			{
			}
			return enable;
		}

	}
}
