using System;
using System.Collections.Generic;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	internal partial class _FormGeometryOperationHolyRegion : _FormGeometryOperationBase
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public _FormGeometryOperationHolyRegion( IFormMap formMap, _OperationType operationType, DatasetType datasetType )
			: base( formMap, operationType, datasetType )
		{
			InitializeComponent( );
			this.Text = MapEditorResources.String_GeometryOperation_HoleyRegion;
		}

		protected override void Execute( )
		{
			bool batchStarted = false;
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionStart( FunctionID.holeRegionGeometry );

				GeoRegion regionResult = null;
				GeoStyle resourceInfo = null;
				Dictionary<string, object> fieldsValues =  GetPropertyData( );

				FormMap.MapControl.EditHistory.BatchBegin( );
				batchStarted = true;

				List<Layer> layers = CommonToolkit.MapWrap.GetLayers( FormMap.MapControl.Map );
				foreach( Layer layer in layers )
				{
					if( layer.Dataset.Type == DatasetType.Region || layer.Dataset.Type == DatasetType.CAD )
					{
						Selection baseSelection = new Selection( layer.Selection );
						layer.Selection.Clear( );

						if( baseSelection.Count > 0 )
						{
							Recordset recordset = ( layer.Dataset as DatasetVector ).GetRecordset( false, CursorType.Dynamic );
							for( int i = 0; i < baseSelection.Count; i++ )
							{
								int iElement = baseSelection[i];
								if( recordset.SeekID( iElement ) )
								{
									GeoRegion geo = ConvertToRegion( recordset.GetGeometry( ) );
									if( geo != null )
									{
										if( regionResult == null )
										{
											regionResult = geo.Clone( ) as GeoRegion;
											if( geo.Style != null )
											{
												resourceInfo = geo.Style.Clone( );
											}
										}
										else
										{
											regionResult = Geometrist.XOR( regionResult, geo ) as GeoRegion;
										}

										if( layer.IsEditable )
										{
											FormMap.MapControl.EditHistory.Add( EditType.Delete, recordset, true );
											recordset.Delete( );
										}
										CommonToolkit.ReleaseGeometry( ref geo );
									}
								}
							}
							CommonToolkit.ReleaseRecordset( ref recordset );
							baseSelection.Dispose( );
						}
					}
				}

				Recordset recordset1 = null;
				if( regionResult != null )
				{
					regionResult.Style = resourceInfo;
					FormMap.MapControl.ActiveEditableLayer.Selection.Clear( );
					recordset1 = ( EditLayer.Dataset as DatasetVector ).GetRecordset( false, CursorType.Dynamic );
					recordset1.AddNew( regionResult, fieldsValues );
					recordset1.Update( );
					EditLayer.Selection.Add( recordset1.GetID( ) );
					FormMap.MapControl.EditHistory.Add( EditType.AddNew, recordset1, true );
					Application.ActiveApplication.UserInfoManage.FunctionSuccess( FunctionID.holeRegionGeometry );
				}
				else
				{
					Application.ActiveApplication.UserInfoManage.FunctionFailed( FunctionID.holeRegionGeometry );
				}

				FormMap.MapControl.EditHistory.BatchEnd( );
				batchStarted = false;
				CommonToolkit.ReleaseRecordset( ref recordset1 );
				CommonToolkit.ReleaseGeometry( ref regionResult );
			}
			catch( Exception ex )
			{
				if( batchStarted )
				{
					FormMap.MapControl.EditHistory.BatchEnd( );
				}
				Application.ActiveApplication.Output.Output( ex, InfoType.Exception, FunctionID.holeRegionGeometry );
			}
		}
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent( )
		{
			this.components = new System.ComponentModel.Container( );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "_FormGeometryOperationHolyRegion";
		}

		#endregion
	}
}
