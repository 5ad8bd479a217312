namespace SuperMap.Desktop
{
    /// <summary>
    /// The entries of the scene cache open dialog's filter (String_SceneFilesCacheFileFilter) that the cache commands
    /// hand _CtrlActionSceneAllFilesCache.AddFilesCache: 1 all caches, 2 map caches, 3 image caches, 4 model caches
    /// (the model cache command's 4), 5 vector caches, 6 terrain caches.
    /// </summary>
    internal static class FileCacheIndex
    {
        internal const int ImageCache = 3;
    }

    /// <summary>The map (data file) caches' entry of the scene cache filter.</summary>
    internal static class TreeFilterType
    {
        internal const int DataFile = 2;
    }

    /// <summary>The terrain caches' entry of the scene cache filter.</summary>
    internal enum AddFilesCacheType
    {
        Terrain = 6
    }

    /// <summary>The vector caches' entry of the scene cache filter.</summary>
    internal enum CacheProcessType
    {
        VECTOR = 5
    }

    /// <summary>What the oblique photography (OSGB) model commands log under.</summary>
    internal static class OSGBBaseData
    {
        internal const FunctionID OSGBSliceFunction = FunctionID.OSGBSlice;
    }
}
