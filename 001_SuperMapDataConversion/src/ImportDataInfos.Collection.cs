/*
 * Holds the ImportDataInfo entries found in a source, each paired with a bool that callers set and
 * read by index. One internal constructor wraps a workspace source in a single ImportDataInfoWOR.
 * The other wraps a raster source in a single entry made by
 * ImportDataInfo.CreateUGCManagedInstance. Two flags record which kind is present:
 * m_isRasterDisposed is false only for the raster case, and m_isWORDisposed is false only for the
 * workspace case. Every public member checks IsDisposed first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using SuperMap.Data;
namespace SuperMap.Data.Conversion
{
    public partial class ImportDataInfos : IEnumerable
    {
        private unsafe UGC.UGFeatureClassInfos* m_pUGFeatureClassInfos;
        private unsafe UGC.RasterInfos* m_pRasterInfos;
        private bool m_isRasterDisposed;
        private bool m_isWORDisposed;
        private List<ImportDataInfo> m_importDataInfos;
        /// <summary>
        /// Keyed by the info object itself; both constructors start the one entry at false.
        /// </summary>
        private Dictionary<ImportDataInfo, bool> m_dictionary;
        internal unsafe ImportDataInfos(ImportSettingWOR importSettingWOR, string sourceFile, OGDC.ao* mapNames, OGDC.ao* datasetNames)
        {
            this.m_pUGFeatureClassInfos = null;
            // Marks that no raster is held, so IsRaster returns false for a workspace collection.
            this.m_isRasterDisposed = true;
            this.m_isWORDisposed = false;
            this.m_importDataInfos = new List<ImportDataInfo>(1);
            this.m_dictionary = new Dictionary<ImportDataInfo, bool>(1);
            ImportDataInfoWOR importDataInfoWOR = new ImportDataInfoWOR(importSettingWOR, sourceFile, mapNames, datasetNames);
            this.m_importDataInfos.Add(importDataInfoWOR);
            this.m_dictionary[this.m_importDataInfos[0]] = false;
        }
        internal unsafe ImportDataInfos(UGC.RasterInfo* pRasterInfo, string sourceFile, FileType dataInfoType, string targetName, string targetNamePrefix)
        {
            this.m_pUGFeatureClassInfos = null;
            // The reverse of the workspace constructor: a raster is present and no workspace is.
            this.m_isRasterDisposed = false;
            this.m_isWORDisposed = true;
            this.m_importDataInfos = new List<ImportDataInfo>(1);
            this.m_dictionary = new Dictionary<ImportDataInfo, bool>(1);
            ImportDataInfo importDataInfo = ImportDataInfo.CreateUGCManagedInstance(pRasterInfo, sourceFile, dataInfoType, targetName, targetNamePrefix);
            this.m_importDataInfos.Add(importDataInfo);
            this.m_dictionary.Add(importDataInfo, false);
        }
        internal unsafe UGC.UGFeatureClassInfos* ugcVectorHandle
        {
            get
            {
                return this.m_pUGFeatureClassInfos;
            }
        }
        internal unsafe UGC.RasterInfos* ugcRasterHandle
        {
            get
            {
                return this.m_pRasterInfos;
            }
        }
        internal unsafe bool IsDisposed
        {
            get
            {
                // The collection is disposed only when the vector pointer is null and both the
                // raster and the workspace flags are set; any one still live keeps it usable.
                return (this.m_pUGFeatureClassInfos == null && this.m_isRasterDisposed && this.m_isWORDisposed) ? true : false;
            }
        }
        internal bool IsRaster()
        {
            return this.m_isRasterDisposed == false;
        }
        public void SetImportState(int index, bool excludeDataInfo)
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException("ImportDataInfos", RS.GetString(RS.HasDisposed));
            }
            // The index is resolved through the list, so an out-of-range index throws
            // ArgumentOutOfRangeException before the dictionary is touched.
            this.m_dictionary[this.m_importDataInfos[index]] = excludeDataInfo;
        }
        public bool GetImportState(int index)
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException("ImportDataInfos", RS.GetString(RS.HasDisposed));
            }
            return this.m_dictionary[this.m_importDataInfos[index]];
        }
        public int Count
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfos", RS.GetString(RS.HasDisposed));
                }
                return this.m_importDataInfos.Count;
            }
        }
        public ImportDataInfo this[int index]
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfos", RS.GetString(RS.HasDisposed));
                }
                return this.m_importDataInfos[index];
            }
        }
        public virtual IEnumerator GetEnumerator()
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException("ImportDataInfos", RS.GetString(RS.HasDisposed));
            }
            return this.m_importDataInfos.GetEnumerator();
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Only the finalizer path does work here, through OnFinalize; a call with disposing
            // true leaves everything as it is.
            if (!disposing)
            {
                this.OnFinalize();
            }
        }
    }
}
