/*
 * Exports the first active layer's style as its XML text to a file the user picks, with the layer
 * caption as the default name. Failures are logged under the template-export function ID.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// FormMap 工具栏“更多”菜单项，图层样式导出的菜单事件动作
	/// </summary>
	//* @class 图层样式导出
	internal class _CtrlActionOutputLayerTemplate : CtrlAction
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public _CtrlActionOutputLayerTemplate()
		{
		}

		public override void Run()
		{
			try
			{
				FormMap formMap = Application.ActiveForm as FormMap;
				// Nothing happens without a map window or an active layer; when several layers are
				// active, only the first is exported.
				if (formMap != null && formMap.ActiveLayers != null && formMap.ActiveLayers.Length > 0)
				{
					


					Layer layer = formMap.ActiveLayers[0]; //图层

					SaveFileDialog saveFileDialog = new SaveFileDialog();
					//导出模板文件对话框
					saveFileDialog.Title = CoreResources.String_SaveFileDialogTitle_OutputTemplet;
					saveFileDialog.FileName = layer.Caption;
					saveFileDialog.Filter = MapViewResources.String_LayerTemplateFileFilter;

					if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						string path = saveFileDialog.FileName;

						// An existing file at the chosen path is removed first, so the new file
						// holds only this layer's XML.
						if (System.IO.File.Exists(path))
						{
							System.IO.File.Delete(path);
						}

						using (System.IO.FileStream fs = System.IO.File.Create(path))
						{
							// The whole layer XML is encoded to UTF-8 in one buffer and written in
							// a single call.
							byte[] buffer = new System.Text.UTF8Encoding(true).GetBytes(layer.ToXML());
							fs.Write(buffer, 0, buffer.Length);
						}
					}
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapView_Theme_OuputTrmplate);
			}
		}
	}
}
