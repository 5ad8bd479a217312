// Stand-in for the engine's SuperMap.Data.Processing.OSGBCacheBuilder: plain. Writing the cache configuration of
// oblique photography models needs the native engine: the stand-in writes no file and answers false.
using System.Collections.Generic;

namespace SuperMap.Data.Processing
{
    public class OSGBCacheBuilder
    {
        public static bool GenerateConfigFile(string fileName, Point3D position, PrjCoordSys prjCoordSys, List<string> osgbFiles) { return false; }
    }
}
