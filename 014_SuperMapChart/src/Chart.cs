/*
 * Defines chart enumerations and thin wrappers around an S57EditDatasetGroup, plus S-57 import
 * settings. S57FeatureRelationships and S57SoundingGroup can be built with or without a group, and
 * only the parameterless constructor can leave the group unset. S57SoundingGroup's depth accessors
 * check the stored group and its native handle, then pass that handle to pointer-taking overloads.
 * ImportSettingChartS57 copies native flags and a spatial index reference from another instance in
 * Reset. Each of its accessors first checks the native import-parameter pointer and reports a null
 * pointer as disposal.
 */
using System;
using System.Collections.Generic;
using RS = SuperMap.Data.RS;

namespace SuperMap.Chart
{
	#region 还存在的枚举
	/// <summary>
	/// 要素分类方式的枚举类型
	/// </summary>
	public enum FeatureTypeChart
	{
		/// <summary>
		/// 未知要素分类
		/// </summary>
		None = 0,
		/// <summary>
		/// 地理要素
		/// </summary>
		Geo = 1,
		/// <summary>
		/// 基本信息要素
		/// </summary>
		Meta = 2,
		/// <summary>
		/// 要素集 
		/// </summary>
		Collection = 3,
		/// <summary>
		/// 制图要素
		/// </summary>
		Cartographic = 4
	}
	/// <summary>
	/// 要素的属性类型的枚举
	/// </summary>
	public enum AttributeTypeChart
	{
		/// <summary>
		/// 未知
		/// </summary>
		None = 0,
		/// <summary>
		/// 枚举 
		/// </summary>
		Enumerated = 1,
		/// <summary>
		/// 列表
		/// </summary>
		List = 2,
		/// <summary>
		/// 浮点数 
		/// </summary>
		Float = 3,
		/// <summary>
		/// 整数
		/// </summary>
		Integer = 4,
		/// <summary>
		/// 编码的字符串 
		/// </summary>
		CodedString = 5,
		/// <summary>
		/// 自由文本字符串
		/// </summary>
		FreeText = 6
	}
	/// <summary>
	/// 色彩模式
	/// </summary>
	public enum ColourModeChart
	{
		DayBright = 0,
		Dusk = 1,
		Night = 2
	}

	/// <summary> 海图显示模式（由色彩、符号和深度模式组合而成） </summary>
	public enum ChartDisplayStyleType
	{
		NONE = 0,
		ENC = 1,
		PAPERCHART = 2
	}
	#endregion

	/// <summary> S57要素化处理结果 </summary>
	public class S57FeatureRelationships
	{
		/// <summary>
		/// Stays null after the parameterless constructor until SetS57EditDatasetGroup supplies a
		/// group.
		/// </summary>
		internal S57EditDatasetGroup m_s57EditDatasetGroup = null;

