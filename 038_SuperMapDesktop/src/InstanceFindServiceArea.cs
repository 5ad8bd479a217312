/*
 * Runs a service area analysis on a network layer and turns its output into tree elements,
 * temporary result geometry and saved datasets. Center points are child elements of a top-level
 * service center element. SetDataAndParameter copies their geometries from the center temp dataset
 * into the analysis parameter, and Excute runs TransportationAnalyst.FindServiceArea with one
 * weight per service area child and caches each edge's length. SaveResult then builds route and
 * region elements under the result root and records route line IDs in order, which SaveRouteResult
 * later walks to write one record per edge with a prorated statistics value. Progress flows
 * through OnStepped and the shared m_percent, and a cancelled step makes the current method
 * return.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Realspace;
using SuperMap.Analyst.NetworkAnalyst;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 服务区分析 实例对象类
	/// </summary>
	internal class InstanceFindServiceArea : NetInstance
	{
		/// <summary>
		/// Filled by Excute from the network dataset's SMEDGEID and SMLENGTH fields and cleared
		/// before each fill. SaveRouteResult uses it as an edge's full length when prorating a
		/// field value over a saved segment. A duplicate edge ID makes Dictionary.Add throw an
		/// ArgumentException, which Excute catches and turns into a false return.
		/// </summary>
		private Dictionary<int, double> m_edgeIdAndLength = new Dictionary<int, double>(); //结果弧段与长度，用于成本权重计算
		/// <summary>
		/// Maps each network edge ID to its statisticsField value as text. SaveRouteResult fills
		/// it, and only when the network dataset has a field of that name.
		/// </summary>
		private Dictionary<int, string> m_edgeIdAndFieldValue = new Dictionary<int, string>(); //结果弧段与字段值
		/// <summary>
		/// Holds the ID of each route line in the order SaveResult adds the lines to the route
		/// compounds: all routes of the first center, then the second, and so on. SaveResult clears
		/// it at its start, so it always matches the latest set of route elements.
		/// </summary>
		private List<int> m_edgeIDsOfRoute = new List<int>();  //构成Route的弧段ID

		/// <summary>
		/// 实例化 服务区分析 实例对象
		/// </summary>
		/// <param name="netLayer">服务区分析 网络图层</param>
		public InstanceFindServiceArea(NetLayer netLayer)
			: base(netLayer)
		{
			m_name = NetworkAnalystResources.String_FindServiceArea;
			// The style registered for this instance type in the layer's style manager is passed
			// through an `as` cast, so a stored style of another type reaches the constructor as
			// null.
			m_style = new InstanceStyleFindServiceArea(netLayer.InstanceStyleManager.GetStyle(this.InstanceType) as InstanceStyleFindServiceArea);
		}

		/// <summary>
		/// 实例类型
		/// </summary>
		public override InstanceType InstanceType
		{
			get
			{
				return InstanceType.FindServiceArea;
			}
		}

		/// <summary>
		/// 检查点数据
		/// </summary>
		/// <returns></returns>
		public override bool Check()
		{
			// Fails on the first top-level service center element that has no children, meaning no
			// center point was added, and leaves the reason in m_message. An empty NetElements
			// collection passes.
			foreach (NetElement element in this.NetElements)
			{
				if (element.Parent == null && element.ElementType == ElementType.ServiceCenter && element.NetElements.Count <= 0)
				{
					this.m_message = NetworkAnalystResources.String_NoServiceCenter;
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Returns a new service area child only when parentElement is one of this instance's
		/// elements, the geometry is a point and the first active element is a service center. In
		/// every other case it returns null and adds nothing. The child is named from the parent's
		/// name, gets the center style, and is appended to the parent's children.
		/// </summary>
		public override NetElement CreateNetElement(NetElement parentElement, Geometry geometry, Geometry networkGeometry, int relatedID)
		{
			NetElement result = null;
			Geometry geometryOnNetwork = null;
			try
			{
				// The work is done on a clone, and the finally block releases the local reference
				// on every path, including exceptions.
				geometryOnNetwork = geometry.Clone();
				if (parentElement != null && geometryOnNetwork != null)
				{
					foreach (NetElement element in m_netElements)
					{
						if (element.Equals(parentElement))
						{
							//为新生成的服务区命名
							string elementName = parentElement.NetElements.GetAvailableElementName(parentElement.Name);
							if (geometryOnNetwork.Type == GeometryType.GeoPoint)
							{
								// An empty ActiveElements list throws here. The exception is
								// written to output and the method returns null.
								if (ActiveElements[0].ElementType == ElementType.ServiceCenter)
								{
									result = new NetElementServiceArea(elementName, this);
									result.ElementType = ElementType.ServiceCenter;
								}
							}

							if (result != null)
							{
								result.Parent = parentElement;
								if (result.ElementType == ElementType.ServiceCenter)
								{
									geometryOnNetwork.Style = new GeoStyle((this.Style as InstanceStyleFindServiceArea).CenterStyle);
								}

								if (geometryOnNetwork.Type == GeometryType.GeoPoint)
								{
									// The point is swapped for the geometry that GetShownGeometry
									// builds from the new caption, and that geometry is what the
									// element stores.
									geometryOnNetwork = this.GetShownGeometry(result.Caption, geometryOnNetwork);
								}
								result.Geometry = geometryOnNetwork;

								CommonToolkit.ReleaseGeometry(ref geometryOnNetwork);

								parentElement.NetElements.Add(result);
								// Only the first matching element is used, so one call adds at
								// most one child.
								break;
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				CommonToolkit.ReleaseGeometry(ref geometryOnNetwork);
			}

			return result;
		}

		/// <summary>
		/// Picks an export form from the kinds of results present. Routes only opens
		/// FormExportRoute with the dataset name; routes and regions together open
		/// FormExportServiceArea. Regions only, or neither kind, does nothing. Each form receives
		/// the whole elements collection, not the split collections.
		/// </summary>
		public override void SaveResultDataset(NetElementCollection elements, string datasetName)
		{
			try
			{
				if (elements.Count <= 0)
				{
					return;
				}

				NetElementCollection routeCollection = new NetElementCollection();
				NetElementCollection regionCollection = new NetElementCollection();

				foreach (NetElement element in elements)
				{
					if (element.ElementType == ElementType.ResultRoute)
					{
						routeCollection.Add(element);
					}
					else if (element.ElementType == ElementType.ResultRegion)
					{
						regionCollection.Add(element);
					}
				}

				if (routeCollection.Count > 0 && regionCollection.Count == 0)
				{
					FormExportRoute formExportRoute = new FormExportRoute(elements, this, datasetName);
					formExportRoute.ShowDialog();
				}
				else if (routeCollection.Count > 0 && regionCollection.Count > 0)
				{
					FormExportServiceArea formExort = new FormExportServiceArea(elements, this);
					formExort.ShowDialog();
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// This overload writes only when there are regions and no routes, passing 100 as the
		/// progress share to SaveRegionDataset. Every other mix of results is ignored here.
		/// </summary>
		public override void SaveResultDataset(NetElementCollection elements, Datasource datasource, string datasetName)
		{
			try
			{
				if (elements.Count <= 0)
				{
					return;
				}

				NetElementCollection routeCollection = new NetElementCollection();
				NetElementCollection regionCollection = new NetElementCollection();

				foreach (NetElement element in elements)
				{
					if (element.ElementType == ElementType.ResultRoute)
					{
						routeCollection.Add(element);
					}
					else if (element.ElementType == ElementType.ResultRegion)
					{
						regionCollection.Add(element);
					}
				}

				if (routeCollection.Count == 0 && regionCollection.Count > 0)
				{
					this.SaveRegionDataset(elements, datasource, datasetName, 100);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 保存结果数据集（路由结果和区域结果）
		/// </summary>
		/// <param name="elements"></param>
		/// <param name="routeDatasource">保存路由结果的数据源</param>
		/// <param name="regionDatasource">保存区域结果的数据源</param>
		/// <param name="routeResultName">路由结果数据集名称</param>
		/// <param name="regionResultName">区域结果数据集名称</param>
		internal void SaveAllResult(NetElementCollection elements, Datasource routeDatasource, Datasource regionDatasource,
			string routeResultName, string regionResultName, string statisticsField)
		{
			//保存线结果数据集
			this.SaveRouteResult(elements, routeDatasource, routeResultName, statisticsField, 60);
			//保存区域结果数据集
			this.SaveRegionDataset(elements, regionDatasource, regionResultName, 40);
		}

        /// <summary>
        /// 根据实例样式更新结果图层的样式
        /// </summary>
        private void UpdateResultLayerStyle()
        {
            // Acts only when this instance is the active instance of the active net layer in this
            // form's NetForm. In a map window it sets the route style on each layer that draws the
            // ResultRoute temp dataset, then redraws the map.
            NetworkAnalyst insatnces = NetworkAnalyst.NetworkAnalystManager;
            IForm form = this.NetLayer.NetForm.Form;
            if (insatnces.NetForms != null && insatnces.NetForms[form] != null && insatnces.NetForms[form].ActiveNetLayer != null
                && insatnces.NetForms[form].ActiveNetLayer.ActiveNetInstance == this)
            {
                //若当前NetForm的活动图层的活动实例是当前实例,则更新临时图层的样式
                InstanceStyleFindPath style = this.m_style as InstanceStyleFindPath;
                if (style != null)
                {
                    DatasetVector datasetResultRoute = GetTempDataset(ElementType.ResultRoute);  //路由图层

                    if (form is IFormMap)
                    {
                        //地图窗口
                        IFormMap formMap = form as IFormMap;
                        List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                        //更新图层样式
                        foreach (Layer layer in layers)
                        {
                            // Layers are matched by dataset reference, and only layers with vector
                            // settings take the new style.
                            if (layer.Dataset == datasetResultRoute && layer.AdditionalSetting is LayerSettingVector)
                            {
                                LayerSettingVector setting = layer.AdditionalSetting as LayerSettingVector;
                                setting.Style = style.RouteStyle;
                            }
                        }

                        //刷新地图
                        formMap.MapControl.Map.Refresh();
                    }
                }
            }
            
        }

		/// <summary>
		/// 保存路由结果
		/// </summary>
		/// <param name="elements"></param>
		/// <param name="datasource"></param>
		/// <param name="datasetName"></param>
		/// <param name="totalPercent"></param>
		internal void SaveRouteResult(NetElementCollection elements, Datasource datasource, string datasetName, string statisticsField, int totalPercent)
		{
			// Writes each part of each route compound as one LineM record. A record holds the
			// route line ID, the route caption, the M-range cost and, when statisticsField is not
			// empty, a prorated value in an "S_"-prefixed column. Its progress covers totalPercent
			// points above m_percent.
			try
			{
				// For example, a statisticsField of "Price" produces the result column "S_Price".
				string strStatisticsField = "S_" + statisticsField;  //成本结果字段
				DatasetVectorInfo info = new DatasetVectorInfo();
				info.Name = datasource.Datasets.GetAvailableDatasetName(datasetName);
				info.Type = DatasetType.LineM;

				DatasetVector dataset = null;
				dataset = this.InvokeCreateDataset(datasource, info);
				// The result lines take the network dataset's projection so they share its
				// coordinate system.
				dataset.PrjCoordSys = this.NetLayer.Layer.Dataset.PrjCoordSys;

				dataset.FieldInfos.Add(new FieldInfo("Route_ID", FieldType.Int32));
				dataset.FieldInfos.Add(new FieldInfo("Route_Name", FieldType.Text));
				dataset.FieldInfos.Add(new FieldInfo("Cost", FieldType.Double));
				//若statisticsField字段不为空,判断是否与已有字段同名
				if (statisticsField != string.Empty)
				{
					bool exist = false;
					foreach (FieldInfo fieldInfo in dataset.FieldInfos)
					{
						if (fieldInfo.Caption.Equals(strStatisticsField))
						{
							exist = true;
							break;
						}
					}
					if (!exist)
					{
						dataset.FieldInfos.Add(new FieldInfo(strStatisticsField, FieldType.Double));
					}
				}

				GeoCompound compound;
				Recordset recordset = null;

				recordset = dataset.GetRecordset(true, CursorType.Static);
				// Records are buffered in batch mode, 1024 at a time, and committed by
				// Batch.Update after the loop.
				recordset.Batch.MaxRecordCount = 1024;
				//设置批量更新
				recordset.Batch.Begin();

				int percent = 0;
				int index = 0;
				//获取elements中所有弧段的数量
				int totalCount = 0;
				// This first pass only counts compound parts across all elements to get the
				// progress denominator. For example, route elements with 3 and 5 parts give
				// totalCount 8, and non-compound elements add nothing.
				foreach (NetElement element in elements)
				{
					compound = null;
					Geometry geometry = element.Geometry;
					//如果是复合线,需要解线
					if (geometry is GeoCompound)
					{
						compound = geometry as GeoCompound;
						totalCount += compound.PartCount;// 增加弧段的数量
						CommonToolkit.ReleaseGeometry(ref geometry);
					}
				}

				#region 设置成本计算值

				//获取statisticsField字段对应的总值,以此来计算成本结果
				bool isExist = false;
				// Edge values are loaded only when the network dataset has a field whose Name
				// equals statisticsField.
				DatasetVector eventDataset = this.NetLayer.Layer.Dataset as DatasetVector;
				if (eventDataset != null)
				{
					foreach (FieldInfo fieldInfo in eventDataset.FieldInfos)
					{
						if (fieldInfo.Name.Equals(statisticsField))
						{
							isExist = true;
							break;
						}
					}
				}
				if (isExist)
				{
					m_edgeIdAndFieldValue.Clear();

					Recordset recordsetEvent = eventDataset.GetRecordset(false, CursorType.Dynamic);
					if (recordsetEvent != null)
					{
						recordsetEvent.MoveFirst();
						while (!recordsetEvent.IsEOF)
						{
							int edgeId = recordsetEvent.GetInt32("SMEDGEID");
							// Values are stored as text so any field type fits. The write loop
							// parses them with double.TryParse and keeps a cost of 0 when parsing
							// fails.
							string fieldValue = recordsetEvent.GetFieldValue(statisticsField).ToString();
							m_edgeIdAndFieldValue.Add(edgeId, fieldValue);

							recordsetEvent.MoveNext();
						}
					}
					CommonToolkit.ReleaseRecordset(ref recordsetEvent);
				}
				#endregion

				int routeEdgeOffset = 0;
				foreach (NetElement element in elements)
				{
					compound = null;
					Geometry geometry = element.Geometry;
					if (geometry is GeoCompound)
					{
						compound = geometry as GeoCompound;
					}
					// A compound is written only when the route-edge list holds at least as many
					// IDs as it has parts; routeEdgeOffset carries the running offset into m_edgeIDsOfRoute,
					// so compounds must be visited in the same order SaveResult appended their
					// lines, or each segment gets another edge's ID and cost.
					if (compound != null && m_edgeIDsOfRoute.Count >= compound.PartCount)
					{
						//解线
						for (int i = 0; i < compound.PartCount; i++)
						{
							index++;
							GeoLineM line = compound[i] as GeoLineM;
							if (line != null)
							{
								// The cost stays 0 unless the edge ID appears in both the length
								// map and the field-value map.
								double ipCost = 0;
								if (m_edgeIdAndLength.ContainsKey(m_edgeIDsOfRoute[routeEdgeOffset + i]) && m_edgeIdAndFieldValue.ContainsKey(m_edgeIDsOfRoute[routeEdgeOffset + i]))
								{
									double fieldValue = 0; //字段值
									if (double.TryParse(m_edgeIdAndFieldValue[m_edgeIDsOfRoute[routeEdgeOffset + i]], out fieldValue))
									{
										// The field value is scaled by the share of the edge the
										// segment covers. A 30-long segment on a 120-long edge
										// with a value of 8 gives 30 * 8 / 120 = 2.
										ipCost = line.Length * fieldValue / m_edgeIdAndLength[m_edgeIDsOfRoute[routeEdgeOffset + i]];
									}
								}

								Dictionary<string, object> objValues = new Dictionary<string, object>();
								objValues.Add("Route_ID", m_edgeIDsOfRoute[routeEdgeOffset + i]);
								objValues.Add("Route_Name", element.Caption);
								// Cost is the M span of the line, independent of the statistics
								// field. For example, MinM 10 and MaxM 25 give 15.
								objValues.Add("Cost", line.MaxM - line.MinM);
								if (statisticsField != string.Empty)
								{
									objValues.Add(strStatisticsField, ipCost);
								}

								recordset.AddNew(line, objValues);

								// Integer arithmetic truncates the result. With totalPercent 60,
								// index 4 and totalCount 8, this step adds 30 points to m_percent.
								percent = totalPercent * index / totalCount;
								percent = m_percent + percent;
								string strInfo = "(" + (index).ToString() + "/" + (totalCount).ToString() + ")";
								SteppedEventArgs args = new SteppedEventArgs(percent, new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_SaveResultToDataset,
									NetworkAnalystResources.String_ResultSaving + element.Caption + "..." + strInfo, "");
								OnStepped(this, args);
								// Cancelling returns at once, before the Batch.Update,
								// ComputeBounds and recordset release below.
								if (args.Cancel)
								{
									return;
								}

								// On the last part, percent, which already contains m_percent, is
								// added into m_percent for the steps that follow.
								if (index == totalCount)
								{
									m_percent += percent;
								}
							}
						}

						// The offset moves past this compound's parts. Compounds of 3 and 5 parts
						// read list positions 0 to 2, then 3 to 7.
						routeEdgeOffset += compound.PartCount;
					}
					CommonToolkit.ReleaseGeometry(ref geometry);
				}
				//结束批量更新
				recordset.Batch.Update();

				// The extent is recomputed after all inserts so that it covers the new lines.
				dataset.ComputeBounds();
				CommonToolkit.ReleaseRecordset(ref recordset);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				// After any exception the stack trace is logged and a final step at 100 percent is
				// raised.
				OnStepped(this, new SteppedEventArgs(100, new TimeSpan(0, 0, 0, 0, 0), "", "", ""));
			}
		}

		#region 设置线结果的颜色
		/// <summary>
		/// 设置线结果的颜色
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="geoStyle"></param>
		/// <param name="elementType"></param>
		/// <param name="colorType"></param>
		public void SetGeometryStyleWithOutColor(DatasetVector dataset, GeoStyle geoStyle, ElementType elementType, GeoStyleColorType colorType)
		{
			// Applies geoStyle to each record whose Type field equals the element type's name,
			// while keeping that record's own line color, or its fill colors and opacity.
			// Per-result colors therefore survive a style change. For a compound only part 0 is
			// restyled. The same geoStyle object is changed and reused for every record.
			Recordset recordset = null;

			try
			{
				// The enum name becomes the filter text. For example, ElementType.ResultRegion
				// gives "Type = 'ResultRegion'".
				string strQuery = "Type = '" + elementType + "'";
				recordset = dataset.Query(strQuery, CursorType.Static);
				if (recordset != null && !recordset.IsReadOnly)
				{
					if (recordset.RecordCount > 0)
					{
						recordset.MoveFirst();
						// When the recordset supports batch edits they are buffered and committed
						// once after the loop. Otherwise each record is committed with its own
						// Update.
						if (recordset.Batch != null)
						{
							recordset.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
							recordset.Batch.Begin();
						}
						while (!recordset.IsEOF)
						{
							Geometry geometry = recordset.GetGeometry();
							if (geometry.Type == GeometryType.GeoCompound)
							{
								var compound = geometry as GeoCompound;
								if (compound.PartCount > 0)
								{
									if (colorType == GeoStyleColorType.LineColor)
									{
										geoStyle.LineColor = compound[0].Style.LineColor;
										compound[0].Style = geoStyle;
									}
									else if (colorType == GeoStyleColorType.FillColor)
									{
										geoStyle.FillForeColor = compound[0].Style.FillForeColor;
										geoStyle.FillBackColor = compound[0].Style.FillBackColor;
										geoStyle.FillOpaqueRate = compound[0].Style.FillOpaqueRate;
										geoStyle.FillBackOpaque = compound[0].Style.FillBackOpaque;
										compound[0].Style = geoStyle;
									}
								}
							}
							else
							{
								// In this branch any colorType other than LineColor is handled as
								// fill, while the compound branch acts only on LineColor or
								// FillColor.
								if (colorType == GeoStyleColorType.LineColor)
								{
									geoStyle.LineColor = geometry.Style.LineColor;
									geometry.Style = geoStyle;
								}
								else
								{
									geoStyle.FillForeColor = geometry.Style.FillForeColor;
									geoStyle.FillBackColor = geometry.Style.FillBackColor;
									geoStyle.FillOpaqueRate = geometry.Style.FillOpaqueRate;
									geoStyle.FillBackOpaque = geometry.Style.FillBackOpaque;
									geometry.Style = geoStyle;
								}
							}

							recordset.Edit();
							recordset.SetGeometry(geometry);
							if (recordset.Batch == null)
							{
								recordset.Update();
							}
							CommonToolkit.ReleaseGeometry(ref geometry);
							recordset.MoveNext();
						}
						if (recordset.Batch != null)
						{
							recordset.Batch.Update();
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				CommonToolkit.ReleaseRecordset(ref recordset);
			}
		}

		/// <summary>
		/// 设置路由结果样式
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="style"></param>
		public void SetRouteStyle(DatasetVector dataset, GeoStyle style)
		{
			// Restyles every ResultRoute record. Each compound part gets the style with its own
			// line color kept, while a single geometry takes the style unchanged, including its
			// line color. The style argument is changed in place, so it keeps the last part's line
			// color.
			if (style != null && dataset != null)
			{
				ElementType eleType = ElementType.ResultRoute;
				string strQuery = "Type = '" + eleType + "'";

				Recordset recordset = null;
				try
				{
					recordset = dataset.Query(strQuery, CursorType.Static);
					if (recordset != null && recordset.RecordCount > 0 && !recordset.IsReadOnly)
					{
						if (recordset.Batch != null)
						{
							recordset.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
							recordset.Batch.Begin();
						}
						recordset.MoveFirst();
						eleType.ToString();
						while (!recordset.IsEOF)
						{
							Geometry geometry = recordset.GetGeometry();
							if (geometry.Type == GeometryType.GeoCompound)
							{
								GeoCompound geom = geometry as GeoCompound;
								for (int i = 0; i < geom.PartCount; i++)
								{
									style.LineColor = geom[i].Style.LineColor;
									geom[i].Style = style;
								}
							}
							else
							{
								geometry.Style = style;
							}
							recordset.Edit();
							recordset.SetGeometry(geometry);
							if (recordset.Batch == null)
							{
								recordset.Update();
							}
							recordset.Update();
							geometry.Dispose();
							geometry = null;
							recordset.MoveNext();
						}
						if (recordset.Batch != null)
						{
							recordset.Batch.Update();
						}
					}
				}
				catch (System.Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
				finally
				{
					if (recordset != null)
					{
						CommonToolkit.ReleaseRecordset(ref recordset);
					}
				}
			}
		}
		#endregion
		#region 分析时所需处理的功能

		/// <summary>
		/// Removes the drawn geometry and all children of each top-level ResultRoot element. Errors
		/// are logged, and the method still returns true, so the run continues.
		/// </summary>
		protected override bool ClearOldResult(FunctionID funID)
		{
			try
			{
				//移除linesResult的所有节点,清空原有数据,准备保存新结果,取消选择
				foreach (NetElement element in this.NetElements)
				{
					if (element.ElementType == ElementType.ResultRoot)
					{
						this.RemoveGeometry(element);
						element.NetElements.Clear();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}

			return true;
		}

		/// <summary>
		/// 从显示树上读出数据,生成运算参数
		/// </summary>
		/// <returns>是否可以分析</returns>
		protected override bool SetDataAndParameter(FunctionID funID)
		{
			// Rebuilds analystParameter.Points from the center children of each service center.
			// For each child, the record with the child's ID is found in the ServiceCenter temp
			// dataset and its InnerPoint is added, in child order. Children with no record are
			// skipped.
			try
			{
				TransportationAnalystParameter analystParameter = this.Parameter.TransportationAnalystParameter;
				//清空原有数据
				analystParameter.Points.Clear();
				foreach (NetElement element in this.NetElements)
				{					
					DatasetVector dataT = null;
					Recordset recordset = null;
					if (element.ElementType == ElementType.ServiceCenter)
					{
						//所处理服务中心数
						int handle = 0;
						dataT = this.GetTempDataset(element.ElementType);
						if (dataT != null)
						{
							recordset = dataT.GetRecordset(false, CursorType.Dynamic);
							if (recordset != null)
							{
								try
								{
									foreach (NetElement childItem in element.NetElements)
									{
										//根据ID去搜索
										bool success = recordset.SeekID(childItem.ID);
										if (success)
										{
											handle++;
											Geometry geometry = recordset.GetGeometry();
											analystParameter.Points.Add(geometry.InnerPoint);
											CommonToolkit.ReleaseGeometry(ref geometry);
											// This step spans 0 to 20 percent. For example, 3 of 4
											// centers gives 20 * 3 / 4 = 15.
											int percent = 20 * handle / element.NetElements.Count; //该步骤进度
											//记录进度
											SteppedEventArgs args = new SteppedEventArgs(percent, new TimeSpan(0, 0, 0, 0, 0), SuperMap.Desktop.Properties.NetworkAnalystResources.String_DataReady,
												SuperMap.Desktop.Properties.NetworkAnalystResources.String_DataAdding + childItem.Caption + "...", "");
											OnStepped(this, args);
											if (args.Cancel)
											{
												// Cancelling returns false, and the finally block
												// below still releases the recordset.
												return false;
											}
											m_percent = percent;
										}
									}
								}
								finally
								{
									CommonToolkit.ReleaseRecordset(ref recordset);
								}
							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
			}
			// After a logged exception the method also returns true, so the run goes on with
			// whatever points were added.
			return true;
		}

		protected override bool Excute(FunctionID funID)
		{
			try
			{
				TransportationAnalystParameter analystParameter = this.Parameter.TransportationAnalystParameter;

				// Weights come only from the first top-level service center: one ServeiceDitance
				// per service area child, in child order. The break stops after that center.
				List<double> weight = new List<double>(); //权限序列
				//如果中心点的子节点是服务区,加入权重序列中
				foreach (NetElement element in this.NetElements)
				{
					if (element.ElementType == ElementType.ServiceCenter && element.Parent == null)
					{
						foreach (NetElement child in element.NetElements)
						{
							if (child is NetElementServiceArea)
							{
								NetElementServiceArea serviceArea = child as NetElementServiceArea;
								weight.Add(serviceArea.ServeiceDitance);
							}
						}
						break;
					}
				}
				//记录进度
				this.OnStepped(this, new SteppedEventArgs(this.m_percent, new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_FindServiceArea,
					NetworkAnalystResources.String_AnalystExcuting + NetworkAnalystResources.String_FindServiceArea + "...", ""));

				//进行服务区分析
				bool isFromCenter = this.Parameter.IsFromCenter;
				bool isCenterMutuallyExclusive = this.Parameter.IsCenterMutuallyExclusive;
				// The analysis takes the points set in SetDataAndParameter, the weight array, and
				// the direction and mutual-exclusion flags from Parameter.
				this.Result.ServiceAreaResult = TransportationAnalyst.FindServiceArea(analystParameter, weight.ToArray(), isFromCenter, isCenterMutuallyExclusive);

				//弧段ID和长度
				m_edgeIdAndLength.Clear();

				// Builds the edge ID to length map that SaveRouteResult divides by. It must run
				// after each analysis because the map is cleared first.
				DatasetVector eventDataset = this.NetLayer.Layer.Dataset as DatasetVector;
				Recordset recordsetEvent = eventDataset.GetRecordset(false, CursorType.Dynamic);
				if (recordsetEvent != null)
				{
					recordsetEvent.MoveFirst();
					while (!recordsetEvent.IsEOF)
					{
						int edgeId = recordsetEvent.GetInt32("SMEDGEID");
						double fieldValue = recordsetEvent.GetDouble("SMLENGTH");
						m_edgeIdAndLength.Add(edgeId, fieldValue);
						recordsetEvent.MoveNext();
					}
				}
				CommonToolkit.ReleaseRecordset(ref recordsetEvent);

				// This step adds 20 points of progress even when the result turns out to be null.
				m_percent = m_percent + 20;
				if (this.Result.ServiceAreaResult == null)
				{
					m_message = NetworkAnalystResources.String_ResultIsNull;
					return false;
				}
			}
			catch (ArgumentException ex)
			{
				// An ArgumentException is shown by its message only, clears
				// TransportationAnalystResult and stops the run with false.
				Application.ActiveApplication.Output.Output(ex.Message);
				Result.TransportationAnalystResult = null;
				return false;
			}
			catch (System.Exception ex)
			{
				// Other exceptions still end in a true return. A message containing the load-model
				// text only clears TransportationAnalystResult, without logging. Any other
				// exception is logged and clears ServiceAreaResult, which sends SaveResult into
				// its failure branch.
				if (ex.Message.Contains(NetworkAnalystResources.String_ExecuLoadModel))
				{
					this.Result.TransportationAnalystResult = null;
				}
				else
				{
					Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
					this.Result.ServiceAreaResult = null;
				}
			}

			return true;
		}

		protected override bool SaveResult(FunctionID funID)
		{
			bool success = true;
			//运行完毕进行相应操作
			this.OnRunFinished();
			try
			{
				//清除上一次操作
				this.m_edgeIDsOfRoute.Clear();

				NetElement NetElementST = NetElements[0];
				// The result root is the element with the result caption, and it must be top-level
				// to receive results.
				NetElement linesResult = NetElements[NetworkAnalystResources.String_AnalstResult];
				if (linesResult != null && linesResult.Parent == null && this.Result.ServiceAreaResult != null)
				{
					//设置区域颜色
					GeoStyle geoStyleRegion = new GeoStyle((this.Style as InstanceStyleFindServiceArea).ServiceRegionStyle);
					int regionCount = this.Result.ServiceAreaResult.ServiceRegions.Length;
					int routeCount = Result.ServiceAreaResult.Routes.Length;
					Colors regionColors = GetColors(regionCount);
					int percent = 0; //进度
					int index = 0;
					// Progress counts regions, plus routes when routes are generated. For example,
					// 2 regions and 7 routes give 9 steps.
					int totalCount = regionCount;
					if (Parameter.IsGenerateRoute)
					{
						//合计生成的节点数,以便显示进度
						totalCount = regionCount + routeCount;
					}

					// Starts at 60 and drops by 15 for each of the node and edge datasets that
					// will also be saved, leaving 30, 45 or 60.
					int totalPercent = 60;    //总百分比,扣除保存节点和弧段所消耗的百分比
					if (m_analystResultOutput.NeedSaveNodeDataset)
					{
						totalPercent = totalPercent - 15;
					}
					if (m_analystResultOutput.NeedSaveEdgeDataset)
					{
						totalPercent = totalPercent - 15;
					}
					//生成路由
					if (Parameter.IsGenerateRoute)
					{
						GeoStyle geoStyleLine = new GeoStyle((this.Style as InstanceStyleFindServiceArea).RouteStyle);
						{
							// Holds the route count of each center, and Routes stores each
							// center's routes one after another. Counts {3, 2} mean center 0 uses
							// Routes[0..2] and center 1 uses Routes[3..4].
							int[] serviceRouteCounts = Result.ServiceAreaResult.ServiceRouteCounts;
							// regionColors is replaced with one color per center. When routes are
							// generated, the region loop below colors regions with this
							// replacement.
							regionColors = GetColors(serviceRouteCounts.Length);
							int intOffset = 0; //起始下标
							int intRoutCount = 0; //结束下标
							for (int i = 0; i < serviceRouteCounts.Length; i++)
							{
								GeoCompound compound = new GeoCompound();
								// With a single center, the route keeps the style's own line
								// color.
								if (serviceRouteCounts.Length > 1 && regionColors != null)
								{
									geoStyleLine.LineColor = regionColors[i];
								}
								// Route groups are matched to centers by position: group i takes
								// the caption of the i-th child of the first top-level element.
								string strCaption = NetElements[0].NetElements[i].Caption + NetworkAnalystResources.String_Route;
								NetElement elementRoute = new NetElement(strCaption, this);
								elementRoute.ElementType = ElementType.ResultRoute; //设置生成节点的类型
								elementRoute.Parent = linesResult;
								elementRoute.Color = geoStyleLine.LineColor;  //设置生成节点的颜色
								if (i > 0)
								{
									intOffset = intOffset + serviceRouteCounts[i - 1];
								}
								intRoutCount = intOffset + serviceRouteCounts[i];
								//获取每个中心点的Route
								for (int j = intOffset; j < intRoutCount; j++)
								{
									index++;
									GeoLineM line = this.Result.ServiceAreaResult.Routes[j];

									line.Style = geoStyleLine;
									// The ID is stored in the same order as the part is added to
									// the compound. SaveRouteResult depends on that order to pair
									// each part with its ID.
									m_edgeIDsOfRoute.Add(line.ID);
									compound.AddPart(line);
									// Cancelling returns false immediately, and elements already
									// added to the tree stay there.
									if (!this.SetPeogressValue(index, totalPercent, totalCount, elementRoute.Caption))
									{
										return false;
									}

									if (index == totalCount)
									{
										m_percent = percent;
									}
								}
								elementRoute.Geometry = compound;
								CommonToolkit.ReleaseGeometry(ref compound);
								linesResult.NetElements.Add(elementRoute);
							}
						}
					}

					double cost = 0.0;   //成本
					double area = 0.0;   //面积
					string strOut = "";  //输出信息
					string strValues = "";  //返回信息
					string strFooter = "";  //右下角信息
					//生成服务区
					for (int i = 0; i < regionCount; i++)
					{
						index++;
						GeoRegion region = Result.ServiceAreaResult.ServiceRegions[i];
						region.Style = new GeoStyle((this.Style as InstanceStyleFindServiceArea).ServiceRegionStyle);

						string strCaption = NetElements[0].NetElements[i].Caption + NetworkAnalystResources.String_ServiceRegion;
						NetElement elementRegion = new NetElement(strCaption, this);
						elementRegion.ElementType = ElementType.ResultRegion;   //设置生成节点的类型
						elementRegion.Parent = linesResult;
						if (regionCount > 0 && regionColors != null)
						{
							// Region i takes color i for both outline and fill. geoStyleRegion is
							// one shared object whose colors change on each pass, and it is set on
							// the region before the clone is made.
							geoStyleRegion.LineColor = regionColors[i];
							geoStyleRegion.FillForeColor = regionColors[i];
						}
						region.Style = geoStyleRegion;
						elementRegion.Index = NetElements[0].NetElements[i].ID;
						elementRegion.Color = geoStyleRegion.LineColor;   //设置生成节点的颜色
						Geometry geometry = region.Clone();
						elementRegion.Geometry = geometry;
						// The region's cost is the i-th weight of the result. Cost and area are
						// summed across all regions for the footer.
						elementRegion.Cost = Result.ServiceAreaResult.Weights[i];
						linesResult.NetElements.Add(elementRegion);

						//输出每个权重下的值
						strOut = NetworkAnalystResources.String_ServiceAreaResultOutput;
						// Per-region lines are joined by newlines, with no newline after the last
						// one.
						strValues += string.Format(strOut, strCaption, elementRegion.Cost, region.Area);
						if (i < regionCount - 1)
						{
							strValues += "\n";
						}
						cost += elementRegion.Cost;
						area += region.Area;
						if (!this.SetPeogressValue(index, totalPercent, totalCount, elementRegion.Caption))
						{
							return false;
						}

						if (i == regionCount - 1)
						{
							m_percent = percent;
						}
						CommonToolkit.ReleaseGeometry(ref geometry);
					}
					//输出服务区总值
					strOut = NetworkAnalystResources.String_ServiceAreaResultOutput_Total;
					strFooter += string.Format(strOut, this.Name, cost, area, Result.TotalTime);

					//保存结果数据集
					if (m_analystResultOutput.NeedSaveEdgeDataset)
					{
						m_analystResultOutput.SaveEdgeDataset();
					}
					if (m_analystResultOutput.NeedSaveNodeDataset)
					{
						m_analystResultOutput.SaveNodeDataset();
					}

					// The message grows as the existing m_message, then the totals footer, a
					// newline, and the per-region lines.
					m_message = m_message + strFooter + "\n";
					m_message = m_message + strValues;
				}
				else
				{
					// The failure message is set only when the result root is missing or not
					// top-level. A null ServiceAreaResult alone leaves m_message as it was and
					// returns false.
					if (linesResult == null || linesResult.Parent != null)
					{
						m_message = NetworkAnalystResources.String_Error_GetResultParentFailed;
					}

					success = false;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
				success = false;
			}

			return success;
		}

		/// <summary>
		/// 更新进度
		/// </summary>
		/// <param name="index"></param>
		/// <param name="totalPercent"></param>
		/// <param name="totalCount"></param>
		/// <param name="caption"></param>
		private bool SetPeogressValue(int index, int totalPercent, int totalCount, string caption)
		{
			// With totalPercent 45, index 3 and totalCount 9, the step is 15 points above
			// m_percent. It returns false when a listener cancels.
			int percent = totalPercent * index / totalCount;
			percent = m_percent + percent;
			string strInfo = "(" + (index).ToString() + "/" + (totalCount).ToString() + ")";
			SteppedEventArgs args = new SteppedEventArgs(percent, new TimeSpan(0, 0, 0, 0, 0),
				NetworkAnalystResources.String_ResultSave + NetworkAnalystResources.String_Route,
				NetworkAnalystResources.String_ResultSaving + caption + "..." + strInfo, "");
			OnStepped(this, args);
			if (args.Cancel)
			{
				return false;
			}

			return true;
		}

		#endregion

		/// <summary>
		/// 创建临时数据集
		/// </summary>
		public override void CreateTempDatasets()
		{
			DatasetVector dataset = null;
			try
			{
				CreateResultDataset();

				// The center dataset is named from the instance name plus "_Center", made
				// available in the temp datasource. It is registered under ServiceCenter, the key
				// later passed to GetTempDataset, and added both to the map and to the input
				// datasets.
				string strName = string.Format("{0}{1}", this.Name, "_Center");
				strName = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(strName);
				DatasetVectorInfo info = new DatasetVectorInfo(strName, DatasetType.CAD);
				dataset = this.NetLayer.TempDatasource.Datasets.Create(info);
				if (dataset != null)
				{
					dataset.FieldInfos.Add(new FieldInfo("CenterID", FieldType.Int32));
					dataset.FieldInfos.Add(new FieldInfo("CenterName", FieldType.Text));
					dataset.FieldInfos.Add(new FieldInfo("ServiceDistance", FieldType.Double));
					this.NetLayer.NetForm.AddLayer(dataset);
					this.m_tempDatasetNames.Add(ElementType.ServiceCenter, dataset.Name);
					//输入数据集
					this.m_inputDatasets.Add(dataset);
				}

				CreateBarrierDataset();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 显示结果
		/// </summary>
		/// <param name="netForm"></param>
		public override void ShowResult(NetForm netForm)
		{
			// A refresh happens only when TransportationAnalystResult is set.
			if (netForm != null && this.Result.TransportationAnalystResult != null)
			{
				netForm.Refresh();
			}
		}

		protected override void OnStyleChanged()
		{
            // Applies the center and text styles to the center dataset. It then restyles regions
            // and routes in the result root dataset while keeping their per-result colors, and
            // finally updates the result layer.
            InstanceStyleFindServiceArea style = this.m_style as InstanceStyleFindServiceArea;
			if (style != null)
			{
                DatasetVector datasetST = GetTempDataset(ElementType.ServiceCenter);
				SetGeometryStyle(GetTempDataset(ElementType.ServiceCenter), style.CenterStyle);
				SetTextStyle(datasetST, style.TextStyle);//设置中心点文本的风格
				
				//设置区域的style
                DatasetVector regionDataset = GetTempDataset(ElementType.ResultRoot);
				//设置服务区域的values,Lines中已经有Region,故ID一致
				SetGeometryStyleWithOutColor(regionDataset, style.ServiceRegionStyle, ElementType.ResultRegion, GeoStyleColorType.FillColor);
				SetRouteStyle(regionDataset, style.RouteStyle);

                //设置风格完毕之后刷新结果图层
                this.UpdateResultLayerStyle();
			}
		}

		/// <summary>
		/// 计算并输出总成本
		/// </summary>
		protected override void OutputCost()
		{
			// Sums the length of every route line and the area of every service region.
			int routesCount = Result.ServiceAreaResult.Routes.Length;
			double totalCost = 0.0;
			for (int i = 0; i < routesCount; i++)
			{
				GeoLineM line = Result.ServiceAreaResult.Routes[i];
				totalCost = totalCost + line.Length;
			}

			//服务区的总面积
			int regions = Result.ServiceAreaResult.ServiceRegions.Length;
			double totalArea = 0.0;
			for (int i = 0; i < regions; i++)
			{
				GeoRegion routRegion = Result.ServiceAreaResult.ServiceRegions[i];
				totalArea = totalArea + routRegion.Area;
			}

			// The caption is that of the single result region; with several regions the instance
			// name is used.
			string strCaption = this.Name;
			NetElement resultRoot = this.NetElements[NetworkAnalystResources.String_AnalstResult];
			if (regions == 1 && resultRoot != null)
			{
				foreach (NetElement element in resultRoot.NetElements)
				{
					if (element.ElementType == ElementType.ResultRegion)
					{
						strCaption = element.Caption;
						break;
					}
				}
			}
			// The chosen caption comes before the total-area resource text, and the joined string
			// is used as the format with totalArea as its argument.
			string strOutput = string.Format(strCaption + NetworkAnalystResources.String_TotalArea, totalArea);
			Application.ActiveApplication.Output.Output(strOutput);
		}
	}
}
