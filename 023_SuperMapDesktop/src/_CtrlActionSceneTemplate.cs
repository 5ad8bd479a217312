/*
 * Saves the active scene's XML as a template file in which file-based data source paths are
 * relative to the template's folder. Run proposes a default name plus a counter and passes
 * Scene.ToXML() to SaveRelativeSceneXML. That method wraps the XML in a SceneTemplate root and
 * rewrites the DataSourceAlias values under Layers and Terrains. It saves the document, then
 * rewrites the file without the wrapper lines and indentation. GetRelativeFilePath first resolves
 * each alias against the workspace file's folder, then makes it relative.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace SuperMap.Desktop
{
    /// <summary>
    /// <para>将当前三维场景文件相对路径存模板文件</para>
    /// </summary>
    class _CtrlActionSceneTemplate : CtrlAction
    {
        /// <summary>
        /// The counter is shared by all instances and goes up only after SaveRelativeSceneXML
        /// returns, so a failed save keeps the proposed name.
        /// </summary>
        private static int OUTPUTCOUNT = 0;

        static _CtrlActionSceneTemplate()
        {
        }

        public _CtrlActionSceneTemplate()
        {
        }
       
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.nrt_ctrl_scene_template_id);

                IFormScene formScene = Application.ActiveForm as IFormScene;
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = Properties.CoreResources.String_SaveFileDialogTitle_OutputTemplet;
                saveFileDialog.FileName = Properties.RealspaceViewResources.String_SceneTemplate + ".xml";
                if (OUTPUTCOUNT > 0)
                {
                    // After the first save, the proposed name carries the count, for example the
                    // template name followed by 1.xml.
                    saveFileDialog.FileName = Properties.RealspaceViewResources.String_SceneTemplate + string.Format("{0}.xml", OUTPUTCOUNT);
                }
                saveFileDialog.Filter = Properties.RealspaceViewResources.String_SceneTemplateFilter;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(
                        FunctionID.nrt_ctrl_scene_template_id);
 
                    //文件相对路径存模板文件
                    SaveRelativeSceneXML(formScene.SceneControl.Scene.ToXML(), saveFileDialog.FileName);
                    
                    OUTPUTCOUNT++;
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(
                        FunctionID.nrt_ctrl_scene_template_id);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.nrt_ctrl_scene_template_id);
            }
        }

        /// <summary>
        /// 保存相对路径的三维场景模板XML文件
        /// </summary>
        /// <param name="sceneXML">三维场景XML文件</param>
        /// <param name="templateFileName">保存三维场景的路径</param>
        public static void SaveRelativeSceneXML(string sceneXML, string templateFileName)
        {
            try
            {
                //三维场景的XML
                string tmpXml = @"<?xml version=""1.0"" encoding=""utf-8""?>" + System.Environment.NewLine +
                                  "<SceneTemplate xmlns:sml=\"http://www.supermap.com.cn/desktop\">" + System.Environment.NewLine +
                                          sceneXML + "</SceneTemplate>";
                XmlDocument xmlDoc = new XmlDocument();
                // With a null XmlResolver, no external resources referenced by the XML are fetched
                // during loading.
                xmlDoc.XmlResolver = null;

                xmlDoc.LoadXml(tmpXml);
                // Child 0 is the XML declaration, so child 1 is the SceneTemplate root.
                XmlElement rootXmlElement = xmlDoc.ChildNodes[1] as XmlElement;
                // Only the first sml:Layers element is processed. Each of its children is treated
                // as one layer.
                XmlElement layerElement = rootXmlElement.GetElementsByTagName("sml:Layers")[0] as XmlElement;
                if (layerElement != null && layerElement.ChildNodes != null)
                {
                    foreach (XmlNode node in layerElement.ChildNodes)
                    {
                        // The first DataSourceAlias found anywhere inside the layer is the one
                        // rewritten.
                        XmlElement dsElement = (node as XmlElement).GetElementsByTagName("sml:DataSourceAlias")[0] as XmlElement;

                        // 右键模板存的文件，默认是矢量图层，路径是相对路径
                        bool isVectorLayer = true;
                        XmlNodeList layerTypeNodeList = (node as XmlElement).GetElementsByTagName("sml:LayerType");
                        if (layerTypeNodeList != null && layerTypeNodeList.Count > 0)
                        {
                            // A LayerType of maplayer, in any letter case, marks the layer as not
                            // vector, and its alias is left unchanged. A layer without LayerType
                            // counts as vector.
                            isVectorLayer = (!(layerTypeNodeList[0].InnerText.ToLower() == "maplayer"));
                        }

                        //数据源如果是数据库型的路径不作修改
                        if (dsElement != null && !dsElement.InnerText.Contains("@"))
                        {
                           // Only vector layers with a file-style alias are rewritten, relative to
                           // the folder of the chosen template file.
                           if(isVectorLayer) dsElement.InnerText = GetRelativeFilePath(dsElement.InnerText, Path.GetDirectoryName(templateFileName));
                        }
                    }
                }
                // Terrains are rewritten like layers, with the same check on "@", but without the
                // layer-type check.
                XmlElement terrainElements = rootXmlElement.GetElementsByTagName("sml:Terrains")[0] as XmlElement;
                if (terrainElements.ChildNodes != null)
                {
                    foreach (XmlNode node in terrainElements.ChildNodes)
                    {
                        XmlElement dsElement = (node as XmlElement).GetElementsByTagName("sml:DataSourceAlias")[0] as XmlElement;
                        //数据源如果是数据库型的路径不作修改
                        if (dsElement != null && !dsElement.InnerText.Contains("@"))
                        {
                            dsElement.InnerText = GetRelativeFilePath(dsElement.InnerText, Path.GetDirectoryName(templateFileName));
                        }
                    }
                }


                // The document is saved first, then read back line by line for the trimming below.
                xmlDoc.Save(templateFileName);
                //去掉外层的模板节点及每行的缩进
                string[] allLines = File.ReadAllLines(templateFileName);
                using (StreamWriter sw = new StreamWriter(templateFileName, false))
                {
                    // Skips the first two lines (the declaration and the opening SceneTemplate
                    // tag) and the last line (its closing tag). The first two characters of every
                    // other line are dropped to undo one level of the indentation written by Save.
                    // For example, "  <sml:Scene>" becomes "<sml:Scene>".
                    for (int i = 2; i < allLines.Length - 1; i++)
                    {
                        sw.WriteLine(allLines[i].Substring(2, allLines[i].Length - 2));
                    }
                }
            }
            catch{
                // Errors are rethrown, so Run logs them with the template function id, and the
                // counter is not advanced.
                throw;
            }
        }

        /// <summary>
        /// 获得相对路径的文件路径
        /// </summary>
        /// <param name="file">需要被转化为相对路径的文件信息</param>
        /// <param name="rootPath">相对路径的基目</param>
        /// <returns></returns>
        public static string GetRelativeFilePath(string file ,string rootPath)
        {
            try
            {
                //出现Getfullpath 报错  当前工作目录没有设置
                string tempDir = System.Environment.CurrentDirectory;
                Workspace ws = SuperMap.Desktop.Application.ActiveApplication.Workspace;
                if (ws.Type != WorkspaceType.Oracle && ws.Type != WorkspaceType.SQL && ws.ConnectionInfo.Server != string.Empty)
                {
                    System.Environment.CurrentDirectory = Path.GetDirectoryName(ws.ConnectionInfo.Server);
                    file = Path.GetFullPath(file);
                }

                //获取相对路径
                file = SuperMap.Desktop.CommonToolkit.PathWrap.GetRelativePath(rootPath, file);

                // The saved working directory is put back after the conversion, because the
                // current directory is process-wide state.
                System.Environment.CurrentDirectory = tempDir;
            }
            catch
            {

            }
            // If an exception is raised, the value returned is whatever file held at that point:
            // the original alias or its full path.
            return file;
        }
   
        /// <summary>
        /// Any scene form enables the command, whatever its layers or type.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (formScene != null)
                {
                    enable = true;
                }
            }
            catch
            {
            }
            return enable;
        }
    }
}
