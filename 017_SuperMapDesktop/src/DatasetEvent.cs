/*
 * Defines desktop-side event data for dataset renaming, renamed, deleting, created, deleted and
 * all-deleted events. Each class derives from the matching SuperMap.Data event args type and
 * passes its names, cancel flag or count unchanged to the base constructor. Each also stores the
 * Datasource the event concerns. Constructors and the Datasource property are internal, so only
 * code in the same assembly can build these objects or read the datasource. The datasource is
 * stored as given, without a null check, and is not replaced after construction.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    #region Dataset正在改名
    /// <summary>
    /// 数据集正在改名事件的数据
    /// </summary>
    class DatasetRenamingEventArgs : SuperMap.Data.DatasetRenamingEventArgs
    {
        /// <summary>
        /// Assigned once in the constructor and only read afterwards through the Datasource
        /// property.
        /// </summary>
        private Datasource m_datasource;

        /// <summary>
        /// oldName, newName and cancel go straight to the base args; only the datasource is kept in
        /// this class.
        /// </summary>
        internal DatasetRenamingEventArgs(Datasource datasource, string oldName, string newName, bool cancel)
            : base(oldName, newName, cancel)
        {
            this.m_datasource = datasource;
        }

        internal Datasource Datasource
        {
            get
            {
                return m_datasource;
            }
        }
    }
    #endregion

    #region *Dataset已经改名*
    /// <summary>
    /// 数据集已经改名事件的数据
    /// </summary>
    class DatasetRenamedEventArgs : SuperMap.Data.DatasetRenamedEventArgs
    {
        private Datasource m_datasource;

        /// <summary>
        /// No cancel flag here, unlike the renaming args, because the base constructor takes only
        /// the two names.
        /// </summary>
        internal DatasetRenamedEventArgs(Datasource datasource, string oldName, string newName)
            : base(oldName, newName)
        {
            this.m_datasource = datasource;
        }

        internal Datasource Datasource
        {
            get
            {
                return m_datasource;
            }
        }
    }
    #endregion

    #region *Dataset正在删除*
    /// <summary>
    /// Dataset正在删除事件的数据
    /// </summary>
    class DatasetDeletingEventArgs : SuperMap.Data.DatasetDeletingEventArgs
    {
        private Datasource m_datasource;

        /// <summary>
        /// datasetName and cancel go to the base args unchanged; the datasource is the only extra
        /// state.
        /// </summary>
        internal DatasetDeletingEventArgs(Datasource datasource, string datasetName, bool cancel)
            : base(datasetName, cancel)
        {
            this.m_datasource = datasource;
        }

        internal Datasource Datasource
        {
            get
            {
                return m_datasource;
            }
        }
    }
    #endregion

    #region *Dataset已经创建*
    /// <summary>
    /// Dataset已经创建事件的数据
    /// </summary>
    class DatasetCreatedEventArgs : SuperMap.Data.DatasetCreatedEventArgs
    {
        private Datasource m_datasource;

        /// <summary>
        /// Only the dataset name reaches the base args; the owning datasource is kept separately.
        /// </summary>
        internal DatasetCreatedEventArgs(Datasource datasource, string datasetName)
            : base(datasetName)
        {
            this.m_datasource = datasource;
        }

        internal Datasource Datasource
        {
            get
            {
                return m_datasource;
            }
        }
    }
    #endregion

    #region *Dataset已经删除*
    /// <summary>
    /// Dataset已经删除事件的数据
    /// </summary>
    class DatasetDeletedEventArgs : SuperMap.Data.DatasetDeletedEventArgs
    {
        private Datasource m_datasource;

        internal DatasetDeletedEventArgs(Datasource datasource, string datasetName)
            : base(datasetName)
        {
            this.m_datasource = datasource;
        }

        internal Datasource Datasource
        {
            get
            {
                return m_datasource;
            }
        }
    }
    #endregion

    #region *Dataset全部已经删除*
    /// <summary>
    /// Datasets全部已经删除事件的数据
    /// </summary>
    class DatasetsDeletedAllEventArgs : SuperMap.Data.DatasetsDeletedAllEventArgs
    {
        private Datasource m_datasource;

        /// <summary>
        /// count is handed to the base args as is, with no range check.
        /// </summary>
        internal DatasetsDeletedAllEventArgs(Datasource datasource, int count)
            : base(count)
        {
            this.m_datasource = datasource;
        }

        internal Datasource Datasource
        {
            get
            {
                return m_datasource;
            }
        }
    }
    #endregion
}
