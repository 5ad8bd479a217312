/*
 * Saves the selected layer's 3D theme as a reusable template: an XML file of the theme plus a PNG
 * snapshot of the scene, stored under a root folder chosen by theme type. It proposes a file name
 * from the theme layer's caption, numbered to avoid existing files. The user confirms the name and
 * subfolder in FormThemeTemplateSave, and both files are then written with the same base path.
 * Usage statistics bracket the save, and exceptions are logged with the function ID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Realspace;
using System.IO;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DManagerSaveAsTheme3DTemplate : CtrlAction
    {

        public _CtrlActionLayer3DManagerSaveAsTheme3DTemplate()
            : base()
        { 
        }

        public _CtrlActionLayer3DManagerSaveAsTheme3DTemplate(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3D_SaveAsTheme3DTemplate);

                FormScene scene = Application.ActiveForm as FormScene;
                Scene obrito = scene.SceneControl.Scene;
                Layer3DsTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                Layer3DsTreeNodeBase node = layersTree.SelectedNode as Layer3DsTreeNodeBase;
                Layer3D layer3d = node.GetData() as Layer3D;
                SuperMap.Realspace.Layer3DDataset layer3dDataset = layer3d as SuperMap.Realspace.Layer3DDataset;

                Theme3D theme3D = layer3dDataset.Theme;
                string strTemplateFileRoot = _Theme3DToolkit.GetTemplateFilePathRoot(theme3D.Type);
                // Creates the type's template root on first use, so the existence checks and the
                // dialog below have a folder to work in.
                if (!(System.IO.Directory.Exists(strTemplateFileRoot)))
                {
                    System.IO.Directory.CreateDirectory(strTemplateFileRoot);
                }

                string strFileName = theme3D.ThemeDataLayer3D.Caption;
                int nIndex = 0;
                string strExt = ".xml";

                // For example, if Buildings.xml already exists the proposal becomes Buildings_1,
                // or Buildings_2 if that file exists as well.
                this.GetValidFileName(ref strFileName, nIndex, strTemplateFileRoot, strExt);

               

                FormThemeTemplateSave ThemeTemplateSave = new FormThemeTemplateSave();
                
                ThemeTemplateSave.RootPath = strTemplateFileRoot;
                ThemeTemplateSave.AddTemplateName = strFileName;
                // Types that GetAvailableTitle does not handle give an empty folder caption.
                ThemeTemplateSave.RootFolderName = GetAvailableTitle(theme3D.Type);


                if (ThemeTemplateSave.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Layer3D_SaveAsTheme3DTemplate);
                    
                    // The user may have edited the proposed name, so the name is read back from
                    // the dialog.
                    strFileName = ThemeTemplateSave.AddTemplateName;

                    string strFilePath = strTemplateFileRoot + Path.DirectorySeparatorChar + strFileName;
                    // A non-empty AddLocation places both files in that subfolder of the root.
                    if (ThemeTemplateSave.AddLocation != string.Empty)
                    {
                        strFilePath = strTemplateFileRoot + Path.DirectorySeparatorChar + ThemeTemplateSave.AddLocation + Path.DirectorySeparatorChar + strFileName;
                    }


                    string strFileFullName = strFilePath + strExt;
                    // A null or empty name writes nothing, but success is still reported to the
                    // statistics.
                    if (strFileName != null && strFileName.Length > 0)
                    {
                        // Passing false to StreamWriter overwrites an existing file of the same
                        // name.
                        using (StreamWriter sw = new StreamWriter(strFileFullName, false))
                        {
                            sw.Write(theme3D.ToXML());
                        }
                        string strPicFileFullName = strFilePath + ".png";

                        // The snapshot is the whole current scene view, saved next to the XML with
                        // the same base name and a .png extension.
                        Bitmap bmp = obrito.OutputSceneToBitmap();
                        bmp.Save(strPicFileFullName, System.Drawing.Imaging.ImageFormat.Png);
                    }

                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Layer3D_SaveAsTheme3DTemplate);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Layer3D_SaveAsTheme3DTemplate);
            }
        }

        /// <summary>
        /// Maps each handled theme type to the caption of its template root; any other type returns
        /// an empty string.
        /// </summary>
        private string GetAvailableTitle(Theme3DType type)
        {
            string titleName = string.Empty;
            try
            {
                switch (type)
                {
                    case Theme3DType.Unique:
                        titleName = RealspaceViewResources.String_ThemeUnique3DTemplateRoot;
                        break;
                    case Theme3DType.Range:
                        titleName = RealspaceViewResources.String_ThemeRange3DTemplateRoot;
                        break;
                    case Theme3DType.Label:
                        titleName = RealspaceViewResources.String_ThemeLabel3DTemplateRoot;
                        break;
                    case Theme3DType.Graph:
                        titleName = RealspaceViewResources.String_ThemeGraph3DTemplateRoot;
                        break;
                    case Theme3DType.Custom:
                        titleName = RealspaceViewResources.String_ThemeCustom3DTemplateRoot;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return titleName;
        }

        /// <summary>
        /// 检查模版名字是否已经存在，如果存在增加后面序列号
        /// </summary>
        /// <param name="strFileName">模版名字</param>
        /// <param name="nIndex">当前序列号</param>
        /// <param name="templateFileRoot">模版根目录</param>
        /// <param name="strExt">文件类型</param>

        private void GetValidFileName(ref string strFileName, int nIndex, string templateFileRoot, string strExt)
        {
            try
            {
                // Recursive: each call tests one candidate name and, if that file exists, swaps
                // the suffix for the next number. Trace: if Roads exists, nIndex 0 gives Roads_1;
                // if Roads_1.xml also exists, nIndex 1 strips "_1" and gives Roads_2, and so on
                // until a free name is found.
                if (strFileName != null && strFileName.Length > 0)
                {

                    string strFileFullName = templateFileRoot + "\\" + strFileName + strExt;

                    if (System.IO.File.Exists(strFileFullName))
                    {
                        if (nIndex > 0)
                        {
                            // The suffix length comes from the current index, so exactly the "_1"
                            // or "_12" that this method appended is stripped.
                            strFileName = strFileName.Remove(strFileName.Length - ("_" + nIndex).Length);
                        }
                        nIndex++;
                        strFileName = strFileName + "_" + nIndex;

                        GetValidFileName(ref strFileName, nIndex, templateFileRoot, strExt);
                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
