/*
 * Turns workspace tree nodes into image keys shaped "Image_{type}_{status}" and builds an
 * ImageList of matching images from the control resources. Three static dictionaries, filled once
 * in the static constructor, drive this: type names to key parts, node statuses to suffixes, and
 * node data types to per-node key handlers. Each instance loads, when it is constructed, every
 * type and status pair that has a resource image. GetNodeImageKey is the static entry point that
 * picks a handler for a node; every lookup swallows exceptions and then returns an empty string.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 默认的 ImageList for WorkspaceManager
    /// </summary>
    internal class WorkspaceManagerImageList
    {
        /// <summary>
        /// Signature shared by all per-node handlers stored in m_getNodeImageKeyFuncs; each one
        /// returns the full image key for the node it is given.
        /// </summary>
        internal delegate string GetWorkspaceTreeNodeImageKey(WorkspaceTreeNodeBase node);

        #region 默认的ImageKey

        /// <summary>
        /// Workspace key parts, each reached through the name of a WorkspaceType value.
        /// </summary>
        private static string g_WorkspaceTypeDefault = "WorkspaceDefault";
        private static string g_WorkspaceTypeSMW = "WorkspaceSMW";
        private static string g_WorkspaceTypeSXW = "WorkspaceSXW";
        private static string g_WorkspaceTypeSQL = "WorkspaceSQL";
        private static string g_WorkspaceTypeOracle = "WorkspaceOracle";

        /// <summary>
        /// Datasource key parts; "Datasources" is for the collection node, and the others are
        /// reached through the name of an EngineType value.
        /// </summary>
        private static string g_Datasources = "Datasources";
        private static string g_DatasourceImagePlugins = "DatasourceImagePlugins";
        private static string g_DatasourceOraclePlus = "DatasourceOraclePlus";
        private static string g_DatasourceOracleSpatial = "DatasourceOracleSpatial";
        private static string g_DatasourceSQLPlus = "DatasourceSQLPlus";
        private static string g_DatasourceOGC = "DatasourceOGC";
        private static string g_DatasourceUDB = "DatasourceUDB";
        private static string g_DatasourceDB2 = "DatasourceDB2";
        private static string g_DatasourcePostgreSQL = "DatasourcePostgreSQL";

        /// <summary>
        /// Dataset key parts; most are reached through a DatasetType name, while the unknown and
        /// topology child entries are keyed by their own strings.
        /// </summary>
        private static string g_DatasetTabular = "DatasetTabular";
        private static string g_DatasetPoint = "DatasetPoint";
        private static string g_DatasetLine = "DatasetLine";
        private static string g_DatasetNetwork = "DatasetNetwork";
        private static string g_DatasetNetwork3D = "DatasetNetwork3D";
        private static string g_DatasetRegion = "DatasetRegion";
        private static string g_DatasetText = "DatasetText";
        private static string g_DatasetLineM = "DatasetLineM";
        private static string g_DatasetPoint3D = "DatasetPoint3D";
        private static string g_DatasetLine3D = "DatasetLine3D";
        private static string g_DatasetRegion3D = "DatasetRegion3D";
        private static string g_DatasetImage = "DatasetImage";
        private static string g_DatasetGrid = "DatasetGrid";
        private static string g_DatasetWMS = "DatasetWMS";
        private static string g_DatasetWCS = "DatasetWCS";
        private static string g_DatasetCAD = "DatasetCAD";
        private static string g_DatasetLinkTable = "DatasetLinkTable";
        private static string g_DatasetModel = "DatasetModel";
        private static string g_DatasetTopology = "DatasetTopology";
        private static string g_TopologyDatasetRelations = "TopologyDatasetRelations";
        private static string g_TopologyErrorDatasets = "TopologyErrorDatasets";
        private static string g_DatasetParametricLine = "DatasetParametricLine";
        private static string g_DatasetParametricRegion = "DatasetParametricRegion";
        private static string g_DatasetGridCollection = "DatasetGridCollection";
        private static string g_DatasetImageCollection = "DatasetImageCollection";
        private static string g_DatasetUnknown = "DatasetUnknown";

        /// <summary>
        /// Fixed categories for map, layout, scene and resource nodes; each maps to itself in
        /// m_basicType.
        /// </summary>
        private static string g_Maps = "Maps";
        private static string g_Map = "Map";
        private static string g_Layouts = "Layouts";
        private static string g_Layout = "Layout";
        private static string g_Scenes = "Scenes";
        private static string g_Scene = "Scene";
        private static string g_Resources = "Resources";

        private static string g_SymbolMarker = "SymbolMarker";
        private static string g_SymbolLine = "SymbolLine";
        private static string g_SymbolFill = "SymbolFill";

        /// <summary>
        /// Status suffixes; each matches the name of its WorkspaceTreeNodeStatus value, so a key
        /// built from the enum value and a key built from this string come out the same.
        /// </summary>
        private static string g_StatusNormal = "Normal";
        private static string g_StatusModified = "Modified";
        private static string g_StatusNew = "New";

        /// <summary>
        /// 用于WorkspaceTree,DatasourceGrid
        /// Image_{NodeType}_{NodeStatus}
        /// </summary>
        private static string g_imageKeyFormat = "Image_{0}_{1}";

        /// <summary>
        /// Maps a lookup name to the type part of an image key; keys mix enum names such as "Point"
        /// with fixed strings such as "Maps".
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> m_basicType = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>
        /// Holds one suffix per node status; BuildImageList crosses it with m_basicType to list
        /// every possible key.
        /// </summary>
        private static System.Collections.Generic.Dictionary<WorkspaceTreeNodeStatus, string> m_statusType = new System.Collections.Generic.Dictionary<WorkspaceTreeNodeStatus, string>();

        #endregion

        /// <summary>
        /// Static field initializers run before this body, so m_getNodeImageKeyFuncs, declared at
        /// the end of the class, already exists here. Dictionary.Add throws on a repeated key, so
        /// adding an entry whose name clashes with an existing one makes the type fail to
        /// initialize.
        /// </summary>
        static WorkspaceManagerImageList()
        {
            // Workspace
            m_basicType.Add(WorkspaceType.Default.ToString(), g_WorkspaceTypeDefault);
            m_basicType.Add(WorkspaceType.Oracle.ToString(), g_WorkspaceTypeOracle);
            m_basicType.Add(WorkspaceType.SMW.ToString(), g_WorkspaceTypeSMW);
            m_basicType.Add(WorkspaceType.SQL.ToString(), g_WorkspaceTypeSQL);
            m_basicType.Add(WorkspaceType.SXW.ToString(), g_WorkspaceTypeSXW);

            // Datasources
            m_basicType.Add(g_Datasources, g_Datasources);
            // Each engine key is the enum name, e.g. EngineType.UDB becomes "UDB" and maps to
            // "DatasourceUDB".
            m_basicType.Add(EngineType.ImagePlugins.ToString(), g_DatasourceImagePlugins);
            m_basicType.Add(EngineType.OraclePlus.ToString(), g_DatasourceOraclePlus);
            m_basicType.Add(EngineType.OracleSpatial.ToString(), g_DatasourceOracleSpatial);
            m_basicType.Add(EngineType.SQLPlus.ToString(), g_DatasourceSQLPlus);
            m_basicType.Add(EngineType.OGC.ToString(), g_DatasourceOGC);
            m_basicType.Add(EngineType.UDB.ToString(), g_DatasourceUDB);
            m_basicType.Add(EngineType.DB2.ToString(), g_DatasourceDB2);
            m_basicType.Add(EngineType.PostgreSQL.ToString(), g_DatasourcePostgreSQL);

            // Datasets
            m_basicType.Add(DatasetType.Tabular.ToString(), g_DatasetTabular);
            m_basicType.Add(DatasetType.Point.ToString(), g_DatasetPoint);
            m_basicType.Add(DatasetType.Line.ToString(), g_DatasetLine);
            m_basicType.Add(DatasetType.Region.ToString(), g_DatasetRegion);
            m_basicType.Add(DatasetType.Network.ToString(), g_DatasetNetwork);
            m_basicType.Add(DatasetType.Network3D.ToString(), g_DatasetNetwork3D);
            m_basicType.Add(DatasetType.Text.ToString(), g_DatasetText);
            m_basicType.Add(DatasetType.LineM.ToString(), g_DatasetLineM);
            m_basicType.Add(DatasetType.Point3D.ToString(), g_DatasetPoint3D);
            m_basicType.Add(DatasetType.Line3D.ToString(), g_DatasetLine3D);
            m_basicType.Add(DatasetType.Region3D.ToString(), g_DatasetRegion3D);
            m_basicType.Add(DatasetType.Image.ToString(), g_DatasetImage);
            m_basicType.Add(DatasetType.Grid.ToString(), g_DatasetGrid);
            m_basicType.Add(DatasetType.WMS.ToString(), g_DatasetWMS);
            m_basicType.Add(DatasetType.WCS.ToString(), g_DatasetWCS);
            m_basicType.Add(DatasetType.CAD.ToString(), g_DatasetCAD);
            m_basicType.Add(DatasetType.LinkTable.ToString(), g_DatasetLinkTable);
            m_basicType.Add(DatasetType.Topology.ToString(), g_DatasetTopology);
            m_basicType.Add(DatasetType.Model.ToString(), g_DatasetModel);

            m_basicType.Add(DatasetType.ParametricLine.ToString(), g_DatasetParametricLine);
            m_basicType.Add(DatasetType.ParametricRegion.ToString(), g_DatasetParametricRegion);
            m_basicType.Add(DatasetType.GridCollection.ToString(), g_DatasetGridCollection);
            m_basicType.Add(DatasetType.ImageCollection.ToString(), g_DatasetImageCollection);
            // Entries with no enum value behind them map to themselves, so handlers can look them
            // up by the same constant.
            m_basicType.Add(g_DatasetUnknown, g_DatasetUnknown);
            m_basicType.Add(g_TopologyErrorDatasets, g_TopologyErrorDatasets);
            m_basicType.Add(g_TopologyDatasetRelations, g_TopologyDatasetRelations);

            m_basicType.Add(g_Maps, g_Maps);
            m_basicType.Add(g_Map, g_Map);
            m_basicType.Add(g_Layouts, g_Layouts);
            m_basicType.Add(g_Layout, g_Layout);
            m_basicType.Add(g_Scenes, g_Scenes);
            m_basicType.Add(g_Scene, g_Scene);
            m_basicType.Add(g_Resources, g_Resources);

            m_basicType.Add(g_SymbolMarker, g_SymbolMarker);
            m_basicType.Add(g_SymbolLine, g_SymbolLine);
            m_basicType.Add(g_SymbolFill, g_SymbolFill);

            // 节点状态

            m_statusType.Add(WorkspaceTreeNodeStatus.Normal, g_StatusNormal);
            m_statusType.Add(WorkspaceTreeNodeStatus.Modified, g_StatusModified);
            m_statusType.Add(WorkspaceTreeNodeStatus.New, g_StatusNew);

            // NodeType Handler...
            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Workspace, GetNodeImageKeyWorkspace);
            // A node whose data type has no entry here makes GetNodeImageKey fail its lookup and
            // return an empty string.
            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Datasources, GetNodeImageKeyDatasources);

            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Datasource, GetNodeImageKeyDatasource);

            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetVector, GetNodeImageKeyDatasetVector);

            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetImage, GetNodeImageKeyDatasetImage);

            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetGrid, GetNodeImageKeyDatasetGrid);

            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetTopology, GetNodeImageKeyDatasetTopology);

            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.DatasetUnknown, GetNodeImageKeyDatasetUnknown);

            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Maps, GetNodeImageKeyMaps);
            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Map, GetNodeImageKeyMap);
            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Layouts, GetNodeImageKeyLayouts);
            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Layout, GetNodeImageKeyLayout);
            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Scenes, GetNodeImageKeyScenes);
            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Scene, GetNodeImageKeyScene);
            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.Resources, GetNodeImageKeyResources);

            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.SymbolMarker, GetNodeImageKeySymbolMarker);
            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.SymbolLine, GetNodeImageKeySymbolLine);
            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.SymbolFill, GetNodeImageKeySymbolFill);

            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.TopologyDatasetRelations, GetNodeImageKeyTopologyDatasetRelations);
            m_getNodeImageKeyFuncs.Add(WorkspaceTreeNodeDataType.TopologyErrorDatasets, GetNodeImageKeyTopologyErrorDatasets);
        }

        /// <summary>
        /// Each instance builds its own ImageList, while the dictionaries it reads are static and
        /// shared by all instances.
        /// </summary>
        public WorkspaceManagerImageList()
        {
            BuildImageList();
        }


        #region ImageList

        /// <summary>
        /// Tries every status and type pair and adds only those that exist as images in
        /// ControlsResources. Any failure, for a single key or for the whole loop, is swallowed, so
        /// the list may be partly filled or left empty.
        /// </summary>
        private void BuildImageList()
        {
            try
            {
                m_treeIamgeList = new ImageList();

                #region 节点状态 nodeStatus

                string imageKey = null;

                // Outer loop over statuses, inner loop over types: each type gets a Normal,
                // Modified and New variant when resources exist.
                foreach (System.Collections.Generic.KeyValuePair<WorkspaceTreeNodeStatus, string> statusType in m_statusType)
                {
                    // 节点类型
                    foreach (System.Collections.Generic.KeyValuePair<string, string> basicType in m_basicType)
                    {
                        // E.g. value "DatasetPoint" with status "Modified" gives
                        // "Image_DatasetPoint_Modified", the same string the handlers produce for
                        // such a node.
                        imageKey = String.Format(g_imageKeyFormat, basicType.Value, statusType.Value);
                        try
                        {
                            // A missing resource or one that is not an Image yields null and is
                            // skipped instead of being added.
                            System.Drawing.Image image = SuperMap.Desktop.UI.Properties.ControlsResources.ResourceManager.GetObject(imageKey) as System.Drawing.Image;
                            if (image != null)
                            {
                                // Images are stored under their key, so tree and grid controls can
                                // refer to them by the string that GetNodeImageKey returns.
                                this.m_treeIamgeList.Images.Add(imageKey, image);
                            } 
                        }
                        catch
                        {
                        }
                    }
                }

                #endregion
            }
            catch
            {
            }
        }

        #region GetNodeImageKey handler

        /// <summary>
        /// 工作空间节点
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_{Workspace.Type}_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeyWorkspace(WorkspaceTreeNodeBase node)
        {
            // Every handler starts from String.Empty and returns it if anything in the try block
            // throws.
            string imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeWorkspace workspaceNode = node as WorkspaceTreeNodeWorkspace;

                // The as-cast gives null for a node of another type, and the next step throws and
                // is caught. E.g. a WorkspaceType.SMW workspace with Normal status gives
                // "Image_WorkspaceSMW_Normal".
                imageKey = String.Format(g_imageKeyFormat, m_basicType[workspaceNode.Workspace.Type.ToString()], node.NodeStatus);

            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 数据源集合节点
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_Datasources_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeyDatasources(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                // node.NodeStatus is formatted by its enum name, which matches the suffix strings
                // used by BuildImageList.
                imageKey = String.Format(g_imageKeyFormat, m_basicType[g_Datasources], node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// Builds a datasource key from an engine type; an engine type absent from m_basicType
        /// falls back to the ImagePlugins entry. E.g. such a type with status New gives
        /// "Image_DatasourceImagePlugins_New", while UDB with New gives "Image_DatasourceUDB_New".
        /// </summary>
        internal static string GetImageKeyDatasource(EngineType engType, WorkspaceTreeNodeStatus nodeStatus)
        {
            string imageKey = String.Empty;
            try
            {
                string datasourceKey = EngineType.ImagePlugins.ToString();
                if (m_basicType.ContainsKey(engType.ToString()))
                {
                    datasourceKey = engType.ToString();
                }
                imageKey = String.Format(g_imageKeyFormat, m_basicType[datasourceKey], nodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 数据源节点
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_{Datasource.engType}_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeyDatasource(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasource datasourceNode = node as WorkspaceTreeNodeDatasource;

                // Delegates to GetImageKeyDatasource, so datasource nodes share its fallback for
                // engine types that are not registered.
                imageKey = GetImageKeyDatasource(datasourceNode.Datasource.EngineType, node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// This overload always uses the Normal status, e.g. DatasetType.Grid gives
        /// "Image_DatasetGrid_Normal". A type with no m_basicType entry gives an empty string.
        /// </summary>
        internal static string GetImageKeyDataset(DatasetType type)
        {
            string imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, m_basicType[type.ToString()], WorkspaceTreeNodeStatus.Normal);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// Status-aware variant used by all dataset node handlers; an unregistered DatasetType
        /// throws inside the try block, so the result is an empty string.
        /// </summary>
        internal static string GetImageKeyDataset(DatasetType type, WorkspaceTreeNodeStatus nodeStatus)
        {
            string imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, m_basicType[type.ToString()], nodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// Key for the unknown dataset entry with Normal status, for callers that have no node.
        /// </summary>
        internal static string GetImageKeyDatasetUnknown()
        {
            string imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, m_basicType[g_DatasetUnknown], WorkspaceTreeNodeStatus.Normal);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// Uses the node's status instead of Normal; otherwise builds the same key as
        /// GetImageKeyDatasetUnknown.
        /// </summary>
        internal static string GetNodeImageKeyDatasetUnknown(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                imageKey = String.Format(g_imageKeyFormat, m_basicType[g_DatasetUnknown], node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 矢量数据集
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_{DatasetVector.DatasetType}_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeyDatasetVector(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetVector datasetVectorNode = node as WorkspaceTreeNodeDatasetVector;

                // Uses the dataset's actual type rather than a fixed vector key, so point, line,
                // region and other vector types each get their own image.
                imageKey = GetImageKeyDataset(datasetVectorNode.DatasetVector.Type, node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 影像数据集
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_{DatasetImage.DatasetType}_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeyDatasetImage(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetImage datasetImageNode = node as WorkspaceTreeNodeDatasetImage;

                // Same pattern as the vector handler; the key part comes from the image dataset's
                // reported type.
                imageKey = GetImageKeyDataset(datasetImageNode.DatasetImage.Type, node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 栅格数据集
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_{DatasetGrid.DatasetType}_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeyDatasetGrid(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetGrid datasetGridNode = node as WorkspaceTreeNodeDatasetGrid;

                // Same pattern again; the grid dataset's reported type selects the key part.
                imageKey = GetImageKeyDataset(datasetGridNode.DatasetGrid.Type, node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 拓扑数据集
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_{DatasetTopology.DatasetType}_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeyDatasetTopology(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                WorkspaceTreeNodeDatasetTopology datasetTopologyNode = node as WorkspaceTreeNodeDatasetTopology;

                // Same pattern again; the topology dataset's reported type selects the key part.
                imageKey = GetImageKeyDataset(datasetTopologyNode.DatasetTopology.Type, node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 拓扑数据集下的关联关系
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_TopologyDatasetRelations_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeyTopologyDatasetRelations(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                // Fixed key part; the node's content does not affect the result, only its status
                // does.
                imageKey = String.Format(g_imageKeyFormat, m_basicType[g_TopologyDatasetRelations], node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 存储错误的数据集
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_TopologyErrorDatasets_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeyTopologyErrorDatasets(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                // Fixed key part, with the node's status as the suffix.
                imageKey = String.Format(g_imageKeyFormat, m_basicType[g_TopologyErrorDatasets], node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 地图集合节点
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_Maps_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeyMaps(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                // This and the handlers below it differ only in the fixed key part, e.g. a
                // Modified maps node gives "Image_Maps_Modified".
                imageKey = String.Format(g_imageKeyFormat, m_basicType[g_Maps], node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 地图节点
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_Map_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeyMap(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                // A single map node, keyed separately from the Maps collection.
                imageKey = String.Format(g_imageKeyFormat, m_basicType[g_Map], node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 布局集合节点
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_Layouts_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeyLayouts(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                // The Layouts collection node.
                imageKey = String.Format(g_imageKeyFormat, m_basicType[g_Layouts], node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 布局节点
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_Layout_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeyLayout(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                // A single layout node.
                imageKey = String.Format(g_imageKeyFormat, m_basicType[g_Layout], node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 三维场景集合节点
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_Scenes_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeyScenes(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                // The Scenes collection node.
                imageKey = String.Format(g_imageKeyFormat, m_basicType[g_Scenes], node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 三维场景节点
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_Scene_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeyScene(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                // A single scene node.
                imageKey = String.Format(g_imageKeyFormat, m_basicType[g_Scene], node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 资源集合节点
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_Resources_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeyResources(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                // The Resources collection node.
                imageKey = String.Format(g_imageKeyFormat, m_basicType[g_Resources], node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 点符号集合节点
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_SymbolMarker_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeySymbolMarker(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                // Marker symbol node.
                imageKey = String.Format(g_imageKeyFormat, m_basicType[g_SymbolMarker], node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 线符号集合节点
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_SymbolLine_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeySymbolLine(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                // Line symbol node.
                imageKey = String.Format(g_imageKeyFormat, m_basicType[g_SymbolLine], node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        /// <summary>
        /// 填充符号集合节点
        /// </summary>
        /// <remarks>
        /// <para>ImageKey: Image_SymbolFill_{nodeStatus}</para>
        /// </remarks>
        internal static string GetNodeImageKeySymbolFill(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                // Fill symbol node.
                imageKey = String.Format(g_imageKeyFormat, m_basicType[g_SymbolFill], node.NodeStatus);
            }
            catch
            {
            }
            return imageKey;
        }

        #endregion

        /// <summary>
        /// Returns the image key for any tree node; a null node, a missing handler or a handler
        /// failure all end in String.Empty.
        /// </summary>
        internal static string GetNodeImageKey(WorkspaceTreeNodeBase node)
        {
            string imageKey = String.Empty;
            try
            {
                GetWorkspaceTreeNodeImageKey handler = null;

                #region 检测 UserType

                // A non-empty UserType is returned as the key verbatim, with no format or status
                // suffix, so it must already name an image in the list.
                if (node.UserType.Length > 0)
                {
                    imageKey = node.UserType;
                }
                else
                {
                    // The indexer throws KeyNotFoundException for a node type with no handler; the
                    // catch turns that into an empty key.
                    handler = m_getNodeImageKeyFuncs[node.NodeType];
                    imageKey = handler(node);
                }

                #endregion
            }
            catch
            {
            }

            return imageKey;
        }

        /// <summary>
        /// The list filled by BuildImageList, for assignment to tree or grid controls.
        /// </summary>
        internal ImageList ImageList { get { return m_treeIamgeList; } }

        #endregion


        private ImageList m_treeIamgeList;
        /// <summary>
        /// Declared last but initialized before the static constructor runs, which fills it with
        /// one handler per supported node data type.
        /// </summary>
        private static System.Collections.Generic.Dictionary<WorkspaceTreeNodeDataType, GetWorkspaceTreeNodeImageKey> m_getNodeImageKeyFuncs = new System.Collections.Generic.Dictionary<WorkspaceTreeNodeDataType, GetWorkspaceTreeNodeImageKey>();
    }
}
