/*
 * Exports the theme of the selected 3D dataset layer to an XML file the user picks. Enable allows
 * this only when the selected node holds a Layer3DDataset that has a theme. Run proposes a file
 * name built from the caption of the theme's data layer plus a static counter. It replaces any
 * file already at the chosen path with the UTF-8 bytes of theme.ToXML().
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionLayer3DManagerOutputTheme3DXML : CtrlAction
    {
        static _CtrlActionLayer3DManagerOutputTheme3DXML()
        {
        }
        /// <summary>
        /// The counter is shared by every instance for the life of the process and varies the
        /// proposed name. For example, after two confirmed exports a caption of Roads proposes
        /// Roads2.xml.
        /// </summary>
        private static int OUTPUTCOUNT = 0;

        public _CtrlActionLayer3DManagerOutputTheme3DXML()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.nrt_ctrl_manager3dstage_outPutThemeXML_id);
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = Properties.CoreResources.String_SaveFileDialogTitle_OutputTemplet;

                Layer3DsTree layerTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();

                Layer3DsTreeNodeBase selectedNode = layerTree.SelectedNode as Layer3DsTreeNodeBase;

                Theme3D theme = (selectedNode.GetData() as Layer3DDataset).Theme;

                if (OUTPUTCOUNT > 0)
                {
                    saveFileDialog.FileName = (theme.ThemeDataLayer3D as Layer3D).Caption + string.Format("{0}.xml", OUTPUTCOUNT);
                }
                else
                {
                    // The first export in a session proposes the bare caption with .xml appended.
                    saveFileDialog.FileName = (theme.ThemeDataLayer3D as Layer3D).Caption + ".xml";
                }

                saveFileDialog.Filter = Properties.RealspaceViewResources.String_ThemeFile;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(
                        FunctionID.nrt_ctrl_manager3dstage_outPutThemeXML_id);
                    // The counter goes up as soon as the dialog is confirmed, before the file is
                    // written, so a failed write still advances it.
                    OUTPUTCOUNT++;
                    string file = saveFileDialog.FileName;
                    if (File.Exists(file))
                    {
                        // Any existing file is deleted before being recreated, so the result holds
                        // only the new XML.
                        File.Delete(file);
                    }
                    using (FileStream fileStream = File.Create(file))
                    {
                        // The theme's XML string is encoded as UTF-8 and written in one call.
                        Byte[] info = new UTF8Encoding(true).GetBytes(theme.ToXML());
                        fileStream.Write(info, 0, info.Length);
                        fileStream.Close();
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(
                        FunctionID.nrt_ctrl_manager3dstage_outPutThemeXML_id);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.nrt_ctrl_manager3dstage_outPutThemeXML_id);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                Layer3DsTree layerTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layerTree != null)
                {
                    Layer3DsTreeNodeBase selectedNode = layerTree.SelectedNode as Layer3DsTreeNodeBase;

                    Layer3DDataset layer3d = selectedNode.GetData() as Layer3DDataset;
                    if (layer3d != null && layer3d.Theme != null)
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
