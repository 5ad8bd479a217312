/*
 * Holds the options for clipping one dataset: keep the part inside or outside the region, erase
 * the region from the source, clip exactly, and where the result is written. The constructor picks
 * the source datasource as the default target when it can be written and its server is not
 * ":memory:", and it adjusts the dataset name so that it is free. The EraseRegion and ExactClip
 * setters store true only when the dataset supports that option. The target datasource and dataset
 * name setters recompute DatasetNameAvailable, so callers should read that flag after changing
 * either value.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using SuperMap.Data;


namespace SuperMap.Desktop
{
    class MapClipSettingData
    {
        /// <summary>
        /// EraseRegion and ExactClip change only through setters that store false when the dataset
        /// cannot support them. InsideRegion is stored exactly as given.
        /// </summary>
        bool m_bEraseRegion;
        bool m_bInsideRegion;
        bool m_bExactClip;

        Datasource m_targetDatasource;
        string m_strTargetDatasetName;
        /// <summary>
        /// Recomputed each time the target datasource or the dataset name is set. The name setter
        /// makes it false when there is no target datasource.
        /// </summary>
        bool m_bDatasetNameAvailable;
        bool m_bExecuted;

        Dataset m_dataset;

        List<MapClipLayerData> m_connectedLayerDatas;

        public MapClipSettingData(Dataset dataset)
        {
            // By default the clip keeps the part inside the region, does not erase from the source
            // and does not clip exactly.
            m_bInsideRegion = true;
            m_bEraseRegion = false;
            m_bExactClip = false;

            m_dataset = dataset;
            // Without a target the caller must pick one before the name can count as available.
            if (!dataset.Datasource.IsReadOnly && dataset.Datasource.ConnectionInfo.Server != ":memory:")
            {
                m_targetDatasource = dataset.Datasource;
                m_strTargetDatasetName = dataset.Name;

                if (!m_targetDatasource.Datasets.IsAvailableDatasetName(m_strTargetDatasetName))
                {
                    // The dataset's own name is normally already taken in its own datasource, so
                    // the datasource supplies a free variant. Because of this, the flag below is
                    // set to true without checking again.
                    m_strTargetDatasetName = m_targetDatasource.Datasets.GetAvailableDatasetName(m_strTargetDatasetName);
                }
                m_bDatasetNameAvailable = true;
            }
            else
            {
                m_targetDatasource = null;
                m_strTargetDatasetName = string.Empty;
                m_bDatasetNameAvailable = false;
            }

            m_bExecuted = false;

            m_connectedLayerDatas = new List<MapClipLayerData>();
        }

        public bool InsideRegion
        {
            get
            {
                return m_bInsideRegion;
            }
            set
            {
                m_bInsideRegion = value;
            }
        }

        public Datasource TargetDatasource
        {
            get
            {
                return m_targetDatasource;
            }
            set
            {
                // A null value is ignored, which keeps the previous target and flag. A new target
                // rechecks the current name, because a name that is free in one datasource may be
                // taken in another.
                if (value != null)
                {
                    m_targetDatasource = value;
                    m_bDatasetNameAvailable = m_targetDatasource.Datasets.IsAvailableDatasetName(m_strTargetDatasetName);
                }                
            }
        }

        public string TargetDatasetName
        {
            get
            {
                return m_strTargetDatasetName;
            }
            set
            {
                m_strTargetDatasetName = value;                
                // Without a target datasource (the null default from a read-only or in-memory
                // source) the name cannot be checked and counts as unavailable.
                m_bDatasetNameAvailable = m_targetDatasource != null && m_targetDatasource.Datasets.IsAvailableDatasetName(m_strTargetDatasetName);
            }
        }

        public bool EraseRegion
        {
            get
            {
                return m_bEraseRegion;
            }
            set
            {
                // Erasing writes back into the source, so it needs a writable datasource and
                // dataset holding vector data that is not Text. In any other case false is stored,
                // even when true is passed.
                if (!m_dataset.Datasource.IsReadOnly && !m_dataset.IsReadOnly
                    && m_dataset is DatasetVector && m_dataset.Type != DatasetType.Text )
                {
                    m_bEraseRegion = value;
                }
                else
                {
                    m_bEraseRegion = false;
                }
            }
        }

        public bool ExactClip
        {
            get
            {
                return m_bExactClip;
            }
            set
            {
                // Exact clipping applies only to Image and Grid datasets. For every other dataset
                // type the value stays false.
                if ((m_dataset.Type == DatasetType.Image || m_dataset.Type == DatasetType.Grid))
                {
                    m_bExactClip = value;
                }
                else
                {
                    m_bExactClip = false;
                }
            }
        }

        public bool IsExecuted
        {
            get
            {
                return m_bExecuted;
            }
            set
            {
                m_bExecuted = value;
            }
        }

        public Dataset ClipDataset
        {
            get
            {
                return m_dataset;
            }
        }

        public bool DatasetNameAvailable
        {
            get
            {
                return m_bDatasetNameAvailable;
            }
        }

        public List<MapClipLayerData> ConnectedLayerDatas
        {
            get
            {
                return m_connectedLayerDatas;
            }
            set
            {
                m_connectedLayerDatas = value;
            }
        }
    }
}
