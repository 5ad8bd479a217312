/*
 * Builds a TreeNode tree mirroring the "MyFavorite" projection template folder under the
 * application directory, creating the folder if it is missing. While building, it records every
 * file path it finds in a shared static list. It also loads a projected coordinate system from one
 * of those files and formats a coordinate system's properties as labelled lines of text. Calling
 * GetMyFavoritePrjCoordSysListFromDisk clears the list and rescans, so the list always reflects
 * the most recent tree.
 */
using System;
using System.Collections.Generic;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Data;
using System.Windows.Forms;
using System.IO;
using Environment = System.Environment;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop.UI
{
    internal class _LoadMyFavoritePrjCoordSys
    {
        /// <summary>
        /// Shared by all callers and not synchronized. It is filled depth-first: each folder's
        /// subfolders are visited first, then its own files are added. It includes every file
        /// found, whatever its extension.
        /// </summary>
        internal static List<string> m_FilesPathList = new List<string>();

        /// <summary>
        /// 获取我的收藏夹中的所有坐标系
        /// </summary>
        /// <returns></returns>
        internal static TreeNode GetMyFavoritePrjCoordSysListFromDisk()
        {
            TreeNode tNode = null;
            try
            {
                string strFolderFullName = string.Empty;
                // The process-wide current directory is switched to the application base directory
                // so the relative path below resolves there, then restored. For example, a base
                // directory ending in App\Bin\ resolves to App\Templates\Projection\MyFavorite\.
                string currentPath = Environment.CurrentDirectory;
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                // The trailing separator makes Path.GetDirectoryName return the MyFavorite folder
                // itself, without the separator.
                strFolderFullName = Path.GetFullPath("../Templates/Projection/MyFavorite\\");
                Environment.CurrentDirectory = currentPath;
                // Cleared before scanning so paths from an earlier scan do not remain.
                m_FilesPathList.Clear();
                //如果收藏夹的文件夹没有创建，那么就创建这个文件夹
                if (!Directory.Exists(Path.GetDirectoryName(strFolderFullName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(strFolderFullName));
                }
                //创建节点
                tNode = new TreeNode();
                tNode.Tag = Path.GetDirectoryName(strFolderFullName); ;
                tNode.Text = ControlsResources.String_MyFavorite;
                // The root and every folder node use image index 4, and files use 7, so an
                // ImageList on the tree needs both slots.
                tNode.ImageIndex = 4;
                tNode.SelectedImageIndex = 4;
                tNode.Name = ControlsResources.String_Favorite;
                //向下扫描
                ScanMyFavoriteFolder(strFolderFullName, tNode);
            }
            catch
            {
            }
            // Null only if something fails before the root node exists. A failure during scanning
            // is caught inside ScanMyFavoriteFolder and still returns the partial tree.
            return tNode;
        }

        /// <summary>
        /// 递归 获取文件列表 和 文件夹列表
        /// </summary>
        /// <param name="strFolderName"></param>
        /// <param name="parentNode"></param>
        internal static void ScanMyFavoriteFolder(string strFolderName, TreeNode parentNode)
        {
            try
            {
                //递归
                //文件夹
                string[] directoriesParh = Directory.GetDirectories(strFolderName, "*.*",
                    System.IO.SearchOption.TopDirectoryOnly);
                // Hidden subfolders are skipped along with everything under them. Each visible one
                // gets a node and is scanned recursively before this folder's files are listed.
                foreach (string directoryPath in directoriesParh)
                {
                    DirectoryInfo dir = new DirectoryInfo(directoryPath);
                    if ((dir.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                    {
                        TreeNode tFolderNode = new TreeNode();
                        tFolderNode.Tag = directoryPath;
                        // GetFileNameWithoutExtension also trims folder names, so a folder named
                        // "utm.zone" is shown as "utm".
                        tFolderNode.Text = Path.GetFileNameWithoutExtension(directoryPath);
                        tFolderNode.ImageIndex = 4;
                        tFolderNode.SelectedImageIndex = 4;
                        tFolderNode.Name = ControlsResources.String_Favorite;
                        parentNode.Nodes.Add(tFolderNode);
                        ScanMyFavoriteFolder(directoryPath, tFolderNode);
                    }
                }

                //生成 和通过 *.prj 文件 选择坐标系 效果一样的节点
                TreeNode tFileNode;
                // Files are not filtered by extension or hidden attribute.
                string[] prjPaths = Directory.GetFiles(strFolderName, "*.*",
                    System.IO.SearchOption.TopDirectoryOnly);
                foreach (string prjPath in prjPaths)
                {
                    tFileNode = new TreeNode();
                    tFileNode.Tag = prjPath;
                    tFileNode.Text = Path.GetFileNameWithoutExtension(prjPath);
                    tFileNode.ToolTipText = prjPath;
                    tFileNode.ImageIndex = 7;
                    tFileNode.SelectedImageIndex = 7;
                    tFileNode.Name = ControlsResources.String_Favorite;
                    parentNode.Nodes.Add(tFileNode);
                    // Each recursive call has its own try block. An unreadable folder therefore
                    // stops only its own subtree, and its parent carries on with the remaining
                    // entries.
                    m_FilesPathList.Add(prjPath);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据传入的文件地址信息返回投影信息
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        internal static PrjCoordSys GetPrjCoordSysFromFile(string strFileName)
        {
            PrjCoordSys prjCoordSys = null;
            try
            {
                // Any exception while reading the file yields null.
                prjCoordSys = PrjCoordSysWrap.GetPrjCoordSysFromFile(strFileName);
            }
            catch
            {
            }
            return prjCoordSys;
        }

        /// <summary>
        /// 将坐标系信息以文本的形式赋值给toolTip，使用时追加有换行
        /// </summary>
        /// <param name="strTile"></param>
        /// <param name="infos"></param>
        /// <param name="prjCoorSys"></param>
        internal static string SetInformation(string strTile, string[] infos, PrjCoordSys prjCoorSys)
        {
            // Starts from the title. For each label it appends the label, left-aligned and padded
            // to 10 characters, then a tab, the matching value and CRLF. For example, "Axis"
            // becomes "Axis" plus six spaces and a tab, followed by the spheroid axis. A label
            // matching no resource string gets only its padding and line break. Labels are
            // compared exactly, including case.
            string strInfo = strTile;
            try
            {
                foreach (string infoName in infos)
                {
                    strInfo += string.Format("{0,-10}\t", infoName);
                    if (infoName.Equals(ControlsResources.String_GeoCoordSys_GeodeticCoordinateSystem))
                    {
                        strInfo += prjCoorSys.GeoCoordSys.GeoDatum.Name;
                    }
                    else if (infoName.Equals(ControlsResources.String_GeoCoordSys_ReferenceSpheroid))
                    {
                        strInfo += prjCoorSys.GeoCoordSys.GeoDatum.GeoSpheroid.Name;
                    }
                    else if (infoName.Equals(ControlsResources.String_GeoSpheroid_Axis))//地球长轴
                    {
                        strInfo += prjCoorSys.GeoCoordSys.GeoDatum.GeoSpheroid.Axis.ToString();
                    }
                    else if (infoName.Equals(ControlsResources.String_GeoSpheroid_Flatten))//扁率
                    {
                        strInfo += prjCoorSys.GeoCoordSys.GeoDatum.GeoSpheroid.Flatten.ToString();
                    }
                    else if (infoName.Equals(ControlsResources.String_Projection_ProjectionType))//投影名字
                    {
                        strInfo += prjCoorSys.Projection.Type.ToString();
                    }
                    else if (infoName.Equals(ControlsResources.String_CentralMeridian))//中央子午线
                    {
                        strInfo += prjCoorSys.PrjParameter.CentralMeridian.ToString();
                    }
                    else if (infoName.Equals(ControlsResources.String_PrjParameter_CentralParallel))
                    {
                        strInfo += prjCoorSys.PrjParameter.CentralParallel.ToString();
                    }
                    else if (infoName.Equals(ControlsResources.String_PrjParameter_StandardParallel1))//基准纬度1
                    {
                        strInfo += prjCoorSys.PrjParameter.StandardParallel1.ToString();
                    }
                    else if (infoName.Equals(ControlsResources.String_PrjParameter_StandardParallel2))//基准纬度2
                    {
                        strInfo += prjCoorSys.PrjParameter.StandardParallel2.ToString();
                    }
                    else if (infoName.Equals(ControlsResources.String_PrjParameter_FalseEasting))//东偏
                    {
                        strInfo += prjCoorSys.PrjParameter.FalseEasting.ToString();
                    }
                    else if (infoName.Equals(ControlsResources.String_PrjParameter_FalseNorthing))//北偏
                    {
                        strInfo += prjCoorSys.PrjParameter.FalseNorthing.ToString();
                    }
                    else if (infoName.Equals(ControlsResources.String_PrjParameter_ScaleFactor))//比例因子
                    {
                        strInfo += prjCoorSys.PrjParameter.ScaleFactor.ToString();
                    }
                    else if (infoName.Equals(ControlsResources.String_PrjParameter_Azimuth))//方位角
                    {
                        strInfo += prjCoorSys.PrjParameter.Azimuth.ToString();
                    }
                    else if (infoName.Equals(ControlsResources.String_PrjParameter_FirstPointLongitude))//第一定位点经度
                    {
                        strInfo += prjCoorSys.PrjParameter.FirstPointLongitude.ToString();
                    }
                    else if (infoName.Equals(ControlsResources.String_PrjParameter_SecondPointLongitude))
                    {
                        strInfo += prjCoorSys.PrjParameter.SecondPointLongitude.ToString();
                    }
                    else if (infoName.Equals(ControlsResources.String_GeoCoordSys))
                    {
                        strInfo += prjCoorSys.GeoCoordSys.Name;
                    }
                    strInfo += "\r\n";
                }
                // Removes the final CRLF. If a value throws, for example because prjCoorSys is
                // null, the catch returns the text built so far without this trim.
                strInfo = strInfo.Substring(0, strInfo.Length - 2);
            }
            catch
            {
            }
            return strInfo;
        }
    }
}
