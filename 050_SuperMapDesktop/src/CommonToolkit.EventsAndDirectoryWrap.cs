/*
 * Declares CommonToolkit's event delegate types and the pyramid-building event arguments, then two
 * groups of static helpers. DirectoryWrap sizes and copies directory trees by recursing through
 * System.IO, and returns the last segment of a path. DatasetWrap asks the user to confirm and then
 * removes named items from grid or image dataset collections. It also maps dataset types to a
 * dimension, probes which spatial index types a dataset supports and finds a dataset's group under
 * the datasource root. Copy, DeleteDatasetCollectionItems and GetDatasetSupportSpatialIndexTypes
 * catch exceptions, write the stack trace to the active application's output window and return a
 * fallback value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;
using SuperMap.Layout;
using SuperMap.Mapping;
using SuperMap.UI;
using System.Security.Cryptography;
using System.Diagnostics;

namespace SuperMap.Desktop
{
    internal partial class CommonToolkit
    {
        /// <summary>
        /// 自定义事件：新建窗口事件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal delegate void NewWindowEventHandler(object sender, SuperMap.Desktop.CommonToolkit.NewWindowEventArgs e);
        /// <summary>
        /// 自定义事件：保存工作空间事件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal delegate void SaveWorkspaceEventHandler(object sender, SuperMap.Desktop.CommonToolkit.SaveWorkspaceEventArgs e);
        /// <summary>
        /// 自定义事件：加载工作环境事件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal delegate void LoadWorkEnvironmentEventHandler(object sender, SuperMap.Desktop.CommonToolkit.LoadWorkEnvironmentEventArgs e);

        /// <summary>
        /// 自定义事件：建立金字塔事件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal delegate void BuildPyramidEventHandler(object sender, SuperMap.Desktop.CommonToolkit.BuildPyramidEventArgs e);

        /// <summary>
        /// 钩子类型
        /// </summary>
        private enum HookType : int
        {
            /// <summary>
            /// The numeric values equal the Win32 identifiers for the low-level keyboard hook (13)
            /// and the low-level mouse hook (14). The int underlying type can therefore be passed
            /// where the Windows API expects a hook id, and renumbering would select a different
            /// hook.
            /// </summary>
            WH_KEYBOARD_LL = 13,
            WH_MOUSE_LL = 14,
        }

        /// <summary>
        /// Carries to BuildPyramidEventHandler subscribers the dataset whose pyramid is concerned.
        /// The constructor fixes the dataset and it is exposed read-only, while Handled is the one
        /// writable member, so a subscriber can report back to whoever raised the event.
        /// </summary>
        internal class BuildPyramidEventArgs : EventArgs
        {
            private Dataset m_dataset;
            /// <summary>
            /// Starts false; only a subscriber's assignment through Handled changes it.
            /// </summary>
            private bool m_handled;
            internal Dataset Dataset
            {
                get
                {
                    return this.m_dataset;
                }
            }
            internal bool Handled
            {
                get
                {
                    return this.m_handled;
                }
                set
                {
                    this.m_handled = value;
                }
            }
            internal BuildPyramidEventArgs(Dataset dataset)
            {
                this.m_dataset = dataset;
            }
        }
        /// <summary>
        /// 操作目录的静态工具类
        /// <para>所有功能与目录操作相关</para>
        /// </summary>
        internal static class DirectoryWrap
        {
            /// <summary>
            /// 获取目录的大小
            /// </summary>
            /// <param name="directoryPath">目录路径</param>
            /// <returns>路径目录的大小</returns>
            internal static long GetDirectorySize(string directoryPath)
            {
                // Stays 0 for a null, empty or nonexistent path, so a missing directory and an
                // empty one give the same answer.
                long size = 0;
                if (!String.IsNullOrEmpty(directoryPath) && Directory.Exists(directoryPath))
                {
                    DirectoryInfo directoryInfo = new DirectoryInfo(directoryPath);
                    // The DirectoryInfo overload does the recursive summing; this overload only
                    // validates the string first.
                    size = GetDirectorySize(directoryInfo);
                }
                return size;
            }
            /// <summary>
            /// 获取目录的大小
            /// </summary>
            /// <param name="directoryInfo">目录信息</param>
            /// <returns>路径目录的大小</returns>
            internal static long GetDirectorySize(DirectoryInfo directoryInfo)
            {
                // Sums file lengths in bytes, depth first: a recursive call gives each
                // subdirectory's total, then the lengths of this directory's own files are added.
                // Example: a folder with a 100-byte file and a subfolder holding a 50-byte file
                // returns 50 + 100 = 150. A null or nonexistent DirectoryInfo returns 0.
                long size = 0;
                if (directoryInfo != null && directoryInfo.Exists)
                {
                    // GetDirectories and GetFiles throw on folders that cannot be read, and
                    // nothing here catches that. One inaccessible subfolder therefore turns the
                    // whole call into an exception rather than a partial total.
                    DirectoryInfo[] subDirectoryInfos = directoryInfo.GetDirectories();
                    for (int i = 0; i < subDirectoryInfos.Length; i++)
                    {
                        size += GetDirectorySize(subDirectoryInfos[i]);
                    }

                    FileInfo[] fileInfos = directoryInfo.GetFiles();
                    for (int i = 0; i < fileInfos.Length; i++)
                    {
                        // FileInfo.Length is a long, so totals above 2 GB accumulate without int
                        // overflow.
                        size += fileInfos[i].Length;
                    }
                }
                return size;
            }
            /// <summary>
            /// <para>Title: 拷贝目录</para>
            /// <para>Description: 把源目录数据拷贝到目标目录 包括目录、文件</para>
            /// <para>Notice: 目标目录不存在时 创建该目录</para>
            /// </summary>
            /// <param name="sourceDirectory">源目录</param>
            /// <param name="targetDirectory">目标目录</param>
            /// <returns>是否拷贝成功</returns>
            internal static bool Copy(string sourceDirectory, string targetDirectory)
            {
                // Stays false unless the whole tree is copied; both the early return from a failed
                // subtree and the catch block leave it false.
                bool result = false;
                try
                {
                    // When either path is null or empty, or the source does not exist, nothing is
                    // touched and false is returned; the target need not exist yet.
                    if (!string.IsNullOrEmpty(sourceDirectory) && !string.IsNullOrEmpty(targetDirectory) && Directory.Exists(sourceDirectory))
                    {
                        DirectoryInfo targetDirectoryInfo = new DirectoryInfo(targetDirectory);
                        if (!targetDirectoryInfo.Exists)
                        {
                            targetDirectoryInfo.Create();
                        }

                        foreach (string childSourceDirectory in Directory.GetDirectories(sourceDirectory))
                        {
                            // A subdirectory with either the System or the Hidden attribute is
                            // skipped together with everything beneath it; only the other
                            // subdirectories are recreated under the target.
                            DirectoryInfo childSourceDirectoryInfo = new DirectoryInfo(childSourceDirectory);

                            // .svn目录不复制
                            if ((childSourceDirectoryInfo.Attributes & FileAttributes.System) != FileAttributes.System && (childSourceDirectoryInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                            {
                                string name = childSourceDirectoryInfo.Name;
                                // CreateSubdirectory returns the existing directory when the name
                                // is already present, so copying into a populated target merges
                                // into it rather than failing.
                                DirectoryInfo childTargetDirectoryInfo = targetDirectoryInfo.CreateSubdirectory(name);
                                // 递归调用来复制子目录
                                if (!Copy(childSourceDirectoryInfo.FullName, childTargetDirectoryInfo.FullName))
                                {
                                    // Subdirectories are processed before files, so when a subtree
                                    // fails, this level's own files are never copied. Whatever was
                                    // copied before the failure stays on disk.
                                    return false;
                                }
                            }
                        }

                        // Unlike subdirectories, files are not filtered by attribute, so hidden
                        // and system files at this level are copied.
                        foreach (string file in Directory.GetFiles(sourceDirectory))
                        {
                            string fileName = Path.GetFileName(file);
                            // The destination path is built by concatenating with the platform
                            // separator rather than through Path.Combine.
                            string destFile = targetDirectory + Path.DirectorySeparatorChar + fileName;
                            // Overwrite is true, so existing target files are replaced. A failure
                            // such as a read-only destination throws, is caught below and makes
                            // the result false.
                            File.Copy(file, destFile, true);
                        }
                        result = true;
                    }
                }
                catch (Exception e)
                {
                    // Only the stack trace is written, not the exception message, and false is
                    // returned with any partial copy left in place.
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
                return result;
            }
            /// <summary>
            /// Title: 获取完整路径中的目录名称
            /// <para>Description: 根据完整路径获取其中的目录名  如完整路径E:\\a\b\c\)返回c abc\qw返回qw</para>
            /// </summary>
            /// <param name="fullDirectoryName">完整路径 exam: E:/abc/def 或者E:\abc\def</param>
            /// <returns>完整路径中的目录名称</returns>
            internal static String GetDirectoryName(String fullDirectoryName)
            {
                // DirectoryInfo only parses the path here, so the directory need not exist. Null
                // or empty input returns string.Empty without touching the file system, and the
                // exception from an unparsable path reaches the caller.
                String directoryName = string.Empty;

                if (!string.IsNullOrEmpty(fullDirectoryName))
                {
                    try
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(fullDirectoryName);
                        directoryName = directoryInfo.Name;
                    }
                    catch (Exception exception)
                    {
                        throw exception;
                    }

                }
                return directoryName;
            }
        }

        /// <summary>
        /// 操作数据集的静态工具类
        /// <para>所有功能与数据集操作相关</para>
        /// </summary>
        internal static partial class DatasetWrap
        {
            /// <summary>
            /// 删除数据集聚合类型数据集中的项目
            /// </summary>
            /// <param name="dataset">数据集对象</param>
            /// <param name="itemAlias">数据集聚合类型数据集中的项目别名</param>
            internal static bool DeleteDatasetCollectionItems(Dataset dataset, string[] itemAlias)
            {
                // Returns true only when the user confirms and every alias is removed. It returns
                // false for no items, a read-only datasource, a cancelled dialog, a dataset that
                // is neither a grid nor an image collection, or an exception before the loop.
                bool result = false;
                try
                {
                    // Null or empty input returns false silently, before any dialog is shown.
                    if (dataset == null || itemAlias == null || itemAlias.Length <= 0)
                    {
                        return result;
                    }
                    string message = CoreResources.String_DatasetDelete_Confirm;

                    bool isReadOnly = dataset.Datasource.IsReadOnly;
                    // For a read-only datasource, an error box names the datasource's alias and
                    // nothing is removed.
                    if (isReadOnly)
                    {
                        message = string.Format(CoreResources.String_DatasetDelete_ReadOnly, dataset.Datasource.Alias);
                        MessageBox.Show(message, CoreResources.String_DatasetDelete, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return result;
                    }
                    // Grid collections are tried first and return from their own branch. Any other
                    // dataset type falls through to the image check and, failing that, to the
                    // final return with false and no prompt.
                    DatasetGridCollection datasetGridCol = dataset as DatasetGridCollection;
                    string datasetName = dataset.Name;
                    if (datasetGridCol != null)
                    {
                        // A single alias is named in the prompt; several are reported only by
                        // count, so three aliases give the items-remove text with 3.
                        if (itemAlias.Length == 1)
                        {
                            message += "\r\n" +
                                        string.Format(CoreResources.String_MSG_GRIDCOLLECTION_ITEM_REMOVE, datasetName,
                                                      itemAlias[0]);
                        }
                        else
                        {
                            message += "\r\n" +
                                        string.Format(CoreResources.String_MSG_GRIDCOLLECTION_ITEMS_REMOVE,
                                                      datasetName,
                                                      itemAlias.Length);
                        }

                        if (MessageBox.Show(message, CoreResources.String_DatasetDelete,
                                             MessageBoxButtons.OKCancel,
                                             MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            // 欲返回值表否移除成功
                            result = true;
                            // result is set to true before the loop and flipped to false by any
                            // failed Remove, but the loop continues. Every alias is therefore
                            // attempted and each outcome is written to the output window. Example:
                            // with aliases {a, b} where only b fails, a is removed, both lines are
                            // logged and the method returns false.
                            for (int i = 0; i < itemAlias.Length; i++)
                            {
                                if (datasetGridCol.Remove(itemAlias[i]))
                                {
                                    message = string.Format(CoreResources.String_Delete_DatasetCollectionItem_Successed, datasetName, itemAlias[i]);
                                }
                                else
                                {
                                    result = false;
                                    message = string.Format(CoreResources.String_Delete_DatasetCollectionItem_Failed, datasetName, itemAlias[i]);
                                }

                                Application.ActiveApplication.Output.Output(message);
                            }
                        }
                        return result;
                    }

                    DatasetImageCollection datasetImageCol = dataset as DatasetImageCollection;
                    // Mirrors the grid branch, but instead of returning inside the branch it
                    // reaches the shared return at the end of the method.
                    if (datasetImageCol != null)
                    {
                        if (itemAlias.Length == 1)
                        {
                            message += "\r\n" +
                                        string.Format(CoreResources.String_MSG_IMAGECOLLECTION_ITEM_REMOVE, datasetName,
                                                      itemAlias[0]);
                        }
                        else
                        {
                            message += "\r\n" +
                                        string.Format(CoreResources.String_MSG_IMAGECOLLECTION_ITEMS_REMOVE,
                                                      datasetName,
                                                      itemAlias.Length);
                        }

                        if (MessageBox.Show(message, CoreResources.String_DatasetDelete,
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            // 欲返回值表否移除成功
                            result = true;
                            for (int i = 0; i < itemAlias.Length; i++)
                            {
                                if (datasetImageCol.Remove(itemAlias[i]))
                                {
                                    message = string.Format(CoreResources.String_Delete_DatasetCollectionItem_Successed, datasetName, itemAlias[i]);
                                }
                                else
                                {
                                    result = false;
                                    message = string.Format(CoreResources.String_Delete_DatasetCollectionItem_Failed, datasetName, itemAlias[i]);
                                }

                                Application.ActiveApplication.Output.Output(message);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are written to the output window as a stack trace and are not
                    // rethrown.
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
                return result;
            }
            /// <summary>
            /// Title: 获取数据集类型的维度
            /// <para>Description: 根据数据集的类型 返回数据集的维度  点数据集 三维点数据集返回0；线数据集 网络数据集及其三维、路由类型返回1；面数据集 三维面数据集返回2；其他类型返回-1</para>
            /// </summary>
            /// <param name="datasetType">数据集的类型</param>
            /// <returns>数据集的维度</returns>
            internal static int GetDatasetDimension(DatasetType datasetType)
            {
                // Example: DatasetType.LineM and Network3D both give 1. Any type not listed falls
                // to -1, so callers need to check for -1 before treating the value as a dimension.
                int result = -1;
                switch (datasetType)
                {
                    case DatasetType.Point:
                    case DatasetType.Point3D:
                        {
                            result = 0;
                        }
                        break;
                    case DatasetType.Line:
                    case DatasetType.Network:
                    case DatasetType.LineM:
                    case DatasetType.Line3D:
                    case DatasetType.Network3D:
                        {
                            result = 1;
                        }
                        break;
                    case DatasetType.Region:
                    case DatasetType.Region3D:
                        {
                            result = 2;
                        }
                        break;
                    default:
                        result = -1;
                        break;
                }
                return result;
            }
            /// <summary>
            /// 返回矢量数据集支持的空间索引类型列表
            /// </summary>
            /// <param name="datasetVector"></param>
            /// <returns></returns>
            internal static List<SpatialIndexType> GetDatasetSupportSpatialIndexTypes(DatasetVector datasetVector)
            {
                // Probes the five types in a fixed order (None, RTree, QTree, MultiLevelGrid,
                // Tile), so the returned list keeps that order. A null datasetVector fails on the
                // first probe, is logged and yields an empty list; a failure midway returns the
                // types found before it.
                List<SpatialIndexType> spatialIndexTypeList = new List<SpatialIndexType>();
                try
                {
                    if (datasetVector.IsSpatialIndexTypeSupported(SpatialIndexType.None))
                    {
                        spatialIndexTypeList.Add(SpatialIndexType.None);
                    }
                    if (datasetVector.IsSpatialIndexTypeSupported(SpatialIndexType.RTree))
                    {
                        spatialIndexTypeList.Add(SpatialIndexType.RTree);
                    }
                    if (datasetVector.IsSpatialIndexTypeSupported(SpatialIndexType.QTree))
                    {
                        spatialIndexTypeList.Add(SpatialIndexType.QTree);
                    }
                    if (datasetVector.IsSpatialIndexTypeSupported(SpatialIndexType.MultiLevelGrid))
                    {
                        spatialIndexTypeList.Add(SpatialIndexType.MultiLevelGrid);
                    }
                    if (datasetVector.IsSpatialIndexTypeSupported(SpatialIndexType.Tile))
                    {
                        spatialIndexTypeList.Add(SpatialIndexType.Tile);
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }

                return spatialIndexTypeList;
            }

            /// <summary>
            /// 获取数据集所在的数据集分组
            /// </summary>
            /// <param name="dataset">数据集</param>
            /// <returns>parentGroup</returns>
            internal static DatasetGroup GetParentGroup(Dataset dataset)
            {
                // Looks only in the root group's direct child groups, matching by dataset name,
                // and returns the first group whose IndexOf finds it. A null dataset, or one found
                // in none of those groups, gives null.
                DatasetGroup parentGroup = null;
                if (dataset != null)
                {
                    DatasetGroups datasetGroups = dataset.Datasource.RootGroup.ChildGroups;
                    for (int i = 0; i < datasetGroups.Count; i++)
                    {
                        if (datasetGroups[i].IndexOf(dataset.Name) >= 0)
                        {
                            parentGroup = datasetGroups[i];
                            break;
                        }
                    }
                }
                return parentGroup;
            }


        }
    }
}
