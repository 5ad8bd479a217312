/*
 * Runs a command that loads a map template file into a map window. Run asks for a file, reads its
 * XML and guesses the workspace version from its text. It picks a free map name from the file
 * name, then loads into an existing window with that title or into a new one. LoadMapTemplate does
 * the parse and the final rename, and Enable offers the command only while the Maps node is
 * selected in the workspace tree.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using System.Drawing.Drawing2D;

namespace SuperMap.Desktop
{
    class _CtrlActionLoadMapTemplate : CtrlAction
    {
        public _CtrlActionLoadMapTemplate()
        {
        }

        public override void Run()
        {
            // FunctionRun is recorded on every invocation. FunctionStart and FunctionSuccess are
            // recorded only once a file was chosen and loaded without an exception.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LoadMapTemplate);

            StreamReader sr = null;
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = CoreResources.String_OpenFileDialogTitle_InputTemplet;
                dialog.Filter = MapViewResources.String_MapTemplateFilter;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LoadMapTemplate);
                    sr = new StreamReader(dialog.FileName);
                    string fileXML = sr.ReadToEnd(); //读取文件中的XML字符串
                    WorkspaceVersion version = WorkspaceVersion.UGC60;

                    // Text without "LineSmoothingMode" is taken as the older SFC50 format. The
                    // file is read again with the system default encoding instead of the reader's
                    // default, and the version passed to FromXML changes to match.
                    if (!fileXML.Contains("LineSmoothingMode"))
                    {
                        Encoding encoding = Encoding.Default;
                        sr.Close();
                        sr = new StreamReader(dialog.FileName, encoding);
                        fileXML = sr.ReadToEnd();
                        version = WorkspaceVersion.SFC50;
                    }

                    // SafeFileName holds no directory. The last four characters are dropped as the
                    // extension, so "roads.xml" becomes "roads".
                    string mapName = dialog.SafeFileName;
                    if (mapName.Length > 0)
                    {
                        mapName = mapName.Substring(0, mapName.Length - 4);
                    }
                    // Makes the name unique among existing maps before it becomes the window
                    // title. The result is used for the window lookup below.
                    mapName = CommonToolkit.MapWrap.GetAvailableMapName(mapName, false);

                    Form parentForm = Application.ActiveApplication.MainForm as Form;
                    parentForm.Cursor = Cursors.WaitCursor;

                    FormMap newMap = null;
                    // When a map window already carries this title, the template goes into that
                    // window after it is activated, and no new window is made.
                    Form form = _Toolkit.GetFormByTitle(mapName, NewWindowType.Map);
                    if (form == null)
                    {
                        newMap = new FormMap(mapName); //创建形成一个新地图

                        // A new window opens in normal state only when the active child window is
                        // in normal state. Otherwise it keeps the FormMap default.
                        if (Application.ActiveApplication.MainForm.FormManager.ActiveForm != null && (Application.ActiveApplication.MainForm.FormManager.ActiveForm as Form).WindowState == FormWindowState.Normal)
                        {
                            newMap.WindowState = FormWindowState.Normal;
                        }

                        // The template is loaded before Show, so the window first appears with the
                        // loaded map.
                        this.LoadMapTemplate(newMap, fileXML, version);

                        newMap.Show();
                    }
                    else
                    {
                        form.Activate();
                        // Relies on Activate having made this window the application's active
                        // form.
                        newMap = Application.ActiveForm as FormMap;
                        this.LoadMapTemplate(newMap, fileXML, version);
                    }

                    parentForm.Cursor = Cursors.Default;
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LoadMapTemplate);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Fatal, FunctionID.LoadMapTemplate);
            }
            // Closes the reader outside the try block, so it is closed on success, on cancel and
            // after a logged exception.
            if (sr != null)
            {
                sr.Close();
            }
        }

        /// <summary>
        /// FromXML reports success as a bool. On failure only an info message is written and the
        /// map is left as FromXML left it.
        /// </summary>
        private void LoadMapTemplate(FormMap formMap, string xmlString, WorkspaceVersion version)
        {
            try
            {
                if (formMap.FromXML(xmlString, version))
                {
                    // The map name read from the template can clash with another map. The second
                    // check renames both the map and the window title when that happens.
                    string mapName = CommonToolkit.MapWrap.GetAvailableMapName(formMap.MapControl.Map.Name, true);
                    if (mapName != formMap.MapControl.Map.Name)
                    {
                        formMap.Text = mapName;
                        formMap.MapControl.Map.Name = mapName;
                    }
                    
                    Application.ActiveApplication.Output.Output(MapViewResources.String_AddMapTemplateSuccess, InfoType.Info);
                    // Marking the map modified makes the loaded template count as an unsaved
                    // change.
                    formMap.MapControl.Map.IsModified = true;
                }
                else
                {
                    Application.ActiveApplication.Output.Output(MapViewResources.String_AddMapTemplateFailed, InfoType.Info);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }

        /// <summary>
        /// Only the first selected workspace tree node is inspected. Any exception, such as no
        /// workspace tree, leaves the result false.
        /// </summary>
        public override bool Enable()
        {
            bool result = false;
            try
            {
                WorkspaceControl workspaceTree = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceTree.SelectedNodes.Length > 0)
                {
                    result = (workspaceTree.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.Maps;
                }
            }
            catch
            {
            }
            return result;
        }
    }
}
