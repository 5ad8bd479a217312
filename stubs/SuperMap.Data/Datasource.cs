// Stand-in for the engine's SuperMap.Data.Datasource: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Datasource
    {
        public bool IsReadOnly { get; set; }
        internal IntPtr ugcHandle { get; set; }
        private Datasets m_datasets;
        public Datasets Datasets { get { return m_datasets ?? (m_datasets = new Datasets(this)); } }
        public EngineType EngineType { get; set; }
        public DatasourceConnectionInfo ConnectionInfo { get; set; }
        public string Alias { get; set; }
        public DatasetGroup RootGroup { get; set; }
        public Workspace Workspace { get; set; }
        public bool IsOpened { get; set; }
        public PrjCoordSys PrjCoordSys { get; set; }
        public event SteppedEventHandler Stepped;
        public Unit CoordUnit { get; set; }
        // A vector dataset is copied as a new dataset of its type and fields holding its records; other kinds need the engine and are not copied.
        public Dataset CopyDataset(Dataset source, string name, EncodeType encodeType) { DatasetVector copy = source is DatasetVector ? (DatasetVector)Datasets.CreateFromTemplate(name, source) : null; if (copy != null) { copy.Append(((DatasetVector)source).GetRecordset(false, CursorType.Dynamic)); } return copy; }
        public Dataset CopyDataset(Dataset source, string name, EncodeType encodeType, Charset charset) { return CopyDataset(source, name, encodeType); }
        public string Description { get; set; }
        public bool IsAutoConnect { get; set; }
        // Whether the connection to the data is alive is the engine's to tell: the stand-in keeps none.
        public bool IsConnected { get; set; }
        // Changing the password and saving a query result need the engine: the stand-in fails both.
        public bool ChangePassword(string oldPassword, string newPassword) { return false; }
        public DatasetVector RecordsetToDataset(Recordset recordset, string name) { return null; }
        public void Refresh() { }
        public event DatasourceDisconnectedEventHandler Disconnected;
        // Set where the datasource holds versions; the engine leaves it empty otherwise.
        public VersionManager VersionManager { get; set; }
        // Building a point or text dataset from another dataset's records needs the engine: the stand-in builds none.
        public DatasetVector FieldToPointDataset(DatasetVector source, string name, string xField, string yField) { return null; }
        public DatasetVector LabelToTextDataset(DatasetVector source, string name, string textField, TextStyle textStyle) { return null; }
        public DatasetVector InnerPointToDataset(DatasetVector source, string name) { return null; }
    }
}
