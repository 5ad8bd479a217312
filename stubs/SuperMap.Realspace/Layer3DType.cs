// Stand-in for the engine's SuperMap.Realspace.Layer3DType: plain, only the members that callers use.

namespace SuperMap.Realspace
{
    public enum Layer3DType
    {
        Dataset,
        DATASET,
        DataCache,
        Image,
        KML,
        KMLOrKMZ,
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
        OSGBModel
    }
}
