/*
 * Wraps a native feature-class definition, held by the base class as m_pUGFeatureClassDefn, for
 * several vector import formats, so that callers can read the dataset type, the record count and
 * the source and target field lists, and can edit the target fields before an import. Every public
 * member first checks that pointer and throws ObjectDisposedException when it is null, then hands
 * off either to a *_base helper of ImportDataInfo or straight to a Module1 native call.
 * SetTargetFieldInfos rebuilds the native field list from the native handles of managed FieldInfo
 * objects and then calls Init. The CSV class also records whether that rebuild has happened, and
 * AdjustTargetFieldInfo reads that flag.
 */
namespace SuperMap.Data.Conversion
{
	using System;
	using UGC;
	using OGDC;
	
	/// <summary>
	/// CSV数据的导入信息类。
	/// </summary>
	/// <remarks>
	/// <para>
	///	CSV（Comma Separated Values）文件是一种文本格式的
	/// 电子表格文档，以纯文本形式存储表格数据。
	/// </para>
	/// <para>
	/// 此类提供了获取源数据集和目标数据集信息的方法，也提供了设置目标数据集
	/// 的字段信息的方法。
	/// </para> 
	/// </remarks>
	public class ImportDataInfoCSV: ImportDataInfo
	{
		/// <summary>
		/// Starts false in the constructor and is set to true only by SetTargetFieldInfos; nothing
		/// here sets it back. AdjustTargetFieldInfo uses it to leave field lists that a caller
		/// built by hand alone.
		/// </summary>
		bool m_isSetTargetFieldInfosUse;

		/// <summary>
		/// The native definition pointer passes straight to the base constructor, which stores it
		/// in m_pUGFeatureClassDefn for all later calls. The flag is set to false here even though
		/// a bool field already defaults to false.
		/// </summary>
		internal unsafe ImportDataInfoCSV( UGC.UGFeatureClassDefn * pUGFeatureClassDefn )
			:base(pUGFeatureClassDefn)
		{
			m_isSetTargetFieldInfosUse = false;
		}

		/// <summary>
		/// Internal and unguarded: unlike the public members it does not check for disposal, so
		/// Module1.GetDatasetType gets the raw pointer even when that pointer is null.
		/// </summary>
		internal unsafe void AdjustTargetFieldInfo()
		{
			// All three conditions must hold. The native dataset type code must equal 1, no custom
			// field list may have been installed, and at least two fields must exist, so that
			// indexes 0 and 1 are valid. For example, with a type code of 1, no
			// SetTargetFieldInfos call and three fields, the first two names are remapped; with
			// only one field nothing changes.
			if(1 == Module1.GetDatasetType( m_pUGFeatureClassDefn ) && 
				!m_isSetTargetFieldInfosUse && m_fieldInfos.Count >= 2 )
			{
				// The names come from positions 0 and 1 of m_fieldInfos, so this depends on field
				// order. Calling ExchangeFieldOrder beforehand changes which two names are
				// affected.
				string LongitudeName = m_fieldInfos[0].Name;
				string LatitudeName = m_fieldInfos[1].Name;
				// The indexer assignment adds the key if it is missing and overwrites it if
				// present, so calling this more than once leaves the same result. Both names end
				// up mapped to an empty string.
				m_targetFieldNames[LongitudeName] = string.Empty;
				m_targetFieldNames[LatitudeName] = string.Empty;
			}
		}

		/// <summary>
		/// 判断是否调用了 SetTargetFieldInfos 方法来自定义数据集中的字段信息。
		/// </summary>
		internal unsafe bool IsSetTargetFieldInfosUse
		{
			get
			{
				// A null definition pointer is how a disposed instance shows up; every guarded
				// member in this file uses the same test.
				if(this.m_pUGFeatureClassDefn == null)
				{
					throw new ObjectDisposedException("ImportDataInfoCSV",RS.GetString(RS.HasDisposed));
				}
				return m_isSetTargetFieldInfosUse;
			}
		}
		
		/// <summary>
		/// 获取和设置当前需要导入的数据集类型。
		/// </summary>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe System.Enum DatasetType
		{
			// Declared with new, so this getter and setter hide the base DatasetType. Code that
			// holds the object through an ImportDataInfo reference reaches the base property
			// instead.
			get
			{
				if(this.m_pUGFeatureClassDefn == null)
				{
					throw new ObjectDisposedException("ImportDataInfoCSV", RS.GetString(RS.HasDisposed));
				}
				// The getter reads the native integer type code and converts it into the managed
				// DatasetType through DatasetTypeConvertor, then returns it boxed as System.Enum.
				return DatasetTypeConvertor.ToDatasetType( Module1.GetDatasetType( this.m_pUGFeatureClassDefn ) );
			}
			set
			{
				if(this.m_pUGFeatureClassDefn == null)
				{
					throw new ObjectDisposedException("ImportDataInfoCSV", RS.GetString(RS.HasDisposed));
				}
				// The boxed value is unboxed to SuperMap.Data.DatasetType before conversion, so
				// callers must pass that enum. The converted native code is written back at once,
				// and later DatasetType reads and AdjustTargetFieldInfo see it.
				int nRet = DatasetTypeConvertor.ToUGDatasetType( (SuperMap.Data.DatasetType)value, false );
				
				Module1.SetDatasetType( this.m_pUGFeatureClassDefn, nRet );
			}
		}

		/// <summary>
		/// 以只读方式返回当前数据集记录数。
		/// </summary>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe int RecordCount
		{
			get
			{
				if(this.m_pUGFeatureClassDefn == null)
				{
					throw new ObjectDisposedException("ImportDataInfoCSV", RS.GetString(RS.HasDisposed));
				}
				// The count comes from the native definition on each read, with no caching on the
				// managed side.
				return Module1.GetRecordCount( this.m_pUGFeatureClassDefn );
			}
		}

