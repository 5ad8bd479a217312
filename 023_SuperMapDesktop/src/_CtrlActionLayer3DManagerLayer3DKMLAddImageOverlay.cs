/*
 * Adds a user-chosen image as a KML placemark feature to the feature collection under the selected
 * 3D layers tree node. The target is the selected Feature3Ds node or the Features of a selected
 * Layer3D; a selected Feature3D is first replaced by its parent. The picture is centred under the
 * camera's longitude and latitude at height 0 and sized to the current view bounds. FunctionRun is
 * called on entry, FunctionStart only after the dialog is confirmed, and FunctionSuccess after the
 * tree refresh. Errors go to the output together with the function id.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionLayer3DManagerLayer3DKMLAddImageOverlay : CtrlAction
	{
		public _CtrlActionLayer3DManagerLayer3DKMLAddImageOverlay()
		{
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.KmlFeature3DAddImageOverlay);
				SuperMap.UI.Layer3DsTree tree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				if (tree != null)
				{
					SuperMap.UI.Layer3DsTreeNodeBase selectedNode = tree.SelectedNode as SuperMap.UI.Layer3DsTreeNodeBase;
					SuperMap.UI.Layer3DsTreeNodeBase parentNode = selectedNode;
					if (selectedNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.Feature3D)
					{
						// A feature node has no collection of its own, so its parent becomes the
						// target and is the node refreshed later.
						parentNode = selectedNode.Parent as SuperMap.UI.Layer3DsTreeNodeBase;
					}

					// Stays null when the target is neither Feature3Ds nor Layer3D. The Add below
					// then throws, and the catch logs it.
					SuperMap.Realspace.Feature3Ds feat3Ds = null;
					if (parentNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.Feature3Ds)
					{
						feat3Ds = parentNode.GetData() as SuperMap.Realspace.Feature3Ds;
					}
					else if (parentNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.Layer3D)
					{
						feat3Ds = (parentNode.GetData() as SuperMap.Realspace.Layer3D).Features;
					}

					// If the active form is not a scene form, filmView is null and the next line
					// throws into the catch.
					IFormScene filmView = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
					SuperMap.Realspace.Scene scene = filmView.SceneControl.Scene;
					OpenFileDialog fileDialog = new OpenFileDialog();
					fileDialog.Title = SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneImageOverlay;
					fileDialog.Filter = SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneScreenPictureFileFilter;
					if (fileDialog.ShowDialog() == DialogResult.OK)
					{
						Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.KmlFeature3DAddImageOverlay);
						// Constructing a Bitmap throws if the file is not a readable image. That
						// ends the command before any feature is created or FunctionSuccess is
						// recorded.
						new Bitmap(fileDialog.FileName);
						Point3D tmpPoint = new Point3D(scene.Camera.Longitude, scene.Camera.Latitude, 0);
						SuperMap.Data.Rectangle2D viewBounds = CommonToolkit.SceneWrap.CalculateSceneViewBounds(filmView.SceneControl.Scene);
						// Width and height are taken from the visible scene bounds, so the image
						// covers roughly the area now in view around the camera point.
						SuperMap.Data.GeoPicture3D geoPic3D = new SuperMap.Data.GeoPicture3D(fileDialog.FileName, tmpPoint, viewBounds.Width, viewBounds.Height, 0f);
						geoPic3D.Style3D = new SuperMap.Data.GeoStyle3D();
						// The placemark and the feature both take the file name without extension.
						// For example, a file named photo.png gives the name photo.
						SuperMap.Data.GeoPlacemark geoPlacemark = new SuperMap.Data.GeoPlacemark(Path.GetFileNameWithoutExtension(fileDialog.FileName), geoPic3D);
						//3.创建三维KML要素对象，并添加到三维KML图层数据集中
						SuperMap.Realspace.Feature3D feature3D = new SuperMap.Realspace.Feature3D();
						feature3D.Geometry = geoPlacemark;
						feature3D.Name = Path.GetFileNameWithoutExtension(fileDialog.FileName);
						//4.添加三维KML要素到图层数据集中
						feature3D = feat3Ds.Add(feature3D);
						//5.刷新三维KML图层树控件当前节点
						tree.RefreshNode(parentNode);
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.KmlFeature3DAddImageOverlay);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.KmlFeature3DAddImageOverlay);
			}
		}
	}
}
