// Stand-in for the engine's SuperMap.Data.Environment: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Environment
    {
        public static double DefaultMaxEqualZeroPrecision { get; set; } = 1e-10;
        // The engine the stand-in has: the UDB file engine, whose datasources (.udb with its .udd) Datasources.Create makes.
        public static EngineInfo[] CurrentLoadedEngineInfos { get; set; } = { new EngineInfo { Name = "UDB", Type = EngineType.UDB, EngineFamily = EngineFamilyType.File, SupportExtensions = new[] { ".udb", ".udd" } } };
        public static bool IsSceneAntialias { get; set; }
        public static int SceneAntialiasValue { get; set; }
        public static global::SuperMap.Data.Charset CurrentCharset { get; set; }
        public static bool IsUnicodeVersion { get { return true; } }
        public static EngineType[] CurrentLoadedEngine { get; set; } = new EngineType[0];
        public static string FileCacheFolder { get; set; } = string.Empty;
        // The engine's default: one thread for each processor of this machine.
        public static int OMPNumThreads { get; set; } = System.Environment.ProcessorCount;
        public static long AnalystMemorySize { get; set; }
    }
}
