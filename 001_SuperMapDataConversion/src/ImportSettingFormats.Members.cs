using System;
using SuperMap.Data;

namespace SuperMap.Data.Conversion
{
    // Members that the format settings' own Reset and constructors use and do not hold.

    public partial class ImportSettingCoverage
    {
        /// <summary>
        /// The spatial index to build on the imported datasets; kept as a reference.
        /// </summary>
        public unsafe SpatialIndexInfo SpatialIndex
        {
            get
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingCoverage", RS.GetString(RS.HasDisposed));
                }
                return this.m_spatialIndexInfo;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingCoverage", RS.GetString(RS.HasDisposed));
                }
                this.m_spatialIndexInfo = value;
            }
        }
    }

    public partial class ImportSettingGML
    {
        /// <summary>
        /// The spatial index to build on the imported datasets; kept as a reference.
        /// </summary>
        public unsafe SpatialIndexInfo SpatialIndex
        {
            get
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingGML", RS.GetString(RS.HasDisposed));
                }
                return this.m_spatialIndexInfo;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingGML", RS.GetString(RS.HasDisposed));
                }
                this.m_spatialIndexInfo = value;
            }
        }
    }

    public partial class ImportSettingSDERaster
    {
        /// <summary>
        /// Allocates the native parameters and writes the SDE connection into them.
        /// </summary>
        private unsafe void InitSDERasterParms(string strServer, string strDatabase, string strUser, string strPassword, string strPortName)
        {
            Initialize();
            Module1.SetSDEConnection(this.m_pUGImportParams, strServer, strDatabase, strUser, strPassword, strPortName);
        }
    }

    public partial class ImportSettingSDEVector
    {
        /// <summary>
        /// Allocates the native parameters and writes the SDE connection into them.
        /// </summary>
        private unsafe void InitSDEVectorParms(string strServer, string strDatabase, string strUser, string strPassword, string strPortName)
        {
            Initialize();
            Module1.SetSDEConnection(this.m_pUGImportParams, strServer, strDatabase, strUser, strPassword, strPortName);
        }
    }

    public partial class ImportDataInfos
    {
        /// <summary>
        /// On finalization the collection lets go of its entries and of the native lists, and
        /// counts as disposed from then on.
        /// </summary>
        private unsafe void OnFinalize()
        {
            this.m_pUGFeatureClassInfos = null;
            this.m_pRasterInfos = null;
            this.m_isRasterDisposed = true;
            this.m_isWORDisposed = true;
            this.m_importDataInfos = null;
            this.m_dictionary = null;
        }
    }
}
