// Stand-in for the engine's SuperMap.Data.VersionManager: the version tree of a datasource held in memory, a root
// version to start with; registering marks a dataset as versioned. Saving, reconciling and committing records need
// the engine: the stand-in has no records, so a reconcile finds no conflicts and saves and commits fail.
using System;
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class VersionManager
    {
        private readonly List<VersionInfo> m_versions = new List<VersionInfo>();
        private int m_nextID = 1;

        public VersionManager()
        {
            RootVersion = new VersionInfo { ID = 0, ParentID = -1, Name = "DEFAULT", Description = string.Empty, CreatedTime = DateTime.Now };
            m_versions.Add(RootVersion);
            CurrentVersion = RootVersion;
        }

        public VersionInfo RootVersion { get; private set; }
        public VersionInfo CurrentVersion { get; private set; }

        public VersionInfo GetVersionInfo(int id) { return m_versions.Find(v => v.ID == id); }
        public VersionInfo[] GetChildVersions(int parentID) { return m_versions.FindAll(v => v.ParentID == parentID).ToArray(); }

        // A new version under the named parent; none when the name is empty or taken, or the parent is missing.
        public VersionInfo CreateVersion(string name, string parentName, string description)
        {
            VersionInfo parent = m_versions.Find(v => v.Name == parentName);
            if (string.IsNullOrEmpty(name) || parent == null || m_versions.Exists(v => v.Name == name))
            {
                return null;
            }
            VersionInfo info = new VersionInfo { ID = m_nextID++, ParentID = parent.ID, Name = name, Description = description, CreatedTime = DateTime.Now };
            m_versions.Add(info);
            return info;
        }

        public bool SwitchVersion(int id)
        {
            VersionInfo info = GetVersionInfo(id);
            if (info != null)
            {
                CurrentVersion = info;
            }
            return info != null;
        }

        public VersionInfo UpdateVersionInfo(int id, string name, string description)
        {
            VersionInfo info = GetVersionInfo(id);
            if (info == null || string.IsNullOrEmpty(name) || m_versions.Exists(v => v.Name == name && v.ID != id))
            {
                return null;
            }
            info.Name = name;
            info.Description = description;
            return info;
        }

        // Deletes a version with the versions under it; the root and the current version's line stay.
        public bool DeleteVersion(int id)
        {
            VersionInfo info = GetVersionInfo(id);
            if (info == null || info == RootVersion)
            {
                return false;
            }
            for (VersionInfo current = CurrentVersion; current != null; current = GetVersionInfo(current.ParentID))
            {
                if (current == info)
                {
                    return false;
                }
            }
            foreach (VersionInfo child in GetChildVersions(id))
            {
                DeleteVersion(child.ID);
            }
            return m_versions.Remove(info);
        }

        public bool RegisterDataset(Dataset dataset)
        {
            if (dataset == null || dataset.HasVersion)
            {
                return false;
            }
            dataset.HasVersion = true;
            return true;
        }

        public bool UnRegisterDataset(Dataset dataset)
        {
            if (dataset == null || !dataset.HasVersion)
            {
                return false;
            }
            dataset.HasVersion = false;
            return true;
        }

        public bool SaveVersion(Dataset dataset) { return false; }
        public bool IsSaveNeeded(Dataset dataset) { return false; }
        public bool Commit(Dataset dataset) { return false; }
        public int[] Reconcile(Dataset dataset, string targetVersionName, VersionConflictOption option) { return new int[0]; }
        public bool TransactConflict(Dataset dataset, int id, VersionConflictOption option) { return false; }
        public Recordset GetReconcileCurrentRecordset(Dataset dataset, QueryParameter queryParameter) { return null; }
        public Recordset GetReconcileTargetRecordset(Dataset dataset, QueryParameter queryParameter) { return null; }
        public Recordset GetReconcileCommonRecordset(Dataset dataset, QueryParameter queryParameter) { return null; }
    }
}
