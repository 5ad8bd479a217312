using System.Collections.Generic;
using SuperMap.Data;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.Support
{
    /// <summary>
    /// A user's data in the desktop's workspace: the memory datasource Data with the line dataset Roads, the point dataset
    /// Wells (Depth, Name; the Mill 12.5, the Farm 30 and the Church 41) and the region dataset Lakes.
    /// </summary>
    internal static class CityData
    {
        internal static Datasource Create()
        {
            Datasource datasource = DesktopApplication.ActiveApplication.Workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "Data", EngineType = EngineType.Memory });
            datasource.Datasets.Create(new DatasetVectorInfo("Roads", DatasetType.Line));
            DatasetVector wells = (DatasetVector)datasource.Datasets.Create(new DatasetVectorInfo("Wells", DatasetType.Point));
            wells.FieldInfos.Add(new FieldInfo("Depth") { Type = FieldType.Double });
            wells.FieldInfos.Add(new FieldInfo("Name") { Type = FieldType.Text, MaxLength = 20 });
            Recordset adding = wells.GetRecordset(true, CursorType.Dynamic);
            foreach (object[] well in new[] { new object[] { 12.5, "Mill" }, new object[] { 30.0, "Farm" }, new object[] { 41.0, "Church" } })
            {
                adding.AddNew(new GeoPoint(1, 2), new Dictionary<string, object> { { "Depth", well[0] }, { "Name", well[1] } });
                adding.Update();
            }
            datasource.Datasets.Create(new DatasetVectorInfo("Lakes", DatasetType.Region));
            return datasource;
        }
    }
}