		/// <summary>
		/// 返回数据源信息的字段信息集。
		/// </summary>
		/// <returns>返回数据源信息的字段信息集。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe FieldInfos GetSourceFieldInfos()
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoCSV", RS.GetString(RS.HasDisposed));
			}
			// Unlike the other classes in this file, the CSV version wraps the base array in a
			// FieldInfos collection. A new wrapper is built on every call.
			return new FieldInfos( base.GetSourceFieldInfos_base() );
		}

		/// <summary>
		/// 返回目标数据集的字段信息集。
		/// 如果自定义了目标数据集的字段信息，则返回的是自定义的数据集的字段信息。
		/// </summary>
		/// <returns>返回目标数据集的字段信息集。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe FieldInfos GetTargetFieldInfos()
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoCSV", RS.GetString(RS.HasDisposed));
			}
			// A fresh FieldInfos wrapper is built around whatever the base returns at the time of
			// the call. After SetTargetFieldInfos and its Init, the result reflects the rebuilt
			// list.
			return new FieldInfos( base.GetTargetFieldInfos_base() );
		}
		
		/// <summary>
		/// 设置目标数据集的字段信息集。
		/// </summary>
		/// <param name="fieldinfos">目标数据集的字段信息集。</param>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		[System.Obsolete( "SetTargetFieldInfos was abandoned" )]
		public new unsafe void SetTargetFieldInfos( FieldInfos fieldinfos )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoCSV", RS.GetString(RS.HasDisposed));
			}
			// The flag is raised before any native work, so it stays true even if a later step in
			// this method throws.
			m_isSetTargetFieldInfosUse = true;
			int nLen = 0;
			OgdcFieldInfo * pOgdcFieldInfoOutput;
			// The collection is turned into an array so that the loop can index each element's
			// native handle. A null argument fails here, before the native list is reset.
			FieldInfo[] tarfieldinfos = fieldinfos.ToArray() ;
			nLen = tarfieldinfos.Length;
			
			// The reset runs once, before any field is added. With an empty input, the loop is
			// skipped and only the reset and the Init call take place.
			Module1.ResetFieldInfos( m_pUGFeatureClassDefn );
			for( int i = 0;i < nLen; i++ )
			{
				// No copy is made here: the pointer refers to the native field owned by the
				// caller's FieldInfo, and it serves only as the source for CopyFieldInfo below.
				OgdcFieldInfo * pOgdcFieldInfo = (OgdcFieldInfo *)tarfieldinfos[i].ugcHandle;
				
				// Raw native memory the size of one OgdcFieldInfo is allocated for a temporary
				// field. It does not yet hold a constructed object.
				OgdcFieldInfo* pOgdcFieldInfoPtr = (OgdcFieldInfo*)Module1.@new( (uint)sizeof( OgdcFieldInfo ) );
				try 
				{
					// If the allocation returned null, the output pointer is set to null and
					// construction is skipped.
					if( pOgdcFieldInfoPtr == null )
					{
						pOgdcFieldInfoOutput = ( OgdcFieldInfo* ) 0;
					}
					else
					{
						// The field is constructed in place in the raw block. The pointer it
						// returns is the one used for the copy, the add and the later cleanup.
						pOgdcFieldInfoOutput = Module1.ConstructFieldInfo( pOgdcFieldInfoPtr );
					}
				}	
					
				catch(Exception)
				{
					// This runs only when construction throws. The raw block is freed and the
					// exception passed on, so the method leaves early with the native list holding
					// only the fields added so far. Init is not called in that case.
					Module1.delete(pOgdcFieldInfoPtr);
					throw;
				}
			
				// The caller's field definition is copied into the temporary, then the temporary
				// is passed to the native definition. This order matters: the add must see the
				// copied values.
				Module1.CopyFieldInfo( pOgdcFieldInfoOutput, pOgdcFieldInfo );
				Module1.AddFieldInfo( m_pUGFeatureClassDefn, pOgdcFieldInfoOutput );
				
				// The temporary is cleaned up in two steps on each pass: first it is finished,
				// then its memory is released. This pairs with the in-place construction above.
				if( pOgdcFieldInfoOutput != null )
				{
					Module1.FinishFieldInfo( pOgdcFieldInfoOutput );
					Module1.delete( pOgdcFieldInfoOutput);
				}
			}
			// Init runs once, after the last field is added, so anything it rebuilds from the
			// native definition sees the complete new list rather than a partial one.
			Init();
		}
		
		/// <summary>
		/// 判断指定源字段是否被导入目标数据集中。
		/// </summary>
		/// <param name="fieldName">源数据集字段名。</param>
		/// <returns>若导入则返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool GetImportFieldState( string fieldName )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoCSV", RS.GetString(RS.HasDisposed));
			}
			// Only the disposal check is added here; the import state of the named field comes
			// from the base helper.
			return base.GetImportFieldState_base( fieldName );
		}
		
		/// <summary>
		/// 修改当前操作的源导入数据集中指定字段的名称。
		/// </summary>
		/// <param name="sourceFieldName">源数据集的字段名。</param>
		/// <param name="targetFieldName">指定的目标字段名。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool ChangeFieldName( string sourceFieldName, string targetFieldName )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoCSV", RS.GetString(RS.HasDisposed));
			}
			// A rename is passed through to the base helper, whose bool result is returned
			// unchanged.
			return base.ChangeFieldName_base( sourceFieldName, targetFieldName );
		}
		
		/// <summary>
		/// 更改CSV数据导入的源的字段的类型。
		/// </summary>
		/// <param name="sourceFieldName">源数据集指定的字段名。</param>
		/// <param name="targetFieldType">指定的目标数据集的字段类型。</param>
		/// <returns>成功改变返回真，否则则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool ChangeFieldType( string sourceFieldName, FieldType targetFieldType )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoCSV", RS.GetString(RS.HasDisposed));
			}
			// The new type is passed as the managed FieldType; any mapping to a native type
			// happens in the base helper.
			return base.ChangeFieldType_base( sourceFieldName, targetFieldType );
		}
		
		/// <summary>
		/// 设置当前操作的源导入数据集的指定字段是否被导入目标数据集。
		/// </summary>
		/// <param name="fieldName">指定的源数据集的字段名。</param>
		/// <param name="excludeField">true 导入， false 不导入。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool SetImportFieldState( string fieldName, bool excludeField )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoCSV", RS.GetString(RS.HasDisposed));
			}
			// The bool argument is handed to the base helper unchanged, so its meaning is decided
			// there and not here.
			return base.SetImportFieldState_base( fieldName, excludeField );
		}
		
		/// <summary>
		/// 交换在导入数据集操作中两个指定字段的顺序。
		/// 交换顺序之后，将改变字段集合中这两个字段原来的顺序。
		/// </summary>
		/// <param name="fieldName1">指定源数据集的字段名。</param>
		/// <param name="fieldName2">指定目标数据集的字段名。</param>
		/// <returns>成功改变返回真，否则则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool ExchangeFieldOrder( string fieldName1, string fieldName2 )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoCSV", RS.GetString(RS.HasDisposed));
			}
			// The swap is done by the base helper. Because AdjustTargetFieldInfo reads positions 0
			// and 1, a swap that touches those positions changes which names it remaps.
			return base.ExchangeFieldOrder_base( fieldName1, fieldName2 );
		}
	}

	/// <summary>
	/// GML数据导入信息类。
	/// </summary>
	/// <remarks>
	/// <para>
	///	GML（Geography Markup Language）是一种基于 XML 语言编码标准的地理空间数据，
	/// 可用于描述地理数据要素；
	/// 它是一种开放的空间数据和服务描述格式，具有 GIS 要素存储、空间分析和地理可视化等功能。
	/// </para>
	/// <para>
	///	此类提供了获取源数据集和目标数据集信息的方法，也提供了设置目标数据集
	/// 的字段信息的方法。
	/// </para> 
	/// </remarks>
	public class ImportDataInfoGML: ImportDataInfo
	{
		/// <summary>
		/// Adds no state of its own: only SetTargetFieldInfos is hidden with new, and every other
		/// member is inherited from ImportDataInfo as is.
		/// </summary>
		internal unsafe ImportDataInfoGML( UGC.UGFeatureClassDefn * pUGFeatureClassDefn )
			: base(pUGFeatureClassDefn)
		{
		}
		
     	/// <summary>
		/// 用户自定义目标数据集字段信息。
		/// </summary>
		/// <param name="fieldinfos">自定义设置目标数据集字段信息集。</param>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe void SetTargetFieldInfos( FieldInfo[] fieldinfos )
		{
			// The definition pointer is copied into a local once, and that local is used for the
			// check and for every native call below.
			UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
			if(pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoGML", RS.GetString(RS.HasDisposed));
			}
			
			int nLen = 0;
			OgdcFieldInfo * pOgdcFieldInfoOutput;
			// Unlike the CSV version, this takes a plain FieldInfo array and reads its Length
			// directly; it does not record whether a custom list was set.
			nLen = fieldinfos.Length;
			
			// The reset runs once before the loop, just as in the CSV version. An empty array
			// still resets and then calls Init.
			Module1.ResetFieldInfos( pUGFeatureClassDefn );
			for( int i = 0;i < nLen; i++ )
			{
				OgdcFieldInfo * pOgdcFieldInfo = (OgdcFieldInfo *)fieldinfos[i].ugcHandle;
				
				// Each pass allocates, constructs, fills, adds and then finishes and frees its own
				// temporary field, so no temporary lives past its pass.
				OgdcFieldInfo* pOgdcFieldInfoPtr = (OgdcFieldInfo*)Module1.@new( (uint)sizeof( OgdcFieldInfo ) );
				try 
				{
					if( pOgdcFieldInfoPtr == null )
					{
						pOgdcFieldInfoOutput = ( OgdcFieldInfo* ) 0;
					}
					else
					{
						pOgdcFieldInfoOutput = Module1.ConstructFieldInfo( pOgdcFieldInfoPtr );
					}
				}	
					
				catch(Exception)
				{
					// On a failed construction, the raw block is freed and the exception passed
					// on. Fields added in earlier passes stay, and Init is not reached.
					Module1.delete(pOgdcFieldInfoPtr);
					throw;
				}
			
				Module1.CopyFieldInfo( pOgdcFieldInfoOutput, pOgdcFieldInfo );
				Module1.AddFieldInfo( pUGFeatureClassDefn, pOgdcFieldInfoOutput );
				
				if( pOgdcFieldInfoOutput != null )
				{
					Module1.FinishFieldInfo( pOgdcFieldInfoOutput );
					Module1.delete( pOgdcFieldInfoOutput);
				}
			}
			// Init is called only after the whole list is rebuilt.
			Init();
		}		
	}
		
	/// <summary>
	/// SDE 矢量数据的导入信息类。
	/// </summary>
	/// <remarks>
	/// <para>
	///	此类提供了获取源数据集和目标数据集信息的方法，也提供了设置目标数据集
	/// 的字段信息的方法。
	/// </para> 
	/// </remarks>
	public class ImportDataInfoSDEVector: ImportDataInfo
	{
		/// <summary>
		/// Hands the native definition pointer to the base class. This class shows its members with
		/// new, so the base versions run only through a base-typed reference.
		/// </summary>
		internal unsafe ImportDataInfoSDEVector( UGC.UGFeatureClassDefn * pUGFeatureClassDefn )
			:base(pUGFeatureClassDefn)
		{
		}

		/// <summary>
		/// 当前导入的源数据集的类型。
		/// </summary>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe DatasetType DatasetType 
		{
			get
			{
			    unsafe
				{
				    // The inner unsafe block repeats what the member's own unsafe modifier already
				    // allows. The pointer is read once into a local, which is then checked and
				    // used.
				    UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
					if(pUGFeatureClassDefn == null)
					{
						throw new ObjectDisposedException("ImportDataInfoSDEVector", RS.GetString(RS.HasDisposed));
					}
					// This property returns the typed DatasetType enum and has no setter, unlike
					// the CSV version, which returns System.Enum and can be written.
					return DatasetTypeConvertor.ToDatasetType( Module1.GetDatasetType( pUGFeatureClassDefn ) );
				}
			}
		}

		/// <summary>
		/// 当前数据集记录数。
		/// </summary>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe int RecordCount
		{
			get
			{
			    unsafe
			    {
				    UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
					if(pUGFeatureClassDefn == null)
					{
						throw new ObjectDisposedException("ImportDataInfoSDEVector", RS.GetString(RS.HasDisposed));
					}
					// Read from the native definition on each access.
					return Module1.GetRecordCount( pUGFeatureClassDefn );
				}
			}
		}
		
		/// <summary>
		/// 返回数据源信息的字段信息集。
		/// </summary>
		/// <returns>FieldInfo 对象。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe FieldInfo[] GetSourceFieldInfos()
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoSDEVector", RS.GetString(RS.HasDisposed));
			}
			// Returns the base helper's FieldInfo array directly, with no FieldInfos wrapper.
			return base.GetSourceFieldInfos_base();
		}

		/// <summary>
		/// 返回目标数据集的字段信息集。
		/// </summary>
		/// <returns>FieldInfo 对象。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe FieldInfo[] GetTargetFieldInfos()
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoSDEVector", RS.GetString(RS.HasDisposed));
			}
			// This reflects the current target list, including any list installed by
			// SetTargetFieldInfos after its Init.
			return base.GetTargetFieldInfos_base();
		}
     	
		/// <summary>
		/// 用户自定义目标数据集字段信息。
		/// </summary>
		/// <param name="fieldinfos">自定义设置目标数据集字段信息集</param>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe void SetTargetFieldInfos( FieldInfo[] fieldinfos )
		{
			UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
			if(pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoSDEVector", RS.GetString(RS.HasDisposed));
			}
			
			int nLen = 0;
			// A null array throws here, before the native list is reset.
			nLen= fieldinfos.Length;
			OgdcFieldInfo * pOgdcFieldInfoOutput;
			// The reset runs once, before the rebuild loop.
			Module1.ResetFieldInfos( pUGFeatureClassDefn );
			for( int i = 0;i < nLen; i++ )
			{
				OgdcFieldInfo * pOgdcFieldInfo = (OgdcFieldInfo *)fieldinfos[i].ugcHandle;
				
				// A raw block the size of one OgdcFieldInfo is allocated for the temporary, and
				// each pass frees it after the add.
				OgdcFieldInfo* pOgdcFieldInfoPtr = (OgdcFieldInfo*)Module1.@new((uint)sizeof( OgdcFieldInfo ));
				try 
				{
					if( pOgdcFieldInfoPtr == null )
					{
						pOgdcFieldInfoOutput = ( OgdcFieldInfo* ) 0;
					}
					else
					{
						pOgdcFieldInfoOutput = Module1.ConstructFieldInfo( pOgdcFieldInfoPtr );
					}
				}	
					
				catch(Exception)
				{
					// Frees the unconstructed block when construction throws, then passes the
					// exception on without calling Init.
					Module1.delete(pOgdcFieldInfoPtr);
					throw;
				}
			
				// The caller's field is copied into the temporary before the temporary is added to
				// the definition.
				Module1.CopyFieldInfo( pOgdcFieldInfoOutput, pOgdcFieldInfo );
				Module1.AddFieldInfo( pUGFeatureClassDefn, pOgdcFieldInfoOutput );
				
				if( pOgdcFieldInfoOutput != null )
				{
					Module1.FinishFieldInfo( pOgdcFieldInfoOutput );
					Module1.delete( pOgdcFieldInfoOutput);
				}
			}
			// Runs once, after the last field is added.
			Init();
		}		

		/// <summary>
		/// 修改当前操作的源导入数据集中指定字段的名称。
		/// </summary>
		/// <param name="sourceFieldName">指定的源数据集的字段名。</param>
		/// <param name="targetFieldName">修改后的字段名。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool ChangeFieldName( string sourceFieldName, string targetFieldName )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoSDEVector", RS.GetString(RS.HasDisposed));
			}
			// Checks for disposal and then delegates; the bool comes straight from the base
			// helper.
			return base.ChangeFieldName_base( sourceFieldName, targetFieldName );
		}

		/// <summary>
		/// 设置当前操作的源导入数据集的指定字段是否被导入目标数据集。
		/// </summary>
		/// <param name="fieldName">指定的源数据集的字段名。</param>
		/// <param name="excludeField">true 导入， false 不导入。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool SetImportFieldState( string fieldName, bool excludeField )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoSDEVector", RS.GetString(RS.HasDisposed));
			}
			// The flag is handed to the base helper unchanged.
			return base.SetImportFieldState_base( fieldName, excludeField );
		}

		/// <summary>
		/// 交换在导入数据集操作中两个指定字段的顺序。
		/// 交换顺序之后，将改变字段集合中这两个字段原来的顺序。
		/// </summary>
		/// <param name="fieldName1">指定源数据集的字段名。</param>
		/// <param name="fieldName2">指定目标数据集的字段名。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool ExchangeFieldOrder( string fieldName1, string fieldName2 )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoSDEVector", RS.GetString(RS.HasDisposed));
			}
			// The order swap is done entirely by the base helper.
			return base.ExchangeFieldOrder_base( fieldName1, fieldName2 );
		}

	}

	/// <summary>
	/// FileGDB 矢量数据的导入信息类。
	/// </summary>
	/// <remarks>
	/// <para>
	///	此类提供了获取源数据集和目标数据集信息的方法，也提供了设置目标数据集
	/// 的字段信息的方法。
	/// </para> 
	/// </remarks>
	public class ImportDataInfoFileGDBVector: ImportDataInfo
	{
		/// <summary>
		/// Only stores the native definition through the base constructor; it keeps no other state.
		/// </summary>
		internal unsafe ImportDataInfoFileGDBVector( UGC.UGFeatureClassDefn * pUGFeatureClassDefn )
			:base(pUGFeatureClassDefn)
		{
		}

		/// <summary>
		/// 当前导入的源数据集的类型。
		/// </summary>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe DatasetType DatasetType 
		{
			get
			{
			    unsafe
				{
					// The pointer is read into a local once, and the same local is checked and
					// then passed to the native call.
					UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
					if(pUGFeatureClassDefn == null)
					{
						throw new ObjectDisposedException("ImportDataInfoFileGDBVector", RS.GetString(RS.HasDisposed));
					}
					// The getter alone: the native type code is converted to the managed
					// DatasetType, and there is no setter.
					return DatasetTypeConvertor.ToDatasetType( Module1.GetDatasetType( pUGFeatureClassDefn ) );
				}
			}
		}

		/// <summary>
		/// 当前数据集记录数。
		/// </summary>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe int RecordCount
		{
			get
			{
			    unsafe
			    {
					UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
					if(pUGFeatureClassDefn == null)
					{
						throw new ObjectDisposedException("ImportDataInfoFileGDBVector", RS.GetString(RS.HasDisposed));
					}
					// The count is read from the native definition on each access.
					return Module1.GetRecordCount( pUGFeatureClassDefn );
				}
			}
		}
		
		/// <summary>
		/// 返回数据源信息的字段信息集。
		/// </summary>
		/// <returns>FieldInfo 对象。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe FieldInfo[] GetSourceFieldInfos()
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoFileGDBVector", RS.GetString(RS.HasDisposed));
			}
			// Returned as the base helper's array, without wrapping.
			return base.GetSourceFieldInfos_base();
		}

		/// <summary>
		/// 返回目标数据集的字段信息集。
		/// </summary>
		/// <returns>FieldInfo 对象。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe FieldInfo[] GetTargetFieldInfos()
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoFileGDBVector", RS.GetString(RS.HasDisposed));
			}
			// Returned as the base helper's array, so it shows any list installed by
			// SetTargetFieldInfos.
			return base.GetTargetFieldInfos_base();
		}
     	
		/// <summary>
		/// 用户自定义目标数据集字段信息。
		/// </summary>
		/// <param name="fieldinfos">自定义设置目标数据集字段信息集。</param>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe void SetTargetFieldInfos( FieldInfo[] fieldinfos )
		{
			UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
			if(pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoFileGDBVector", RS.GetString(RS.HasDisposed));
			}
			
			int nLen = 0;
			// The array length is read first, so a null argument throws before any native change.
			nLen= fieldinfos.Length;
			OgdcFieldInfo * pOgdcFieldInfoOutput;
			// The existing native field list is reset once before the rebuild.
			Module1.ResetFieldInfos( pUGFeatureClassDefn );
			for( int i = 0;i < nLen; i++ )
			{
				OgdcFieldInfo * pOgdcFieldInfo = (OgdcFieldInfo *)fieldinfos[i].ugcHandle;
				
				// One temporary per pass: it is allocated, constructed, filled from the caller's
				// field, added, and then finished and freed.
				OgdcFieldInfo* pOgdcFieldInfoPtr = (OgdcFieldInfo*)Module1.@new((uint)sizeof( OgdcFieldInfo ));
				try 
				{
					if( pOgdcFieldInfoPtr == null )
					{
						pOgdcFieldInfoOutput = ( OgdcFieldInfo* ) 0;
					}
					else
					{
						pOgdcFieldInfoOutput = Module1.ConstructFieldInfo( pOgdcFieldInfoPtr );
					}
				}	
					
				catch(Exception)
				{
					// If construction fails, the block is freed and the exception passed on.
					// Earlier additions stay and Init is skipped.
					Module1.delete(pOgdcFieldInfoPtr);
					throw;
				}
			
				// The copy must come before the add so that the definition receives the filled-in
				// field.
				Module1.CopyFieldInfo( pOgdcFieldInfoOutput, pOgdcFieldInfo );
				Module1.AddFieldInfo( pUGFeatureClassDefn, pOgdcFieldInfoOutput );
				
				if( pOgdcFieldInfoOutput != null )
				{
					Module1.FinishFieldInfo( pOgdcFieldInfoOutput );
					Module1.delete( pOgdcFieldInfoOutput);
				}
			}
			// Init follows the completed rebuild.
			Init();
		}		

		/// <summary>
		/// 修改当前操作的源导入数据集中指定字段的名称。
		/// </summary>
		/// <param name="sourceFieldName">指定的源数据集的字段名。</param>
		/// <param name="targetFieldName">修改后的字段名。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool ChangeFieldName( string sourceFieldName, string targetFieldName )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoFileGDBVector", RS.GetString(RS.HasDisposed));
			}
			// Passes the rename to the base helper after the disposal check.
			return base.ChangeFieldName_base( sourceFieldName, targetFieldName );
		}

		/// <summary>
		/// 设置当前操作的源导入数据集的指定字段是否被导入目标数据集。
		/// </summary>
		/// <param name="fieldName">指定的源数据集的字段名。</param>
		/// <param name="excludeField">true 导入， false 不导入。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool SetImportFieldState( string fieldName, bool excludeField )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoFileGDBVector", RS.GetString(RS.HasDisposed));
			}
			// The bool is handed to the base helper unchanged.
			return base.SetImportFieldState_base( fieldName, excludeField );
		}

		/// <summary>
		/// 交换在导入数据集操作中两个指定字段的顺序。
		/// 交换顺序之后，将改变字段集合中这两个字段原来的顺序。
		/// </summary>
		/// <param name="fieldName1">指定源数据集的字段名。</param>
		/// <param name="fieldName2">指定目标数据集的字段名。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool ExchangeFieldOrder( string fieldName1, string fieldName2 )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoFileGDBVector", RS.GetString(RS.HasDisposed));
			}
			// Passes both names to the base helper, which performs the swap.
			return base.ExchangeFieldOrder_base( fieldName1, fieldName2 );
		}
	}

	/// <summary>
	/// DGN 矢量数据的导入信息类。
	/// </summary>
	/// <remarks>
	/// <para>
	/// 此类提供了获取源数据集和目标数据集信息的方法，也提供了设置目标数据集
	/// 的字段信息的方法。
	/// </para> 
	/// </remarks>
	public class ImportDataInfoDGN: ImportDataInfo
	{
		/// <summary>
		/// Stores the native definition through the base constructor. Unlike the SDE and FileGDB
		/// classes, this class also hides GetImportFieldState.
		/// </summary>
		internal unsafe ImportDataInfoDGN( UGC.UGFeatureClassDefn * pUGFeatureClassDefn )
			:base(pUGFeatureClassDefn)
		{
		}

		/// <summary>
		/// 当前导入的源数据集的类型。
		/// </summary>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe DatasetType DatasetType 
		{
			get
			{
				// Without an inner unsafe block, the pointer is still read into a local once and
				// reused for the check and the call.
				UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
				if(pUGFeatureClassDefn == null)
				{
					throw new ObjectDisposedException("ImportDataInfoDGN", RS.GetString(RS.HasDisposed));
				}
				// The getter alone: it converts the native type code into the managed enum.
				return DatasetTypeConvertor.ToDatasetType( Module1.GetDatasetType( pUGFeatureClassDefn ) );
			}
		}

		/// <summary>
		/// 当前数据集记录数。
		/// </summary>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe int RecordCount
		{
			get
			{
				UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
				if(pUGFeatureClassDefn == null)
				{
					throw new ObjectDisposedException("ImportDataInfoDGN", RS.GetString(RS.HasDisposed));
				}
				// The count is read from the native definition on each access.
				return Module1.GetRecordCount( pUGFeatureClassDefn );
			}
		}

		/// <summary>
		/// 返回数据源信息的字段信息集。
		/// </summary>
		/// <returns>FieldInfo 对象。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe FieldInfo[] GetSourceFieldInfos()
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoDGN", RS.GetString(RS.HasDisposed));
			}
			// Returns the base helper's array directly.
			return base.GetSourceFieldInfos_base();

		}

		/// <summary>
		/// 返回目标数据集的字段信息集。
		/// </summary>
		/// <returns>FieldInfo 对象。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe FieldInfo[] GetTargetFieldInfos()
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoDGN", RS.GetString(RS.HasDisposed));
			}
			// Returns the current target field array from the base helper.
			return base.GetTargetFieldInfos_base();
		}
     	
		/// <summary>
		/// 用户自定义目标数据集字段信息。
		/// </summary>
		/// <param name="fieldinfos">自定义设置目标数据集字段信息集。</param>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe void SetTargetFieldInfos( FieldInfo[] fieldinfos )
		{
			UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
			if(pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoDGN", RS.GetString(RS.HasDisposed));
			}
			
			int nLen = 0;
			// A null array throws here, before the native field list changes.
			nLen= fieldinfos.Length;
			OgdcFieldInfo * pOgdcFieldInfoOutput;
			// The reset comes first; the loop then adds one copied field per array element in
			// array order.
			Module1.ResetFieldInfos( pUGFeatureClassDefn );
			for( int i = 0;i < nLen; i++ )
			{
				OgdcFieldInfo * pOgdcFieldInfo = (OgdcFieldInfo *)fieldinfos[i].ugcHandle;
				
				// A raw native block the size of one field is allocated for the temporary on each
				// pass.
				OgdcFieldInfo* pOgdcFieldInfoPtr = (OgdcFieldInfo*)Module1.@new((uint)sizeof( OgdcFieldInfo ));
				try 
				{
					if( pOgdcFieldInfoPtr == null )
					{
						pOgdcFieldInfoOutput = ( OgdcFieldInfo* ) 0;
					}
					else
					{
						pOgdcFieldInfoOutput = Module1.ConstructFieldInfo( pOgdcFieldInfoPtr );
					}
				}	
					
				catch(Exception)
				{
					// A failed construction frees the block and passes the exception on, leaving
					// earlier fields added and Init uncalled.
					Module1.delete(pOgdcFieldInfoPtr);
					throw;
				}
			
				// The temporary is filled from the caller's native field before it is added.
				Module1.CopyFieldInfo( pOgdcFieldInfoOutput, pOgdcFieldInfo );
				Module1.AddFieldInfo( pUGFeatureClassDefn, pOgdcFieldInfoOutput );
				
				if( pOgdcFieldInfoOutput != null )
				{
					Module1.FinishFieldInfo( pOgdcFieldInfoOutput );
					Module1.delete( pOgdcFieldInfoOutput);
				}
			}
			// Init is called once, after the full list is in place.
			Init();
		}		

		/// <summary>
		/// 修改当前操作的源导入数据集中指定字段的名称。
		/// </summary>
		/// <param name="oldName">指定的源数据集的字段名。</param>
		/// <param name="newName">修改后的字段名。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool ChangeFieldName( string oldName, string newName )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoDGN", RS.GetString(RS.HasDisposed));
			}
			// The old and new names go to the base helper unchanged.
			return base.ChangeFieldName_base( oldName, newName );
		}

		/// <summary>
		/// 设置当前操作的源导入数据集的指定字段是否被导入目标数据集。
		/// </summary>
		/// <param name="fieldname">指定的源数据集的字段名。</param>
		/// <param name="excludeField">true 导入， false 不导入。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool SetImportFieldState( string fieldname, bool excludeField )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoDGN", RS.GetString(RS.HasDisposed));
			}
			// The flag is handed to the base helper unchanged.
			return base.SetImportFieldState_base( fieldname, excludeField );
		}

		/// <summary>
		/// 判断指定源字段是否被导入目标数据集中。
		/// </summary>
		/// <param name="fieldName">源数据集字段名。</param>
		/// <returns>若导入则返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool GetImportFieldState( string fieldName )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoDGN", RS.GetString(RS.HasDisposed));
			}
			// Reports the import state of a field as the base helper sees it after any
			// SetImportFieldState calls.
			return base.GetImportFieldState_base( fieldName );
		}

		/// <summary>
		/// 交换在导入数据集操作中两个指定字段的顺序。
		/// 交换顺序之后，将改变字段集合中这两个字段原来的顺序。
		/// </summary>
		/// <param name="fieldName1">指定源数据集的字段名。</param>
		/// <param name="fieldName2">指定目标数据集的字段名。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool ExchangeFieldOrder( string fieldName1, string fieldName2 )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoDGN", RS.GetString(RS.HasDisposed));
			}
			// The swap is delegated to the base helper.
			return base.ExchangeFieldOrder_base( fieldName1, fieldName2 );
		}
	}

	/// <summary>
	/// VCT 矢量数据的导入信息类。
	/// </summary>
	/// <remarks>
	/// <para>
	/// 此类提供了获取源数据集和目标数据集信息的方法，也提供了设置目标数据集
	/// 的字段信息的方法。
	/// </para> 
	/// </remarks>
	public class ImportDataInfoVCT: ImportDataInfo
	{
		/// <summary>
		/// Stores the native definition through the base constructor; it has the same member set as
		/// the DGN class.
		/// </summary>
		internal unsafe ImportDataInfoVCT( UGC.UGFeatureClassDefn * pUGFeatureClassDefn )
			:base(pUGFeatureClassDefn)
		{
		}

		/// <summary>
		/// 当前导入的源数据集的类型。
		/// </summary>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe DatasetType DatasetType 
		{
			get
			{
				UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
				if(pUGFeatureClassDefn == null)
				{
					throw new ObjectDisposedException("ImportDataInfoVCT", RS.GetString(RS.HasDisposed));
				}
				// The native dataset type code is converted to the managed enum; there is no
				// setter.
				return DatasetTypeConvertor.ToDatasetType( Module1.GetDatasetType( pUGFeatureClassDefn ) );
			}
		}

		/// <summary>
		/// 当前数据集记录数。
		/// </summary>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe int RecordCount
		{
			get
			{
				UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
				if(pUGFeatureClassDefn == null)
				{
					throw new ObjectDisposedException("ImportDataInfoVCT", RS.GetString(RS.HasDisposed));
				}
				// Read from the native definition on each access.
				return Module1.GetRecordCount( pUGFeatureClassDefn );
			}
		}

		/// <summary>
		/// 返回数据源信息的字段信息集。
		/// </summary>
		/// <returns>FieldInfo 对象。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe FieldInfo[] GetSourceFieldInfos()
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoVCT", RS.GetString(RS.HasDisposed));
			}
			// Returns the base helper's array directly.
			return base.GetSourceFieldInfos_base();
		}

		/// <summary>
		/// 返回目标数据集的字段信息集。
		/// </summary>
		/// <returns>FieldInfo 对象。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe FieldInfo[] GetTargetFieldInfos()
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoVCT", RS.GetString(RS.HasDisposed));
			}
			// Returns the current target array from the base helper.
			return base.GetTargetFieldInfos_base();

		}
     	
		/// <summary>
		/// 用户自定义目标数据集字段信息。
		/// </summary>
		/// <param name="fieldinfos">自定义设置目标数据集字段信息集。</param>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe void SetTargetFieldInfos( FieldInfo[] fieldinfos )
		{
			UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
			if(pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoVCT", RS.GetString(RS.HasDisposed));
			}
			
			int nLen = 0;
			// A null array throws before the native reset.
			nLen= fieldinfos.Length;
			OgdcFieldInfo * pOgdcFieldInfoOutput;
			// The native list is reset once; each array element then adds one copied field, in
			// order.
			Module1.ResetFieldInfos( pUGFeatureClassDefn );
			for( int i = 0;i < nLen; i++ )
			{
				OgdcFieldInfo * pOgdcFieldInfo = (OgdcFieldInfo *)fieldinfos[i].ugcHandle;
				
				// The temporary is allocated here, and each pass finishes and frees it after the
				// add.
				OgdcFieldInfo* pOgdcFieldInfoPtr = (OgdcFieldInfo*)Module1.@new((uint)sizeof( OgdcFieldInfo ));
				try 
				{
					if( pOgdcFieldInfoPtr == null )
					{
						pOgdcFieldInfoOutput = ( OgdcFieldInfo* ) 0;
					}
					else
					{
						pOgdcFieldInfoOutput = Module1.ConstructFieldInfo( pOgdcFieldInfoPtr );
					}
				}	
					
				catch(Exception)
				{
					// Frees the block on a failed construction and passes the exception on. Init
					// is skipped in that case.
					Module1.delete(pOgdcFieldInfoPtr);
					throw;
				}
			
				Module1.CopyFieldInfo( pOgdcFieldInfoOutput, pOgdcFieldInfo );
				Module1.AddFieldInfo( pUGFeatureClassDefn, pOgdcFieldInfoOutput );
				
				if( pOgdcFieldInfoOutput != null )
				{
					Module1.FinishFieldInfo( pOgdcFieldInfoOutput );
					Module1.delete( pOgdcFieldInfoOutput);
				}
			}
			// Init runs once, after the rebuild is complete.
			Init();
		}		
		/// <summary>
		/// 修改当前操作的源导入数据集中指定字段的名称。
		/// </summary>
		/// <param name="oldName">指定的源数据集的字段名。</param>
		/// <param name="newName">修改后的字段名。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool ChangeFieldName( string oldName, string newName )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoVCT", RS.GetString(RS.HasDisposed));
			}
			// Passes the rename to the base helper after the disposal check.
			return base.ChangeFieldName_base( oldName, newName );
		}

		/// <summary>
		/// 设置当前操作的源导入数据集的指定字段是否被导入目标数据集。
		/// </summary>
		/// <param name="fieldname">指定的源数据集的字段名。</param>
		/// <param name="excludeField">true 导入， false 不导入。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool SetImportFieldState( string fieldname, bool excludeField )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoVCT", RS.GetString(RS.HasDisposed));
			}
			// The flag is handed to the base helper unchanged.
			return base.SetImportFieldState_base( fieldname, excludeField );
		}

		/// <summary>
		/// 判断指定源字段是否被导入目标数据集中。
		/// </summary>
		/// <param name="fieldName">源数据集字段名。</param>
		/// <returns>若导入则返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool GetImportFieldState( string fieldName )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoVCT", RS.GetString(RS.HasDisposed));
			}
			// Asks the base helper for the named field's import state.
			return base.GetImportFieldState_base( fieldName );
		}

		/// <summary>
		/// 交换在导入数据集操作中两个指定字段的顺序。
		/// 交换顺序之后，将改变字段集合中这两个字段原来的顺序。
		/// </summary>
		/// <param name="fieldName1">指定源数据集的字段名。</param>
		/// <param name="fieldName2">指定目标数据集的字段名。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool ExchangeFieldOrder( string fieldName1, string fieldName2 )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoVCT", RS.GetString(RS.HasDisposed));
			}
			// The swap is delegated to the base helper.
			return base.ExchangeFieldOrder_base( fieldName1, fieldName2 );
		}
	}
	
	/// <summary>
	/// LIDAR 矢量数据的导入信息类。
	/// </summary>
	/// <remarks>
	/// <para>
	///	此类提供了获取源数据集和目标数据集信息的方法，也提供了设置目标数据集
	/// 的字段信息的方法。
	/// </para> 
	/// </remarks>
	public class ImportDataInfoLIDAR: ImportDataInfo
	{
		/// <summary>
		/// Stores the native definition through the base constructor; like the SDE and FileGDB
		/// classes, it does not hide GetImportFieldState.
		/// </summary>
		internal unsafe ImportDataInfoLIDAR( UGC.UGFeatureClassDefn * pUGFeatureClassDefn )
			:base(pUGFeatureClassDefn)
		{
		}

		/// <summary>
		/// 当前导入的源数据集的类型。
		/// </summary>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe DatasetType DatasetType 
		{
			get
			{
				UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
				if(pUGFeatureClassDefn == null)
				{
					throw new ObjectDisposedException("ImportDataInfoLIDAR", RS.GetString(RS.HasDisposed));
				}
				// The getter alone: it converts the native type code into the managed DatasetType.
				return DatasetTypeConvertor.ToDatasetType( Module1.GetDatasetType( pUGFeatureClassDefn ) );
			}
		}

		/// <summary>
		/// 以只读方式返回当前数据集记录数。
		/// </summary>
		/// <returns>记录数。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe int RecordCount
		{
			get
			{
				UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
				if(pUGFeatureClassDefn == null)
				{
					throw new ObjectDisposedException("ImportDataInfoLIDAR", RS.GetString(RS.HasDisposed));
				}
				// Read from the native definition on each access.
				return Module1.GetRecordCount( pUGFeatureClassDefn );
			}
		}

		/// <summary>
		/// 返回数据源信息的字段信息集。
		/// </summary>
		/// <returns>FieldInfo 对象。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe FieldInfo[] GetSourceFieldInfos()
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoLIDAR", RS.GetString(RS.HasDisposed));
			}
			// Returns the base helper's array directly.
			return base.GetSourceFieldInfos_base();
		}

		/// <summary>
		/// 返回目标数据集的字段信息集。
		/// </summary>
		/// <returns>FieldInfo 对象。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe FieldInfo[] GetTargetFieldInfos()
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoLIDAR", RS.GetString(RS.HasDisposed));
			}
			// Returns the current target array from the base helper.
			return base.GetTargetFieldInfos_base();
		}
     	
		/// <summary>
		/// 用户自定义目标数据集字段信息。
		/// </summary>
		/// <param name="fieldinfos">自定义设置目标数据集字段信息集。</param>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe void SetTargetFieldInfos( FieldInfo[] fieldinfos )
		{
			UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
			if(pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoLIDAR", RS.GetString(RS.HasDisposed));
			}
			
			int nLen = 0;
			// A null array throws here, before any native change.
			nLen= fieldinfos.Length;
			OgdcFieldInfo * pOgdcFieldInfoOutput;
			// The reset runs once, before the loop adds the copied fields in array order.
			Module1.ResetFieldInfos( pUGFeatureClassDefn );
			for( int i = 0;i < nLen; i++ )
			{
				OgdcFieldInfo * pOgdcFieldInfo = (OgdcFieldInfo *)fieldinfos[i].ugcHandle;
				
				// One temporary field per pass: it is allocated, constructed in place, filled,
				// added, and then finished and freed.
				OgdcFieldInfo* pOgdcFieldInfoPtr = (OgdcFieldInfo*)Module1.@new((uint)sizeof( OgdcFieldInfo ));
				try 
				{
					if( pOgdcFieldInfoPtr == null )
					{
						pOgdcFieldInfoOutput = ( OgdcFieldInfo* ) 0;
					}
					else
					{
						pOgdcFieldInfoOutput = Module1.ConstructFieldInfo( pOgdcFieldInfoPtr );
					}
				}	
					
				catch(Exception)
				{
					// On a failed construction, the block is freed and the exception passed on.
					// Fields already added stay, and Init is not called.
					Module1.delete(pOgdcFieldInfoPtr);
					throw;
				}
			
				Module1.CopyFieldInfo( pOgdcFieldInfoOutput, pOgdcFieldInfo );
				Module1.AddFieldInfo( pUGFeatureClassDefn, pOgdcFieldInfoOutput );
				
				if( pOgdcFieldInfoOutput != null )
				{
					Module1.FinishFieldInfo( pOgdcFieldInfoOutput );
					Module1.delete( pOgdcFieldInfoOutput);
				}
			}
			// Init follows the finished rebuild.
			Init();
		}		
		
		/// <summary>
		/// 修改当前操作的源导入数据集中指定字段的名称。
		/// </summary>
		/// <param name="sourceFieldName">指定的源数据集的字段名。</param>
		/// <param name="targetFieldName">修改后的字段名。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool ChangeFieldName( string sourceFieldName, string targetFieldName )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoLIDAR", RS.GetString(RS.HasDisposed));
			}
			// Passes the rename to the base helper after the disposal check.
			return base.ChangeFieldName_base( sourceFieldName, targetFieldName );
		}

		/// <summary>
		/// 设置当前操作的源导入数据集的指定字段是否被导入目标数据集。
		/// </summary>
		/// <param name="fieldName">指定的源数据集的字段名。</param>
		/// <param name="excludeField">true 导入， false 不导入。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool SetImportFieldState( string fieldName, bool excludeField )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoLIDAR", RS.GetString(RS.HasDisposed));
			}
			// The flag is handed to the base helper unchanged.
			return base.SetImportFieldState_base( fieldName, excludeField );
		}

		/// <summary>
		/// 交换在导入数据集操作中两个指定字段的顺序。
		/// 交换顺序之后，将改变字段集合中这两个字段原来的顺序。
		/// </summary>
		/// <param name="fieldName1">指定源数据集的字段名。</param>
		/// <param name="fieldName2">指定目标数据集的字段名。</param>
		/// <returns>成功改变返回真，否则返回假。</returns>
		/// <exception cref="ObjectDisposedException">在操作一个被释放的对象时引发。</exception>
		public new unsafe bool ExchangeFieldOrder( string fieldName1, string fieldName2 )
		{
			if(this.m_pUGFeatureClassDefn == null)
			{
				throw new ObjectDisposedException("ImportDataInfoLIDAR", RS.GetString(RS.HasDisposed));
			}
			// Passes both names to the base helper, which performs the swap.
			return base.ExchangeFieldOrder_base( fieldName1, fieldName2 );
		}

	}
}
