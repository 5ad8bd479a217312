using System;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// ArcInfo Coverage 数据的结果信息类
    /// </summary>
    public class ImportDataInfoCoverage : ImportDataInfo
    {
        /// <summary>
        /// Wraps a feature class definition for a coverage source; unlike the other vector classes
        /// it exposes only field replacement.
        /// </summary>
        internal unsafe ImportDataInfoCoverage(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
            : base(pUGFeatureClassDefn)
        {
        }        

        /// <summary>
        /// 设置属性字段
        /// </summary>
        /// <param name="fieldinfos">指定的目标数据集中需要的字段集合</param>
        public unsafe void SetTargetFieldInfos(FieldInfo[] fieldinfos)
        {
            // The pointer is copied into a local so the null check and the native calls use the
            // same value.
            UGC.UGFeatureClassDefn* pFeatureClassDefn = this.m_pUGFeatureClassDefn;
            if (pFeatureClassDefn == null)
            {
                throw new System.ObjectDisposedException("ImportDataInfoCoverage", RS.GetString(RS.HasDisposed));
            }
            // A null array throws here, before the reset, so the current fields stay as they were.
            int fieldnum = fieldinfos.Length;

            // Clearing first means the array fully replaces the target fields, and an empty array
            // leaves none.
            Module1.ResetFieldInfos(pFeatureClassDefn);
            for (int i = 0; i < fieldnum; i++)
            {
                OGDC.OgdcFieldInfo* pfieldinfo = (OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle;
                // Raw storage sized for one native field info; it is freed in the finally block if
                // construction throws.
                OGDC.OgdcFieldInfo* pBuffer = (OGDC.OgdcFieldInfo*)Module1.@new(608ul);
                OGDC.OgdcFieldInfo* phFieldInfo;
                bool constructed = false;
                try
                {
                    phFieldInfo = pBuffer != null ? Module1.ConstructFieldInfo(pBuffer) : null;
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete((void*)pBuffer);
                    }
                }
                // A temporary copy is made so the caller's FieldInfo stays owned by the caller.
                Module1.CopyFieldInfo(phFieldInfo, pfieldinfo);
                Module1.AddFieldInfo(pFeatureClassDefn, phFieldInfo);
                // The temporary is released once it has been added, so the definition has to hold
                // its own copy.
                if (phFieldInfo != null)
                {
                    Module1.FinishFieldInfo(phFieldInfo);
                    Module1.delete((void*)phFieldInfo);
                }
            }
            // Managed field state is rebuilt from the new native definition so later lookups stay
            // current.
            this.Init();
        }
       
    }
}
