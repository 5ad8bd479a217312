// Stand-in for the engine's SuperMap.UI.Layer3DsTreeNodeDataType: plain, only the members that callers use.

namespace SuperMap.UI
{
    public enum Layer3DsTreeNodeDataType
    {
        GeneralLayerNode = 1,
        GeneralLayer3D = 2,
        TerrainLayerNode = 3,
        TerrainLayer = 4,
        ScreenLayer3DsNode = 5,
        Feature3D = 6,
        Feature3DsNone = 7,
        GeometryAttachement = 8,
        Terrain,
        TerrainLayer3D,
        DatasetImageLayer3D,
        Layer3DDataset,
        Layer3DProperty,
        LAYER,
        LAYER3DS_SCREENLAYERIMAGE,
        LAYER3DS_SCREENLAYERROOT,
        Feature3Ds,
        Feature3DsGroup,
        FeaturesChildNode,
        FeaturesParentNode,
        Symbol3DDataset,
        Dataset,
        GeoPicture3D,
        TerrainLayers,
        Theme3DItem,
        Theme3DRangeItem,
        Theme3DUniqueItem,
        DatasetVector,
        DefaultFeature3DClass,
        DefaultScreenLayer3D,
        DefaultTheme3DRangeItem,
        DefaultTheme3DUniqueItem,
        Feature,
        KMLHotSpot,
        KMLNodeAnimations,
        KMLNodes,
        Layer3DKML,
        Layer3DPOI,
        // A 3D layer's node, under either name.
        Layer3D = GeneralLayer3D,
        // The screen layer's node, under any of its names.
        GEOMETRY = ScreenLayer3DsNode,
        ScreenLayer3D = ScreenLayer3DsNode
    }
}
