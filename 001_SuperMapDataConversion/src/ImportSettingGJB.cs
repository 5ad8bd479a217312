/*
 * Holds GJB import options: most live in a native params block reached through m_pUGImportParams
 * from ImportSetting, and a spatial index setting is kept only in a managed field.
 * IsImportEmptyDataset reads and writes the native block through Module1, while SpatialIndex
 * touches only the managed field. Every accessor throws ObjectDisposedException once the native
 * pointer is null. Dispose always ends in base.Dispose.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
namespace SuperMap.Data.Conversion
{    // ImportSettingGJB
	/// <summary>  
	/// <para>GJB导入设置信息类，主要用于获取GJB导入的设置信息。该类不能创建新对象，只能通过ImporterGJB.GetImportSetting方法获取已有对象。</para>  
	/// </summary>  
	/// <seealso cref="ImporterGJB"/>  
	/// <seealso cref="ImportSetting"/>  
	/// <seealso cref="SuperMap.Data.GJBTemplateType"/>  

	public partial class ImportSettingGJB : ImportSetting
	{
		/// <summary>
		/// Managed only. Reset in this class does not copy it, so a reset target keeps its own
		/// value.
		/// </summary>
		private SpatialIndexInfo m_spatialIndexInfo;
		
		#region 方法
		
		internal unsafe void Reset(ImportSettingGJB importSettingGJB)
		{
			// The GJB-specific native fields are copied first, then base.Reset copies the shared
			// ones. The source must be non-null and not disposed, because its pointer is used with
			// no check.
			Module1.dsz((UGC.UGGJBImportParams*)m_pUGImportParams, (UGC.UGGJBImportParams*)importSettingGJB.m_pUGImportParams);
			base.Reset(importSettingGJB);
		}
		internal override void ClearHandle()
		{
			base.ClearHandle();
		}
		#endregion
		
		#region 属性
		
		/// <summary>  
		/// <para>返回或设置是否导入数据集为空的数据集。</para>  
		/// </summary>  
		public unsafe bool IsImportEmptyDataset
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGImportParams* ptr = m_pUGImportParams;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportSettingGJB", RS.GetString(RS.HasDisposed));
				}
				
				// Any nonzero native value reads as true.
				byte importEmptyDataset = (((0 == Module1.dql(ptr))) ? ((byte)0) : ((byte)1));
				return (importEmptyDataset != 0);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGImportParams* ptr = m_pUGImportParams;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportSettingGJB", RS.GetString(RS.HasDisposed));
				}
				
				Module1.dqk(ptr, ((value ? ((byte)1) : ((byte)0))));
			}
		}
		
		/// <summary>  
		/// <para>返回空间索引信息</para>  
		/// </summary>  
		public unsafe SpatialIndexInfo SpatialIndex
		{
			get
			{
				if (m_pUGImportParams == null)
				{
					throw new System.ObjectDisposedException("ImportSettingGJB", RS.GetString(RS.HasDisposed));
				}
				return m_spatialIndexInfo;
			}
			set
			{
				if (this.m_pUGImportParams == null)
				{
					throw new ObjectDisposedException("ImportSettingGJB", RS.GetString(RS.HasDisposed));
				}
				// Kept as a reference, as the getter hands it out.
				m_spatialIndexInfo = value;
			}
		}
		#endregion
		
		#region 内部方法
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeManaged();
				}
				finally
				{
					// Placed in finally so the base release runs even if DisposeManaged throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		
		private void DisposeManaged()
		{
		}
		#endregion
	}
}
