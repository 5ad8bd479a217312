/*
 * Holds the parameters for a 3D transportation network analysis: the network dataset and its ID
 * fields, weight fields, tolerance, barriers, turn table and traversal rule values. It also tracks
 * which derived work those parameters invalidate. Network-related setters compare the new value
 * with the current one and, on a change, raise m_needSet and m_needToCreateAdjMatric. Turn-table
 * setters raise m_needSet and m_needToCreateTRN instead. Edits inside the weight collection arrive
 * through its ValueChanged event. A consumer reads the IsNeedTo* properties, does the matching
 * work and then calls the Has* methods to lower the flags, so only work whose inputs changed is
 * redone.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace.NetworkAnalyst
{
    /// <summary>
    ///    SuperMap.Realspace.TransportationAnalystSetting3D类定义了交通网络分析的参数设置。
    /// </summary>
    public class TransportationAnalystSetting3D
    {
        #region 字段
        /// <summary>
        /// Shared by reference with any setting copied from this one; the dataset object itself is
        /// never cloned here.
        /// </summary>
        DatasetVector m_networkDataset;
        string m_nodeIDField;
        string m_edgeIDField;
        string m_fNodeIDField;
        string m_tNodeIDField;

        /// <summary>
        /// Always non-null once constructed; this instance is kept for the object's lifetime and
        /// only its contents are reset, so the ValueChanged subscription made at construction stays
        /// attached.
        /// </summary>
        WeightFieldInfos3D m_weightFieldInfos;
        double m_tolerance;

        /// <summary>
        /// Null means no barriers, which is distinct from an empty list; an empty list can only
        /// arise from assigning an empty array.
        /// </summary>
        List<int> m_barrierNodes;
        List<int> m_barrierEdges;
        DatasetVector m_turnDataset;
        string m_turnNodeIDField;
        string m_turnFEdgeIDField;
        string m_turnTEdgeIDField;
        List<string> m_turnWeightFields;
        string m_nodeNameField;
        string m_edgeNameField;
        /// <summary>
        /// Raised by every network-related change and cleared only by HasCreateAdjMatric.
        /// </summary>
        bool m_needToCreateAdjMatric;
        /// <summary>
        /// Raised by every change, network or turn related, and cleared only by HasSetToUGC.
        /// </summary>
        bool m_needSet;
        /// <summary>
        /// No constructor assigns this, so it starts false; only turn-table setters and
        /// NeedToCreateTRN raise it.
        /// </summary>
        bool m_needToCreateTRN;

        string m_ruleField;
        /// <summary>
        /// The four rule-value lists are either null or non-empty; their setters turn an empty
        /// array into null.
        /// </summary>
        List<string> m_FTSingleWayRuleValues;
        List<string> m_TFSingleWayRuleValues;
        List<string> m_prohibitedWayRuleValues;
        List<string> m_twoWayRuleValues;
        string m_edgeFilter;
        /// <summary>
        /// Set only by the internal constructor; the TurnDataset setter calls DeleteTRN on it.
        /// </summary>
        TransportationAnalyst3D m_transportation;
        #endregion

        #region 重置
        /// <summary>
        /// Copies another setting's values through this object's setters rather than assigning
        /// fields, so each setter's own change check runs and flags rise only for values that
        /// actually differ. Array properties are read through getters, which return copies, so the
        /// lists here never share storage with value's lists. The value's weight collection must
        /// hold at least one entry, because the WeightFieldInfos setter throws on an empty
        /// collection. The flags and m_transportation of value are not copied.
        /// </summary>
        internal void Reset(TransportationAnalystSetting3D value)
        {
            this.NetworkDataset = value.m_networkDataset;
            this.NodeIDField = value.m_nodeIDField;
            this.EdgeIDField = value.m_edgeIDField;
            this.FNodeIDField = value.m_fNodeIDField;
            this.TNodeIDField = value.m_tNodeIDField;

            this.WeightFieldInfos = value.m_weightFieldInfos;
            this.Tolerance = value.m_tolerance;

            // The getter returns a copy, and the setter skips flagging when the sequence already
            // matches.
            this.BarrierNodes = value.BarrierNodes;
            this.BarrierEdges = value.BarrierEdges;
            // If the copied turn dataset is non-null and its ugcHandle is null, the setter calls
            // DeleteTRN on m_transportation.
            this.TurnDataset = value.m_turnDataset;
            this.TurnNodeIDField = value.m_turnNodeIDField;
            this.TurnFEdgeIDField = value.m_turnFEdgeIDField;
            this.TurnTEdgeIDField = value.m_turnTEdgeIDField;
            this.TurnWeightFields = value.TurnWeightFields;
            this.NodeNameField = value.m_nodeNameField;
            this.EdgeNameField = value.m_edgeNameField;
            this.RuleField = value.m_ruleField;
            this.FTSingleWayRuleValues = value.FTSingleWayRuleValues;
            this.TFSingleWayRuleValues = value.TFSingleWayRuleValues;
            this.ProhibitedWayRuleValues = value.ProhibitedWayRuleValues;
            this.TwoWayRuleValues = value.TwoWayRuleValues;
            this.EdgeFilter = value.m_edgeFilter;
        }

        /// <summary>
        /// Restores defaults: the standard Sm* ID field names, a single weight entry named "Length"
        /// that reads SmLength in both directions, zero tolerance, and no barriers, turn table or
        /// rule values. Name, rule and filter fields are set to empty strings. m_needSet and
        /// m_needToCreateAdjMatric both end true so the first use applies everything.
        /// m_needToCreateTRN is not touched.
        /// </summary>
        void Reset()
        {
            m_networkDataset = null;
            m_nodeIDField = "SmNodeID";
            m_edgeIDField = "SmEdgeID";
            m_fNodeIDField = "SmFNode";
            m_tNodeIDField = "SmTNode";

            m_weightFieldInfos = new WeightFieldInfos3D();
            // Subscribing means edits made to the collection's contents, not only replacement
            // through the setter, mark the setting for reapplication and an adjacency rebuild.
            m_weightFieldInfos.ValueChanged += DoValueChanged;
            WeightFieldInfo3D wfi = new WeightFieldInfo3D();
            wfi.Name = "Length";
            wfi.FTWeightField = "SmLength";
            wfi.TFWeightField = "SmLength";
            m_weightFieldInfos.Add(wfi);

            m_tolerance = 0;
            // Null barriers make the BarrierNodes and BarrierEdges getters return null rather than
            // an empty array.
            m_barrierNodes = null;
            m_barrierEdges = null;
            m_turnDataset = null;
            // Empty turn field names together with a null turn dataset describe a network with no
            // turn table.
            m_turnNodeIDField = string.Empty;
            m_turnFEdgeIDField = string.Empty;
            m_turnTEdgeIDField = string.Empty;
            m_turnWeightFields = null;

            m_nodeNameField = string.Empty;
            m_edgeNameField = string.Empty;
            m_ruleField = string.Empty;
            m_FTSingleWayRuleValues = null;
            m_TFSingleWayRuleValues = null;
            m_prohibitedWayRuleValues = null;
            m_twoWayRuleValues = null;
            m_edgeFilter = string.Empty;
            // Both flags are raised last so a freshly reset object always reports that it must be
            // applied and its matrix built.
            m_needSet = true;
            m_needToCreateAdjMatric = true;
        }

        /// <summary>
        /// Handler for the weight collection's ValueChanged event. It raises the same two flags as
        /// the network setters and leaves m_needToCreateTRN as it is.
        /// </summary>
        void DoValueChanged(object sender, EventArgs handle)
        {
            m_needSet = true;
            m_needToCreateAdjMatric = true;
        }

        #endregion

        #region 属性
        /// <summary>
        /// 是否需要创建邻接阵。
        /// </summary>
        
        internal bool IsNeedToCreateAdjMatric
        {
            // True after either constructor and after any network-related change until
            // HasCreateAdjMatric is called.
            get
            {
                return m_needToCreateAdjMatric;
            }
        }

        /// <summary>
        /// 是否需要设置。
        /// </summary>
        
        internal bool IsNeedToSet
        {
            // True after construction and after any change, turn settings included, until
            // HasSetToUGC is called.
            get
            {
                return m_needSet;
            }
        }

        /// <summary>
        /// 是否需要创建 TRN 文件。
        /// </summary>
        
        internal bool IsNeedToCreateTRN
        {
            // False in a new object; becomes true only through turn-table changes or
            // NeedToCreateTRN.
            get
            {
                return m_needToCreateTRN;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Forces a rebuild on the next check without changing any value; HasCreateAdjMatric is its
        /// counterpart.
        /// </summary>
        internal void NeedToCreateAdjMatric()
        {
            m_needToCreateAdjMatric = true;
        }

        /// <summary>
        /// Forces the settings to be applied again even when no property changed.
        /// </summary>
        internal void NeedToSet()
        {
            m_needSet = true;
        }

        /// <summary>
        /// Marks the turn table for rebuilding independently of the other two flags.
        /// </summary>
        internal void NeedToCreateTRN()
        {
            m_needToCreateTRN = true;
        }

        /// <summary>
        /// Meant to be called after the matrix is built from the current settings; any later
        /// network change raises the flag again.
        /// </summary>
        internal void HasCreateAdjMatric()
        {
            m_needToCreateAdjMatric = false;
        }

        /// <summary>
        /// Clears only the apply flag, so the matrix and TRN flags stay pending until their own
        /// step reports completion.
        /// </summary>
        internal void HasSetToUGC()
        {
            m_needSet = false;
        }

        /// <summary>
        /// Lowers the TRN flag; a turn-setting change or a TurnDataset clear raises it again.
        /// </summary>
        internal void HasCreateTRN()
        {
            m_needToCreateTRN = false;
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 复制构造函数。
        /// </summary>
        /// <param name="transportationAnalystSetting">用于拷贝的 SuperMap.Realspace.TransportationAnalystSetting 对象</param>
        public TransportationAnalystSetting3D(TransportationAnalystSetting3D transportationAnalystSetting)
        {
            // The null check comes before any field of the source is read.
            if (transportationAnalystSetting == null)
            {
                throw new ArgumentNullException("transportationAnalystSetting", RS.GetString(RS.ArgumentIsNull));
            }

            // Datasets and strings are taken as references; both settings then point at the same
            // DatasetVector objects.
            m_networkDataset = transportationAnalystSetting.m_networkDataset;
            m_nodeIDField = transportationAnalystSetting.m_nodeIDField;
            m_edgeIDField = transportationAnalystSetting.m_edgeIDField;
            m_fNodeIDField = transportationAnalystSetting.m_fNodeIDField;
            m_tNodeIDField = transportationAnalystSetting.m_tNodeIDField;
            m_edgeFilter = transportationAnalystSetting.m_edgeFilter;

            WeightFieldInfos3D wfis = transportationAnalystSetting.m_weightFieldInfos;
            // A separate collection is built from the source's collection and subscribed here, so
            // edits to this copy's collection reach this object's DoValueChanged.
            m_weightFieldInfos = new WeightFieldInfos3D(wfis);
            m_weightFieldInfos.ValueChanged += DoValueChanged;

            m_tolerance = transportationAnalystSetting.m_tolerance;

            // The barrier getters already return copies; rebuilding lists keeps null as null and
            // turns an empty array into an empty list.
            int[] array = transportationAnalystSetting.BarrierNodes;
            if (array != null)
            {
                m_barrierNodes = new List<int>();
                m_barrierNodes.AddRange(array);
            }

            array = transportationAnalystSetting.BarrierEdges;
            if (array != null)
            {
                m_barrierEdges = new List<int>();
                m_barrierEdges.AddRange(array);
            }

            m_turnDataset = transportationAnalystSetting.m_turnDataset;
            m_turnNodeIDField = transportationAnalystSetting.m_turnNodeIDField;
            m_turnFEdgeIDField = transportationAnalystSetting.m_turnFEdgeIDField;
            m_turnTEdgeIDField = transportationAnalystSetting.m_turnTEdgeIDField;

            // Turn weight fields follow the same pattern: null stays null, otherwise a new list is
            // filled from the getter's copy.
            string[] atwfs = transportationAnalystSetting.TurnWeightFields;
            if (atwfs != null)
            {
                m_turnWeightFields = new List<string>();
                m_turnWeightFields.AddRange(atwfs);
            }


            m_nodeNameField = transportationAnalystSetting.m_nodeNameField;
            m_edgeNameField = transportationAnalystSetting.m_edgeNameField;

            m_ruleField = transportationAnalystSetting.m_ruleField;
            // The rule lists are copied straight from the source's fields into new lists, so the
            // two settings never share a list; null stays null.
            m_FTSingleWayRuleValues = transportationAnalystSetting.m_FTSingleWayRuleValues == null ? null : new List<string>(transportationAnalystSetting.m_FTSingleWayRuleValues);
            m_TFSingleWayRuleValues = transportationAnalystSetting.m_TFSingleWayRuleValues == null ? null : new List<string>(transportationAnalystSetting.m_TFSingleWayRuleValues);
            m_prohibitedWayRuleValues = transportationAnalystSetting.m_prohibitedWayRuleValues == null ? null : new List<string>(transportationAnalystSetting.m_prohibitedWayRuleValues);
            m_twoWayRuleValues = transportationAnalystSetting.m_twoWayRuleValues == null ? null : new List<string>(transportationAnalystSetting.m_twoWayRuleValues);

            // Both flags start raised whatever the source's state, so the copy is applied and its
            // matrix built on first use; m_needToCreateTRN and m_transportation are left at their
            // defaults.
            m_needSet = true;
            m_needToCreateAdjMatric = true;
        }

        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public TransportationAnalystSetting3D()
        {
            // m_transportation stays null for objects made this way.
            Reset();
        }

        /// <summary>
        /// Binds the setting to its owning analyst so the TurnDataset setter can ask it to delete
        /// its TRN.
        /// </summary>
        internal TransportationAnalystSetting3D(TransportationAnalyst3D transportation)
        {
            // Reset runs first so defaults and the weight subscription exist before the owner is
            // stored.
            Reset();

            m_transportation = transportation;
        }

        /// <summary>
        /// 交通网络数据集。
        /// </summary>
        
        public DatasetVector NetworkDataset
        {
            get
            {
                return m_networkDataset;
            }
            set
            {
                // The dataset counts as unchanged only when both the old and new values are
                // non-null and share Name and Datasource under the != operator. A null on either
                // side always replaces the value and raises the flags, so assigning null twice
                // flags both times.
                if (m_networkDataset == null || value == null ||
                    m_networkDataset.Name != value.Name ||
                    m_networkDataset.Datasource != value.Datasource)
                {
                    m_networkDataset = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        /// <summary>
        /// 网络数据集的节点ID字段。
        /// </summary>
        
        public string NodeIDField
        {
            get
            {
                return m_nodeIDField;
            }
            set
            {
                // Null throws ArgumentNullException and a whitespace-only name such as "  " throws
                // ArgumentException; an accepted value is stored untrimmed.
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (value.Trim().Length == 0)
                {
                    throw new System.ArgumentException(RS.GetString(RS.StringIsEmpty), "value");
                }

                // C# string != is ordinal and case-sensitive, so changing "SmNodeID" to "smnodeid"
                // counts as a change and raises both flags.
                if (m_nodeIDField != value)
                {
                    m_nodeIDField = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        /// <summary>
        /// 网络数据集的弧段ID字段。
        /// </summary>
        
        public string EdgeIDField
        {
            get
            {
                return m_edgeIDField;
            }
            set
            {
                // Validation matches NodeIDField: null or whitespace-only names are rejected.
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (value.Trim().Length == 0)
                {
                    throw new System.ArgumentException(RS.GetString(RS.StringIsEmpty), "value");
                }
                // There is no equality check here, so every accepted assignment raises both flags,
                // even one that repeats the current name.
                m_edgeIDField = value;
                m_needSet = true;
                m_needToCreateAdjMatric = true;
            }
        }

        /// <summary>
        /// 网络数据集的弧段起始节点ID字段。
        /// </summary>
        
        public string FNodeIDField
        {
            get
            {
                return m_fNodeIDField;
            }
            set
            {
                // Null or whitespace-only names are rejected before the ordinal comparison below.
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (value.Trim().Length == 0)
                {
                    throw new System.ArgumentException(RS.GetString(RS.StringIsEmpty), "value");
                }

                if (m_fNodeIDField != value)
                {
                    m_fNodeIDField = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        /// <summary>
        /// 网络数据集的弧段终止节点ID字段。
        /// </summary>
        
        public string TNodeIDField
        {
            get
            {
                return m_tNodeIDField;
            }
            set
            {
                // Same validation and change check as FNodeIDField.
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (value.Trim().Length == 0)
                {
                    throw new System.ArgumentException(RS.GetString(RS.StringIsEmpty), "value");
                }

                if (m_tNodeIDField != value)
                {
                    m_tNodeIDField = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        /// <summary>
        /// 阻力字段信息的集合。
        /// </summary>
        
        public WeightFieldInfos3D WeightFieldInfos
        {
            get
            {
                return m_weightFieldInfos;
            }
            set
            {
                // Null throws before Count is read.
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }

                // An empty collection is rejected with the parameter name "value.Length", so the
                // setting always keeps at least one weight entry.
                if (value.Count <= 0)
                {
                    throw new System.ArgumentException(RS.GetString(RS.MustGreaterThanZero), "value.Length");
                }
                // On a difference the existing collection is reset from value rather than
                // replaced. This object keeps its own instance and subscription, and the caller's
                // collection is not stored.
                if (!m_weightFieldInfos.IsSame(value))
                {
                    m_weightFieldInfos.Reset(value);
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        /// <summary>
        /// 最大容差值。
        /// </summary>
        
        public double Tolerance
        {
            get
            {
                return m_tolerance;
            }
            set
            {
                // Negative values throw; zero is allowed and is the default.
                if (value < 0)
                {
                    throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
                }

                // Exact double comparison: assigning 0.5 over 0.5 changes nothing, while 0.5 over
                // 0.5000001 raises both flags.
                if (m_tolerance != value)
                {
                    m_tolerance = value;
                    m_needToCreateAdjMatric = true;
                    m_needSet = true;
                }
            }
        }

        /// <summary>
        /// 路障点ID数组。
        /// </summary>
        
        public int[] BarrierNodes
        {
            // Returns a fresh array each time, so editing the result does not change the setting;
            // the array must be assigned back for a change to take effect.
            get
            {
                int[] barrierNodes = null;
                if (m_barrierNodes != null)
                {
                    barrierNodes = m_barrierNodes.ToArray();
                }

                return barrierNodes;
            }
            set
            {
                // Null clears the barriers; when none are held it returns early and leaves the
                // flags alone.
                if (value == null)
                {
                    if (m_barrierNodes == null)
                    {
                        return;
                    }
                    m_barrierNodes = null;
                }
                else
                {
                    // Here dirty stays true while the new array matches the stored list and turns
                    // false at the first difference in length or element. For example, with [3,5]
                    // stored, assigning [3,5] compares both elements equal and returns without
                    // flagging. Assigning [3,6] fails at i=1 and replaces the list. Order matters,
                    // so [5,3] also counts as a change.
                    bool dirty = true;

                    List<int> barrierNodes = m_barrierNodes;
                    if (barrierNodes != null)
                    {
                        int length = value.Length;
                        if (length != barrierNodes.Count)
                        {
                            dirty = false;
                        }
                        else
                        {
                            for (int i = 0; i < length; i++)
                            {
                                if (value[i] != m_barrierNodes[i])
                                {
                                    dirty = false;
                                    break;
                                }
                            }
                        }
                    }
                    // The early return needs an existing list; when none exists the value is
                    // always stored, even an empty array, which leaves an empty list rather than
                    // null.
                    if (barrierNodes != null && dirty)
                    {
                        return;
                    }

                    if (barrierNodes == null)
                    {
                        m_barrierNodes = new List<int>();
                    }
                    // The existing list instance is reused; Clear then AddRange copies the
                    // elements, so later edits to the caller's array do not reach the setting.
                    m_barrierNodes.Clear();
                    m_barrierNodes.AddRange(value);
                }

                // Reached by both the clearing path and the replacement path.
                m_needSet = true;
                m_needToCreateAdjMatric = true;
            }
        }

        /// <summary>
        /// 路障线ID数组。
        /// </summary>
        
        public int[] BarrierEdges
        {
            // Each read returns a new array copy, or null when no barrier edges are held.
            get
            {
                int[] barrierEdges = null;
                if (m_barrierEdges != null)
                {
                    barrierEdges = m_barrierEdges.ToArray();
                }

                return barrierEdges;
            }
            set
            {
                // Same logic as BarrierNodes applied to edge IDs: null clears, an identical
                // ordered sequence is ignored, and anything else is copied in and raises both
                // flags.
                if (value == null)
                {
                    if (m_barrierEdges == null)
                    {
                        return;
                    }
                    m_barrierEdges = null;
                }
                else
                {
                    bool dirty = true;

                    List<int> barrierEdges = m_barrierEdges;
                    if (barrierEdges != null)
                    {
                        int length = value.Length;
                        if (length != barrierEdges.Count)
                        {
                            dirty = false;
                        }
                        else
                        {
                            for (int i = 0; i < length; i++)
                            {
                                if (value[i] != m_barrierEdges[i])
                                {
                                    dirty = false;
                                    break;
                                }
                            }
                        }
                    }
                    if (barrierEdges != null && dirty)
                    {
                        return;
                    }

                    if (barrierEdges == null)
                    {
                        m_barrierEdges = new List<int>();
                    }
                    m_barrierEdges.Clear();
                    m_barrierEdges.AddRange(value);
                }
                m_needSet = true;
                m_needToCreateAdjMatric = true;
            }
        }

        /// <summary>
        /// 节点表示名字段。
        /// </summary>
        
        public string NodeNameField
        {
            get
            {
                return m_nodeNameField;
            }
            set
            {
                // Unlike the ID fields there is no validation: null is accepted, and going from ""
                // to null counts as a change.
                if (m_nodeNameField != value)
                {
                    m_nodeNameField = value;
                    m_needToCreateAdjMatric = true;
                    m_needSet = true;
                }
            }
        }

        /// <summary>
        /// 弧段名字段。
        /// </summary>

        public string EdgeNameField
        {
            get
            {
                return m_edgeNameField;
            }
            set
            {
                // No validation; any ordinal difference, including null against "", raises both
                // flags.
                if (m_edgeNameField != value)
                {
                    m_edgeNameField = value;
                    m_needToCreateAdjMatric = true;
                    m_needSet = true;
                }
            }
        }

        /// <summary>
        /// 通行规则字段。
        /// </summary>
        
        public string RuleField
        {
            get
            {
                return m_ruleField;
            }
            set
            {
                // A change raises the same flags as the rule-value lists that are read through
                // this field.
                if (m_ruleField != value)
                {
                    m_ruleField = value;
                    m_needToCreateAdjMatric = true;
                    m_needSet = true;
                }
            }
        }

        /// <summary>
        /// 弧段正向之内的分析的值。
        /// </summary>
        
        public string[] FTSingleWayRuleValues
        {
            // Returns null when no values are held, never an empty array, since the setter stores
            // only non-empty lists.
            get
            {
                string[] ret = null;
                if (m_FTSingleWayRuleValues != null)
                {
                    ret = m_FTSingleWayRuleValues.ToArray();
                }
                return ret;
            }
            set
            {
                // Unlike the barrier setters, an empty array is treated like null and clears the
                // list. Assigning new string[0] while values are held sets the field to null and
                // raises the flags; when nothing is held it returns early.
                if (value != null && value.Length != 0)
                {
                    bool dirty = true;
                    List<string> FTSingleWayRuleValues = m_FTSingleWayRuleValues;
                    if (FTSingleWayRuleValues != null)
                    {
                        int length = value.Length;
                        if (length != FTSingleWayRuleValues.Count)
                        {
                            dirty = false;
                        }
                        else
                        {
                            // Element comparison is ordinal and order-sensitive; ["A","B"] over
                            // ["B","A"] counts as a change.
                            for (int i = 0; i < length; i++)
                            {
                                if (value[i] != m_FTSingleWayRuleValues[i])
                                {
                                    dirty = false;
                                    break;
                                }
                            }
                        }
                    }
                    if (FTSingleWayRuleValues != null && dirty)
                    {
                        return;
                    }

                    if (FTSingleWayRuleValues == null)
                    {
                        m_FTSingleWayRuleValues = new List<string>();
                    }
                    // The list is reused and refilled, so the stored values are a copy of the
                    // caller's array.
                    m_FTSingleWayRuleValues.Clear();
                    m_FTSingleWayRuleValues.AddRange(value);
                }
                else
                {
                    if (m_FTSingleWayRuleValues == null)
                    {
                        return;
                    }

                    m_FTSingleWayRuleValues = null;
                }
                m_needSet = true;
                m_needToCreateAdjMatric = true;
            }
        }

        /// <summary>
        /// 弧段反向之内的分析的值。
        /// </summary>
        
        public string[] TFSingleWayRuleValues
        {
            // Each read returns a new array or null.
            get
            {
                string[] ret = null;
                if (m_TFSingleWayRuleValues != null)
                {
                    ret = m_TFSingleWayRuleValues.ToArray();
                }
                return ret;
            }
            set
            {
                // Follows the FTSingleWayRuleValues rules: empty or null clears, a matching
                // ordered sequence is ignored, and anything else replaces the list.
                if (value != null && value.Length != 0)
                {
                    bool dirty = true;
                    List<string> TFSingleWayRuleValues = m_TFSingleWayRuleValues;
                    if (TFSingleWayRuleValues != null)
                    {
                        int length = value.Length;
                        if (length != TFSingleWayRuleValues.Count)
                        {
                            dirty = false;
                        }
                        else
                        {
                            for (int i = 0; i < length; i++)
                            {
                                if (value[i] != m_TFSingleWayRuleValues[i])
                                {
                                    dirty = false;
                                    break;
                                }
                            }
                        }
                    }
                    if (TFSingleWayRuleValues != null && dirty)
                    {
                        return;
                    }

                    if (TFSingleWayRuleValues == null)
                    {
                        m_TFSingleWayRuleValues = new List<string>();
                    }
                    m_TFSingleWayRuleValues.Clear();
                    m_TFSingleWayRuleValues.AddRange(value);
                }
                else
                {
                    if (m_TFSingleWayRuleValues == null)
                    {
                        return;
                    }

                    m_TFSingleWayRuleValues = null;
                }
                m_needSet = true;
                m_needToCreateAdjMatric = true;
            }
        }

        /// <summary>
        /// 禁止通行的分析值。
        /// </summary>
        
        public string[] ProhibitedWayRuleValues
        {
            // Each read returns a new array or null.
            get
            {
                string[] ret = null;
                if (m_prohibitedWayRuleValues != null)
                {
                    ret = m_prohibitedWayRuleValues.ToArray();
                }
                return ret;
            }
            set
            {
                // Same rules as the other rule-value setters, applied to the prohibited values.
                if (value != null && value.Length != 0)
                {
                    bool dirty = true;
                    List<string> prohibitedWayRuleValues = m_prohibitedWayRuleValues;
                    if (prohibitedWayRuleValues != null)
                    {
                        int length = value.Length;
                        if (length != prohibitedWayRuleValues.Count)
                        {
                            dirty = false;
                        }
                        else
                        {
                            for (int i = 0; i < length; i++)
                            {
                                if (value[i] != m_prohibitedWayRuleValues[i])
                                {
                                    dirty = false;
                                    break;
                                }
                            }
                        }
                    }
                    if (prohibitedWayRuleValues != null && dirty)
                    {
                        return;
                    }

                    if (prohibitedWayRuleValues == null)
                    {
                        m_prohibitedWayRuleValues = new List<string>();
                    }
                    m_prohibitedWayRuleValues.Clear();
                    m_prohibitedWayRuleValues.AddRange(value);
                }
                else
                {
                    if (m_prohibitedWayRuleValues == null)
                    {
                        return;
                    }

                    m_prohibitedWayRuleValues = null;
                }
                m_needSet = true;
                m_needToCreateAdjMatric = true;
            }
        }

        /// <summary>
        /// 双向通行的分析值。
        /// </summary>
        
        public string[] TwoWayRuleValues
        {
            // Each read returns a new array or null.
            get
            {
                string[] ret = null;
                if (m_twoWayRuleValues != null)
                {
                    ret = m_twoWayRuleValues.ToArray();
                }
                return ret;
            }
            set
            {
                // Same rules as the other rule-value setters, applied to the two-way values.
                if (value != null && value.Length != 0)
                {
                    bool dirty = true;
                    List<string> twoWayRuleValues = m_twoWayRuleValues;
                    if (twoWayRuleValues != null)
                    {
                        int length = value.Length;
                        if (length != twoWayRuleValues.Count)
                        {
                            dirty = false;
                        }
                        else
                        {
                            for (int i = 0; i < length; i++)
                            {
                                if (value[i] != m_twoWayRuleValues[i])
                                {
                                    dirty = false;
                                    break;
                                }
                            }
                        }
                    }
                    if (twoWayRuleValues != null && dirty)
                    {
                        return;
                    }

                    if (twoWayRuleValues == null)
                    {
                        m_twoWayRuleValues = new List<string>();
                    }
                    m_twoWayRuleValues.Clear();
                    m_twoWayRuleValues.AddRange(value);
                }
                else
                {
                    if (m_twoWayRuleValues == null)
                    {
                        return;
                    }

                    m_twoWayRuleValues = null;
                }
                m_needSet = true;
                m_needToCreateAdjMatric = true;
            }
        }

        /// <summary>
        /// 弧段过滤器。
        /// </summary>
        
        public string EdgeFilter
        {
            get
            {
                return m_edgeFilter;
            }
            set
            {
                // Any ordinal text difference, including added spaces, counts as a change; the
                // filter text is stored as given with no parsing.
                if (m_edgeFilter != value)
                {
                    m_edgeFilter = value;
                    m_needSet = true;
                    m_needToCreateAdjMatric = true;
                }
            }
        }

        /// <summary>
        /// 转向权重的数据集
        /// </summary>
        
        internal unsafe DatasetVector TurnDataset
        {
            get
            {
                return m_turnDataset;
            }
            set
            {
                // Clearing path: null replaces a held turn dataset and raises m_needSet and
                // m_needToCreateTRN, leaving the adjacency flag alone.
                if (value == null && m_turnDataset != null)
                {
                    m_turnDataset = value;
                    m_needSet = true;
                    m_needToCreateTRN = true;
                }
                else
                {
                    // Reached when value is non-null or when both are null; in the latter case the
                    // m_turnDataset == null test short-circuits, so null is stored again and the
                    // flags are raised. For a non-null value, the dataset counts as unchanged only
                    // when Name and Datasource match.
                    if (m_turnDataset == null ||
                        m_turnDataset.Name != value.Name ||
                        m_turnDataset.Datasource != value.Datasource)
                    {
                        m_turnDataset = value;
                        m_needSet = true;
                        m_needToCreateTRN = true;
                    }

                    // This check runs whether or not the dataset was replaced. A held dataset
                    // whose ugcHandle is null makes the owning analyst delete its TRN, which
                    // relies on m_transportation being set by the internal constructor.
                    DatasetVector turnDataset = m_turnDataset;
                    if (turnDataset != null && turnDataset.ugcHandle == null)
                    {
                        m_transportation.DeleteTRN();
                    }
                }
            }
        }

        /// <summary>
        /// 构建拓扑节点的ID字段名称.是转向权重数据集上的换乘点ID值.
        /// </summary>
        
        internal string TurnNodeIDField
        {
            get
            {
                return m_turnNodeIDField;
            }
            set
            {
                // Turn-field changes raise m_needSet and m_needToCreateTRN but not the adjacency
                // flag. The value is not validated, so null is accepted.
                if (m_turnNodeIDField != value)
                {
                    m_turnNodeIDField = value;
                    m_needSet = true;
                    m_needToCreateTRN = true;
                }
            }
        }

        /// <summary>
        /// 转向表进入段ID
        /// </summary>
        
        internal string TurnFEdgeIDField
        {
            get
            {
                return m_turnFEdgeIDField;
            }
            set
            {
                // Same ordinal change check and flags as TurnNodeIDField.
                if (m_turnFEdgeIDField != value)
                {
                    m_turnFEdgeIDField = value;
                    m_needSet = true;
                    m_needToCreateTRN = true;
                }
            }
        }

        /// <summary>
        /// 转向表离开段ID
        /// </summary>
        
        internal string TurnTEdgeIDField
        {
            get
            {
                return m_turnTEdgeIDField;
            }
            set
            {
                // Same ordinal change check and flags as TurnNodeIDField.
                if (m_turnTEdgeIDField != value)
                {
                    m_turnTEdgeIDField = value;
                    m_needSet = true;
                    m_needToCreateTRN = true;
                }
            }
        }

        /// <summary>
        /// 转向权重值的字段.
        /// </summary>
        
        internal string[] TurnWeightFields
        {
            // Returns a copy or null, never the list itself.
            get
            {
                string[] ret = null;
                if (m_turnWeightFields != null)
                {
                    ret = m_turnWeightFields.ToArray();
                }
                return ret;
            }
            set
            {
                // Null handling matches BarrierNodes rather than the rule-value setters: null
                // clears, an empty array is stored as an empty list, and a matching ordered
                // sequence returns without flagging.
                if (value == null)
                {
                    if (m_turnWeightFields == null)
                    {
                        return;
                    }

                    m_turnWeightFields = null;
                }
                else
                {
                    bool dirty = true;
                    List<string> turnWeightFields = m_turnWeightFields;
                    if (turnWeightFields != null)
                    {
                        int length = value.Length;
                        if (length != turnWeightFields.Count)
                        {
                            dirty = false;
                        }
                        else
                        {
                            for (int i = 0; i < length; i++)
                            {
                                if (value[i] != m_turnWeightFields[i])
                                {
                                    dirty = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (turnWeightFields != null && dirty)
                    {
                        return;
                    }

                    if (turnWeightFields == null)
                    {
                        m_turnWeightFields = new List<string>();
                    }
                    m_turnWeightFields.Clear();
                    m_turnWeightFields.AddRange(value);
                }
                // Raises the TRN flag rather than the adjacency flag, as the other turn settings
                // do.
                m_needSet = true;
                m_needToCreateTRN = true;
            }
        }

        #endregion
    }
}
