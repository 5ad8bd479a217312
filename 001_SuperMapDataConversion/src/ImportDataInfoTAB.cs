/*
 * Wraps the base ImportDataInfo's native feature-class definition so callers can query its dataset
 * type and record count and edit how its fields are imported. Each public member refuses to work
 * once m_pUGFeatureClassDefn is null, throwing ObjectDisposedException. Field edits are passed to
 * the base's _base helpers. SetTargetFieldInfos rebuilds the field list natively: it resets it,
 * appends a temporary native copy of every given field, frees each copy, and finally calls Init.
 */
namespace SuperMap.Data.Conversion
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using OGDC;
	using UGC;

    public class ImportDataInfoTAB : ImportDataInfo
    {
        public unsafe DatasetType DatasetType
        {
            get
            {
                UGFeatureClassDefn* pUGFeatureClassDefn = base.m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoTAB", RS.GetString(RS.HasDisposed));
                }
                // The native type code is mapped to the managed DatasetType enum by
                // DatasetTypeConvertor.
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
                    throw new ObjectDisposedException("ImportDataInfoTAB", RS.GetString(RS.HasDisposed));
                }
                return Module1.GetRecordCount(pUGFeatureClassDefn);
            }
        }

        internal unsafe ImportDataInfoTAB(UGFeatureClassDefn* pUGFeatureClassDefn) : base(pUGFeatureClassDefn)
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
				throw new ObjectDisposedException("ImportDataInfoTAB", RS.GetString(RS.HasDisposed));
			}

			// Reading Length before ResetFieldInfos means a null array fails with no native
			// change. An empty array still resets and reinitializes.
			int length = fieldinfos.Length;
			Module1.ResetFieldInfos(pUGFeatureClassDefn);
			for (int index = 0; index < length; index++)
			{
				// The source native field comes from the element's ugcHandle. It is read here, not
				// owned.
				OgdcFieldInfo* sourceFieldInfo = (OgdcFieldInfo*)((fieldinfos[index].ugcHandle).ToPointer());
				// Each pass allocates a fresh 608-byte block and builds the temporary target in
				// it.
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
					// Reached with constructed false only when ConstructFieldInfo threw; the
					// unconstructed block is deleted so it does not leak.
					if (!constructed)
					{
						Module1.delete(memory);
					}
				}
				Module1.CopyFieldInfo(targetFieldInfo, sourceFieldInfo);
				Module1.AddFieldInfo(m_pUGFeatureClassDefn, targetFieldInfo);
				// After AddFieldInfo, the temporary is finished and deleted on each pass, so
				// nothing allocated in the loop is kept by this method.
				if (targetFieldInfo != null)
				{
					Module1.FinishFieldInfo(targetFieldInfo);
					Module1.delete(targetFieldInfo);
				}
			}
			// Called only once the whole list has been added.
			Init();
        }

        /// <summary>
        /// A null pointer is the disposed state; every wrapper calls this before delegating.
        /// </summary>
        private unsafe void VerifyNotDisposed()
        {
            if (base.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoTAB", RS.GetString(RS.HasDisposed));
            }
        }
    }
}
