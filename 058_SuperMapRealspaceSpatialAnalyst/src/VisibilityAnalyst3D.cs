/*
 * Holds static state shared by 3D visibility operations. The static constructor obtains a license
 * once, and VerifyLicense re-checks it. The Scene property stores a Scene set by callers.
 * CheckTargetParameter validates the output datasource and dataset name before a result is
 * written. Because the fields are static, every caller in the process sees the same Scene and the
 * same license object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SuperMap.Data;
using License = SuperMap.Data.License;
using SuperMap.Realspace;
using System.ComponentModel;

namespace SuperMap.Realspace.SpatialAnalyst
{
    /// <summary>
    /// [!]该函数已过时
    /// 可见性分析
    /// </summary>
    [Obsolete]
    public static partial class VisibilityAnalyst3D
    {
        #region Licence相关

        static Scene m_scene;
        static License sm_license;

        /// <summary>
        /// Runs once before first use. It gathers the product types accepted for the
        /// spatial-analyst license and obtains a license object for them, which VerifyLicense
        /// checks each time it runs.
        /// </summary>
        static VisibilityAnalyst3D()
        {
            List<ProductType> list = new System.Collections.Generic.List<ProductType>();
            list.AddRange(SuperMap.Data.Toolkit.GetRealspaceSpatialAnalystLicenses());
            sm_license = SuperMap.Data.Toolkit.VerifyLicense(list.ToArray());
            m_scene = null;
        }

        private static void VerifyLicense()
        {
            // Verify runs under a lock on the shared license object, so concurrent callers do not
            // check it at the same time.
            System.Threading.Monitor.Enter(sm_license);
            int num = sm_license.Verify();
            System.Threading.Monitor.Exit(sm_license);
            // Zero means the license is valid. Any other code is turned into a message and raised
            // as LicenseException.
            if (0 != num)
            {
                string strErrorMsg = License.GetErrorMessage(num);
                throw new System.ComponentModel.LicenseException(typeof(License), sm_license, strErrorMsg);
            }
        }

        #endregion

        #region 内部方法

        /// <summary>
        /// 验证结果数据集信息
        /// </summary>
        /// <param name="sourceDataset"></param>
        /// <param name="targetDatasource"></param>
        /// <param name="strTargetDatasetName"></param>
        private unsafe static void CheckTargetParameter(Dataset sourceDataset, ref Datasource targetDatasource, ref string strTargetDatasetName)
        {       
            #region 验证结果数据源是否合法
            // The disposal check comes first, so a released datasource fails with
            // ObjectDisposedException before the name is examined. A null targetDatasource throws
            // NullReferenceException here.
            if (targetDatasource.ugcHandle == null)
            {
                throw new ObjectDisposedException("targetDatasource", RS.GetString(RS.HasDisposed));    
            }
            #endregion

            #region 验证结果数据集名称是否合法
            string strMsg = null;
            bool bValid = Toolkit.IsValidFieldInfoOrDatasetName(strTargetDatasetName, out strMsg);
            if (!bValid)
            {
                throw new ArgumentException(strMsg, "strTargetDatasetName");          
            }

            // A name that passes the format check but already exists in the target datasource is
            // also rejected, so an existing dataset is not reused as the result.
            if (targetDatasource.Datasets.Contains(strTargetDatasetName))
            {
                throw new ArgumentException(RS.GetString(RS.SpecifiednameAlreadyExist), "strTargetDatasetName");    
            }

            #endregion
        }

        #region 属性

        /// <summary>
        /// 获取或设置三维视场域
        /// </summary>
        public static Scene Scene
        {
            get
            {
                return VisibilityAnalyst3D.m_scene;   
            }
            set
            {
                VisibilityAnalyst3D.m_scene = value;   
            }
        }

        #endregion

        #endregion
    }
}
