/*
 * Exports the drawing style of the layer selected in the active scene window's layer tree to an
 * XML file that the user chooses. GetSelectedLayer3D decides whether the first selected node holds
 * a dataset layer of an accepted type. Enable calls it so the command is offered only when it
 * returns a layer, and Run calls it again before exporting. Run writes the layer's style XML only
 * when the layer's additional setting is a Layer3DSettingVector. The static count is shared by
 * every instance and numbers the suggested file name after each confirmed save, while
 * usage-tracking calls mark the start and success of the export.
 */
using System;
using System.Text;
using SuperMap.Data;
using System.Windows.Forms;
using System.IO;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 输出Style3DXML的扩展插件
    /// </summary>
    internal class _CtrlActionLayer3DManagerOutputStyle3DXML : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionLayer3DManagerOutputStyle3DXML()
        {
        }

        /// <summary>
        /// 响应方法
        /// </summary>
        public override void Run()
        {
            try
            {
				// 添加埋点，以显示此功能被使用的频率
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.StyleXMLOutPut);

                FormScene formScene = Application.ActiveForm as FormScene;
                TreeNodeBase treeNodeBase = formScene.Layer3DsTree.SelectedNodes[0] as TreeNodeBase; 

                // A null result means there is no selection or the dataset type is not accepted,
                // and Run then does nothing.
                Layer3DDataset layer3d = GetSelectedLayer3D();

                // A layer of an accepted type whose setting is not a Layer3DSettingVector is also
                // skipped without any message.
                if ((null != layer3d)&&(layer3d.AdditionalSetting is SuperMap.Realspace.Layer3DSettingVector))
                {
                    Layer3DSettingVector layerSetting = layer3d.AdditionalSetting as Layer3DSettingVector;
                    SaveFileDialog saveDialog = new SaveFileDialog();

                    saveDialog.Title = SuperMap.Desktop.Properties.CoreResources.String_SaveFileDialogTitle_OutputTemplet;
                    saveDialog.FileName = SuperMap.Desktop.Properties.RealspaceViewResources.String_StyleTemplate + ".xml";
                    // The first suggestion has no number, and later ones append count; after two
                    // saves the name becomes the template name plus "2.xml".
                    if (count>0)
                    {
                        saveDialog.FileName = SuperMap.Desktop.Properties.RealspaceViewResources.String_StyleTemplate + count.ToString() + ".xml";
                    }
                    saveDialog.Filter =SuperMap.Desktop.Properties.RealspaceViewResources.String_SytleFile;

                    if (saveDialog.ShowDialog() ==DialogResult.OK)
                    {
						// 添加埋点，记录此功能开始执行
						Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.StyleXMLOutPut);

                        // The counter advances as soon as the user confirms, before the file is
                        // written, so it also moves on if the write fails.
                        count++;
                        string savePath = saveDialog.FileName;
                        // Any existing file at the chosen path is removed before File.Create makes
                        // the new one.
                        if (File.Exists(savePath))
                        {
                            File.Delete(savePath);
                        }
                        using (FileStream fs = File.Create(savePath))
                        {
                            // The style's XML string is encoded as UTF-8, and GetBytes returns
                            // only the character bytes, so the file holds exactly that encoded
                            // text.
                            Byte[] styleBytes = new UTF8Encoding(true).GetBytes(layerSetting.Style.ToXML());
                            fs.Write(styleBytes, 0, styleBytes.Length);
                            fs.Close();
                        }

						// 添加埋点，以显示此功能被成功执行的情况
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.StyleXMLOutPut);
                    }
                }
            }
            catch (Exception ex)
            {
				// Any failure, such as a non-scene active form or an empty selection, is reported
				// under the same function ID instead of being rethrown.
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.StyleXMLOutPut);
            }
        }

        /// <summary>
        /// Returns the layer behind the first selected tree node, or null. Exceptions are caught
        /// and their stack trace is written to the output, so a node that is not a layer node, or a
        /// missing scene form, yields null.
        /// </summary>
        private SuperMap.Realspace.Layer3DDataset GetSelectedLayer3D()
        {             
            Layer3DDataset layer3DDataset = null;
            try
            {
                FormScene formScene = Application.ActiveForm as FormScene;
                Layer3DsTreeNodeLayer3D layer3DsTreeNodeLayer3D = formScene.Layer3DsTree.SelectedNodes[0] as Layer3DsTreeNodeLayer3D;
                layer3DDataset = layer3DsTreeNodeLayer3D.GetData() as SuperMap.Realspace.Layer3DDataset;

                if (layer3DDataset != null)
                {
                    // The accepted dataset types are the point, line, region, network and LineM
                    // types, their 3D forms, and the type whose numeric value is 205.
                    if (layer3DDataset.Dataset.Type != SuperMap.Data.DatasetType.Point
                        && layer3DDataset.Dataset.Type != SuperMap.Data.DatasetType.Line
                        && layer3DDataset.Dataset.Type != SuperMap.Data.DatasetType.Region
                        && layer3DDataset.Dataset.Type != SuperMap.Data.DatasetType.Network
                        && layer3DDataset.Dataset.Type != SuperMap.Data.DatasetType.LineM
                        && layer3DDataset.Dataset.Type != SuperMap.Data.DatasetType.Point3D
                        && layer3DDataset.Dataset.Type != SuperMap.Data.DatasetType.Line3D
                        && layer3DDataset.Dataset.Type != SuperMap.Data.DatasetType.Region3D
                        && (int)layer3DDataset.Dataset.Type != 205)
                    {
                        // A layer of any other dataset type is rejected, so both Run and Enable
                        // treat it as no selection.
                        layer3DDataset = null;
                    }
                 }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return layer3DDataset;
        }

        /// <summary>
        /// 此插件响应功能是否可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool isEnable = false;
            try
            {
                // Enable gives the same answer as Run's first check, but it does not look at the
                // layer's setting type.
                isEnable = GetSelectedLayer3D() == null ? false : true;
                 
            }
            catch
            {}
            return isEnable;
        }
		/// <summary>
		/// The counter is static, so it lasts for the whole process and is shared by all instances
		/// of this command.
		/// </summary>
		static int count = 0;
    }
}
