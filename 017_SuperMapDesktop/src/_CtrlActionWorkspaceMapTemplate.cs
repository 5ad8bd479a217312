/*
 * Saves the XML definition of a map chosen in the workspace tree as a template file. Run suggests
 * a file name built from the template resource string and a static save counter. It replaces any
 * existing file at the chosen path and writes the map XML looked up by the selected node's text.
 * Enable turns on only when exactly one node is selected and it is a map-name node.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 保存用户的地图模板
    /// </summary>
    internal class _CtrlActionWorkspaceMapTemplate : CtrlAction
    {
        /// <summary>
        /// A static counter shared by all instances, raised after each completed write. Example:
        /// the first dialog suggests String_MapTemplate + ".xml". After one save it suggests
        /// String_MapTemplate + "1.xml", then "2.xml".
        /// </summary>
        static int OUTPUTCOUNT = 0;
        public _CtrlActionWorkspaceMapTemplate()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.cus138);//2009-12-28 cus138 用户行为量化
                Form mainForm = Application.ActiveApplication.MainForm as Form;
                WorkspaceControl workspaceManager = UI.CommonToolkit.GetWorkspaceManager();
                // The node is read before the dialog opens. Its Text is the map name later passed
                // to GetMapXML.
                WorkspaceTreeNodeBase mapNode = workspaceManager.SelectedNodes[0] as WorkspaceTreeNodeBase;

                SaveFileDialog saveDlg = new SaveFileDialog();

                saveDlg.Title = CoreResources.String_SaveFileDialogTitle_OutputTemplet;
  
                saveDlg.FileName = MapViewResources.String_MapTemplate + ".xml";
                if (OUTPUTCOUNT > 0)
                {
                    saveDlg.FileName = MapViewResources.String_MapTemplate + OUTPUTCOUNT.ToString() + ".xml";
                }
                saveDlg.Filter = MapViewResources.String_MapTemplateFilter;

                if (saveDlg.ShowDialog() == DialogResult.OK)
                {
                    string fileName = saveDlg.FileName;

                    if (System.IO.File.Exists(fileName))
                    {
                        System.IO.File.Delete(fileName);
                    }
                    // The writer is opened with append set to false. The map XML is fetched only
                    // after the file path is known.
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(saveDlg.FileName, false))
                    {
                        string content = Application.ActiveApplication.Workspace.Maps.GetMapXML(mapNode.Text);
                        sw.Write(content);
                    }
                    // Raised only after the writer has been disposed. A failed write therefore
                    // leaves the suggested number unchanged.
                    OUTPUTCOUNT++;
                }

            }
            catch (Exception ex)
            {
                // Failures are logged as a stack trace only, without a function id.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                WorkspaceControl workspaceManager = UI.CommonToolkit.GetWorkspaceManager();

                if (workspaceManager.SelectedNodes.Length == 1)
                {

                    // Gives true only for a single selected node of type MapName. Any other
                    // selection, or an exception, leaves false.
                    enable = ((workspaceManager.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.MapName);

                }
            }
            catch
            {

            }

            return enable;
        }

        public override CheckState Check()
        {
            // The command is never shown as checked.
            return CheckState.Unchecked;
        }
    }
}
