/*
 * Lets callers read the dataset type and record count of the native feature-class definition held
 * by the base ImportDataInfo, and reshape its target fields before import. Every public member
 * first treats a null m_pUGFeatureClassDefn as disposal and throws ObjectDisposedException. It
 * then delegates to the base's _base helpers or to Module1. SetTargetFieldInfos has its own native
 * logic: it resets the fields, adds a freshly built native copy of each supplied field, frees each
 * copy, then calls Init.
 */
namespace SuperMap.Data.Conversion
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using OGDC;
	using UGC;

    public class ImportDataInfoMIF : ImportDataInfo
    {
        public unsafe DatasetType DatasetType
        {
            get
            {
                UGFeatureClassDefn* pUGFeatureClassDefn = base.m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoMIF", RS.GetString(RS.HasDisposed));
                }
                return DatasetTypeConvertor.ToDatasetType(Module1.GetDatasetType(pUGFeatureClassDefn));
            }
        }

        public unsafe int RecordCount
        {
            get
            {
                UGFeatureClassDefn* pUGFeatureClassDefn = base.m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoMIF", RS.GetString(RS.HasDisposed));
                }
                return Module1.GetRecordCount(pUGFeatureClassDefn);
            }
        }

        internal unsafe ImportDataInfoMIF(UGFeatureClassDefn* pUGFeatureClassDefn) : base(pUGFeatureClassDefn)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ChangeFieldName(string sourceFieldName, string targetFieldName)
        {
            this.VerifyNotDisposed();
            return base.ChangeFieldName_base(sourceFieldName, targetFieldName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ExchangeFieldOrder(string fieldName1, string fieldName2)
        {
            this.VerifyNotDisposed();
            return base.ExchangeFieldOrder_base(fieldName1, fieldName2);
        }

        public unsafe FieldInfo[] GetSourceFieldInfos()
        {
            this.VerifyNotDisposed();
            return base.GetSourceFieldInfos_base();
        }

        public unsafe FieldInfo[] GetTargetFieldInfos()
        {
            this.VerifyNotDisposed();
            return base.GetTargetFieldInfos_base();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetImportFieldState(string fieldName, [MarshalAs(UnmanagedType.U1)] bool excludeField)
        {
            this.VerifyNotDisposed();
            return base.SetImportFieldState_base(fieldName, excludeField);
        }

        public unsafe void SetTargetFieldInfos(FieldInfo[] fieldinfos)
        {
			UGFeatureClassDefn* pUGFeatureClassDefn = m_pUGFeatureClassDefn;
			if (pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoMIF", RS.GetString(RS.HasDisposed));
			}

			// The length is read before ResetFieldInfos, so a null array throws before any native
			// state changes. An empty array still resets the fields and reaches Init.
			int length = fieldinfos.Length;
			Module1.ResetFieldInfos(pUGFeatureClassDefn);
			for (int index = 0; index < length; index++)
			{
				// Each FieldInfo's ugcHandle is reinterpreted as the native field to copy from.
				// This method only reads that source and never frees it.
				OgdcFieldInfo* sourceFieldInfo = (OgdcFieldInfo*)((fieldinfos[index].ugcHandle).ToPointer());
				// A 608-byte block is allocated per field and constructed in place as the
				// temporary target.
				OgdcFieldInfo* memory = (OgdcFieldInfo*)(Module1.@new(608));
				OgdcFieldInfo* targetFieldInfo;
				bool constructed = false;
				try
				{
					if (memory == null)
					{
						targetFieldInfo = null;
					}
					else
					{
						targetFieldInfo = Module1.ConstructFieldInfo(memory);
					}
					constructed = true;
				}
				finally
				{
					// constructed stays false only if ConstructFieldInfo throws. The raw block is
					// then released before the exception propagates.
					if (!constructed)
					{
						Module1.delete(memory);
					}
				}
				Module1.CopyFieldInfo(targetFieldInfo, sourceFieldInfo);
				Module1.AddFieldInfo(m_pUGFeatureClassDefn, targetFieldInfo);
				// The temporary is finished and freed on every pass after AddFieldInfo returns,
				// whatever AddFieldInfo did with it.
				if (targetFieldInfo != null)
				{
					Module1.FinishFieldInfo(targetFieldInfo);
					Module1.delete(targetFieldInfo);
				}
			}
			// Init runs once, after all fields are added, not per field.
			Init();
        }

        /// <summary>
        /// Shared guard for the wrappers; a null definition pointer marks the object as disposed.
        /// </summary>
        private unsafe void VerifyNotDisposed()
        {
            if (base.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoMIF", RS.GetString(RS.HasDisposed));
            }
        }
    }
}
