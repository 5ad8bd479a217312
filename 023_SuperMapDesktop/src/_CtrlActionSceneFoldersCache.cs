/*
 * Lets the user pick a folder and loads the 3D cache files found there into the active scene. Run
 * shows the folder dialog and resets m_listCacheFiles. It then calls AddCacheFiles, which starts
 * SearchCacheFiles on the chosen directory to collect matching paths. Next it calls
 * OpenCacheFiles, which adds each collected path as an image, terrain, vector-file or model layer.
 * The list is the only state shared by the search and open steps, so searching must finish before
 * opening. Each step logs its own exceptions to the application output.
 */
namespace SuperMap.Desktop
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO;
    using SuperMap.Realspace;

    internal class _CtrlActionSceneFoldersCache : CtrlAction
    {
        /// <summary>
        /// Full paths collected by SearchCacheFiles for the current Run; recreated at each Run so
        /// that earlier picks are not loaded again.
        /// </summary>
        private List<string> m_listCacheFiles;

        public _CtrlActionSceneFoldersCache(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                FolderBrowserDialog ctrl_FolderBrowserDialog = new FolderBrowserDialog();
                ctrl_FolderBrowserDialog.ShowNewFolderButton = false;

                ctrl_FolderBrowserDialog.Description = Properties.RealspaceViewResources.String_OpenCacheFolder2;
                this.m_listCacheFiles = new List<string>();

                if (ctrl_FolderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    // The active form is taken as the scene that receives the new layers.
                    IFormScene fromScene = Application.ActiveForm as IFormScene;
                    string folderPath = ctrl_FolderBrowserDialog.SelectedPath.ToString();
                    this.AddCacheFiles(folderPath, fromScene);
                    this.OpenCacheFiles(fromScene);
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void AddCacheFiles(string path, IFormScene formScene)
        {
            try
            {
                DirectoryInfo fatherDir = new DirectoryInfo(path);
                this.SearchCacheFiles(fatherDir, formScene);
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.Message, InfoType.Exception);
            }
        }

        private void SearchCacheFiles(DirectoryInfo dir, IFormScene formScene)
        {
            try
            {
                // Only the chosen directory's own files are examined; its subdirectories are
                // listed but not searched.
                DirectoryInfo[] subDir = dir.GetDirectories();
                FileInfo[] fileInfo = dir.GetFiles();
                string sci3d = Properties.RealspaceViewResources.String_Extension_sci3d;
                string sci = Properties.RealspaceViewResources.String_Extension_sci;
                string sit = Properties.RealspaceViewResources.String_Extension_sit;
                string scv = Properties.RealspaceViewResources.String_Extension_scv;
                string sct = Properties.RealspaceViewResources.String_Extension_sct;
                string scm = Properties.RealspaceViewResources.String_Extension_scm;

                string[] suffixArr = { sci3d, sci, sit, scv, sct, scm };

                // Files are collected only when the directory holds at least one subdirectory and
                // at least one file, so a folder holding just files yields nothing.
                if (subDir.Length > 0 && fileInfo.Length > 0)
                {
                    foreach (FileInfo fileInfo_Temp in fileInfo)
                    {
                        string strPath = dir.FullName.ToString() + Path.DirectorySeparatorChar + fileInfo_Temp;
                        foreach (string extension in suffixArr)
                        {
                            // The file extension is lower-cased before comparing, so a match needs
                            // the resource strings to be lower case too; break stops at the first
                            // match so each path is added once.
                            if (fileInfo_Temp.Extension.ToLower().Equals(extension))
                            {
                                this.m_listCacheFiles.Add(strPath);
                                break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.Message, InfoType.Exception);
            }
        }

        private void OpenCacheFiles(IFormScene formScene)
        {
            try
            {
                // Extensions are matched against literal names here, not the resource strings used
                // in the search; any other extension falls through the switch and is skipped.
                foreach (string fileTemp in this.m_listCacheFiles)
                {
                    string extension = Path.GetExtension(fileTemp);
                    // A free layer name is proposed from the file name. For example, 'city.scm'
                    // offers 'city' to GetAvailableLayer3DName together with the scene's layer
                    // collection.
                    string canName = _RealspaceToolkit.GetAvailableLayer3DName(formScene.SceneControl.Scene.Layers, Path.GetFileNameWithoutExtension(fileTemp));
                    switch (extension.ToLower())
                    {
                        case ".sci3d":
                            formScene.SceneControl.Scene.Layers.Add(fileTemp, Layer3DType.Image, true, canName);
                            break;
                        case ".sci":
                            formScene.SceneControl.Scene.Layers.Add(fileTemp, Layer3DType.Image, true, canName);
                            break;
                        case ".sit":
                            formScene.SceneControl.Scene.Layers.Add(fileTemp, Layer3DType.Image, true, canName);
                            break;
                        case ".sct":
                            // Only .sct goes to the terrain layers; every other handled type
                            // becomes an image, vector-file or model layer in Scene.Layers.
                            formScene.SceneControl.Scene.TerrainLayers.Add(fileTemp, false, canName);
                            break;
                        case ".scv":
                            formScene.SceneControl.Scene.Layers.Add(fileTemp, Layer3DType.VectorFile, true, canName);
                            break;
                        case ".scm":
                            formScene.SceneControl.Scene.Layers.Add(fileTemp, Layer3DType.Model, true, canName);
                            break;
                    }
                }
            }
            catch (System.Exception exception)
            {
                // A failure on one file ends the loop, so later files in the list are not added.
                Application.ActiveApplication.Output.Output(exception.Message, InfoType.Exception);
            }
        }
    }
}
