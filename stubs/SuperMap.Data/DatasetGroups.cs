// Stand-in for the engine's SuperMap.Data.DatasetGroups: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetGroups
    {
        public int Count { get; set; }
        public DatasetGroup this[int index] { get { return null; } }
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return this[i];
        }
        public event DatasetGroupDeletingEventHandler Deleting;
        public int IndexOf(string name) { return -1; }
        public bool Contains(string name) { return IndexOf(name) >= 0; }
        public DatasetGroup this[string name] { get { return null; } }
        // Groups are kept by the engine: the stand-in holds none to delete.
        public bool Delete(string name, bool isDeleteDatasets) { return false; }
    }
}
