/*
 * Wraps native import parameter blocks for several source formats in ImportSetting subclasses that
 * read and write every setting through the base class's m_pUGImportParams pointer. Each property
 * first checks that pointer and throws ObjectDisposedException once it is null. It then casts the
 * pointer to the format's native struct where needed and calls a Module1 accessor, turning bools
 * into bytes 1 or 0 and mapping native enums to managed ones. Copying goes through Reset, which
 * copies the native block first and then the base state, and some classes also carry a
 * SpatialIndexInfo reference beside the block. The Dispose(bool) overrides always end in the base
 * Dispose with the same flag, even when their own release step throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// Adds pyramid-building and ignore-mode settings over the raster view of the native parameter
    /// block. Every constructor wraps its work in try/catch, so a failure releases the half-built
    /// object through base.Dispose(true) before the exception is rethrown.
    /// </summary>
    public class ImportSettingEGC : ImportSetting
	{
		/// <summary>
		/// Initialize runs before the two setters so the path and target are written after it has
		/// set up the instance. This overload and the connection-info overload differ only in which
		/// target property they fill.
		/// </summary>
		public ImportSettingEGC(string sourceFilePath, Datasource targetDatasource) 
		{
			try
			{
				Initialize();
				SourceFilePath = sourceFilePath;
				TargetDatasource = targetDatasource;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		public ImportSettingEGC(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo) 
		{
			try
			{
				Initialize();
				SourceFilePath = sourceFilePath;
				TargetDatasourceConnectionInfo = targetConnectionInfo;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

        /// <summary>
        /// Copy constructor: it rejects a null source and a disposed source (one whose native
        /// pointer is null) before anything is set up. It then copies the source's native
        /// parameters and base state into this instance's own block through Reset.
        /// </summary>
        unsafe public ImportSettingEGC(ImportSettingEGC importSettingEGC)
		{
			try
			{
				// A null source has to be caught here, because the next check reads a field of the
				// source.
				if (importSettingEGC == null)
				{
					throw new ArgumentException(nameof(importSettingEGC), RS.GetString(RS.ArgumentIsNull));
				}
				if ((void*)importSettingEGC.m_pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(importSettingEGC), RS.GetString(RS.HasDisposed));
				}

				// Reset writes through this object's m_pUGImportParams, so Initialize has to come
				// first.
				Initialize();
				Reset(importSettingEGC);
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Only Initialize runs, so the source path and target stay as Initialize leaves them until
		/// they are set through the base properties.
		/// </summary>
		public ImportSettingEGC()
		{
			try
			{
				Initialize();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Internal copy that skips the null and disposed checks of the public copy constructor, so
		/// callers must pass a live source. The isDisposable flag is assigned only after Reset has
		/// returned without throwing.
		/// </summary>
		internal ImportSettingEGC(ImportSettingEGC importSettingEGC, bool isDisposable)
		{
			try
			{
				Initialize();
				Reset(importSettingEGC);

				m_isDisposable = isDisposable;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Copies the format-specific native fields with CopyEGCParam (destination first, source
		/// second), then lets the base copy its shared state. The source pointer is read without a
		/// check, so the source must be live.
		/// </summary>
		unsafe internal void Reset(ImportSettingEGC importSettingEGC)
		{
			Module1.CopyEGCParam((UGC.UGEGCImportParams*)m_pUGImportParams, (UGC.UGEGCImportParams*)importSettingEGC.m_pUGImportParams);
			// 重置基类对象
			base.Reset(importSettingEGC);
		}


		#region Param EGCImport

		/// <summary>
		/// Stored as a byte in the native raster parameters: the setter writes 1 or 0, and the
		/// getter treats any nonzero byte as true. The U1 attributes marshal the bool as a single
		/// byte.
		/// </summary>
		public unsafe bool IsPyramidBuilt
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*)pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingEGC), RS.GetString(RS.HasDisposed));
				}
				return Module1.CopyRasterBuilding((UGC.UGRasterImportParams*)pUGImportParams) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*)pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingEGC), RS.GetString(RS.HasDisposed));
				}
                Module1.SetRasterBuilding((UGC.UGRasterImportParams*)pUGImportParams, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// Translates between the managed IgnoreMode and the native raster ignore-mode enum on
		/// every access; no managed copy is kept.
		/// </summary>
		public unsafe IgnoreMode IgnoreMode
        {
            get
            {
                IgnoreMode result;
                UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
                if ((void*)pUGImportParams == null)
                {
                    throw new ObjectDisposedException(nameof(ImportSetting), RS.GetString(RS.HasDisposed));
                }
                UGC.UGRasterImportParams.IgnoreMode ignoreMode = Module1.IgnoreMode((UGC.UGRasterImportParams*)pUGImportParams);
                switch (ignoreMode)
                {
                    case UGC.UGRasterImportParams.IgnoreMode.IM_IgnoreSignal:
                        result = Data.Conversion.IgnoreMode.IgnoreSignal;
                        break;
                    case UGC.UGRasterImportParams.IgnoreMode.IM_IgnoreBorder:
                        result = Data.Conversion.IgnoreMode.IgnoreBorder;
                        break;
                    // Any native value other than signal or border reads back as IgnoreNone, so
                    // IM_IgnoreNull and unrecognized native values look the same to callers.
                    default:
                        result = Data.Conversion.IgnoreMode.IgnoreNone;
                        break;
                }
                return result;
            }
            set
            {
                UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
                if ((void*)pUGImportParams == null)
                {
                    throw new ObjectDisposedException(nameof(ImportSetting), RS.GetString(RS.HasDisposed));
                }
                UGC.UGRasterImportParams* ptr = (UGC.UGRasterImportParams*) pUGImportParams;

                // Setting IgnoreNone writes IM_IgnoreNull, which the getter's default branch turns
                // back into IgnoreNone, so each of the three managed values round-trips.
                switch (value)
                {
                    case Data.Conversion.IgnoreMode.IgnoreNone:
                        Module1.SetIgnoreMode(ptr,
                                                   UGC.UGRasterImportParams.IgnoreMode.IM_IgnoreNull);
                        break;
                    case Data.Conversion.IgnoreMode.IgnoreSignal:
                        Module1.SetIgnoreMode(ptr,
                                                   UGC.UGRasterImportParams.IgnoreMode.IM_IgnoreSignal);
                        break;
                    case Data.Conversion.IgnoreMode.IgnoreBorder:
                        Module1.SetIgnoreMode(ptr,
                                                   UGC.UGRasterImportParams.IgnoreMode.IM_IgnoreBorder);
                        break;
                    // A cast value outside the three members, such as (IgnoreMode)7, throws
                    // InvalidEnumArgumentException carrying that integer, and the native field is
                    // not touched.
                    default:
                        throw new InvalidEnumArgumentException(nameof(value), (int) value, typeof (IgnoreMode));
                }
            }
        }
		#endregion Param EGCImport
	}

	#region ImportSettingGPKG

	public partial class ImportSettingGPKG : ImportSetting
	{
		/// <summary>
		/// Spatial index setting kept as a managed reference rather than through Module1. For that
		/// reason Reset copies it separately, and ClearHandle and disposal drop it.
		/// </summary>
		private SpatialIndexInfo m_spatialIndexInfo;

		/// <summary>
		/// Copies the native GPKG fields, then the base state, then the SpatialIndex reference. The
		/// last step goes through the property setter, so it runs the disposed check, and the copy
		/// ends up holding the same SpatialIndexInfo object as the source.
		/// </summary>
		unsafe internal void Reset(ImportSettingGPKG ImportSettingGPKG)
		{
			Module1.CopyGPKGParam((UGC.UGGPKGImportParams*)m_pUGImportParams, (UGC.UGGPKGImportParams*)ImportSettingGPKG.m_pUGImportParams);
			base.Reset(ImportSettingGPKG);
			SpatialIndex = ImportSettingGPKG.SpatialIndex;
		}

		/// <summary>
		/// Drops the spatial index reference before the base clears its own handle state.
		/// </summary>
		internal override void ClearHandle()
		{
			if (m_spatialIndexInfo != null)
			{
				m_spatialIndexInfo = null;
			}
			base.ClearHandle();
		}

		/// <summary>
		/// Explicit release path: an instance built as non-disposable throws
		/// InvalidOperationException here. Dispose(true) still calls base.Dispose(true) from its
		/// finally block before that exception reaches the caller.
		/// </summary>
		private void DisposeRelease()
		{
			if (!m_isDisposable)
			{
				throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
			}
			DisposeUnmanaged();
		}

		/// <summary>
		/// Clears the reference only for disposable instances, so a non-disposable instance keeps
		/// its SpatialIndex on the Dispose(false) path as well.
		/// </summary>
		private void DisposeUnmanaged()
		{
			if (m_isDisposable && m_spatialIndexInfo != null)
			{
				m_spatialIndexInfo = null;
			}
		}
        
		#region Param GPKGImport

		/// <summary>
		/// Both accessors throw ObjectDisposedException once the native pointer is null, even
		/// though the value itself lives on the managed side. Null is accepted and stored as the
		/// setting.
		/// </summary>
		unsafe public SpatialIndexInfo SpatialIndex
		{
			get
			{
				if ((void*)m_pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingGPKG), RS.GetString(RS.HasDisposed));
				}
				return m_spatialIndexInfo;
			}
			set
			{
				if (this.m_pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingGPKG), RS.GetString(RS.HasDisposed));
				}
				// Kept as a reference, as the getter hands it out.
				m_spatialIndexInfo = value;
			}
		}

		/// <summary>
		/// The Module1 accessor takes the common UGImportParams pointer directly, unlike the raster
		/// accessors, which need a cast. True writes 1, false writes 0, and any nonzero byte reads
		/// as true.
		/// </summary>
		unsafe public bool IsAttributeIgnored
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException("ImportSetingGDBFVector", RS.GetString(RS.HasDisposed));
				}
				return Module1.CopyIsAttributeIgnored(pUGImportParams) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException("ImportSetingGDBFVector", RS.GetString(RS.HasDisposed));
				}

                Module1.SetAttributeIgnored(pUGImportParams, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// Uses the same byte convention on the common parameter pointer: true writes 1, false
		/// writes 0, and any nonzero byte reads back as true.
		/// </summary>
		unsafe public bool IsImportEmptyDataset
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingGPKG), RS.GetString(RS.HasDisposed));
				}
				return Module1.CopyIsImportEmptyDataset(pUGImportParams) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingGPKG), RS.GetString(RS.HasDisposed));
				}

                Module1.SetIsImportEmptyDataset(pUGImportParams, (byte)(value ? 1 : 0));
			}
		}
		#endregion Param GPKGImport

		/// <summary>
		/// The attribute marks the method so corrupted-state exceptions can reach its handlers. The
		/// try/finally pairs make base.Dispose run with the same disposing flag whatever happens in
		/// this class's own release step.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// The true branch goes through DisposeRelease, which enforces m_isDisposable. The
			// false branch skips that check and only clears what DisposeUnmanaged clears.
			if (disposing)
			{
				try
				{
					DisposeRelease();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					DisposeUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
	#endregion ImportSettingGPKG


	#region ImportSettingOrangeTab

	public partial class ImportSettingOrangeTab : ImportSetting
	{
		/// <summary>
		/// Same arrangement as in ImportSettingGPKG: Reset copies this reference, ClearHandle drops
		/// it, and disposal of a disposable instance drops it.
		/// </summary>
		private SpatialIndexInfo m_spatialIndexInfo;

		/// <summary>
		/// Uses CopyOrangeTabParam for the format fields before the base state. The copied instance
		/// ends up sharing the source's SpatialIndexInfo object through the SpatialIndex setter.
		/// </summary>
		unsafe internal void Reset(ImportSettingOrangeTab ImportSettingOrangeTab)
		{
			Module1.CopyOrangeTabParam((UGC.UGOrangeTabImportParams*)m_pUGImportParams, (UGC.UGOrangeTabImportParams*)ImportSettingOrangeTab.m_pUGImportParams);
			base.Reset(ImportSettingOrangeTab);
			SpatialIndex = ImportSettingOrangeTab.SpatialIndex;
		}

		internal override void ClearHandle()
		{
			if (m_spatialIndexInfo != null)
			{
				m_spatialIndexInfo = null;
			}
			base.ClearHandle();
		}

		/// <summary>
		/// Throws InvalidOperationException for a non-disposable instance before anything is
		/// cleared.
		/// </summary>
		private void DisposeRelease()
		{
			if (!m_isDisposable)
			{
				throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
			}
			DisposeUnmanaged();
		}

		private void DisposeUnmanaged()
		{
			if (m_isDisposable && m_spatialIndexInfo != null)
			{
				m_spatialIndexInfo = null;
			}
		}

		#region Param OrangeTabImport

		/// <summary>
		/// Null is a valid value. Reading after disposal throws instead of returning the reference
		/// still held in the field.
		/// </summary>
		unsafe public SpatialIndexInfo SpatialIndex
		{
			get
			{
				if ((void*)m_pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingOrangeTab), RS.GetString(RS.HasDisposed));
				}
				return m_spatialIndexInfo;
			}
			set
			{
				if (this.m_pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingOrangeTab), RS.GetString(RS.HasDisposed));
				}
				// Kept as a reference, as the getter hands it out.
				m_spatialIndexInfo = value;
			}
		}

		/// <summary>
		/// Stored as a byte on the common native parameters; true writes 1, and any nonzero byte
		/// reads as true.
		/// </summary>
		unsafe public bool IsAttributeIgnored
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException("ImportSetingGDBFVector", RS.GetString(RS.HasDisposed));
				}
				return Module1.CopyIsAttributeIgnored(pUGImportParams) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException("ImportSetingGDBFVector", RS.GetString(RS.HasDisposed));
				}

                Module1.SetAttributeIgnored(pUGImportParams, (byte)(value ? 1 : 0));
			}
		}

		unsafe public bool IsImportEmptyDataset
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingOrangeTab), RS.GetString(RS.HasDisposed));
				}
				return Module1.CopyIsImportEmptyDataset(pUGImportParams) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingOrangeTab), RS.GetString(RS.HasDisposed));
				}

                Module1.SetIsImportEmptyDataset(pUGImportParams, (byte)(value ? 1 : 0));
			}
		}
		#endregion Param OrangeTabImport
		/// <summary>
		/// Explicit disposal of a non-disposable instance still runs base.Dispose(true) from the
		/// finally block, and then the InvalidOperationException propagates to the caller.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeRelease();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					DisposeUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
	#endregion ImportSettingOrangeTab
 
	#region ImportSettingGeoJson

	public partial class ImportSettingGeoJson : ImportSetting
	{
		private SpatialIndexInfo m_spatialIndexInfo;

		/// <summary>
		/// Copies the native GeoJSON fields and then the base state. This class has no SpatialIndex
		/// property, so no managed reference is carried over.
		/// </summary>
		unsafe internal void Reset(ImportSettingGeoJson importSettingGeoJson)
		{
			Module1.CopyGeoJSONParam((UGC.UGGEOJSONImportParams*)m_pUGImportParams, (UGC.UGGEOJSONImportParams*)importSettingGeoJson.m_pUGImportParams);
			base.Reset(importSettingGeoJson);
		}

		/// <summary>
		/// Drops the managed spatial index reference, if any, before the base clears its handle
		/// state.
		/// </summary>
		internal override void ClearHandle()
		{
			if (m_spatialIndexInfo != null)
			{
				m_spatialIndexInfo = null;
			}
			base.ClearHandle();
		}
		private void DisposeRelease()
		{
			if (!m_isDisposable)
			{
				throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
			}
			DisposeUnmanaged();
		}

		private void DisposeUnmanaged()
		{
			if (m_isDisposable && m_spatialIndexInfo != null)
			{
				m_spatialIndexInfo = null;
			}
		}


        #region Param geoJsonImport

		unsafe public bool IsImportEmptyDataset
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingGeoJson), RS.GetString(RS.HasDisposed));
				}
				return Module1.CopyIsImportEmptyDataset(pUGImportParams) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingGeoJson), RS.GetString(RS.HasDisposed));
				}

                Module1.SetIsImportEmptyDataset(pUGImportParams, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// Encodes CAD import in the shared native import-mode integer: the setter writes 1 for
		/// true and 0 for false. The getter is true only when the mode equals 1, so a mode holding
		/// any other value, such as 2, reads as false.
		/// </summary>
		unsafe public bool ImportingAsCAD
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
                if ((void*) pUGImportParams == null)
                {
                    throw new ObjectDisposedException(nameof(ImportSettingGeoJson), RS.GetString(RS.HasDisposed));
                }
                return Module1.GetImportMode(pUGImportParams) == 1;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
                if ((void*) pUGImportParams == null)
                {
                    throw new ObjectDisposedException(nameof(ImportSettingGeoJson), RS.GetString(RS.HasDisposed));
                }
                if (value)
                {
                    Module1.SetImportMode(pUGImportParams, 1);
                }
                else
                {
                    Module1.SetImportMode(pUGImportParams, 0);
                }
            }
        }

		#endregion Param geoJsonImport
		/// <summary>
		/// Same disposal order as the other classes that hold a spatial index: the class's own
		/// release step runs first, then base.Dispose with the same flag.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeRelease();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					DisposeUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
	#endregion ImportSettingGeoJson


    #region ImportSettingOSM

    public partial class ImportSettingOSM : ImportSetting
    {
        /// <summary>
        /// Copies the native OSM fields, then the base state. This class keeps no managed
        /// references of its own, so ClearHandle just defers to the base.
        /// </summary>
        internal unsafe void Reset(ImportSettingOSM importSettingOSM)
        {
            Module1.copyOSMImportParams((UGC.UGOSMImportParams*)m_pUGImportParams, (UGC.UGOSMImportParams*)importSettingOSM.m_pUGImportParams);
            base.Reset(importSettingOSM);
        }

        internal override void ClearHandle()
        {
            base.ClearHandle();
        }
        /// <summary>
        /// Has nothing to release and no m_isDisposable check, so Dispose(true) goes straight on to
        /// base.Dispose(true).
        /// </summary>
        private void DisposeRelease()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeRelease();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The false path has no class-specific step and calls only the base.
                base.Dispose(false);
            }
        }
    }
    #endregion ImportSettingOSM

    #region ImportSettingSimpleJson

    public partial class ImportSettingSimpleJson : ImportSetting
	{
		private SpatialIndexInfo m_spatialIndexInfo;

		/// <summary>
		/// Copies the native simple JSON fields, then the base state, then the SpatialIndex
		/// reference through its setter. The copy therefore shares the source's SpatialIndexInfo
		/// object.
		/// </summary>
		unsafe internal void Reset(ImportSettingSimpleJson importSettingCSV)
		{
			Module1.CopySimpleJsonParam((UGC.UGSimpleJsonImportParams*)m_pUGImportParams, (UGC.UGSimpleJsonImportParams*)importSettingCSV.m_pUGImportParams);
			base.Reset(importSettingCSV);
			SpatialIndex = importSettingCSV.SpatialIndex;
		}

		/// <summary>
		/// Releases the spatial index reference before the base clears its handle state.
		/// </summary>
		internal override void ClearHandle()
		{
			if (m_spatialIndexInfo != null)
			{
				m_spatialIndexInfo = null;
			}
			base.ClearHandle();
		}

		private void DisposeRelease()
		{
			if (!m_isDisposable)
			{
				throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
			}
			DisposeUnmanaged();
		}

		private void DisposeUnmanaged()
		{
			if (m_isDisposable && m_spatialIndexInfo != null)
			{
				m_spatialIndexInfo = null;
			}
		}

		#region Param simpleJsonImport

		/// <summary>
		/// Both accessors check the native pointer even though the value is held on the managed
		/// side; null is stored as given.
		/// </summary>
		unsafe public SpatialIndexInfo SpatialIndex
		{
			get
			{
				if ((void*)m_pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingSimpleJson), RS.GetString(RS.HasDisposed));
				}
				return m_spatialIndexInfo;
			}
			set
			{
				if (this.m_pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingSimpleJson), RS.GetString(RS.HasDisposed));
				}
				// Kept as a reference, as the getter hands it out.
				m_spatialIndexInfo = value;
			}
		}

		/// <summary>
		/// True writes 1 and false writes 0 on the common native parameters; any nonzero byte reads
		/// back as true.
		/// </summary>
		unsafe public bool IsImportEmptyDataset
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingSimpleJson), RS.GetString(RS.HasDisposed));
				}
				return Module1.CopyIsImportEmptyDataset(pUGImportParams) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingSimpleJson), RS.GetString(RS.HasDisposed));
				}

                Module1.SetIsImportEmptyDataset(pUGImportParams, (byte)(value ? 1 : 0));
			}
		}

		#endregion Param simpleJsonImport
		/// <summary>
		/// The true branch can throw InvalidOperationException for non-disposable instances, but
		/// base.Dispose(true) still runs first through the finally block.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeRelease();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					DisposeUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
	#endregion ImportSettingSimpleJson

	#region ImportSettingPersonalGDBVector

	public partial class ImportSettingPersonalGDBVector : ImportSetting
	{

		/// <summary>
		/// Copies the native personal GDB vector fields, with the destination block first, then the
		/// base state.
		/// </summary>
		unsafe internal void Reset(ImportSettingPersonalGDBVector importSettingPGDBV)
		{
			Module1.CopyPersonalGDBVectorParam((UGC.UGPGDBVImportParams*)m_pUGImportParams, (UGC.UGPGDBVImportParams*)importSettingPGDBV.m_pUGImportParams);
			base.Reset(importSettingPGDBV);
		}

		internal override void ClearHandle()
		{
			base.ClearHandle();
		}

		/// <summary>
		/// Empty, so nothing in this class checks m_isDisposable on explicit disposal; only
		/// base.Dispose(true) runs.
		/// </summary>
		private void DisposeRelease()
		{
		}

		#region Param pgdbU3DImport

		/// <summary>
		/// The flag lives on the PGDB vector struct, so the common pointer is cast before each
		/// Module1 call. True writes 1, and any nonzero byte reads as true.
		/// </summary>
		unsafe public bool IsImport3DAs2D
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingPersonalGDBVector), RS.GetString(RS.HasDisposed));
				}
				return Module1.CopyPGDBVIs3DAs2D((UGC.UGPGDBVImportParams*)pUGImportParams) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingPersonalGDBVector), RS.GetString(RS.HasDisposed));
				}
                Module1.SetPGDBVIs3DAs2D((UGC.UGPGDBVImportParams*)pUGImportParams, value ? (byte)1 : (byte)0);
			}
		}

		unsafe public bool IsImportEmptyDataset
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingPersonalGDBVector), RS.GetString(RS.HasDisposed));
				}
				return Module1.CopyIsImportEmptyDataset(pUGImportParams) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingPersonalGDBVector), RS.GetString(RS.HasDisposed));
				}

                Module1.SetIsImportEmptyDataset(pUGImportParams, (byte)(value ? 1 : 0));
			}
		}
		#endregion Param pgdbU3DImport
		/// <summary>
		/// The true path runs the empty DisposeRelease and then the base, and the false path calls
		/// only the base.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeRelease();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	#endregion ImportSettingPersonalGDBVector

	#region ImportSettingVRT

	public partial class ImportSettingVRT : ImportSetting
	{
		/// <summary>
		/// Copies the native VRT fields, then the base state. This class has no managed fields to
		/// carry over.
		/// </summary>
		unsafe internal void Reset(ImportSettingVRT importSettingVRT)
		{
			Module1.CopyVRTParam((UGC.UGVRTImportParams*)m_pUGImportParams, (UGC.UGVRTImportParams*)importSettingVRT.m_pUGImportParams);
			base.Reset(importSettingVRT);
		}

		/// <summary>
		/// Backed by the shared native import-mode integer: setting true writes IM_Grid and false
		/// writes IM_MapCache. The getter is true only when that integer equals 3, so a mode
		/// holding any other value reads as false.
		/// </summary>
		unsafe public bool ImportingAsGrid
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*)pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingVRT), RS.GetString(RS.HasDisposed));
				}
				return Module1.GetImportMode(pUGImportParams) == 3;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*)pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingVRT), RS.GetString(RS.HasDisposed));
				}

				UGC.UGImportParams.ImportMode importMode = value
					? UGC.UGImportParams.ImportMode.IM_Grid
					: UGC.UGImportParams.ImportMode.IM_MapCache;
				Module1.SetImportMode(pUGImportParams, (int)importMode);
			}
		}

		/// <summary>
		/// Same pyramid byte as on ImportSettingEGC, reached by casting the common pointer to the
		/// raster parameter struct.
		/// </summary>
		unsafe public bool IsPyramidBuilt
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*)pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingVRT), RS.GetString(RS.HasDisposed));
				}
				return Module1.CopyRasterBuilding((UGC.UGRasterImportParams*)pUGImportParams) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*)pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingVRT), RS.GetString(RS.HasDisposed));
				}
                Module1.SetRasterBuilding((UGC.UGRasterImportParams*)pUGImportParams, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// Two native flags encode three modes. The composite flag on means Composite; otherwise
		/// the separate-band flag on means MultiBand; both off means SingleBand.
		/// </summary>
		unsafe public MultiBandImportMode MultiBandImportMode
		{
			get
			{
				MultiBandImportMode result;
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingVRT), RS.GetString(RS.HasDisposed));
				}
				// Composite is tested first, so if both flags were on the result would be
				// Composite.
				if (Module1.CopyRasterCompsied((UGC.UGRasterImportParams*)pUGImportParams) != 0)
				{
					result = Data.Conversion.MultiBandImportMode.Composite;
				}
				else
				{
					if (Module1.CopyRasterIsSeperateBand((UGC.UGRasterImportParams*)m_pUGImportParams) != 0)
					{
						result = Data.Conversion.MultiBandImportMode.MultiBand;
					}
					else
					{
						result = Data.Conversion.MultiBandImportMode.SingleBand;
					}
				}
				return result;
			}
			set
			{
				UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
				if ((void*) pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(ImportSettingVRT), RS.GetString(RS.HasDisposed));
				}
				// Each case writes both flags, so at most one is on afterwards and the getter's
				// mapping stays unambiguous. For example, MultiBand writes composite 0 and
				// separate-band 1, which the getter reads back as MultiBand.
				switch (value)
				{
					case Data.Conversion.MultiBandImportMode.SingleBand:
                        Module1.SetRasterCompsied((UGC.UGRasterImportParams*)pUGImportParams, 0);
                        Module1.SetRasterIsSeperateBand((UGC.UGRasterImportParams*)m_pUGImportParams, 0);
						break;
					case Data.Conversion.MultiBandImportMode.MultiBand:
                        Module1.SetRasterCompsied((UGC.UGRasterImportParams*)pUGImportParams, 0);
                        Module1.SetRasterIsSeperateBand((UGC.UGRasterImportParams*)m_pUGImportParams, 1);
						break;
					// Clears the separate-band flag before setting the composite one.
					case Data.Conversion.MultiBandImportMode.Composite:
                        Module1.SetRasterIsSeperateBand((UGC.UGRasterImportParams*)pUGImportParams, 0);
                        Module1.SetRasterCompsied((UGC.UGRasterImportParams*)m_pUGImportParams, 1);
						break;
				}
			}
		}

		/// <summary>
		/// Same mapping as ImportSettingEGC.IgnoreMode: IgnoreNone is stored as IM_IgnoreNull,
		/// unrecognized native values read as IgnoreNone, and undefined managed values throw
		/// InvalidEnumArgumentException.
		/// </summary>
		unsafe public IgnoreMode IgnoreMode
        {
            get
            {
                IgnoreMode result;
                UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
                if ((void*) pUGImportParams == null)
                {
                    throw new ObjectDisposedException(nameof(ImportSettingVRT), RS.GetString(RS.HasDisposed));
                }
                UGC.UGRasterImportParams.IgnoreMode ignoreMode = Module1.IgnoreMode((UGC.UGRasterImportParams*)pUGImportParams);
                switch (ignoreMode)
                {
                    case UGC.UGRasterImportParams.IgnoreMode.IM_IgnoreSignal:
                        result = Data.Conversion.IgnoreMode.IgnoreSignal;
                        break;
                    case UGC.UGRasterImportParams.IgnoreMode.IM_IgnoreBorder:
                        result = Data.Conversion.IgnoreMode.IgnoreBorder;
                        break;
                    default:
                        result = Data.Conversion.IgnoreMode.IgnoreNone;
                        break;
                }
                return result;
            }
            set
            {
                UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
                if ((void*) pUGImportParams == null)
                {
                    throw new ObjectDisposedException(nameof(ImportSettingVRT), RS.GetString(RS.HasDisposed));
                }
                UGC.UGRasterImportParams* ptr = (UGC.UGRasterImportParams*) pUGImportParams;

                switch (value)
                {
                    case Data.Conversion.IgnoreMode.IgnoreNone:
                        Module1.SetIgnoreMode(ptr,
                                                   UGC.UGRasterImportParams.IgnoreMode.IM_IgnoreNull);
                        break;
                    case Data.Conversion.IgnoreMode.IgnoreSignal:
                        Module1.SetIgnoreMode(ptr,
                                                   UGC.UGRasterImportParams.IgnoreMode.IM_IgnoreSignal);
                        break;
                    case Data.Conversion.IgnoreMode.IgnoreBorder:
                        Module1.SetIgnoreMode(ptr,
                                                   UGC.UGRasterImportParams.IgnoreMode.IM_IgnoreBorder);
                        break;
                    default:
                        throw new InvalidEnumArgumentException(nameof(value), (int) value, typeof (IgnoreMode));
                }
            }
        }
	}
	#endregion ImportSettingVRT

	#region ImportSettingGeo3DML

	/// <summary>
	/// Vector import settings with no format-specific properties of their own. Its constructors
	/// follow the same try, Initialize, rethrow pattern as ImportSettingEGC.
	/// </summary>
	public class ImportSettingGeo3DML : ImportSetting
	{
		/// <summary>
		/// Initialize comes before the path and target setters; if any of them throws, this
		/// instance is disposed and the exception rethrown.
		/// </summary>
		public ImportSettingGeo3DML(string sourceFilePath, Datasource targetDatasource)
		{
			try
			{
				Initialize();
				SourceFilePath = sourceFilePath;
				TargetDatasource = targetDatasource;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		public ImportSettingGeo3DML(string sourceFilePath, DatasourceConnectionInfo targetConnectionInfo)
		{
			try
			{
				Initialize();
				SourceFilePath = sourceFilePath;
				TargetDatasourceConnectionInfo = targetConnectionInfo;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Rejects a null or disposed source before Initialize, so a bad argument causes no
		/// copying. Any exception still triggers base.Dispose(true) on this instance.
		/// </summary>
		unsafe public ImportSettingGeo3DML(ImportSettingGeo3DML importSettingGeo3DML)
		{
			try
			{
				if (importSettingGeo3DML == null)
				{
					throw new ArgumentException(nameof(ImportSettingGeo3DML), RS.GetString(RS.ArgumentIsNull));
				}
				if ((void*)importSettingGeo3DML.m_pUGImportParams == null)
				{
					throw new ObjectDisposedException(nameof(importSettingGeo3DML), RS.GetString(RS.HasDisposed));
				}

				// Reset copies into this instance's block, so Initialize must run before it.
				Initialize();
				Reset(importSettingGeo3DML);
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		public ImportSettingGeo3DML()
		{
			try
			{
				Initialize();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Skips source validation, so callers must pass a live source. The isDisposable flag is
		/// stored only after Reset has returned.
		/// </summary>
		internal ImportSettingGeo3DML(ImportSettingGeo3DML importSettingGeo3DML, bool isDisposable)
		{
			try
			{
				Initialize();
				Reset(importSettingGeo3DML);

				m_isDisposable = isDisposable;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Casts both blocks to the vector parameter struct for CopyGeo3DMLParam, copying the
		/// native fields before the base state.
		/// </summary>
		unsafe internal void Reset(ImportSettingGeo3DML importSettingGeo3DML)
		{
			Module1.CopyGeo3DMLParam((UGC.UGVectorImportParams*)m_pUGImportParams, (UGC.UGVectorImportParams*)importSettingGeo3DML.m_pUGImportParams);
			base.Reset(importSettingGeo3DML);
		}
	}
	#endregion
}