		/// <summary> 构造函数 </summary>
		public S57FeatureRelationships(S57EditDatasetGroup s57EditDatasetGroup)
		{
			// Null is rejected both here and in SetS57EditDatasetGroup, so a null group can only
			// come from the parameterless constructor.
			if (s57EditDatasetGroup == null)
			{
				throw new ArgumentNullException("s57EditDatasetGroup", RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			this.m_s57EditDatasetGroup = s57EditDatasetGroup;
		}

		public S57FeatureRelationships()
		{
			this.m_s57EditDatasetGroup = null;
		}

		/// <summary> 设置矢量数据集组 </summary>
		public void SetS57EditDatasetGroup(S57EditDatasetGroup s57EditDatasetGroup)
		{
			if (s57EditDatasetGroup == null)
			{
				throw new ArgumentNullException("s57EditDatasetGroup", RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			this.m_s57EditDatasetGroup = s57EditDatasetGroup;
		}
	}
}

namespace SuperMap.Chart.Conversion
{

	/// <summary> 导入ENC海图参数设置类 </summary> 
	public partial class ImportSettingChartS57 : ImportSettingChart
	{

		private SuperMap.Data.SpatialIndexInfo m_spatialIndexInfo = null;

		/// <summary>
		/// Copies the auto-match, unmatched-points and update-extension flags pointer to pointer,
		/// then lets the base reset its own settings, then takes the source's spatial index object.
		/// SpatialIndex returns the field itself, so both instances end up holding one shared
		/// object.
		/// </summary>
		internal unsafe void Reset(ImportSettingChartS57 importSettingS57)
		{
			if (importSettingS57 == null)
			{
				throw new ArgumentNullException("ImportSettingChartS57", RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			// A null native pointer marks this instance as disposed, and the check runs before any
			// flag is copied.
			if (m_pUGImportParams == null)
			{
				throw new ObjectDisposedException("ImportSettingChartS57", RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			UGC.UGImportParams* pUGImportParams = m_pUGImportParams;
			this.SetIsAutoMatch(pUGImportParams,importSettingS57.m_pUGImportParams);
			this.SetIsExportUnmatchedPoints(pUGImportParams,importSettingS57.m_pUGImportParams);
			this.SetIsUpdateExtension(pUGImportParams,importSettingS57.m_pUGImportParams);
			base.Reset(importSettingS57);
			// Read through the getter, so a disposed source throws ObjectDisposedException at this
			// point.
			this.m_spatialIndexInfo = importSettingS57.SpatialIndex;
		}

		/// <summary> 清除自身成员变量和从基类继承过来的成员 </summary>
		internal override void ClearHandle()
		{
			if (m_spatialIndexInfo != null)
			{
				m_spatialIndexInfo = null;
			}
			// The local reference is dropped before the base clears the members it owns.
			base.ClearHandle();
		}

		#region Dispose 相关函数的实现
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// With disposing true, DisposeMemberObjects may throw InvalidOperationException, and
			// the finally still runs base.Dispose(true).
			if (disposing)
			{
				try
				{
					DisposeMemberObjects();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// The non-disposing path calls DisposeManagedResource directly, so it never raises
				// the disposability exception.
				try
				{
					DisposeManagedResource();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		private void DisposeMemberObjects()
		{
			// Explicit disposal of an instance whose m_isDisposable is false throws
			// InvalidOperationException, and the caller's finally still disposes the base.
			if (!m_isDisposable)
			{
				throw new System.InvalidOperationException(RS.GetString(SuperMap.Data.RS.CannotDispose));
			}
			DisposeManagedResource();
		}

		private void DisposeManagedResource()
		{
			// When m_isDisposable is false the spatial index reference is kept.
			if (m_isDisposable)
			{
				if (m_spatialIndexInfo != null)
				{
					m_spatialIndexInfo = null;
				}
			}
		}
		#endregion

		/// <summary> 空间索引信息 </summary>
		public unsafe Data.SpatialIndexInfo SpatialIndex
		{
			get
			{
				// Same guard as every other accessor here: a null native pointer means disposed.
				if (m_pUGImportParams == null)
				{
					throw new ObjectDisposedException("ImportSettingChartS57", RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				return m_spatialIndexInfo;
			}
		}
		/// <summary> 插入更新记录标识 </summary>
		public unsafe bool IsImportUpdates
		{
			get
			{
				// The pointer is copied to a local, so the null check and the native call use the
				// same value.
				UGC.UGImportParams* pImportParams = m_pUGImportParams;
				if (pImportParams == null)
				{
					throw new ObjectDisposedException("ImportSettingChartS57", RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				return this.GetIsImportUpdates(pImportParams);
			}
			set
			{
				UGC.UGImportParams* pImportParams = m_pUGImportParams;
				if (pImportParams == null)
				{
					throw new ObjectDisposedException("ImportSettingChartS57", RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				this.SetIsImportUpdates(pImportParams,value);
			}
		}	
	}
}

namespace SuperMap.Chart
{
	/// <summary> 水深要素组 </summary>
	public partial class S57SoundingGroup
	{
		internal S57EditDatasetGroup m_s57EditDatasetGroup = null;
		/// <summary> construct</summary>
		public S57SoundingGroup(S57EditDatasetGroup s57EditDatasetGroup)
		{
			if (s57EditDatasetGroup == null)
			{
				throw new ArgumentNullException("s57EditDatasetGroup", RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			this.m_s57EditDatasetGroup = s57EditDatasetGroup;
		}
		/// <summary> construct</summary>
		public S57SoundingGroup()
		{
			this.m_s57EditDatasetGroup = null;
		}

		/// <summary> 设置编辑数据集组 </summary>
		public void SetS57EditDatasetGroup(S57EditDatasetGroup s57EditDatasetGroup)
		{
			if (s57EditDatasetGroup == null)
			{
				throw new ArgumentNullException("s57EditDatasetGroup", RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			this.m_s57EditDatasetGroup = s57EditDatasetGroup;
		}

		/// <summary> 获取 水深要素几何对象的高程Z值</summary>
		public unsafe double GetSoundingDepth(int id)
		{
			// Two guards: an unset group and a group with a null native handle both raise
			// ObjectDisposedException, so callers cannot tell these cases apart by exception type.
			S57EditDatasetGroup s57EditDatasetGroup = m_s57EditDatasetGroup;
			if (s57EditDatasetGroup == null)
			{
				throw new ObjectDisposedException("S57SoundingGroup", RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// The group's ugcHandle is cast to the native group pointer and passed with the id to
			// the pointer overload.
			UGC.UGS57EditDatasetGroup* pUGS57EditDatasetGroup = (UGC.UGS57EditDatasetGroup*)s57EditDatasetGroup.ugcHandle;
			if (pUGS57EditDatasetGroup == null)
			{
				throw new ObjectDisposedException("S57SoundingGroup", RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			return this.GetSoundingDepth(pUGS57EditDatasetGroup,id);
		}

		/// <summary> 设置 水深要素几何对象的高程Z值</summary>
		public unsafe bool SetSoundingDepth(int id,double depth)
		{
			// Runs the same two guards as GetSoundingDepth, and the bool it returns comes from the
			// pointer overload.
			S57EditDatasetGroup s57EditDatasetGroup = m_s57EditDatasetGroup;
			if (s57EditDatasetGroup == null)
			{
				throw new ObjectDisposedException("S57SoundingGroup", RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			UGC.UGS57EditDatasetGroup* pUGS57EditDatasetGroup = (UGC.UGS57EditDatasetGroup*)s57EditDatasetGroup.ugcHandle;
			if (pUGS57EditDatasetGroup == null)
			{
				throw new ObjectDisposedException("S57SoundingGroup", RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			return this.SetSoundingDepth(pUGS57EditDatasetGroup,id,depth);
		}
	}
}
