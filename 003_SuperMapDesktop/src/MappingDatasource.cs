/*
 * Holds the state for one map data scale: a datasource, two lists of mapping datasets, the scale,
 * an array of display scales and a GBType. The lists are tied to the datasource, because assigning
 * a different datasource empties both of them. The list setters replace the lists outright.
 */
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class MappingDatasource
    {
        private Datasource m_datasource;
        private List<MappingDataset> m_datasets;
        private List<MappingDataset> m_allDatasets;
        private MappingDataScale m_dataScale;
        private int[] m_mappingDisplayScales;
        private GBType m_GBType;

        /// <summary>
        /// Leaves every field at its default, so both lists are null and m_GBType holds the enum's
        /// zero value rather than GB2006. The Datasource setter tolerates the null lists.
        /// </summary>
        public MappingDatasource()
        {
        }

        /// <summary>
        /// Starts with no datasource, two empty lists and GB2006. The wizard builds one of these
        /// for each scale it offers.
        /// </summary>
        public MappingDatasource(MappingDataScale dataScale)
        {
            this.m_datasource = null;
            this.m_datasets = new List<MappingDataset>();
            this.m_allDatasets = new List<MappingDataset>();
            this.m_dataScale = dataScale;
            this.m_GBType = GBType.GB2006;
        }

        public Datasource Datasource
        {
            get { return this.m_datasource; }
            set
            {
                // Reassigning the same instance keeps both lists. Any different value, including
                // null, clears them before it is stored.
                if (this.m_datasource != value)
                {
                    if (this.m_datasets != null)
                    {
                        this.m_datasets.Clear();
                    }
                    if (this.m_allDatasets != null)
                    {
                        this.m_allDatasets.Clear();
                    }

                    this.m_datasource = value;
                }
            }
        }
        public List<MappingDataset> Datasets
        {
            get
            {
                return this.m_datasets;
            }
            set
            {
                this.m_datasets = value;
            }
        }

        public List<MappingDataset> AllDatasets
        {
            get
            {
                return this.m_allDatasets;
            }
            set
            {
                this.m_allDatasets = value;
            }
        }
        public MappingDataScale DataScale
        {
            get { return this.m_dataScale; }
            set { this.m_dataScale = value; }
        }
        public int[] MappingDisplayScales
        {
            get { return this.m_mappingDisplayScales; }
            set
            {
                this.m_mappingDisplayScales = value;
            }
        }
        public GBType GBType
        {
            get { return this.m_GBType; }
            set { this.m_GBType = value; }
        }
    }
}
