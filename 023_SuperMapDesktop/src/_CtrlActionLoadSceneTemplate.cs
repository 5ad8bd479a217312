/*
 * Loads a scene template file into a new scene. The file's text is wrapped in a SceneTemplate root
 * that declares the sml prefix, then parsed with XmlDocument. Datasource aliases without "@" are
 * rewritten against the template's folder. A new scene named after the file is then created
 * through the new-scene action, and the scene reads the template's inner XML. Usage is reported as
 * run, start, then success or failure.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using System.IO;
using System.Xml;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 加载场景模板
    /// </summary>
    class _CtrlActionLoadSceneTemplate : CtrlAction
    {
        public _CtrlActionLoadSceneTemplate()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_DataFlow_SceneWindow_LoadSceneTemplate);
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = SuperMap.Desktop.Properties.CoreResources.String_OpenFileDialogTitle_InputTemplet;
                openFileDialog.Filter = Properties.RealspaceViewResources.String_SceneTemplateFilter;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Start is reported only after a file was chosen. Cancelling the dialog
                    // records the run alone.
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FunctionID_DataFlow_SceneWindow_LoadSceneTemplate);
                    // Only a .xml extension, in any letter case, is accepted.
                    if (openFileDialog.FileName.ToLower().EndsWith(".xml"))
                    {
                        string sceneName = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                        // The file is read as a fragment of sml elements and placed inside a root
                        // that declares the prefix, which lets it parse. A file that begins with
                        // its own XML declaration makes LoadXml throw, and the outer catch logs
                        // the error.
                        string contents = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + Environment.NewLine +
                            "<SceneTemplate xmlns:sml=\"http://desktop.example/scene\">" + Environment.NewLine +
                            File.ReadAllText(openFileDialog.FileName) + "</SceneTemplate>";
                        XmlDocument xmlDocument = new XmlDocument();
                        xmlDocument.LoadXml(contents);
                        // Child 0 of the document is the XML declaration, so child 1 is the
                        // SceneTemplate root.
                        XmlElement root = xmlDocument.ChildNodes[1] as XmlElement;
                        // The first SceneType element is required. If it is missing, the indexer
                        // returns null and the exception is logged.
                        string sceneType = root.GetElementsByTagName("sml:SceneType")[0].InnerText;

                        // The indexer returns null when no Layers element exists, so that block is
                        // skipped.
                        XmlElement layersNode = root.GetElementsByTagName("sml:Layers")[0] as XmlElement;
                        if (layersNode != null)
                        {
                            foreach (XmlNode xmlNode in layersNode.ChildNodes)
                            {
                                XmlElement aliasNode = (xmlNode as XmlElement).GetElementsByTagName("sml:DataSourceAlias")[0] as XmlElement;
                                bool isDatasetLayer = true;
                                XmlNodeList layerType = (xmlNode as XmlElement).GetElementsByTagName("sml:LayerType");
                                if (layerType != null && layerType.Count > 0)
                                {
                                    // A LayerType of "maplayer", in any case, marks a layer whose
                                    // alias is left unchanged. A missing LayerType counts as a
                                    // dataset layer.
                                    isDatasetLayer = layerType[0].InnerText.ToLower() != "maplayer";
                                }

                                // An alias containing "@" is kept as written. Any other alias is
                                // passed, together with the template's directory, to
                                // GetFullPathName and replaced by its result.
                                if (!aliasNode.InnerText.Contains("@"))
                                {
                                    if (isDatasetLayer)
                                    {
                                        aliasNode.InnerText = CommonToolkit.PathWrap.GetFullPathName(Path.GetDirectoryName(openFileDialog.FileName), aliasNode.InnerText);
                                    }
                                }
                            }
                        }
                        // Terrain aliases are rewritten by the same rule, but without a layer-type
                        // check.
                        XmlElement terrainsNode = root.GetElementsByTagName("sml:Terrains")[0] as XmlElement;
                        if (terrainsNode != null)
                        {
                            foreach (XmlNode xmlNode in terrainsNode.ChildNodes)
                            {
                                XmlElement aliasNode = (xmlNode as XmlElement).GetElementsByTagName("sml:DataSourceAlias")[0] as XmlElement;
                                if (!aliasNode.InnerText.Contains("@"))
                                {
                                    aliasNode.InnerText = CommonToolkit.PathWrap.GetFullPathName(Path.GetDirectoryName(openFileDialog.FileName), aliasNode.InnerText);
                                }
                            }
                        }
                        // The file name without extension is the base scene name, adjusted by
                        // GetAvailableSceneName.
                        sceneName = CommonToolkit.SceneWrap.GetAvailableSceneName(sceneName,false);
                        IBaseItem item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionNewScene)];
                        // The scene type is LOCAL unless the SceneType text equals "Globe",
                        // ignoring case.
                        SceneType type = SceneType.LOCAL;
                        if (SceneType.Globe.ToString().Equals(sceneType, StringComparison.CurrentCultureIgnoreCase))
                        {
                            type = SceneType.Globe;
                        }
                        (item.CtrlAction as _CtrlActionNewScene).Run(sceneName, type,false);
                        // The new-scene action is expected to leave the new scene as the active
                        // form, which then receives the root's inner XML without the wrapper.
                        FormScene formScene = Application.ActiveForm as FormScene;
                        formScene.SceneControl.Scene.FromXML(root.InnerXml);

                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FunctionID_DataFlow_SceneWindow_LoadSceneTemplate);
                    }
                    else
                    {
                        // A file that is not .xml gets a warning with both messages, and the run
                        // is recorded as failed.
                        string info = SuperMap.Desktop.Properties.RealspaceViewResources.String_LoadSceneTemplateFile_Faild;
                        info += "\r\n" + Properties.RealspaceViewResources.String_ChooseRightSceneTemplateFile;
                        MessageBox.Show(info, SuperMap.Desktop.Properties.RealspaceViewResources.String_LoadSceneTemplateFile, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FunctionID_DataFlow_SceneWindow_LoadSceneTemplate);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_DataFlow_SceneWindow_LoadSceneTemplate);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl.SelectedNodes.Length > 0)
                {
                    // Enabled only when the first selected workspace node is the Scenes node.
                    enable = (workspaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.Scenes;
                }
            }
            catch
            {
            }
            return enable;
        }

    }
}
