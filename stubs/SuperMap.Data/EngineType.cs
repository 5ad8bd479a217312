// Stand-in for the engine's SuperMap.Data.EngineType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum EngineType
    {
        UDB,
        ImagePlugins,
        OraclePlus,
        OracleSpatial,
        SQLPlus,
        DM,
        DB2,
        KingBase,
        OGC,
        VectorFile,
        PostgreSQL,
        GoogleMaps,
        SuperMapCloud,
        REST,
        MapWorld,
        Baidu,
        OSM,
        PCI,
        IServerRest,
        ImageOlePlugins,
        MDB,
        Memory,
        MySQL,
        OpenStreetMaps,
        BaiduMaps,
        iServerREST,
        IServerREST,
        PG,
        KINGBASE,
        Kingbase,
        YandexMaps,
        SDEPlus,
        WMS,
        Rest,
        Dameng,
        ArcSDE,
        ArcGIS,
        IMAGEPLUGINS,
        // The HDFS image engine part 043's profile step leaves out of its result datasources.
        HDFSImage,
        Raster
    }
}
