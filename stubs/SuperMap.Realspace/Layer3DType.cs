// Stand-in for the engine's SuperMap.Realspace.Layer3DType: plain, only the members that callers use.

namespace SuperMap.Realspace
{
    public enum Layer3DType
    {
        Dataset,
        DATASETLAYER3D = Dataset,
        DATASET,
        DataCache,
        Image,
        KML,
        // A KML or KMZ file's layer, under either name.
        KMLOrKMZ = KML,
        Map,
        MAP,
        Model,
        SCM,
        VectorCache,
        VectorFile,
        WMS,
        MODEL,
        VECTORFILE,
        MARKERLAYER3D,
        IMAGELAYER3D,
        TERRAINLAYER3D,
        VECTORLAYER3D,
        OSGBMODELLAYER3D,
        ImageFile,
        GeoScene,
        GroupLayer,
        CityBuilding,
        FILE_VECTOR,
        File,
        OSGB,
        OSGBModel,
        DATASETIMAGE,
        FEATURE,
        ISERVERGRAPHICS,
        ISERVERTILE,
        LAYER3DDATABASE,
        LAYER3DMODEL,
        LAYER3DSTREAM_IMAGE,
        LAYER3DVECTOR_FILE,
        OBRITO_Layer,
        OBRITO_TileLayer,
        OSGBModle,
        PARTICLE_IMAGE,
        RuleObject,
        TERRAIN,
        TerrainStratum,
        TiledImage,
        // A vector file's layer, under either name.
        FILE3D = VectorFile
    }
}
