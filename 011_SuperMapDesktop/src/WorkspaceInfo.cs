/*
 * Takes a snapshot of the active application's workspace. The snapshot holds its connection info,
 * its file path when the workspace is file-based, the paths of its UDB datasources, the distinct
 * dataset types across all datasources, and its counts of layouts, maps and scenes. Callers get it
 * through CurrentWorkspaceInfo, which builds a new instance on every read. The private constructor
 * fills all fields in one pass, so the counts and lists reflect the workspace only at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class WorkspaceInfo
    {
        private WorkspaceConnectionInfo m_workspaceConnectionInfo;

        private string m_workspacePath;

        private List<string> m_datasourcesPath;

        /// <summary>
        /// Distinct dataset types seen in any datasource, in first-seen order; it is only created
        /// when a non-null workspace is passed in.
        /// </summary>
        private List<DatasetType> m_containTypes;

        private int m_layoutCounts;

        private int m_mapCounts;

        private int m_sceneCounts;

        public  WorkspaceConnectionInfo WorkspaceConnectionInfo
        {
            get
            {
                return m_workspaceConnectionInfo;
            }
        }

        public string WorkspacePath
        {
            get
            {
                return m_workspacePath;
            }
        }

        public List<string> DatasourcesPath
        {
            get
            {
                return m_datasourcesPath;
            }
        }

        public List<DatasetType> ContainTypes
        {
            get
            {
                return m_containTypes;
            }
        }

        public int LayoutCounts
        {
            get
            {
                return m_layoutCounts;
            }
        }

        public int MapCounts
        {
            get
            {
                return m_mapCounts;
            }
        }

        public int SceneCounts
        {
            get
            {
                return m_sceneCounts;
            }
        }

        public static WorkspaceInfo CurrentWorkspaceInfo
        {
            get
            {
                // Stays null when no workspace is open, so callers must check the result before
                // use.
                WorkspaceInfo workspaceInfo = null;
                if (Application.ActiveApplication.Workspace != null)
                {
                    workspaceInfo = new WorkspaceInfo(Application.ActiveApplication.Workspace);
                }
                return workspaceInfo;
            }
        }

        private WorkspaceInfo(Workspace workspace)
        {
            try
            {
                // Defaults are set before the workspace is read, so a failure part way leaves an
                // empty path, an empty datasource list and zero counts for the steps not reached.
                m_layoutCounts = 0;
                m_mapCounts = 0;
                m_sceneCounts = 0;
                m_workspacePath = String.Empty;
                m_datasourcesPath = new List<string>();
                if (workspace != null)
                {
                    m_containTypes = new List<DatasetType>();
                    m_workspaceConnectionInfo = new WorkspaceConnectionInfo(workspace.ConnectionInfo);
                    // The path and datasource list are only filled for file-based workspaces; for
                    // any other type, WorkspacePath stays empty and DatasourcesPath stays an empty
                    // list.
                    if (IsFileWorkspace(workspace.Type))
                    {
                        // For file workspaces, the Server field of the connection info holds the
                        // workspace file path.
                        m_workspacePath = workspace.ConnectionInfo.Server;
                        FillDatasourcesPathList(workspace);
                    }
                    FillContainTypesList(workspace);
                    m_layoutCounts = workspace.Layouts.Count;
                    m_mapCounts = workspace.Maps.Count;
                    m_sceneCounts = workspace.Scenes.Count;
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, not the message, and the half-filled object is
                // still handed back to the caller.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void FillDatasourcesPathList(Workspace workspace)
        {
            // Only datasources whose engine is UDB add entries; datasources on every other engine
            // are skipped.
            m_datasourcesPath.Clear();
            for (int i = 0; i < workspace.Datasources.Count; i++)
            {
                Datasource datasource = workspace.Datasources[i];
                if (datasource.EngineType == EngineType.UDB)
                {
                    string lower = datasource.ConnectionInfo.Server.ToLower();
                    m_datasourcesPath.Add(lower);
                    // Each UDB source adds two entries: its lower-cased path, then the same path
                    // with its extension swapped for "udd", e.g. "d:\gis\city.udb" gives
                    // "d:\gis\city.udd". Directory names are left as they are.
                    m_datasourcesPath.Add(System.IO.Path.ChangeExtension(lower, ".udd"));
                }
            }
        }

        private bool IsFileWorkspace(WorkspaceType type)
        {
            // Returns true for SMW, SXW, SMWU, SXWU and Default, and false for every other type.
            if (type != WorkspaceType.SMW && type != WorkspaceType.SXW && type != WorkspaceType.SMWU && type != WorkspaceType.SXWU)
            {
                return type == WorkspaceType.Default;
            }
            return true;
        }

        private void FillContainTypesList(Workspace workspace)
        {
            // Checks for null or empty collections, so a workspace without datasources or datasets
            // leaves the list empty.
            if (workspace != null && workspace.Datasources != null && workspace.Datasources.Count > 0)
            {
                for (int i = 0; i < workspace.Datasources.Count; i++)
                {
                    Datasource datasource = workspace.Datasources[i];
                    if (datasource.Datasets != null && datasource.Datasets.Count > 0)
                    {
                        for (int j = 0; j < datasource.Datasets.Count; j++)
                        {
                            Dataset dataset = datasource.Datasets[j];
                            // Contains keeps each type once. For example, two datasources that
                            // both hold point datasets add the point type a single time.
                            if (!m_containTypes.Contains(dataset.Type))
                            {
                                m_containTypes.Add(dataset.Type);
                            }
                        }
                    }
                }
            }
        }
    }
}
