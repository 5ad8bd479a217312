// Stand-in for the GIS engine's navigation data compiler (SuperMap.Analyst.Navigation), which no part holds: plain, the members that part 022 calls.
// Compiling navigation data needs the engine: each step reports failure and no map sheet IDs are found.
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.Navigation
{
    /// <summary>The kinds of navigation data packed.</summary>
    public enum PackageType
    {
        BaseRoad,
        Topology,
        Guide,
    }

    /// <summary>What to compile: the source datasource, its dataset names, the district and the output folder.</summary>
    public class CompilerParameter
    {
        public Datasource Datasource { get; set; }
        public string DistrictName { get; set; }
        public string NameAdminCode { get; set; }
        public string NameCondPoint { get; set; }
        public string NameRoadLine { get; set; }
        public string NameRoadName { get; set; }
        public string NameRoadNameLink { get; set; }
        public string NameRoadPoint { get; set; }
        public string ExportPath { get; set; }
        public PackageType[] PackageTypes { get; set; }
    }

    /// <summary>Compiles navigation data; here without the engine.</summary>
    public class DataCompiler : IDisposable
    {
        public event SteppedEventHandler Stepped;

        public bool UpdatePathName(CompilerParameter parameter) { return false; }
        public bool CompileBaseRoad(CompilerParameter parameter, int[] mapIDs) { return false; }
        public bool CompileTopologyData(CompilerParameter parameter, int[] mapIDs) { return false; }
        public bool CompileGuideData(CompilerParameter parameter, int[] mapIDs) { return false; }
        public bool PackageData(CompilerParameter parameter, int[] mapIDs) { return false; }
        public int[] CompileMapID(CompilerParameter parameter, string coverageDatasetName) { return new int[0]; }
        public void Dispose() { Stepped = null; }
    }
}
