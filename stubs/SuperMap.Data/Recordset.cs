// Stand-in for the engine's SuperMap.Data.Recordset: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Recordset
    {
        public int RecordCount { get { return 0; } }
        // Without a native dataset behind it the recordset holds no records: every move and edit fails.
        public bool MoveFirst() { return false; }
        public bool MoveNext() { return false; }
        public Geometry GetGeometry() { return null; }
        public bool Edit() { return false; }
        public bool SetGeometry(Geometry geometry) { return false; }
        public bool Update() { return false; }
        public DatasetVector Dataset { get; set; }
    }
}
