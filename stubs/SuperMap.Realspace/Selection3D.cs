// Stand-in for the engine's SuperMap.Realspace.Selection3D: plain, only the members that callers use.
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    /// <summary>
    /// The IDs of the selected objects of a 3D layer.
    /// </summary>
    public class BoundingSphere
    {
        public Point3D Center { get; set; }
        public double Radius { get; set; }
    }

    public class Selection3D
    {
        private readonly List<int> m_ids = new List<int>();

        public int Count
        {
            get { return m_ids.Count; }
        }

        public Layer3D Layer { get; internal set; }

        public int this[int index]
        {
            get { return m_ids[index]; }
        }

        public GeoStyle3D Style { get; set; } = new GeoStyle3D();

        public bool IsDefaultStyleEnabled { get; set; } = true;

        // The sphere round the selected features: the engine computes it from their geometries, here it stays empty.
        public BoundingSphere BoundingSphere { get; } = new BoundingSphere();

        public int Add(int id)
        {
            if (!m_ids.Contains(id))
            {
                m_ids.Add(id);
            }
            return m_ids.IndexOf(id);
        }

        public int AddRange(int[] ids)
        {
            int count = 0;
            foreach (int id in ids)
            {
                if (!m_ids.Contains(id))
                {
                    m_ids.Add(id);
                    count++;
                }
            }
            return count;
        }

        public bool Remove(int id)
        {
            return m_ids.Remove(id);
        }

        public void Clear()
        {
            m_ids.Clear();
        }

        /// <summary>
        /// Redraws the selection in the scene; the stand-in has no scene to redraw.
        /// </summary>
        public void UpdateData()
        {
        }

        /// <summary>
        /// The selected records; reading records needs the engine, so the stand-in gives none.
        /// </summary>
        public Recordset ToRecordset()
        {
            return null;
        }
    }
}
