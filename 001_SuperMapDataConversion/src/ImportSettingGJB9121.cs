/*
 * Holds GJB9121 import options: a native params block from ImportSetting, accessed through
 * m_pUGImportParams, plus a SpatialIndexInfo kept in a managed field. The empty-dataset flag goes
 * through the same Module1 calls on the native block that the GJB setting uses. SpatialIndex never
 * touches native memory. All accessors throw ObjectDisposedException when the native pointer is
 * null, and Dispose reaches base.Dispose on both paths.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
namespace SuperMap.Data.Conversion
{    // ImportSettingGJB9121
	/// <summary>  
	/// <para>GJB9121导入设置信息类，主要用于获取GJB9121导入的设置信息。该类不能创建新对象，只能通过ImporterGJB9121.GetImportSettingGJB对象方法获取已有对象。</para>  
	/// </summary>  
	/// <remarks>  
	/// <para>可参考GJB9121格式规范文档。  
	/// <para>空间索引参数信息（请参考SpatialIndexInfo类说明）：  1. 空间索引的最大比例尺（</para>  
	/// <para>MaxMapScale</para>  
	/// <para>）、最小比例尺（</para>  
	/// <para>MinMapScale</para>  
	/// <para>）；2. 分块网格大小（</para>  
	/// <para>BlockSize</para>  
	/// <para>）、基本格网倍数（</para>  
	/// <para>IndexGridSizeFactor</para>  
	/// <para>）、填充因子（</para>  
	/// <para>FillFactor</para>  
	/// <para>）和明细对象层最大节点数（</para>  
	/// <para>MaxNodeCountInDetailChunk</para>  
	/// <para>）、采样间距（</para>  
	/// <para>SampleInterval</para>  
	/// <para>）。</para>  
	/// </para>  
	/// </remarks>  
	/// <seealso cref="ImporterGJB9121"/>  
	/// <seealso cref="ImportSetting"/>  
	/// <seealso cref="SuperMap.Data.GJB9121TemplateType"/>  
	
	public partial class ImportSettingGJB9121 : ImportSetting
	{
		/// <summary>
		/// Starts null and changes only through the SpatialIndex setter. Reset here does not copy
		/// it.
		/// </summary>
		private SpatialIndexInfo m_spatialIndexInfo;
		
		#region 方法
		
		internal unsafe void Reset(ImportSettingGJB9121 importSettingGJB)
		{
			// Both blocks are cast to GJB9121 params and copied with dte before base.Reset copies
			// the common settings. The argument is not checked for null or for having been
			// disposed.
			Module1.dte((UGC.UGGJB9121ImportParams*)m_pUGImportParams, (UGC.UGGJB9121ImportParams*)importSettingGJB.m_pUGImportParams);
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
					throw new System.ObjectDisposedException("ImportSettingGJB9121", RS.GetString(RS.HasDisposed));
				}
				
				// Normalises the native value to a bool: zero gives false, and any other value
				// gives true.
				byte importEmptyDataset = (((0 == Module1.dql(ptr))) ? ((byte)0) : ((byte)1));
				return (importEmptyDataset != 0);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGImportParams* ptr = m_pUGImportParams;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportSettingGJB9121", RS.GetString(RS.HasDisposed));
				}
				
				// true is stored as 1 and false as 0.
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
					throw new System.ObjectDisposedException("ImportSettingGJB9121", RS.GetString(RS.HasDisposed));
				}
				// Returns the stored instance itself, or null if it was never set.
				return m_spatialIndexInfo;
			}
			set
			{
				if (this.m_pUGImportParams == null)
				{
					throw new ObjectDisposedException("ImportSettingGJB9121", RS.GetString(RS.HasDisposed));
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
					// base.Dispose(true) sits in finally so it runs even if DisposeManaged throws.
					// DisposeManaged is empty here.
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
