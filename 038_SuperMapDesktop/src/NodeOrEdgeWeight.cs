/*
 * Holds one network node or edge with its ID, endpoint IDs, weight and geometries, plus pending
 * weight and barrier values and flags telling what needs saving. Barrier status starts from the
 * sign of the weight passed to the constructor. The temporary setters raise save flags when values
 * change, but nothing in the class clears them, so callers reset them through their setters after
 * saving. Edge geometries for the two endpoints are found by parsing dictionary keys made of a
 * number followed by "_edge".
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 网络中图点数据类，描述了的图点或者线的属性.
    /// </summary>
    internal class NodeOrEdgeWeight
    {
        #region 字段

        /// <summary>
        /// These defaults are overwritten by the only constructor, so they never survive into a
        /// constructed object.
        /// </summary>
        private int m_ID = -1;
        private int m_fromID = -1;
        private int m_toID = -1;
        private double m_weight = -1;
        private bool m_isEdge = false;
        /// <summary>
        /// Keys such as "12_edge" name an edge geometry by the number before "_edge"; GetFromEdge
        /// and GetToEdge match that number against m_fromID and m_toID.
        /// </summary>
        private Dictionary<string, Geometry> m_listGeometry = null;
        private bool m_isBarrier = false;
        private bool m_visible = false;

        #endregion 字段

        #region 构造函数

        /// <summary>
        /// 构造器，绘制线型专题图专用
        /// </summary>
        /// <param name="id">线 ID</param>
        /// <param name="fromID">起始点的 ID</param>
        /// <param name="toID">终止点的 ID</param>
        /// <param name="weight">线 权重</param>
        /// <param name="isEdge">是否是线数据</param>
        /// <param name="listGeometry">几何对象列表</param>
        public NodeOrEdgeWeight(int id, int fromID, int toID, double weight, bool isEdge, Dictionary<string, Geometry> listGeometry)
        {
            // Example: a weight of -1 gives IsBarrier true, while 0 or 2.5 gives false; a later
            // Weight assignment does not recompute IsBarrier.
            this.m_ID = id;
            this.m_fromID = fromID;
            this.m_toID = toID;
            this.m_weight = weight;
            this.m_isEdge = isEdge;
            this.m_listGeometry = listGeometry;

            // 当权重<0 时，说明该点或者线为障碍
            this.m_isBarrier = weight < 0;

            // 默认为可见
            this.m_visible = true;
        }
        #endregion 构造函数

        #region 成员函数

        /// <summary>
        /// 获取该站点的入射线 Geometry 对象
        /// </summary>
        /// <returns>该站点的入射线 Geometry 克隆对象</returns>
        public Geometry GetFromEdge()
        {
            // Walks the keys in dictionary order and returns a clone of the first edge geometry
            // whose numeric prefix equals m_fromID, or null when the dictionary is null or nothing
            // matches.
            Geometry fromEgdeGeometry = null;
            if (this.m_listGeometry != null)
            {
                foreach (string name in this.m_listGeometry.Keys)
                {
                    if (name.Contains("_edge"))
                    {
                        int id = 0;
                        // Takes the text before the first "_edge": "12_edge" gives "12" and
                        // "7_edge_b" gives "7"; keys whose prefix is not an integer fail TryParse
                        // and are skipped.
                        string strTemp = name.Substring(0, name.IndexOf("_edge"));
                        if (int.TryParse(strTemp, out id) && id == this.m_fromID)
                        {
                            // Returns the Clone() result rather than the dictionary's own entry.
                            fromEgdeGeometry = this.m_listGeometry[name].Clone();
                            break;
                        }
                    }
                }
            }
            return fromEgdeGeometry;
        }

        /// <summary>
        /// 获取该站点的出射线 Geometry 对象
        /// </summary>
        /// <returns>该站点的出射线 Geometry 克隆对象</returns>
        public Geometry GetToEdge()
        {
            // Same key scan as GetFromEdge, matching m_toID instead; with from 3 and to 9, key
            // "9_edge" is returned here and "3_edge" by GetFromEdge.
            Geometry toEgdeGeometry = null;
            if (this.m_listGeometry != null)
            {
                foreach (string name in this.m_listGeometry.Keys)
                {
                    if (name.Contains("_edge"))
                    {
                        int id = 0;
                        string strTemp = name.Substring(0, name.IndexOf("_edge"));
                        if (int.TryParse(strTemp, out id) && id == this.m_toID)
                        {
                            toEgdeGeometry = this.m_listGeometry[name].Clone();
                            break;
                        }
                    }
                }
            }
            return toEgdeGeometry;
        }
        #endregion 成员函数

        #region 公开属性

        /// <summary>
        /// 获取线的 ID
        /// </summary>
        public int ID
        {
            get
            {
                return this.m_ID;
            }
        }

        /// <summary>
        /// 获取起始站点 ID
        /// </summary>
        public int FromID
        {
            get
            {
                return this.m_fromID;
            }
        }

        /// <summary>
        /// 获取终止站点 ID
        /// </summary>
        public int ToID
        {
            get
            {
                return this.m_toID;
            }
        }

        /// <summary>
        /// 获取或设置线的权重
        /// </summary>
        public double Weight
        {
            get
            {
                return this.m_weight;
            }
            // Changing Weight updates neither IsBarrier nor the TempWeight save flag.
            set
            {
                this.m_weight = value;
            }
        }

        /// <summary>
        /// 获取是否是线数据
        /// </summary>
        public bool IsEdge
        {
            get
            {
                return this.m_isEdge;
            }
        }

        /// <summary>
        /// 获取或设置几何对象列表
        /// </summary>
        public Dictionary<string, Geometry> ListGeometry
        {
            get
            {
                return this.m_listGeometry;
            }
            // Replacing the dictionary changes what GetFromEdge and GetToEdge search; null makes
            // both return null.
            set
            {
                this.m_listGeometry = value;
            }
        }

        /// <summary>
        /// 获取或设置站点或弧段是否为障碍
        /// </summary>
        public bool IsBarrier
        {
            get
            {
                return this.m_isBarrier;
            }
            set
            {
                this.m_isBarrier = value;
            }
        }

        /// <summary>
        /// 获取或设置是否可见
        /// </summary>
        public bool Visible
        {
            get
            {
                return this.m_visible;
            }
            set
            {
                this.m_visible = value;
            }
        }

        /// <summary>
        /// 临时存储的弧段或结点的权值
        /// </summary>
        private double m_tempWeight = -100;
        public double TempWeight
        {
            get
            {
                return m_tempWeight;
            }
            set
            {
                // Flags a save only when the previous temp weight was positive and the value
                // changes. From the initial -100, setting 5 does not flag; 5 to 7 flags; 5 to 5
                // does not; 5 to -1 flags, but -1 to 3 does not.
                if (m_tempWeight > 0 && m_tempWeight != value)
                {
                    this.m_needSaveWeight = true;
                }
                m_tempWeight = value;
            }
        }

        /// <summary>
        /// 临时存储的弧段或结点的障碍值
        /// </summary>
        private bool m_tempIsBarrier = false;
        public bool TempIsBarrier
        {
            get
            {
                return m_tempIsBarrier;
            }
            set
            {
                // Any change flags a save, e.g. false to true; setting it back to false leaves the
                // flag set.
                if (this.m_tempIsBarrier != value)
                {
                    this.m_needSaveIsBarrier = true;
                }
                this.m_tempIsBarrier = value;
            }
        }

        /// <summary>
        /// 标记是否需要保存权值
        /// </summary>
        private bool m_needSaveWeight = false;
        /// <summary>
        /// Only this setter clears the flag; TempWeight can set it but never resets it.
        /// </summary>
        public bool NeedSaveWeight
        {
            get
            {
                return m_needSaveWeight;
            }
            set
            {
                m_needSaveWeight = value;
            }
        }

        /// <summary>
        /// 标记是否需要保存障碍值
        /// </summary>
        private bool m_needSaveIsBarrier = false;
        public bool NeedSaveIsBarrier
        {
            get
            {
                return m_needSaveIsBarrier;
            }
            set
            {
                m_needSaveIsBarrier = value;
            }
        }

        /// <summary>
        /// 标记是否需要保存可见性
        /// </summary>
        private bool m_needSaveVisible = false;
        /// <summary>
        /// No member of this class sets this flag, not even the Visible setter; it changes only
        /// through this property.
        /// </summary>
        public bool NeedSaveVisible
        {
            get
            {
                return m_needSaveVisible;
            }
            set
            {
                m_needSaveVisible = value;
            }
        }

        /// <summary>
        /// 标记是否已经发生了保存
        /// </summary>
        private bool m_isSaved = false;
        /// <summary>
        /// Plain flag with no logic in this class; none of the NeedSave flags read or change it.
        /// </summary>
        public bool IsSaved
        {
            get
            {
                return m_isSaved;
            }
            set
            {
                m_isSaved = value;
            }
        }

        #endregion 公开属性
    }
}
