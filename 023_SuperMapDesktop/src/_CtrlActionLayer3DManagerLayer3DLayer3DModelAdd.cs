/*
 * Adds one or more user-chosen model files to the vector-file layer selected in the 3D layer tree.
 * Each file becomes a GeoModel named after the file without its extension. Each model is placed at
 * the camera's current longitude and latitude with height 0 and relative-to-ground altitude.
 * Enable allows the command only when a tree node is selected and its data is an editable 3D
 * layer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DManagerLayer3DLayer3DModelAdd : CtrlAction
    {
        public _CtrlActionLayer3DManagerLayer3DLayer3DModelAdd()
            : base()
        {
            
        }

		public override void Run()
		{
			try
			{		
				IDockBar dock = Application.ActiveApplication.MainForm.DockBarManager[typeof(SuperMap.Desktop.UI.LayersControlManager)] as IDockBar;
				SuperMap.UI.Layer3DsTree layers3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				Layer3DsTreeNodeBase layerTree = layers3DsTree.SelectedNode as Layer3DsTreeNodeBase;
				IFormScene formScene = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
				Scene scene = formScene.SceneControl.Scene;
				
				System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
				dlg.Filter = Properties.RealspaceViewResources.String_SceneModelFileFilter;
				dlg.Title = Properties.RealspaceViewResources.String_OpenSceneModelDialogTitle;
				dlg.Multiselect = true;				
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					List<GeoModel> listModelFile = new List<GeoModel>();
					foreach (string fileName in dlg.FileNames)
					{
						GeoModel geomodel = new GeoModel();
                        geomodel.FromFile(fileName);
						geomodel.Style3D = new GeoStyle3D();
                        geomodel.Style3D.AltitudeMode = AltitudeMode.RelativeToGround;
						Point3D pnt = geomodel.Position;
						pnt.X = scene.Camera.Longitude;
						pnt.Y = scene.Camera.Latitude;
						geomodel.Position = pnt;
						geomodel.Name = Path.GetFileNameWithoutExtension(fileName);
						//模型高度置为0
						geomodel.Position = new Point3D(pnt.X, pnt.Y, 0);
						listModelFile.Add(geomodel);
					}
						// An editable selected layer that is not a Layer3DVectorFile gets nothing;
						// the models built above are discarded.
						Layer3DVectorFile layer3D = layerTree.GetData() as Layer3DVectorFile;										
						if (layer3D != null)
						{
							layer3D.AddGeoModels(listModelFile.ToArray());
						}
					// Focus goes back to the scene control only when the dialog was confirmed.
					formScene.SceneControl.Focus();				
				}										
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				Layer3DsTree tree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				if (tree != null && tree.SelectedNode != null)
				{
					Layer3DsTreeNodeBase layerTree = tree.SelectedNode as Layer3DsTreeNodeBase;					
						Layer3D layer3D = layerTree.GetData() as Layer3D;
						// Only editability is checked here, not the layer kind that Run needs.
						if (layer3D != null && layer3D.IsEditable)
					    {
							enable = true;						
					    }												
				}
			}
			catch
			{
			}
			return enable;
		}
	}
}
