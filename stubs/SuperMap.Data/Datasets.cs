// Stand-in for the engine's SuperMap.Data.Datasets: the datasets of a datasource, holding those created in it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class Datasets : IEnumerable
    {
        private readonly Datasource m_datasource;
        private readonly List<Dataset> m_items = new List<Dataset>();

        internal Datasets(Datasource datasource)
        {
            m_datasource = datasource;
        }

        public int Count
        {
            get { return m_items.Count; }
        }

        public Dataset this[int index]
        {
            get { return m_items[index]; }
        }

        // Dataset names are compared without regard to case.
        public bool Contains(string name)
        {
            return m_items.Exists(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        // A new vector dataset of the given name and type joins the datasource, in its coordinate system; a name already held is refused.
        // A network dataset comes with its point dataset of nodes (its child, named after it), which is not listed on its own.
        public DatasetVector Create(DatasetVectorInfo info)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            if (!IsAvailableDatasetName(info.Name))
            {
                return null;
            }
            DatasetVector dataset = new DatasetVector();
            dataset.Name = info.Name;
            dataset.Type = info.Type;
            dataset.Datasource = m_datasource;
            dataset.PrjCoordSys = DatasourcePrjCoordSys();
            dataset.AddSystemFields();
            if (info.Type == DatasetType.Network || info.Type == DatasetType.Network3D)
            {
                dataset.ChildDataset = new DatasetVector { Name = info.Name + "_Node", Type = info.Type == DatasetType.Network ? DatasetType.Point : DatasetType.Point3D, Datasource = m_datasource, ParentDataset = dataset };
                dataset.ChildDataset.AddSystemFields();
            }
            m_items.Add(dataset);
            OnCreated(dataset.Name);
            return dataset;
        }

        // A name is available when it is a valid dataset name that no dataset here holds yet.
        public bool IsAvailableDatasetName(string name)
        {
            string error = null;
            return Toolkit.IsValidDatasetName(name, ref error) && !Contains(name);
        }

        public IEnumerator GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        public Dataset this[string name]
        {
            get { return m_items.Find(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        // The given name itself when it is available, else made valid (each character a name may not hold becomes '_', a leading
        // digit gets one before it) while no dataset holds it, else that name with the first free number after it.
        public string GetAvailableDatasetName(string name)
        {
            if (IsAvailableDatasetName(name))
            {
                return name;
            }
            name = new string(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(name ?? string.Empty, c => char.IsLetterOrDigit(c) ? c : '_')));
            name = name.Length == 0 || char.IsDigit(name[0]) ? "_" + name : name;
            string available = name;
            for (int i = 1; Contains(available); i++)
            {
                available = name + "_" + i;
            }
            return available;
        }

        // A deleted dataset leaves the datasource and the Deleted listeners are told.
        public bool Delete(string name)
        {
            if (m_items.RemoveAll(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase)) == 0)
            {
                return false;
            }
            if (Deleted != null)
            {
                Deleted(this, new DatasetDeletedEventArgs(name));
            }
            return true;
        }

        // A new vector dataset of the template's type and user fields joins the datasource (its own system fields ahead); a name already held is refused.
        public Dataset CreateFromTemplate(string name, Dataset template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }
            DatasetVector dataset = Create(new DatasetVectorInfo { Name = name, Type = template.Type });
            DatasetVector vector = template as DatasetVector;
            if (dataset != null && vector != null)
            {
                foreach (FieldInfo field in System.Linq.Enumerable.Where(vector.FieldInfos, f => !f.IsSystemField))
                {
                    dataset.FieldInfos.Add(field);
                }
            }
            return dataset;
        }
        public Datasource Datasource
        {
            get { return m_datasource; }
        }
        public event DatasetCreatedEventHandler Created;
        public event DatasetDeletedEventHandler Deleted;
        public event DatasetsDeletedAllEventHandler DeletedAll;
        public event DatasetDeletingEventHandler Deleting;
        public event DatasetsDeletingAllEventHandler DeletingAll;
        public event DatasetRenamedEventHandler Renamed;
        public event DatasetRenamingEventHandler Renaming;
        // New raster datasets join the datasource with the size and format they are given; a name already held is refused.
        public DatasetImageCollection CreateImageCollection(string name) { return Add(new DatasetImageCollection { Name = name, Type = DatasetType.ImageCollection }); }
        public DatasetImage Create(DatasetImageInfo info) { return Add(new DatasetImage { Name = info.Name, Type = DatasetType.Image, Width = info.Width, Height = info.Height, BandCount = info.BandCount, Bounds = info.Bounds, EncodeType = info.EncodeType }); }
        public DatasetGrid Create(DatasetGridInfo info) { return Add(new DatasetGrid { Name = info.Name, Type = DatasetType.Grid, Width = info.Width, Height = info.Height, PixelFormat = info.PixelFormat, MinValue = info.MinValue, MaxValue = info.MaxValue, NoValue = info.NoValue, Bounds = info.Bounds, EncodeType = info.EncodeType }); }
        private T Add<T>(T dataset) where T : Dataset { if (!IsAvailableDatasetName(dataset.Name)) { return null; } dataset.Datasource = m_datasource; dataset.PrjCoordSys = DatasourcePrjCoordSys(); m_items.Add(dataset); OnCreated(dataset.Name); return dataset; }
        // A dataset created here takes a copy of its datasource's coordinate system.
        private PrjCoordSys DatasourcePrjCoordSys() { return m_datasource == null || m_datasource.PrjCoordSys == null ? null : new PrjCoordSys(m_datasource.PrjCoordSys); }
        private void OnCreated(string name) { if (Created != null) { Created(this, new DatasetCreatedEventArgs(name)); } }
        // Renaming keeps the dataset and gives it the new name when that name is free.
        public bool Rename(string name, string newName)
        {
            Dataset dataset = this[name];
            if (dataset == null || !IsAvailableDatasetName(newName))
            {
                return false;
            }
            dataset.Name = newName;
            if (Renamed != null)
            {
                Renamed(this, new DatasetRenamedEventArgs(name, newName));
            }
            return true;
        }
        // Creating an image collection needs the engine: the stand-in creates none.
        public DatasetImageCollection CreateImageCollection(DatasetImageCollectionInfo info) { return Add(new DatasetImageCollection { Name = info.Name, Type = DatasetType.ImageCollection, BandCount = info.BandCount, PixelFormat = info.PixelFormat }); }

        // The position of the dataset of that name, compared without regard to case; -1 if none.
        public int IndexOf(string name)
        {
            return m_items.FindIndex(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public bool Delete(int index)
        {
            return index >= 0 && index < m_items.Count && Delete(m_items[index].Name);
        }
        public bool DeleteAll()
        {
            int count = m_items.Count;
            m_items.Clear();
            if (DeletedAll != null)
            {
                DeletedAll(this, new DatasetsDeletedAllEventArgs(count));
            }
            return true;
        }
    }
}
