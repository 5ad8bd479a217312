using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// What is done with one layer's spatial query result: highlighted in the map or scene, shown as a table, and
    /// saved (all fields or the spatial objects only) as a dataset of the given name in the given datasource.
    /// </summary>
    public class SpatialQueryResultInfo
    {
        public bool IsMapHighLight { get; set; }
        public bool IsSceneHighLight { get; set; }
        public bool IsShowTabular { get; set; }
        public bool IsSaveResult { get; set; }
        public bool IsOnlySaveSpatialObjects { get; set; }
        public Datasource Datasource { get; set; }
        public string SaveAsDatasetName { get; set; }
    }
}
