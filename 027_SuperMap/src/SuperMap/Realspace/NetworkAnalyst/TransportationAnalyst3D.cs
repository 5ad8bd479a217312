/*
 * Wraps native network-analyst and 3D path-analyst pointers for 3D transportation analysis,
 * steered by a TransportationAnalystSetting3D. The setting carries flags for pending native work,
 * such as applying settings, building the adjacency matrix and building the turn relation, and
 * IsLoadModelNeeded reports whether any of them is still set. Load verifies the license, applies
 * the settings through SetSettingToUGC, then builds the adjacency matrix and the turn relation,
 * clearing each flag once that step succeeds. CheckSetting checks the dataset type and field names
 * in the setting, throwing on the first problem. A null m_pNetworkAnalyst is treated as disposed,
 * and both Dispose and the finalizer release native resources through ReleaseResources.
 */
using System;
using System.Text;
using System.Security;
using System.ComponentModel;
using SuperMap.Data;
using License = SuperMap.Data.License;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Realspace.NetworkAnalyst
{
    /// <summary>
    ///  三维交通网络分析类。
    /// </summary>
    /// <remarks>
    /// <para>三维交通网络分析对象。</para>
    /// </remarks>
    /// <seealso cref="TransportationAnalystSetting3D"/>
    public partial class TransportationAnalyst3D : IDisposable
    {
        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization, and
        /// releases native resources through Destroy.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        ~TransportationAnalyst3D()
        {
            Destroy();
        }

        /// <summary>
        /// Native analyst handle; members that check it throw ObjectDisposedException when it is
        /// null.
        /// </summary>
        private unsafe UGC.UGNetworkAnalyst* m_pNetworkAnalyst;
        /// <summary>
        /// Native 3D path analyst returned as-is by the internal ugcHandle property.
        /// </summary>
        private unsafe UGC.UGPathAnalyst3D* m_pUGPathAnalyst;
        /// <summary>
        /// Holds the field names and the pending-work flags read by CreateAdjMatrix, CreateTRN and
        /// IsLoadModelNeeded.
        /// </summary>
        private TransportationAnalystSetting3D m_analystSetting;
        private License m_license;

        private unsafe bool CreateAdjMatrix()
        {
            // Clears earlier errors so that Toolkit.GetLastError reports only a failure from this
            // native call.
            Toolkit.ClearErrors();
            if (m_analystSetting.IsNeedToCreateAdjMatric)
            {
                // A nonzero native result means success and the matrix is marked as built. A zero
                // result sets the flag back to pending, so the next Load tries again, and throws
                // with the native error text. This method therefore returns true or throws, and
                // never returns false.
                if (UGC.UGNetworkAnalyst.UGNetworkAnalyst_CreateAdjMatrix(m_pNetworkAnalyst) != 0)
                {
                    m_analystSetting.HasCreateAdjMatric();
                    return true;
                }
                else
                {
                    m_analystSetting.NeedToCreateAdjMatric();
                    throw new ArgumentException(Toolkit.GetLastError());
                }
            }
            else
            {
                // Nothing is pending, so the setting is marked as built and the call succeeds.
                m_analystSetting.HasCreateAdjMatric();
                return true;
            }
        }
        //创建转向表关联关系
        private unsafe bool CreateTRN()
        {
            bool result = true;
            // Only does work when the turn relation is flagged as pending; otherwise it returns
            // true untouched.
            if (m_analystSetting.IsNeedToCreateTRN)
            {
                // With a live turn dataset the relation is built natively. On failure it returns
                // false at once, leaving the flag pending.
                if (m_analystSetting.TurnDataset != null && m_analystSetting.TurnDataset.ugcHandle != null)
                {
                    result = UGC.UGNetworkAnalyst.UGNetworkAnalyst_CreateTRN(m_pNetworkAnalyst) != 0;
                    if (!result)
                    {
                        return result;
                    }
                }
                else
                {
                    // Without a usable turn dataset, any existing native turn relation is removed,
                    // and this still counts as success.
                    UGC.UGNetworkAnalyst.UGNetworkAnalyst_DeleteTRN(m_pNetworkAnalyst);
                }
                m_analystSetting.HasCreateTRN();
            }
            return result;
        }
        /// <summary>
        /// Every field check is case-insensitive. The node ID field is looked up on the child
        /// dataset, while the edge, from-node and to-node fields are looked up on the network
        /// dataset itself.
        /// </summary>
        private unsafe void CheckSetting()
        {
            if (m_analystSetting.NetworkDataset == null)
            {
                throw new ArgumentNullException("AnalystSetting3D.NetworkDataset", RS.GetString(RS.ArgumentIsNull));
            }
            if (m_analystSetting.NetworkDataset.ugcHandle == null)
            {
                throw new ObjectDisposedException("AnalystSetting3D.NetworkDataset", RS.GetString(RS.HasDisposed));
            }
            if (m_analystSetting.NetworkDataset.Type != DatasetType.Network3D)
            {
                throw new ArgumentException(RS.GetString(RS.UnsupportedType), "AnalystSetting.NetworkDataset.Type");
            }

            var nodeIDFieldInfos = m_analystSetting.NetworkDataset.ChildDataset.FieldInfos;

            //检查NodeID
            bool isConValue = false;
            foreach (FieldInfo fieldInfo in nodeIDFieldInfos)
            {
                // Scans every field and keeps true once any name matches, for example "NodeID"
                // against a field named "NODEID".
                isConValue = 0 == string.Compare(fieldInfo.Name, m_analystSetting.NodeIDField, true) ? true : isConValue;
            }
            if (!isConValue)
            {
                throw new ArgumentException(RS.GetString(RS.ArgumentInvalid), "AnalystSetting.NodeIDField");
            }

            //检测EdgeID
            CheckField(m_analystSetting.NetworkDataset, m_analystSetting.EdgeIDField, "AnalystSetting.EdgeIDField");
            //检测FNodeID
            CheckField(m_analystSetting.NetworkDataset, m_analystSetting.FNodeIDField, "AnalystSetting.FNodeIDField");
            //检测TNodeID
            CheckField(m_analystSetting.NetworkDataset, m_analystSetting.TNodeIDField, "AnalystSetting.TNodeIDField");

            //检测转向表
            DatasetVector turnDataset = m_analystSetting.TurnDataset;
            // The turn dataset is optional. When one is set, it must be tabular, its three turn
            // fields must be non-blank and present, and each turn weight field must exist in it.
            if (turnDataset != null)
            {
                if (turnDataset.Type != DatasetType.Tabular)
                {
                    throw new ArgumentException(RS.GetString(RS.UnsupportedType), "AnalystSetting.TurnDataset.Type");
                }

                if (m_analystSetting.TurnNodeIDField == null || m_analystSetting.TurnNodeIDField.Trim().Length == 0)
                {
                    throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "AnalystSetting.TurnNodeIDField");
                }

                if (m_analystSetting.TurnFEdgeIDField == null || m_analystSetting.TurnFEdgeIDField.Trim().Length == 0)
                {
                    throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "AnalystSetting.TurnFEdgeIDField");
                }

                if (m_analystSetting.TurnTEdgeIDField == null || m_analystSetting.TurnTEdgeIDField.Trim().Length == 0)
                {
                    throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "AnalystSetting.TurnTEdgeIDField");
                }

                CheckField(turnDataset, m_analystSetting.TurnFEdgeIDField, "AnalystSetting.TurnFEdgeIDField");
                CheckField(turnDataset, m_analystSetting.TurnNodeIDField, "AnalystSetting.TurnNodeIDField");
                CheckField(turnDataset, m_analystSetting.TurnTEdgeIDField, "AnalystSetting.TurnTEdgeIDField");
                foreach (var turnWeightField in m_analystSetting.TurnWeightFields)
                {
                    // The parameter name in the exception is "AnalystSetting." followed by the
                    // missing weight field's name.
                    CheckField(turnDataset, turnWeightField, "AnalystSetting." + turnWeightField);
                }
            }

            //检查权值字段
            var weightFieldInfos = m_analystSetting.WeightFieldInfos;
            // At least one weight field info is required; a null or empty collection is rejected.
            if (weightFieldInfos == null || weightFieldInfos.Count == 0)
            {
                throw new ArgumentException(RS.GetString(RS.MustGreaterThanZero), "AnalystSetting.WeightFieldInfos.Count");
            }
        }

        /// <summary>
        /// Throws ArgumentException, with the given text as the parameter name, when no field of
        /// the dataset matches fieldName case-insensitively.
        /// </summary>
        private void CheckField(DatasetVector datasetVector, string fieldName, string exception)
        {
            var fieldInfos = datasetVector.FieldInfos;
            bool isConValue = false;
            foreach (FieldInfo fieldInfo in fieldInfos)
            {
                isConValue = 0 == string.Compare(fieldInfo.Name, fieldName, true) ? true : isConValue;
            }
            if (!isConValue)
            {
                throw new ArgumentException(RS.GetString(RS.ArgumentInvalid), exception);
            }
        }

        /// <summary>
        /// Fails with ObjectDisposedException once the native analyst is gone; a nonzero Verify
        /// result becomes a LicenseException.
        /// </summary>
        private unsafe void VerifyLicense()
        {
            if (m_pNetworkAnalyst == null)
            {
                throw new ObjectDisposedException("TrafficTransferAnalyst", RS.GetString(RS.HasDisposed));
            }
            int result = m_license.Verify();
            if (result != 0)
            {
                string message = License.GetErrorMessage(result);
                throw new LicenseException(typeof(License), m_license, message);
            }
        }

        internal unsafe void DeleteTRN()
        {
            // Reads the handle into a local and does nothing once it is null.
            UGC.UGNetworkAnalyst* pNetworkAnalyst = m_pNetworkAnalyst;
            if(pNetworkAnalyst != null)
            {
                UGC.UGNetworkAnalyst.UGNetworkAnalyst_DeleteTRN(pNetworkAnalyst);
            }
        }

        internal unsafe bool IsLoadModelNeeded
        {
            get
            {
                if (m_pNetworkAnalyst == null)
                {
                    throw new ObjectDisposedException("TransportationAnalyst3D", RS.GetString(RS.HasDisposed));
                }
                byte result;

                // True when any of the three flags is set, meaning Load must run before the
                // current settings take effect natively.
                if (m_analystSetting.IsNeedToSet || m_analystSetting.IsNeedToCreateAdjMatric ||
                    m_analystSetting.IsNeedToCreateTRN)
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
                return result != 0;
            }
        }

        internal unsafe UGC.UGPathAnalyst3D* ugcHandle
        {
            get
            {
                return m_pUGPathAnalyst;
            }
        }

        private void Destroy()
        {
            ReleaseResources();
        }


        /// <summary>
        /// 三维交通网络分析资源管理配置对象。
        /// </summary>
        public unsafe TransportationAnalystSetting3D AnalystSetting
        {
            get
            {
                if (m_pNetworkAnalyst == null)
                {
                    throw new ObjectDisposedException("TransportationAnalyst3D", RS.GetString(RS.HasDisposed));
                }
                return m_analystSetting;
            }
            // The setter passes value to Reset on the existing setting object and never replaces
            // the field's reference.
            set
            {
                if (m_pNetworkAnalyst == null)
                {
                    throw new ObjectDisposedException("TransportationAnalyst3D", RS.GetString(RS.HasDisposed));
                }
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                m_analystSetting.Reset(value);
            }
        }

        /// <summary>
        /// 加载用于交通网络分析的模型对象。
        /// </summary>
        /// <returns>加载交通网络分析模型对象是否成功。</returns>
        /// <remarks>
        /// 在 AnalystSetting 设置完成必要的参数之后必须调用该加载方法，设置才能实际生效。
        /// </remarks>
        public unsafe bool Load()
        {
            if (m_pNetworkAnalyst == null)
            {
                throw new ObjectDisposedException("TransportationAnalyst3D", RS.GetString(RS.HasDisposed));
            }

            VerifyLicense();

            SetSettingToUGC();
            //邻接矩阵表需要根据配置的属性字段自动创建
            if (CreateAdjMatrix() && CreateTRN())
            {
                return true;
            }
            return false;
        }

        #region IDispose 成员
        /// <summary>
        /// Both branches release native resources the same way, so the finalizer and explicit
        /// disposal clean up alike.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
               ReleaseResources();
            }
            else
            {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);

            // Stops the finalizer from running ReleaseResources a second time after an explicit
            // Dispose.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
