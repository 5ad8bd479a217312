/*
 * Guards the 3D network-building operations with a license and reports their progress. The static
 * constructor obtains a single License from Toolkit, and VerifyLicense checks that license under a
 * lock, throwing on failure. Progress is raised through OnStepped to subscribers of the Stepped
 * event, with a null sender. FixRingEdgeErrors checks the network dataset, then passes it on to an
 * overload along with the node, from-node, to-node and ID field names resolved by field sign.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;
using License = SuperMap.Data.License;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Threading;

namespace SuperMap.Realspace.NetworkAnalyst
{
    /// <summary>
    /// 三维网络环检查关线类。
    /// </summary>
    public static partial class NetworkBuilder3D
    {
        /// <summary>
        /// Shared by every caller of the class; it is assigned once, in the static constructor.
        /// </summary>
        private static License sm_license;
        /// <summary>
        /// Runs once before the class is first used, asking Toolkit for the realspace
        /// network-analyst product types and verifying a license for them.
        /// </summary>
        static NetworkBuilder3D()
        {
            List<ProductType> licenseTypes = new List<ProductType>();
            licenseTypes.AddRange(Toolkit.GetRealspaceNetworkAnalystLicenses());
            sm_license = Toolkit.VerifyLicense(licenseTypes.ToArray());
        }
        private static void VerifyLicense()
        {
            // Locks on the shared license object so that concurrent callers run Verify one at a
            // time.
            Monitor.Enter(sm_license);
            int result = sm_license.Verify();
            Monitor.Exit(sm_license);

            // Any nonzero result is a failed check; the code is turned into a readable message for
            // the LicenseException.
            if (result != 0)
            {
                string message = License.GetErrorMessage(result);
                throw new LicenseException(typeof(License), sm_license, message);
            }
        }

        /// <summary>
        /// 三维环检查进度。
        /// </summary>
        /// <param name="args">返回的进度信息。</param>
        internal static void OnStepped(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                // The sender is null because the class is static and has no instance to pass.
                m_stepped(null, args);
            }
        }


        private static SteppedEventHandler m_stepped;

        /// <summary>
        /// <para>获取进度接收事件处理。</para>
        /// </summary>
        /// <since>7.0.0</since>
        public static event SteppedEventHandler Stepped
        {
            add
            {
                // Delegate.Combine and Delegate.Remove build a new multicast delegate, so handlers
                // are appended in order and removal drops the last matching one.
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
            }
            remove
            {
                m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
            }
        }
        /// <summary>
        ///  删除错误关线。
        /// </summary>
        /// <param name="networkDataset">三维网络数据集。</param>
        /// <param name="errorIDs">错误结点的ID集合。</param>
        /// <returns>删除错误关线是否成功。</returns>
        /// <since>7.0.0</since>
        public static unsafe bool FixRingEdgeErrors(DatasetVector networkDataset, ICollection<int> errorIDs)
        {
            // Checks run in order: null dataset, disposed dataset (no native handle), then any
            // type other than Network3D.
            if (networkDataset == null)
            {
                throw new ArgumentNullException("networkDataset", RS.GetString(RS.ArgumentIsNull));
            }
            else if (networkDataset.ugcHandle == null)
            {
                throw new ObjectDisposedException("networkDataset", RS.GetString(RS.HasDisposed));
            }
            else if (networkDataset.Type != DatasetType.Network3D)
            {
                throw new ArgumentException(RS.GetString(RS.UnsupportedType), "networkDataset");
            }

            // The node, from-node and to-node field names are looked up on the network dataset,
            // while the ID field name is looked up on its ChildDataset.
            return FixRingEdgeErrors(networkDataset, errorIDs, networkDataset.GetFieldNameBySign(FieldSign.NodeID),
                networkDataset.GetFieldNameBySign(FieldSign.FNodeID), networkDataset.GetFieldNameBySign(FieldSign.TNodeID),
                networkDataset.ChildDataset.GetFieldNameBySign(FieldSign.ID));
        }
    }


}
