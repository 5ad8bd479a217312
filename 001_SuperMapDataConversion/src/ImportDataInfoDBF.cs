/*
 * Describes a DBF table source for import. It reports the dataset type and record count from the
 * native feature class definition held by the base, and it lets callers read the source and target
 * field lists and replace the target list. Every member first checks that definition pointer and
 * treats null as disposed. SetTargetFieldInfos rebuilds the native target list from the handles of
 * the managed FieldInfo objects, then calls base Init once the new list is in place.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Data.Conversion
{
    public class ImportDataInfoDBF : ImportDataInfo
    {
        internal unsafe ImportDataInfoDBF(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
            : base(pUGFeatureClassDefn)
        {
        }
        public unsafe SuperMap.Data.DatasetType DatasetType
        {
            get
            {
                // The pointer is read into a local once, so the null check and the native call see
                // the same value.
                UGC.UGFeatureClassDefn* classDef = this.m_pUGFeatureClassDefn;
                if (classDef == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoDBF", RS.GetString(RS.HasDisposed));
                }
                // The native type code is passed through DatasetTypeConvertor to give the public
                // DatasetType.
                return DatasetTypeConvertor.ToDatasetType(Module1.GetDatasetType(classDef));
            }
        }
        public unsafe int RecordCount
        {
            get
            {
                UGC.UGFeatureClassDefn* classDef = this.m_pUGFeatureClassDefn;
                if (classDef == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoDBF", RS.GetString(RS.HasDisposed));
                }
                return Module1.GetRecordCount(classDef);
            }
        }
        public unsafe FieldInfo[] GetSourceFieldInfos()
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoDBF", RS.GetString(RS.HasDisposed));
            }
            return base.GetSourceFieldInfos_base();
        }
        public unsafe FieldInfo[] GetTargetFieldInfos()
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoDBF", RS.GetString(RS.HasDisposed));
            }
            return base.GetTargetFieldInfos_base();
        }
        public unsafe void SetTargetFieldInfos(FieldInfo[] fieldinfos)
        {
            OGDC.OgdcFieldInfo* infoMe;
            OGDC.OgdcFieldInfo* info;
            OGDC.OgdcFieldInfo* pInfo;
            UGC.UGFeatureClassDefn* classDef = this.m_pUGFeatureClassDefn;
            if (classDef == null)
            {
                throw new ObjectDisposedException("ImportDataInfoDBF", RS.GetString(RS.HasDisposed));
            }
            // A null array throws NullReferenceException here, after the disposed check but before
            // the native list is reset.
            int length = fieldinfos.Length;
            // The native list is cleared first, so it ends up holding exactly the passed entries
            // in array order; an empty array leaves it empty.
            Module1.ResetFieldInfos(classDef);
            for (int i = 0; i < length; i++)
            {
                pInfo = (OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle;
                info = (OGDC.OgdcFieldInfo*)Module1.@new(608ul);
                // This stays false if ConstructFieldInfo throws, and the finally then frees the
                // raw block so it is not leaked.
                bool constructed = false;
                try
                {
                    if (info != null)
                    {
                        infoMe = Module1.ConstructFieldInfo(info);
                    }
                    else
                    {
                        infoMe = null;
                    }
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete((void*)info);
                    }
                }
                // The caller's native field info, reached through its handle, is copied into the
                // temporary before the temporary is added to the definition.
                Module1.CopyFieldInfo(infoMe, pInfo);
                Module1.AddFieldInfo(this.m_pUGFeatureClassDefn, infoMe);
                // The temporary is finished and freed on each pass, right after it has been added.
                if (infoMe != null)
                {
                    Module1.FinishFieldInfo(infoMe);
                    Module1.delete((void*)infoMe);
                }
            }
            base.Init();
        }
    }
}
