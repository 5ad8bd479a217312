/*
 * Opens the scene caches found under a folder the user picks into the active scene window. Run
 * shows a folder dialog and recreates the shared list m_listCacheFiles. AddCacheFiles then starts
 * a recursive SearchCacheFiles that collects files whose extension matches one of seven cache
 * extensions. OpenCacheFiles adds each collected path to the scene as the matching layer type and
 * reports the totals. Once a folder yields a cache file, its subfolders are not searched, and
 * hidden subfolders are always skipped. Exceptions are logged rather than thrown.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// 打开子文件夹缓存。
    /// </summary>
    internal class _CtrlActionSceneAllFoldersCache : CtrlAction
    {
        #region 属性
        /// <summary>
        /// 装缓存的列表。
        /// </summary>
        private List<String> m_listCacheFiles;
        #endregion

        #region 构造函数
        public _CtrlActionSceneAllFoldersCache(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }
        #endregion

        /// <summary>
        /// 菜单的执行方法
        /// </summary>
        public override void Run()
        {
            try
            {
                // FunctionRun is recorded before the dialog opens, FunctionStart only once a
                // folder is chosen, and FunctionSuccess after loading finishes.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Realspace_OpenAllFolders);
                FolderBrowserDialog m_dlgopenFolder = new FolderBrowserDialog();
                m_dlgopenFolder.ShowNewFolderButton = false;
                m_dlgopenFolder.Description = SuperMap.Desktop.Properties.RealspaceViewResources.String_OpenCacheFolder;
                // The list is recreated on every run, even a cancelled one, so paths never carry
                // over from an earlier run.
                m_listCacheFiles = new List<String>();
                if (m_dlgopenFolder.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Realspace_OpenAllFolders);
                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    string paths = m_dlgopenFolder.SelectedPath.ToString();
                    this.AddCacheFiles(paths, formScene);
                    this.OpenCacheFiles(formScene);
                    formScene.SceneControl.Focus();
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Realspace_OpenAllFolders);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Realspace_OpenAllFolders);
            }
        }

        /// <summary>
        /// 控制按钮可用与否。
        /// </summary>
        /// <returns>返回按钮是否可用。</returns>
        public override bool Enable()
        {
            // Enabled only while the active form is an IFormScene; any exception during the check
            // leaves the command disabled.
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

        /// <summary>
        /// 添加缓存到列表里面。
        /// </summary>
        /// <param name="path">打开路径。</param>
        private void AddCacheFiles(string path, IFormScene formScene)
        {
            try
            {
                // Exceptions from building the DirectoryInfo are logged here; SearchCacheFiles
                // catches its own errors per folder.
                DirectoryInfo dir = new DirectoryInfo(path);
                this.SearchCacheFiles(dir, formScene);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 搜索文件。
        /// </summary>
        /// <param name="dir">目录。</param>
        private void SearchCacheFiles(DirectoryInfo dir, IFormScene formScene)
        {
            try
            {
                // If listing a folder throws, the catch below logs the message and abandons only
                // that folder's branch. The caller's loop then goes on with the sibling folders.
                DirectoryInfo[] subDirs = dir.GetDirectories();
                FileInfo[] files = dir.GetFiles();            

                string sci3d = SuperMap.Desktop.Properties.RealspaceViewResources.String_Extension_sci3d;
                string sci = SuperMap.Desktop.Properties.RealspaceViewResources.String_Extension_sci;
                string sit = SuperMap.Desktop.Properties.RealspaceViewResources.String_Extension_sit;
                string scv = SuperMap.Desktop.Properties.RealspaceViewResources.String_Extension_scv;
                string sct = SuperMap.Desktop.Properties.RealspaceViewResources.String_Extension_sct;
                string scm = SuperMap.Desktop.Properties.RealspaceViewResources.String_Extension_scm;
                string scp = SuperMap.Desktop.Properties.RealspaceViewResources.String_Extension_scp;
                // The resource strings are compared with the lowercased FileInfo.Extension, which
                // includes the leading dot. To match, they must therefore be lowercase and start
                // with a dot, like the cases in OpenCacheFiles.
                string[] availableCaches = { sci3d, sci, sit, scv, sct, scm, scp };
                bool hasCachetype = false;
                // A folder's files are scanned whether or not it has subfolders, so leaf folders,
                // including the chosen folder, are searched too.
                if (subDirs.Length > 0 || files.Length > 0)
                {
                    if (files.Length > 0)
                    {// 当前目录里面有文件
                        foreach (FileInfo fileInfo in files)
                        {
                            string strPath = dir.FullName.ToString() + Path.DirectorySeparatorChar + fileInfo;
                            foreach (string currentType in availableCaches)
                            {
                                if (fileInfo.Extension.ToLower().Equals(currentType))
                                {
                                    m_listCacheFiles.Add(strPath);
                                    // One matching file marks the folder as a cache folder. The
                                    // remaining files in the folder are still checked, but its
                                    // subfolders will not be searched.
                                    hasCachetype = true;
                                    // Stopping at the first matching extension adds each file at
                                    // most once.
                                    break;
                                }
                            }
                        }
                    }
                    if (!hasCachetype)
                    {// 如果没有扫描到缓存就继续往下扫描
                        if (subDirs.Length > 0)
                        {
                            foreach (DirectoryInfo subDir in subDirs)
                            {
                                // Hidden subfolders are skipped; each visible one is searched
                                // depth first with the same rules.
                                if ((subDir.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                                {
                                    this.SearchCacheFiles(subDir, formScene);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 装载缓存。
        /// </summary>
        private void OpenCacheFiles(IFormScene formScene)
        {
            try
            {
                // Counts the layers that were added; the final report shows the total, this count,
                // and the difference as failures.
                int sucCount = 0;
                foreach (string cachePath in m_listCacheFiles)
                {
                    string extName = Path.GetExtension(cachePath);
                    string name = _RealspaceToolkit.GetAvailableLayer3DName(formScene.SceneControl.Scene.Layers, Path.GetFileNameWithoutExtension(cachePath));
                    // The cases follow the search list: .sci3d, .sci and .sit become database
                    // layers, .sct terrain, .scv vector file, .scm model and .scp stream image.
                    // Any other extension is neither loaded nor reported on its own, yet still
                    // counts as a failure in the totals.
                    switch (extName.ToLower())
                    {
                        case ".sci3d":
                        case ".sci":
                        case ".sit":
                            if (formScene.SceneControl.Scene.Layers.Add(cachePath, SuperMap.Realspace.Layer3DType.LAYER3DDATABASE, true, name) != null)
                            {
                                sucCount++;
                            }
                            else
                            {
                                Application.ActiveApplication.Output.Output(string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_LoadCaheFile_Failed, cachePath));
                            }
                            break;
                        case ".sct":
                            // Terrain caches are added to TerrainLayers instead of Layers.
                            if (formScene.SceneControl.Scene.TerrainLayers.Add(cachePath, false, name) != null)
                            {
                                sucCount++;
                            }

                            else
                            {
                                Application.ActiveApplication.Output.Output(string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_LoadCaheFile_Failed, cachePath));
                            }
                            break;
                        case ".scv":
                            SuperMap.Realspace.Layer3D layer3d = formScene.SceneControl.Scene.Layers.Add(cachePath, SuperMap.Realspace.Layer3DType.LAYER3DVECTOR_FILE, true, name);
                            // A failed vector load leaves the case early and skips the styling
                            // below.
                            if (layer3d == null)
                            {
                                Application.ActiveApplication.Output.Output(string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_LoadCaheFile_Failed, cachePath));
                                break;
                            }
                            sucCount++;
                            // Pipeline data keeps the style it was loaded with. Other vector files
                            // get a new style from the form, with NewLayerStyle receiving true
                            // only for FILE3D data.
                            if ((layer3d as SuperMap.Realspace.Layer3DVectorFile).DataType == SuperMap.Realspace.Layer3DVectorFileDataType.SUB_PIPLINE ||
                                (layer3d as SuperMap.Realspace.Layer3DVectorFile).DataType == SuperMap.Realspace.Layer3DVectorFileDataType.PIPELINE)
                            {
                                break;
                            }
                            (layer3d as SuperMap.Realspace.Layer3DVectorFile).Style = (formScene as FormScene).NewLayerStyle((layer3d as SuperMap.Realspace.Layer3DVectorFile).DataType == SuperMap.Realspace.Layer3DVectorFileDataType.FILE3D);
                            // Outside a Globe scene the altitude mode is set to Absolute.
                            // UpdateData is then called for every styled vector layer.
                            if (formScene.SceneControl.Scene.Type != SuperMap.Realspace.SceneType.Globe)
                            {
                                (layer3d as SuperMap.Realspace.Layer3DVectorFile).Style.AltitudeMode = SuperMap.Data.AltitudeMode.Absolute;
                            }
                            layer3d.UpdateData();
                            break;
                        case ".scm":
                            if (formScene.SceneControl.Scene.Layers.Add(cachePath, SuperMap.Realspace.Layer3DType.LAYER3DMODEL, true, name) != null)
                            {
                                sucCount++;
                            }
                            else
                            {
                                Application.ActiveApplication.Output.Output(
                                      string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_LoadCaheFile_Failed, cachePath));
                            }
                            break;
                        case ".scp":
                            if (formScene.SceneControl.Scene.Layers.Add(cachePath, SuperMap.Realspace.Layer3DType.LAYER3DSTREAM_IMAGE, true, name) != null)
                            {
                                sucCount++;
                            }
                            else
                            {
                                Application.ActiveApplication.Output.Output(
                                    string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_LoadCaheFile_Failed, cachePath));
                            }
                            break;
                        default:
                            break;
                    }
                }
                // The summary is written even when nothing was found, in which case all three
                // counts are 0.
                Application.ActiveApplication.Output.Output(string.Format(SuperMap.Desktop.Properties.RealspaceViewResources.String_LoadCaheFileResult, m_listCacheFiles.Count, sucCount, m_listCacheFiles.Count - sucCount));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }
    }
}
