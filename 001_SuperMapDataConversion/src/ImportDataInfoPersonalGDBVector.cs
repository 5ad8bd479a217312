/*
 * Exposes and edits the field layout of a personal GDB vector source before import, working on a
 * native UGFeatureClassDefn pointer held by the ImportDataInfo base. Each member first throws
 * ObjectDisposedException when that pointer is null. It then either reads the definition through
 * Module1 calls or hands off to a matching *_base method of the base class. SetTargetFieldInfos is
 * the one member that does its own native work: it passes a temporary copy of each given field to
 * the definition and calls Init at the end.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
namespace SuperMap.Data.Conversion
{    // ImportDataInfoPersonalGDBVector
	/// <summary>  
	/// <para>GDB矢量数据集导入信息类，主要用于获取GDB矢量数据集的相关信息。该类不能创建新对象，只能通过ImporterPersonalGDBVector.GetPersonalGDBVectorInfos方法获取已有对象。</para>  
	/// </summary>  
	/// <remarks>  
	/// <para>GDB要素类可以为简单的几何体类型，也可以为几何数据集(Geodatabase Feature Dataset)，还可以为一般的表，该导入信息类只适用于对后两种进行操作。</para>  
	/// </remarks>  
	/// <seealso cref="ImporterPersonalGDBVector"/>  
	/// <seealso cref="ImportDataInfo"/>  
	
	public class ImportDataInfoPersonalGDBVector : ImportDataInfo
	{
		/// <summary>
		/// Internal, so instances come only from code in this assembly. The definition pointer goes
		/// straight to the base constructor, and this class declares no field of its own.
		/// </summary>
		internal unsafe ImportDataInfoPersonalGDBVector(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
            : base(pUGFeatureClassDefn)
		{
		}
		
		/// <summary>  
		/// <para>返回GDB矢量数据集的数据集类型。</para>  
		/// </summary>  
		public unsafe SuperMap.Data.DatasetType DatasetType
		{
			get
			{
				UGC.UGFeatureClassDefn* ptr = m_pUGFeatureClassDefn;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportDataInfoPersonalGDBVector", RS.GetString(RS.HasDisposed));
				}
				
				// The value returned by Module1.dnx is mapped to the managed DatasetType enum by
				// DatasetTypeConvertor.
				return DatasetTypeConvertor.ToDatasetType(Module1.dnx(ptr));
			}
		}
		
		/// <summary>  
		/// <para>返回GDB矢量数据集的记录数。</para>  
		/// </summary>  
		public unsafe int RecordCount
		{
			get
			{
				UGC.UGFeatureClassDefn* ptr = m_pUGFeatureClassDefn;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportDataInfoPersonalGDBVector", RS.GetString(RS.HasDisposed));
				}
				
				return Module1.dny(ptr);
			}
		}
		
		/// <summary>  
		/// <para>返回源数据集的字段信息。</para>  
		/// </summary>  
		/// <returns>返回GDB矢量数据集的字段信息数组</returns>  
		public unsafe FieldInfo[] GetSourceFieldInfos()
		{
			if (m_pUGFeatureClassDefn == null)
			{
				throw new System.ObjectDisposedException("ImportDataInfoPersonalGDBVector", RS.GetString(RS.HasDisposed));
			}
			return GetSourceFieldInfos_base();
		}
		
		/// <summary>  
		/// <para>返回目标数据集字段信息。</para>  
		/// </summary>  
		/// <returns>返回GDB矢量数据集的字段信息数组</returns>  
		public unsafe FieldInfo[] GetTargetFieldInfos()
		{
			if (m_pUGFeatureClassDefn == null)
			{
				throw new System.ObjectDisposedException("ImportDataInfoPersonalGDBVector", RS.GetString(RS.HasDisposed));
			}
			
			return GetTargetFieldInfos_base();
		}
		
		/// <summary>  
		/// <para>设置导入之前的字段信息。与GetSourceFieldInfos配对使用。</para>  
		/// </summary>  
		/// <param name="fieldinfos">待设置的属性信息数组</param>  
		public unsafe void SetTargetFieldInfos(FieldInfo[] fieldinfos)
		{
			OGDC.OgdcFieldInfo* pBuffer;
			int i;
			OGDC.OgdcFieldInfo* pSourceField;
			OGDC.OgdcFieldInfo* fieldInfo;
			int count;
			UGC.UGFeatureClassDefn* ptr = m_pUGFeatureClassDefn;
			if (ptr == null)
			{
				throw new System.ObjectDisposedException("ImportDataInfoPersonalGDBVector", RS.GetString(RS.HasDisposed));
			}
			
			// fieldinfos and each of its elements must be non-null, since Length and each
			// ugcHandle are read with no check. Length is read before any native call, so a null
			// array fails before the definition is touched.
			count = fieldinfos.Length;
			// Module1.doa runs once on the definition before any field is passed in, even when the
			// array is empty. With zero elements, only doa and then Init run.
			Module1.doa(ptr);
			i = 0;
			if ((0 < count))
			{
				do
				{
					pSourceField = ((OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle);
					// Each field gets its own temporary 0x2b0-byte native block. A null allocation
					// leaves fieldInfo null instead of calling djc.
					pBuffer = ((OGDC.OgdcFieldInfo*)Module1.@new(0x2b0));
					bool constructed = false;
					// If construction throws, constructed stays false and the raw allocation is freed
					// here, so a failed constructor does not leak the block.
					try
					{
						if (pBuffer != null)
						{
							fieldInfo = Module1.djc(pBuffer);
						}
						else
						{
							fieldInfo = null;
						}
						constructed = true;
					}
					finally
					{
						if (!constructed)
						{
							Module1.delete((void*)pBuffer);
						}
					}
					// For each element the calls run in this order: dje, then dnz with the
					// definition, then djd and delete on the temporary. Each block therefore lives
					// for one iteration only; with three fields there are three blocks, never more
					// than one at a time.
					Module1.dje(fieldInfo, pSourceField);
					Module1.dnz(m_pUGFeatureClassDefn, fieldInfo);
					if (fieldInfo != null)
					{
						Module1.djd(fieldInfo);
						Module1.delete((void*)fieldInfo);
					}
					i = ((i + 1));
				}
				while ((i < count));
			}
			
			// Init runs once after the whole list has been passed, not once per field.
			Init();
		}
		
		/// <summary>  
		/// <para>修改输入字段的名称，该字段必须是目标数据集中将要导入的字段。</para>  
		/// </summary>  
		/// <param name="oldName">旧字段名</param>  
		/// <param name="newName">新字段名</param>  
		/// <returns>操作成功返回true，否则返回false</returns>  
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool ChangeFieldName(string oldName, string newName)
		{
			if (m_pUGFeatureClassDefn == null)
			{
				throw new System.ObjectDisposedException("ImportDataInfoPersonalGDBVector", RS.GetString(RS.HasDisposed));
			}
			// Like the other edit methods here, this adds only the disposed check before the
			// shared base implementation.
			return ChangeFieldName_base(oldName, newName);
		}
		
		#region 记录当前字段要不要被导入
		/// <summary>  
		/// <para>设置某个字段是否被导入。</para>  
		/// </summary>  
		/// <param name="fieldname">需要设置的字段名称</param>  
		/// <param name="excludeField">要排除一个字段的导入则设置为true, 否则为false</param>  
		/// <returns>操作成功返回true，否则返回false</returns>  
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool SetImportFieldState(string fieldname, [MarshalAs(UnmanagedType.U1)] bool excludeField)
		{
			if (m_pUGFeatureClassDefn == null)
			{
				throw new System.ObjectDisposedException("ImportDataInfoPersonalGDBVector", RS.GetString(RS.HasDisposed));
			}
			return SetImportFieldState_base(fieldname, excludeField);
		}
		/// <summary>  
		/// <para>返回某个字段是否被排除导入。</para>  
		/// </summary>  
		/// <param name="fieldName">需要返回的字段名称</param>  
		/// <returns>如果此字段被排除导入返回true，否则返回false</returns>  
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool GetImportFieldState(string fieldName)
		{
			if (m_pUGFeatureClassDefn == null)
			{
				throw new System.ObjectDisposedException("ImportDataInfoPersonalGDBVector", RS.GetString(RS.HasDisposed));
			}
			return GetImportFieldState_base(fieldName);
		}
		#endregion
		/// <summary>  
		/// <para>交换指定的两个字段在目标数据集中的顺序。</para>  
		/// </summary>  
		/// <param name="fieldName1">待交换的第一个字段名</param>  
		/// <param name="fieldName2">待交换的第二个字段名</param>  
		/// <returns>操作成功返回true，否则返回false</returns>  
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool ExchangeFieldOrder(string fieldName1, string fieldName2)
		{
			if (m_pUGFeatureClassDefn == null)
			{
				throw new System.ObjectDisposedException("ImportDataInfoPersonalGDBVector", RS.GetString(RS.HasDisposed));
			}
			return ExchangeFieldOrder_base(fieldName1, fieldName2);
		}
	}
}
