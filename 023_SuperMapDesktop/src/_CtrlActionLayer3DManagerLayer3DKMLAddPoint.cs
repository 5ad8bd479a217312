/*
 * Drops a new KML point placemark on the ground under the centre of the active scene control and
 * adds it to the selected feature collection. The target is resolved as in the image-overlay
 * command: a selected Feature3D defers to its parent, which must be Feature3Ds or a Layer3D.
 * FunctionRun and FunctionStart are both called before any work, and FunctionSuccess only after
 * the tree refresh.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	internal class _CtrlActionLayer3DManagerLayer3DKMLAddPoint : CtrlAction
	{
		public _CtrlActionLayer3DManagerLayer3DKMLAddPoint()
		{
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.KmlFeature2DAddPoint);
				Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.KmlFeature2DAddPoint);
				SuperMap.UI.Layer3DsTree tree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
				SuperMap.UI.Layer3DsTreeNodeBase selectedNode = tree.SelectedNode as SuperMap.UI.Layer3DsTreeNodeBase;
				SuperMap.UI.Layer3DsTreeNodeBase parentNode = selectedNode;
				// A feature node is swapped for its parent so the new point becomes its sibling.
				if (selectedNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.Feature3D)
				{
					parentNode = selectedNode.Parent as SuperMap.UI.Layer3DsTreeNodeBase;
				}

				// Stays null for any other node type. Add then throws, and the exception is logged
				// with the function id.
				SuperMap.Realspace.Feature3Ds feat3Ds = null;
				if (parentNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.Feature3Ds)
				{
					feat3Ds = parentNode.GetData() as SuperMap.Realspace.Feature3Ds;
				}
				else if (parentNode.Type == SuperMap.UI.Layer3DsTreeNodeDataType.Layer3D)
				{
					feat3Ds = (parentNode.GetData() as SuperMap.Realspace.Layer3D).Features;
				}

				IFormScene filmView = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
				SuperMap.Realspace.Scene scene = filmView.SceneControl.Scene;
				// Integer centre pixel of the control. For example, an 800×600 control gives (400,
				// 300), which PixelToGlobe turns into longitude and latitude.
				System.Drawing.Point mousePoint = new System.Drawing.Point(filmView.SceneControl.Width / 2, filmView.SceneControl.Height / 2);
				SuperMap.Data.Point3D point = scene.PixelToGlobe(mousePoint);
				double lon = point.X;
				double lat = point.Y;
				// With ClampToGround set below, the zero elevation does not lift the point off the
				// terrain.
				double elevation = 0;

				//添加三维KML要素对象
				SuperMap.Realspace.Feature3D feature3D = new SuperMap.Realspace.Feature3D();
				// The feature and its placemark share the same fixed default name.
				feature3D.Name = "UntitledPoint3D";
				SuperMap.Data.GeoPlacemark geoPlacemark = new SuperMap.Data.GeoPlacemark();
				SuperMap.Data.GeoPoint3D geoPoint = new SuperMap.Data.GeoPoint3D(lon, lat, elevation);
				geoPoint.Style3D = new SuperMap.Data.GeoStyle3D();
				geoPoint.Style3D.AltitudeMode = SuperMap.Data.AltitudeMode.ClampToGround;
				geoPoint.Style3D.MarkerFile = "http://maps.google.com/mapfiles/kml/shapes/placemark_circle.png";
				geoPoint.Style3D.MarkerColor = System.Drawing.Color.MediumSeaGreen;
				geoPlacemark.Geometry = geoPoint;
				geoPlacemark.Name = "UntitledPoint3D";
				feature3D.Geometry = geoPlacemark;
				//设置相机
				feature3D.Camera = scene.Camera;
				feat3Ds.Add(feature3D);

				tree.RefreshNode(parentNode);
				Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.KmlFeature2DAddPoint);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.KmlFeature2DAddPoint);
			}
		}
	}
}
