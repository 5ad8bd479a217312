/*
 * Dialog for union, intersect and XOR of selected geometries. The constructor maps the operation
 * to a usage ID and title. Execute runs inside one edit-history batch: it reads the selection of
 * every layer as recordsets, turns each record into a region or line, folds it into an
 * accumulator, and deletes consumed records from the edit layer's dataset. It then adds the result
 * as one new record with the first geometry's style and the form's property data. UnionLine joins
 * two lines for the union case.
 */
using System;
using System.Collections.Generic;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	internal partial class _FormGeometryOperationUnis : _FormGeometryOperationBase
	{
		/// <summary>
		/// Set by the constructor only for Union, XOR and Intersect, and used for every usage
		/// report in Execute.
		/// </summary>
		private FunctionID funID;

		public _FormGeometryOperationUnis( IFormMap formMap,_OperationType operationType, DatasetType datasetType )
			: base( formMap, operationType, datasetType )
		{
			InitializeComponent( );
			if( operationType == _OperationType.Union )
			{
				funID = FunctionID.unionGeometry;
				this.Text = MapEditorResources.String_GeometryOperation_Union;
			}
			else if( operationType == _OperationType.XOR )
			{
				funID = FunctionID.xorGeometry;
				this.Text = MapEditorResources.String_GeometryOperation_XOR;
			}
			else if( operationType == _OperationType.Intersect )
			{
				funID = FunctionID.intersectGeometry;
				this.Text = MapEditorResources.String_GeometryOperation_Intersect;
			}

			Application.ActiveApplication.UserInfoManage.FunctionRun( funID );
		}

		protected override void Execute( )
		{
			Recordset recordset = null;
			bool batchStarted = false;
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionStart( funID );

				Geometry unionGeo = null;
				GeoStyle resourceInfo = null;
				// Only used by XOR: it collects the intersection of every geometry, which is
				// removed from the overall union at the end.
				Geometry checkGeo = null;
				// After an intersect sets this to false, an empty intersection cannot restart the
				// accumulator from a later record.
				bool bEdit = true;
				Dictionary<string,object> fieldsValues = GetPropertyData( );

				FormMap.MapControl.EditHistory.BatchBegin( );
				batchStarted = true;

				List<Layer> layers = CommonToolkit.MapWrap.GetLayers( FormMap.MapControl.Map );
				foreach( Layer layer in layers )
				{
					if( layer.Selection != null && layer.Selection.Count > 0 )
					{
						// The recordset is taken before the selection is cleared, so clearing does
						// not lose the records to process.
						recordset = layer.Selection.ToRecordset( );
						layer.Selection.Clear( );
						if( recordset != null )
						{
							recordset.Batch.Begin( );
							while( !recordset.IsEOF )
							{
								Geometry geoTemp = null;
								// CAD records are tried as region first, then as line, and
								// otherwise kept as they are; Region layers keep regions only; any
								// other layer is converted to a line.
								if( layer.Dataset.Type == DatasetType.CAD )
								{
									geoTemp = ConvertToRegion( recordset.GetGeometry( ) );
									if( geoTemp == null )
									{
										geoTemp = ConvertToLine( recordset.GetGeometry( ) );
									}
									if( geoTemp == null )
									{
										geoTemp = recordset.GetGeometry( );
									}
								}
								else if( layer.Dataset.Type == DatasetType.Region )
								{
									geoTemp = recordset.GetGeometry( ) as GeoRegion;
								}
								else
								{
									geoTemp = ConvertToLine( recordset.GetGeometry( ) );
								}

								bool bDelete = false;
								if( geoTemp != null )
								{

									// The first usable geometry seeds both accumulators and
									// supplies the style for the result.
									if( unionGeo == null && bEdit != false )
									{
										unionGeo = geoTemp.Clone( );
										checkGeo = geoTemp.Clone( );
										if( unionGeo.Style != null )
										{
											resourceInfo = unionGeo.Style.Clone( );
										}
									}
									else if( unionGeo != null && unionGeo.Type == geoTemp.Type )
									{
										bEdit = true;

										switch( OperationType )
										{
											case _OperationType.Union: // Union
												if( unionGeo.Type == GeometryType.GeoRegion )
												{
													unionGeo = Geometrist.Union( unionGeo, geoTemp );
												}
												else if( unionGeo.Type == GeometryType.GeoLine )
												{
													unionGeo = UnionLine( unionGeo, geoTemp );
												}
												break;
											case _OperationType.Intersect: // 相交分析
												{
													unionGeo = Geometrist.Intersect( unionGeo, geoTemp );
													bEdit = false;
												}
												break;
											case _OperationType.XOR: // 异或分析
												{
													// XOR first builds the plain union; the XOR step
													// after the loop removes the shared part.
													unionGeo = Geometrist.Union( unionGeo, geoTemp );
													if( checkGeo != null )
													{
														checkGeo = Geometrist.Intersect( checkGeo, geoTemp );
													}
												}
												break;
											default:
												break;
										}
									}

									// Only records of the edit layer's dataset are removed;
									// selected records in other layers stay.
									if( layer.Dataset == EditLayer.Dataset )
									{
										FormMap.MapControl.EditHistory.Add( EditType.Delete, recordset, true );
										recordset.Delete( );
										bDelete = true;
									}
									geoTemp.Dispose( );
								}

								// MoveNext is skipped after Delete, so the cursor position that
								// Delete leaves decides which record is read next.
								if( !bDelete )
								{
									recordset.MoveNext( );
								}
							}
						}
						if( recordset != null )
						{
							recordset.Batch.Update( );
							recordset.Dispose( );
							recordset = null;
						}
					}
				}
				// Example with A and B: unionGeo is A ∪ B and checkGeo is A ∩ B, so the XOR leaves
				// the area covered by exactly one of them.
				if( OperationType == _OperationType.XOR && unionGeo != null && checkGeo != null )
				{
					unionGeo = Geometrist.XOR( unionGeo, checkGeo );
				}

				if( unionGeo != null )
				{
					recordset = ( EditLayer.Dataset as DatasetVector ).GetRecordset( true, CursorType.Dynamic );
					if( recordset != null )
					{
						// The style is taken from the first geometry, or is null if that geometry
						// had none.
						unionGeo.Style = resourceInfo;
						recordset.AddNew( unionGeo, fieldsValues );
						recordset.Update( );
						FormMap.MapControl.EditHistory.Add( EditType.AddNew, recordset, true );
					}
					Application.ActiveApplication.UserInfoManage.FunctionSuccess( funID );
				}
				else
				{
					Application.ActiveApplication.UserInfoManage.FunctionFailed( funID );
				}

				// The batch is closed before the recordset is released; on an exception the catch
				// block closes it instead.
				FormMap.MapControl.EditHistory.BatchEnd( );
				batchStarted = false;
				if( recordset != null )
				{
					recordset.Batch.Update( );
					recordset.Dispose( );
					recordset = null;
				}
			}
			catch( Exception e )
			{
				if( batchStarted )
				{
					FormMap.MapControl.EditHistory.BatchEnd( );
				}
				Application.ActiveApplication.Output.Output( e, InfoType.Exception, funID );
			}
			finally
			{
				if( recordset != null )
				{
					recordset.Batch.Update( );
					recordset.Dispose( );
					recordset = null;
				}
			}
		}

		/// <summary>
		/// Returns a copy of line1 with line2 joined to it, or null if either argument is missing
		/// or not a GeoLine.
		/// </summary>
		private GeoLine UnionLine( Geometry line1, Geometry line2 )
		{
			GeoLine resultLine = null;
			try
			{
				if( line1 != null && line2 != null && line1 is GeoLine && line2 is GeoLine )
				{
					resultLine = line1.Clone( ) as GeoLine;
					GeoLine gl2 = line2 as GeoLine;
					// Without shared segments, line2's parts are simply appended as extra parts.
					if( !Geometrist.HasOverlap( line1, line2 ) ) //不含公共边
					{
						for( int i = 0; i < gl2.PartCount; i++ )
						{
							resultLine.AddPart( gl2[i] );
						}
					}
					else //含公共边
					{
						// With shared segments, all points of line1's parts go into one list, so
						// the result is a single-part line.
						Point2Ds points = new Point2Ds( );
						for( int i = 0; i < resultLine.PartCount; i++ )
						{
							points.AddRange( resultLine[i].ToArray( ) );
						}

						for( int i = 0; i < gl2.PartCount; i++ )
						{
							// Tracks whether the previous segment lay on the result line, and is
							// reset for each part of line2.
							bool inUnionGeo = true;
							for( int j = 0; j < gl2[i].Count - 1; j++ )
							{
								// Example with points P0 to P3: if P0-P1 lies on the line and
								// P1-P2 and P2-P3 do not, then P1 and P2 are added here and P3 is
								// added at the last segment.
								if( !Geometrist.IsWithin( new GeoLine( new Point2Ds( new Point2D[] { gl2[i][j], gl2[i][j + 1] } ) ), resultLine ) ) //1个点不在
								{
									points.Add( gl2[i][j] );
									inUnionGeo = false;
								}
								else
								{
									// A segment that lies on the line again after one that did not
									// still adds its start point, closing the gap.
									if( inUnionGeo == false )
									{
										points.Add( gl2[i][j] );
									}
									inUnionGeo = true;
								}

								if( inUnionGeo == false && j == ( gl2[i].Count - 2 ) )
								{
									points.Add( gl2[i][j + 1] );
								}
							}
						}
						// If no points were gathered, the copy of line1 is returned unchanged.
						if( points.Count > 0 )
						{
							resultLine.Dispose( );
							resultLine = new GeoLine( points );
						}
					}
				}
			}
			catch( System.Exception ex )
			{
				Application.ActiveApplication.Output.Output( ex.StackTrace, InfoType.Exception );
			}
			return resultLine;
		}
	}
}
