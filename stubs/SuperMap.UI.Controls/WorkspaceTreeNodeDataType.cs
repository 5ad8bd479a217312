// Stand-in for the engine's SuperMap.UI.WorkspaceTreeNodeDataType: plain, only the members that callers use.
using System;

namespace SuperMap.UI
{
    /// <summary>
    /// The kinds of node in the workspace tree, one bit each, so that callers can test a kind against a mask.
    /// </summary>
    [Flags]
    public enum WorkspaceTreeNodeDataType : long
    {
        None = 0,
        Workspace = 1L << 0,
        Datasources = 1L << 1,
        Datasource = 1L << 2,
        DatasetVector = 1L << 3,
        DatasetImage = 1L << 4,
        DatasetGrid = 1L << 5,
        DatasetTopology = 1L << 6,
        DatasetImageCollection = 1L << 7,
        // A tabular dataset is a vector dataset: its node carries the vector kind too, as the frame's selection handler reads it.
        DatasetTabular = DatasetVector | 1L << 8,
        DatasetUnknown = 1L << 9,
        TopologyDatasetRelations = 1L << 10,
        DatasetGroup = 1L << 11,
        TopologyErrorDatasets = 1L << 13,
        DatasourceConnection = 1L << 14,
        Dataset = DatasetVector | DatasetImage | DatasetGrid | DatasetTopology | DatasetImageCollection | DatasetTabular | DatasetUnknown,
        Maps = 1L << 32,
        Map = 1L << 33,
        Layouts = 1L << 34,
        Layout = 1L << 35,
        Scenes = 1L << 36,
        Scene = 1L << 37,
        Resources = 1L << 38,
        SymbolMarker = 1L << 39,
        SymbolLine = 1L << 40,
        SymbolFill = 1L << 41,
        WorkspaceDatasource = Datasource,
        WorkspaceConnection = 1L << 42,
        WorkspaceFolder = 1L << 43,
        Node = 1L << 44,
        // The node of a layout of the workspace, that the layout browser opens by its name.
        TemplateElement = Layout,
        DatasetGroupNode = DatasetGroup,
        DatasetNode = Datasource,
        DatasourceNode = Datasource,
        DatasetAll = Dataset,
        DatasetPointRegion = 1L << 15,
        SymbolMarkerLibrary = SymbolMarker,
        SymbolLineLibrary = SymbolLine,
        SymbolFillLibrary = SymbolFill,
        MapName = Map,
        Unknown = None,
        AllDataset = Dataset,
        LocalLoad = 1L << 42,
        SourceType = 1L << 43,
        SourceFiles = 1L << 44,
        ImageName = 1L << 42,
        GridName = 1L << 43,
        Map3DCache = 1L << 46,
        TerrainDatasource = 1L << 47,
        // Other names the callers give the same kinds.
        DatasetGird = DatasetGrid,
        VectorDataset = DatasetVector,
        ImageDataset = DatasetImage,
        GridDataset = DatasetGrid,
        LayoutName = Layout,
        SceneName = Scene,
        GridDatasetNode,
        ImageDatasetNode,
        VectorDatasetNode,
        WorkSpaceNode
    }
}
