// Stand-in for the engine's SuperMap.Data.Datasets: the datasets of a datasource, found by name.
using System;
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class Datasets
    {
        private readonly List<Dataset> m_datasets = new List<Dataset>();

        public bool Contains(string name)
        {
            return m_datasets.Exists(dataset => string.Equals(dataset.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        // A new vector dataset of the given name and type joins the datasource; a name already held is refused.
        public DatasetVector Create(DatasetVectorInfo info)
        {
            if (info == null || !IsAvailableDatasetName(info.Name))
            {
                return null;
            }
            DatasetVector dataset = new DatasetVector { Name = info.Name, Type = info.Type };
            m_datasets.Add(dataset);
            return dataset;
        }

        // A name is available when it is a valid dataset name that no dataset here holds yet.
        public bool IsAvailableDatasetName(string name)
        {
            string error = null;
            return Toolkit.IsValidDatasetName(name, ref error) && !Contains(name);
        }
    }
}
