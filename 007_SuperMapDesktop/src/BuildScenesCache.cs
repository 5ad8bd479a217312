/*
 * Builds 3D caches for a list of scenes, one subfolder per scene under OutputFolder. Scenes are
 * collected first through AddScene, either by name (opened against the active workspace) or as
 * objects. Build then starts the progress dialog on its own thread through the base class's
 * NewProcessing. It walks each scene's terrain layers and then its dataset layers, handing each
 * dataset to the base class's terrain, vector or image builder. The cancel flag raised by the
 * dialog is checked before every scene and every layer, and the dialog is closed in a finally
 * block however the loop ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class BuildScenesCache : _BuildCacheBase
    {
        /// <summary>
        /// Scenes to cache, kept in the order they were added; Build processes them in that order.
        /// </summary>
        List<Scene> m_scenes;

        internal BuildScenesCache()
        {
            m_scenes = new List<Scene>();
        }

        /// <summary>
        /// Skips the name if a scene with that name is already listed. The comparison is
        /// string.Equals, so it is ordinal and case-sensitive. If Open returns false the scene is
        /// simply not added. Any exception goes to the output window instead of the caller.
        /// </summary>
        internal void AddScene(string sceneName)
        {
            try
            {
                bool repeatScene=false;
                foreach (var item in m_scenes)
                {
                    if (item.Name.Equals(sceneName))
                    {
                        repeatScene = true;
                        break;
                    }
                }
                if(!repeatScene)
                {
                    Scene scene = new Scene();
                    // The workspace is assigned before Open so that the scene name can be resolved
                    // against the active workspace's scenes.
                    scene.Workspace = Application.ActiveApplication.Workspace;
                    if (scene.Open(sceneName))
                    {
                        m_scenes.Add(scene);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// Unlike the name overload, duplicates are detected with the list's own equality check,
        /// not by name, so two different Scene objects with the same name can both be added.
        /// </summary>
        internal void AddScene(Scene scene)
        {
            if (!m_scenes.Contains(scene))
            {
                m_scenes.Add(scene);
            }
        }

        /// <summary>
        /// 移除场景
        /// </summary>
        internal void RemoveScene(Scene scene)
        {
        }

        /// <summary>
        /// 移除场景
        /// </summary>
        internal void RemoveScene(string sceneName)
        {
        }

        internal override void Build()
        {
            try
            {
                // Clears a cancel left over from an earlier run; without this reset, a previous
                // cancel would stop the loop before the first scene.
                m_isCancel = false;
                //初始化输出文件夹
                if (!Directory.Exists(OutputFolder))
                {
                    try
                    {
                        // A failure here is swallowed on purpose, because the Exists check below
                        // decides whether to continue.
                        Directory.CreateDirectory(OutputFolder);
                    }
                    catch { }
                }
                if (!Directory.Exists(OutputFolder))
                {
                    MessageBox.Show(ProcessingResources.String_FolderUnCreate);
                    // Returns before the progress thread is started, so there is no dialog to
                    // close in the finally block.
                    return;
                }

                
                // 创建线程显示进度条
                Thread xprogressReportThread = CommonToolkit.ThreadWrap.CreateThread(NewProcessing);
                // The dialog runs modally on the new thread while the caching loop below keeps
                // running on the calling thread; the two share m_formProgressBar and m_isCancel.
                xprogressReportThread.Start();

                foreach (Scene scene in m_scenes)
                {
                    if (m_isCancel)
                    {
                        break;
                    }
                    DirectoryInfo outFolder = new DirectoryInfo(OutputFolder);
                    // For example, OutputFolder "D:\cache" and scene "City" give "D:\cache\City"
                    // on Windows. CreateDirectory does nothing if the folder already exists.
                    string strOutFolder = OutputFolder + Path.DirectorySeparatorChar + scene.Name;
                    Directory.CreateDirectory(strOutFolder);
                    foreach (TerrainLayer terrainLayer in scene.TerrainLayers)
                    {
                        if (m_isCancel)
                        {
                            break;
                        }
                        // Terrain layers carry only a "dataset@datasource" name, so the grid
                        // dataset is looked up in the workspace. Layers that resolve to nothing
                        // are skipped without a message.
                        DatasetGrid dataset = GetDatasetByDataName(terrainLayer.DataName);
                        if (dataset != null)
                        {
                            string tempStrOutFolder = strOutFolder;

                            // The boolean result is ignored here; the builder itself writes
                            // success or failure to the output window.
                            BuildTerrain3DCache(terrainLayer.Name, tempStrOutFolder, dataset);
                        }

                    }

                    foreach (Layer3D layer in scene.Layers)
                    {
                        if (m_isCancel)
                        {
                            // This break leaves only the layer loop; the scene loop sees the same
                            // flag at the start of its next pass and stops too.
                            break;
                        }
                        if (layer.Type == Layer3DType.Dataset)
                        {
                            Layer3DDataset layerDataset = layer as Layer3DDataset;
                            if (layerDataset.Dataset != null)
                            {
                                string tempStrOutFolder = strOutFolder;
                                // Each dataset type goes to its own builder; any other dataset
                                // type in a dataset layer is skipped.
                                if (layerDataset.Dataset is DatasetVector)
                                {
                                    BuildVector3DCache(layer.Name, tempStrOutFolder, layerDataset.Dataset as DatasetVector);
                                }
                                else if (layerDataset.Dataset is DatasetImage)
                                {
                                    BuildImage3DCache(layer.Name, tempStrOutFolder, layerDataset.Dataset as DatasetImage);
                                }
                                else if (layerDataset.Dataset is DatasetGrid)
                                {
                                    // Grid datasets found in ordinary layers are cached as
                                    // terrain, the same as terrain layers.
                                    BuildTerrain3DCache(layer.Name, tempStrOutFolder, layerDataset.Dataset as DatasetGrid);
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
            finally
            {
                // Closing here ends ShowDialog on the progress thread, and this runs after a
                // normal finish, a cancel or an exception alike.
                if (m_formProgressBar != null)
                {
                    m_formProgressBar.Close();
                    m_formProgressBar = null;
                }
            }
        }

        /// <summary>
        /// Splits a name such as "DEM@Terrain" at the first "@" (pos 3) into dataset "DEM" and
        /// datasource alias "Terrain". With no "@" or a leading "@", pos is not above 0 and the
        /// result is null. A missing datasource, a missing dataset, or a dataset that is not a grid
        /// also gives null, through the "as" cast.
        /// </summary>
        private DatasetGrid GetDatasetByDataName(string dataName)
        {
            DatasetGrid datasetGrid = null;
            try
            {
                int pos = dataName.IndexOf("@");

                if (pos > 0)
                {
                    string name = dataName.Substring(0, pos);
                    string datasourceAlias = dataName.Substring(pos + 1);
                    //获取当前工作空间
                    Workspace workspace = Application.ActiveApplication.Workspace;
                    Datasource datasource = workspace.Datasources[datasourceAlias];
                    if (datasource != null && datasource.Datasets.Contains(name))
                    {
                        datasetGrid = datasource.Datasets[name] as DatasetGrid;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            return datasetGrid;
        }


    }
}
