/*
 * Saves the style of the vector layer selected in the layers tree as a UTF-8 XML template file, in
 * a folder chosen by the layer's geometry kind. Enable and Run both rely on GetSelectedLayer,
 * which yields a layer only for point, line, region, network or LineM datasets. Run maps the
 * dataset type to a geometry type and makes sure the template root exists. It proposes a name from
 * the layer caption and lets the user confirm the name and subfolder in a dialog before writing.
 * Exceptions in Run go to the application output.
 */
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Mapping;
using SuperMap.UI;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
	internal class _CtrlActionSaveAsStyleTemplate : CtrlAction
	{
		public _CtrlActionSaveAsStyleTemplate()
		{
		}

		public _CtrlActionSaveAsStyleTemplate(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		/// <summary>
		/// Returns the layer of the first selected tree node when its dataset is one of the five
		/// vector types, otherwise null; any exception, such as an empty selection or a non-layer
		/// node, is swallowed and also yields null.
		/// </summary>
		private Layer GetSelectedLayer()
		{
			Layer layer = null;
			try
			{
				object activeForm = Application.ActiveForm;
				LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
				LayersTreeNodeLayer layerNode = layersTree.SelectedNodes[0] as LayersTreeNodeLayer;
				layer = layerNode.GetData() as Layer;
				// For example, a grid dataset fails every comparison, so the layer is discarded.
				if (layer.Dataset.Type != DatasetType.Point && layer.Dataset.Type != DatasetType.Line && layer.Dataset.Type != DatasetType.Region && layer.Dataset.Type != DatasetType.Network && layer.Dataset.Type != DatasetType.LineM)
				{
					layer = null;
				}
			}
			catch
			{
			}
			return layer;
		}

		public override void Run()
		{
			try
			{
				// FunctionRun is recorded on every invocation, while FunctionStart and
				// FunctionSuccess follow only an OK dialog result.
				Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)357127);
				Layer selectedLayer = GetSelectedLayer();
				LayerSettingVector settingVector = selectedLayer.AdditionalSetting as LayerSettingVector;
				// Point datasets keep this default; Line, LineM and Network map to GeoLine, and
				// Region maps to GeoRegion. The result picks the template root and the dialog
				// wording.
				GeometryType geometryType = GeometryType.GeoPoint;
				if (selectedLayer.Dataset.Type == DatasetType.Line || selectedLayer.Dataset.Type == DatasetType.LineM || selectedLayer.Dataset.Type == DatasetType.Network)
				{
					geometryType = GeometryType.GeoLine;
				}
				else if (selectedLayer.Dataset.Type == DatasetType.Region)
				{
					geometryType = GeometryType.GeoRegion;
				}
				string templateFilePathRoot = CommonToolkit.PathWrap.GetTemplateFilePathRoot(geometryType);
				string caption = selectedLayer.Caption;
				// A failure here is ignored; a later write failure lands in the outer catch.
				try
				{
					Directory.CreateDirectory(templateFilePathRoot);
				}
				catch
				{
				}
				caption = CommonToolkit.PathWrap.GetAvailableFileName(templateFilePathRoot, caption, ".xml", 0);
				FormThemeTemplateSave formThemeTemplateSave = new FormThemeTemplateSave();
				string title = string.Format(ControlsResources.String_FormThemeTemplateSave_Title, _Toolkit.GetSuitableSymbolStyleName(geometryType));
				formThemeTemplateSave.Text = title;
				string description = string.Format(ControlsResources.String_FormThemeTemplateSave_LabelDescription, _Toolkit.GetSuitableSymbolStyleName(geometryType));
				formThemeTemplateSave.Description = description;
				formThemeTemplateSave.RootPath = templateFilePathRoot;
				formThemeTemplateSave.AddTemplateName = caption;
				formThemeTemplateSave.RootFolderName = CommonToolkit.UndefinedWrap.GetStyleTemplateString(geometryType);
				if (formThemeTemplateSave.ShowDialog() == DialogResult.OK)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart((FunctionID)357127);
					caption = formThemeTemplateSave.AddTemplateName;
					string filePathWithoutExtension = templateFilePathRoot + "\\" + caption;
					// A non-empty AddLocation nests the file in that subfolder under the root.
					if (formThemeTemplateSave.AddLocation != string.Empty)
					{
						filePathWithoutExtension = templateFilePathRoot + "\\" + formThemeTemplateSave.AddLocation + "\\" + caption;
					}
					string path = filePathWithoutExtension + ".xml";
					// An empty name skips the write but still reports success.
					if (caption != null && caption.Length > 0)
					{
						FileStream fileStream = File.Create(path);
						byte[] xmlBytes = null;
						// GetBytes returns only the encoded text, so no byte order mark is written
						// despite the constructor flag.
						xmlBytes = new UTF8Encoding(true).GetBytes(settingVector.Style.ToXML());
						fileStream.Write(xmlBytes, 0, xmlBytes.Length);
						fileStream.Close();
					}
					Application.ActiveApplication.UserInfoManage.FunctionSuccess((FunctionID)357127);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)357127);
			}
		}

		public override bool Enable()
		{
			bool result = false;
			try
			{
				LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
				// Requires exactly one selected node that resolves to a supported vector layer.
				result = GetSelectedLayer() != null && layersTree.SelectedNodes.Length == 1;
			}
			catch
			{
			}
			return result;
		}
	}
}
