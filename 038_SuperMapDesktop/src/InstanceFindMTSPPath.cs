/*
 * Runs a multiple-travelling-salesman route analysis on a network layer. Center stops and goal
 * stops are kept as child elements under top-level group elements, and each group is backed by a
 * temporary CAD dataset. Check confirms that both groups have stops, and SetDataAndParameter reads
 * each stop's point into the shared Parameter: goals go into TransportationAnalystParameter.Points
 * and centers into CenterStops. Excute passes these to TransportationAnalyst.FindMTSPPath and
 * stores the outcome in Result. SaveResult turns each returned route into a child of the result
 * root, then writes stop-to-stop rows through SaveStopInfoDataset. The field m_percent carries
 * progress from stage to stage, and m_message holds the reason a stage failed.
 */
using System;
using System.Collections.Generic;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 多旅行商路径分析
	/// </summary>
	class InstanceFindMTSPPath : NetInstance
	{
		#region 基本成员
		/// <summary>
		/// Identifies the analysis kind; the constructor also uses it to fetch the matching default
		/// style from the layer's style manager.
		/// </summary>
		public override InstanceType InstanceType
		{
			get
			{
				return InstanceType.FindMTSPPath;
			}
		}
		#endregion
		
		#region 构造函数
		/// <summary>
		/// FindMTSPPath
		/// </summary>
        public InstanceFindMTSPPath(NetLayer netLayer)
            : base(netLayer)
		{
			m_name = NetworkAnalystResources.String_FindMTSPPath;
            // Builds this instance's own style object from the one the layer's style manager holds
            // for FindMTSPPath; OnStyleChanged and UpdateResultLayerStyle read it back from
            // m_style.
            m_style = new InstanceStyleFindMTSPPath(this.NetLayer.InstanceStyleManager.GetStyle(this.InstanceType) as InstanceStyleFindMTSPPath);
		}
		#endregion

		#region Override
		/// <summary>
		/// 检查所有中心点和目标点是否分别存在,true为俩者都存在
		/// </summary>
		/// <returns></returns>
		public override bool Check()
		{
			// Only top-level groups are checked; stops nested under them are skipped here. The
			// first empty center or goal group met in NetElements order decides the message, so
			// with both empty the one listed first is reported. A group that is absent rather than
			// empty does not fail the check.
			foreach (NetElement element in NetElements)
			{
				if (element.Parent == null)
				{
					if (element.ElementType == ElementType.MTSPCenter && element.NetElements.Count <= 0)
					{
						m_message = NetworkAnalystResources.String_NoCenterStop;                       
						return false;
					}
					else if (element.ElementType == ElementType.MTSPGoal && element.NetElements.Count <= 0)
					{
						m_message = NetworkAnalystResources.String_NoGoalStop;
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// 清除旧结果
		/// </summary>
		/// <returns></returns>
		protected override bool ClearOldResult(FunctionID funID)
		{
			try
			{
				// Only the first element of type ResultRoot is handled, because the loop breaks
				// there. Errors go to the output window and the method still returns true, so a
				// failed clear does not stop the run.
				foreach (NetElement element in NetElements)
				{
                    if (element.ElementType == ElementType.ResultRoot)
					{
						// For a top-level root this deletes every record in the result root's
						// temporary dataset (see RemoveGeometry); its child route elements are
						// then dropped from the tree.
						RemoveGeometry(element);
						element.NetElements.Clear();
						break;
					}
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception,funID);
			}

			return true;
		}

		/// <summary>
		/// 为分析设置数据及参数
		/// </summary>
		/// <returns></returns>
		protected override bool SetDataAndParameter(FunctionID funID)
		{
			try
			{
				//数据准备
				TransportationAnalystParameter tafp = Parameter.TransportationAnalystParameter;
				// Both lists are emptied first so that points from an earlier run are not sent
				// again.
				tafp.Points.Clear();
				Parameter.CenterStops.Clear();
				foreach (NetElement element in NetElements)
				{
					DatasetVector elementDataset = null;
					Recordset recordset = null;
					// Counts only the stops actually found in the dataset. It is reset for each
					// group, so each group drives progress from 0 up to 20 on its own.
					int sum = 0;
					if (element.ElementType == ElementType.MTSPGoal)
					{
						elementDataset = GetTempDataset(element.ElementType);
						if (elementDataset != null)
						{
							recordset = elementDataset.GetRecordset(false, CursorType.Static);
							if (recordset != null)
							{
								try
								{
									foreach (NetElement ele in element.NetElements)
									{
                                        // A stop whose ID has no record in the temporary dataset
                                        // is skipped without error and does not advance the
                                        // progress count.
                                        if (recordset.SeekID(ele.ID))
										{
											sum++;
											Geometry tempGeo = recordset.GetGeometry();
											// Only the inner point of the stored geometry is
											// passed on, and the geometry object is disposed once
											// that point has been read.
											tafp.Points.Add(tempGeo.InnerPoint);
											tempGeo.Dispose();
											tempGeo = null;
											// Integer progress within the 20% data stage: with 3
											// goals found, the steps are 20*1/3=6, 20*2/3=13 and
											// 20*3/3=20. Cancelling from the Stepped handler
											// returns false at once, and the finally block still
											// releases the recordset.
											int percent = 20 * sum / element.NetElements.Count;
											SteppedEventArgs args = new SteppedEventArgs(percent, new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_DataReady, NetworkAnalystResources.String_DataAdding + ele.Caption + "...", "");
											OnStepped(this, args);
											if (args.Cancel)
											{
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
					else if(element.ElementType == ElementType.MTSPCenter)
					{
						// Uses the same reading loop as for goals, but the points go to
						// Parameter.CenterStops, which Excute passes as a separate argument.
						elementDataset = GetTempDataset(element.ElementType);
						if (elementDataset != null)
						{
							recordset = elementDataset.GetRecordset(false, CursorType.Static);
							if (recordset != null)
							{
								try
								{
									foreach (NetElement ele in element.NetElements)
									{
                                        if (recordset.SeekID(ele.ID))
										{
											sum++;
											Geometry tempGeo = recordset.GetGeometry();
											Parameter.CenterStops.Add(tempGeo.InnerPoint);
											tempGeo.Dispose();
											tempGeo = null;
											int percent = 20 * sum / element.NetElements.Count;
											SteppedEventArgs args = new SteppedEventArgs(percent, new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_DataReady, NetworkAnalystResources.String_DataAdding + ele.Caption + "...", "");
											OnStepped(this, args);
											if (args.Cancel)
											{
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
			catch(Exception ex)
			{
				// Exceptions are only logged and the method still returns true; any points
				// gathered before the failure stay in Parameter.
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception,funID);
			}

			return true;
		}

		/// <summary>
		/// 分析过程触发
		/// </summary>
        /// <param name="funID">InfoType数据类型</param>
		/// <returns></returns>
		protected override bool Excute(FunctionID funID)
		{
			try
			{
				// Reports the start of the analysis at the percent reached by data preparation.
				this.OnStepped(this, new SteppedEventArgs(m_percent, new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_FindMTSPPath, NetworkAnalystResources.String_AnalystExcuting + NetworkAnalystResources.String_FindMTSPPath + "...", ""));

				TransportationAnalystParameter analystParameter = Parameter.TransportationAnalystParameter;
				// Goals travel inside the transport parameter's Points and centers are passed
				// separately. HasLeastTotalCost is passed straight through as the third argument.
				Result.TransportationAnalystResult = TransportationAnalyst.FindMTSPPath(analystParameter, Parameter.CenterStops, Parameter.HasLeastTotalCost);
				// Adds 20 for the analysis stage: if preparation ended at 20, saving starts from
				// 40.
				m_percent = m_percent + 20;

				if (Result.TransportationAnalystResult == null)
				{
					m_message = NetworkAnalystResources.String_ResultIsNull;

					return false;
				}
			}
			catch (ArgumentException error)
			{
				// Argument errors show only their message, clear the result and fail the run.
				Application.ActiveApplication.Output.Output(error.Message);
				Result.TransportationAnalystResult = null;
				return false;
			}
			catch (Exception error)
			{
				// Errors whose message contains String_ExecuLoadModel are not logged, while any
				// other error is logged. In both cases the result is cleared and the method still
				// returns true, leaving a null result that SaveResult treats as failure.
				if (error.Message.Contains(NetworkAnalystResources.String_ExecuLoadModel))
				{
					Result.TransportationAnalystResult = null;
				}
				else
				{
					Application.ActiveApplication.Output.Output(error, InfoType.Exception,funID);
					Result.TransportationAnalystResult = null;
				}
			}

			return true;
		}

		/// <summary>
		/// 保存结果
		/// </summary>
		/// <returns></returns>
		protected override bool SaveResult(FunctionID funID)
		{
            bool saveResult = true;
			try
			{
				//保存结果
				OnRunFinished();
                // The result root is looked up by its resource name, and it must be a top-level
                // element for saving to proceed.
                NetElement resultRoot = NetElements[NetworkAnalystResources.String_AnalstResult];

				if (resultRoot != null && resultRoot.Parent == null && Result.TransportationAnalystResult != null)
				{
					GeoStyle style = new GeoStyle((Style as InstanceStyleFindMTSPPath).RouteStyle);
					int routesCount = Result.TransportationAnalystResult.Routes.Length;
					Colors colors = GetColors(routesCount);
					int percent = 0;
					int step = 0;
					int total = routesCount;
					// This is the share of progress for building route elements: 60, less 15 for
					// each of the node and edge datasets to be saved. That gives 30 when both are
					// saved.
					int common = 60;
					if (m_analystResultOutput.NeedSaveNodeDataset)
					{
						common = common - 15;
					}
					if (m_analystResultOutput.NeedSaveEdgeDataset)
					{
						common = common - 15;
					}
					// Old routes are removed so the new ones are indexed from 0;
					// SaveStopInfoDataset reads them back by that same index.
					resultRoot.NetElements.Clear();
					for (int i = 0; i < routesCount; i++)
					{
						step = step + 1;
						GeoLineM route = Result.TransportationAnalystResult.Routes[i];						
                        string name = resultRoot.NetElements.GetAvailableElementName(NetworkAnalystResources.String_MTSPRoute);
						NetElement element = new NetElement(name, this);
						element.ElementType = ElementType.ResultRoute;
                        element.Parent = resultRoot;
						// With one route, or when GetColors returns null, the route keeps
						// RouteStyle's line color; otherwise route i takes colors[i]. The same
						// GeoStyle object is reused, with its color changed for each route.
						if (routesCount > 1 && colors != null)
						{
							style.LineColor = colors[i];
						}
						route.Style = style;
						element.Index = i;
						element.Color = style.LineColor;
						// Weights[i] is the total cost of route i, kept as the element's cost.
						element.Cost = Result.TransportationAnalystResult.Weights[i];
						Geometry g = route.Clone();
						element.Geometry = g;
						CommonToolkit.ReleaseGeometry(ref g);
                        resultRoot.NetElements.Add(element);
						// Example: with m_percent 40, common 30 and 4 routes, the steps are 40+7,
						// 40+15, 40+22 and 40+30, i.e. 47, 55, 62 and 70. m_percent itself moves
						// only on the last route, so a cancel mid-loop leaves it unchanged.
						percent = common * step / total;
						percent = m_percent + percent;
                        SteppedEventArgs args = new SteppedEventArgs(percent, new TimeSpan(0, 0, 0, 0, 0), NetworkAnalystResources.String_ResultSave, NetworkAnalystResources.String_ResultSaving + element.Caption + "...", "");
						OnStepped(this, args);
						if (args.Cancel)
						{
							return false;
						}
						if (i == routesCount - 1)
						{
							m_percent = percent;
						}
					}

					if (m_analystResultOutput.NeedSaveNodeDataset)
					{
						m_analystResultOutput.SaveNodeDataset();
					}
					if (m_analystResultOutput.NeedSaveEdgeDataset)
					{
						m_analystResultOutput.SaveEdgeDataset();
					}
                    // A failed stop-info save sets the message and makes the return value false,
                    // but OutputCost still runs afterwards.
                    if (!SaveStopInfoDataset())
                    {
                        m_message = NetworkAnalystResources.String_Error_SaveStopInfo;
                        saveResult = false;
                    }

					OutputCost();
				} 
				else
				{
                    // A null analysis result fails the save without setting a new message, so any
                    // message left by Excute stays.
                    if (resultRoot == null || resultRoot.Parent != null)
					{
						m_message = NetworkAnalystResources.String_Error_GetResultParentFailed;
					}
                    saveResult = false;
				}
                // Refreshes the workspace tree for the target datasource whether or not results
                // were saved, unless an exception was thrown earlier.
                UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.NetLayer.NetEnvironment.TargetDatasource);
			}
			catch (Exception error)
			{
				Application.ActiveApplication.Output.Output(error, InfoType.Exception,funID);
				saveResult = false;
			}

            return saveResult;
		}

		/// <summary>
		/// 创建所有数据集
		/// </summary>
		public override void CreateTempDatasets()
		{
			DatasetVector temp = null;
			try
			{
				// The result dataset is created first, then the center and goal datasets, and the
				// barrier dataset last.
				CreateResultDataset();                

				string availableName = string.Format("{0}{1}", Name, "_Center");
				// GetAvailableDatasetName turns the name into one not yet used in the temporary
				// datasource, so a second instance with the same Name does not clash.
				availableName = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(availableName);
				DatasetVectorInfo datasetInfo = new DatasetVectorInfo(availableName, DatasetType.CAD);
				temp = this.NetLayer.TempDatasource.Datasets.Create(datasetInfo);
				if (temp != null)
				{
					temp.FieldInfos.Add(new FieldInfo("CenterID", FieldType.Int32));
					temp.FieldInfos.Add(new FieldInfo("CenterIndex", FieldType.Int32));
					temp.FieldInfos.Add(new FieldInfo("CenterType", FieldType.Int32));
					temp.FieldInfos.Add(new FieldInfo("CenterName", FieldType.Text));
					temp.FieldInfos.Add(new FieldInfo("CenterAlias", FieldType.Text));
					// The dataset is shown as a layer and registered under MTSPCenter. If creation
					// returns null, nothing is registered for centers and the goal dataset is
					// still attempted.
					this.NetLayer.NetForm.AddLayer(temp);
					m_tempDatasetNames.Add(ElementType.MTSPCenter, temp.Name);
					m_inputDatasets.Add(temp);
				}

				availableName = string.Format("{0}{1}", Name, "_Goal");
				availableName = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(availableName);
				datasetInfo = new DatasetVectorInfo(availableName, DatasetType.CAD);
				temp = this.NetLayer.TempDatasource.Datasets.Create(datasetInfo);
				if (temp != null)
				{
					temp.FieldInfos.Add(new FieldInfo("GoalID", FieldType.Int32));
					temp.FieldInfos.Add(new FieldInfo("GoalIndex", FieldType.Int32));
					temp.FieldInfos.Add(new FieldInfo("GoalType", FieldType.Int32));
					temp.FieldInfos.Add(new FieldInfo("GoalName", FieldType.Text));
					temp.FieldInfos.Add(new FieldInfo("GoalAlias", FieldType.Text));
					this.NetLayer.NetForm.AddLayer(temp);
					m_tempDatasetNames.Add(ElementType.MTSPGoal, temp.Name);
					m_inputDatasets.Add(temp);
				}
				CreateBarrierDataset();
			}
			catch (Exception error)
			{
				// Only the stack trace is logged; datasets created before the failure remain in
				// place.
				Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 生成可选的分析对象
		/// </summary>
		/// <param name="parentElement"></param>
		/// <param name="geometry"></param>
		/// <param name="networkGeometry"></param>
		/// <param name="relatedID"></param>
		/// <returns></returns>
		public override SuperMap.Desktop.NetElement CreateNetElement(SuperMap.Desktop.NetElement parentElement, SuperMap.Data.Geometry geometry, SuperMap.Data.Geometry networkGeometry, int relatedID)
		{
			NetElement element = null;
			Geometry currentGeometry = null;
			try
			{
				// Works on a clone so the caller's geometry is left as it was.
				currentGeometry = geometry.Clone();
				if (parentElement != null && currentGeometry != null)
				{
					//1、确定保存的父节点对象是目标父节点对象
					if (parentElement.Parent != null)
					{
						// A child element given as the parent is replaced by its own parent, one
						// level up, so new stops go under a group element.
						parentElement = parentElement.Parent;
					}
					if (parentElement != null)
					{
						// The parent must be one of the top-level elements in m_netElements;
						// otherwise nothing is created and null is returned.
						foreach (NetElement current in m_netElements)
						{
							//2、确定当前数据集对象
							if (current.Equals(parentElement))
							{ 
								//3、保存路由以及结果资料的名称
								string theme = NetworkAnalystResources.String_MTS;
								// The new name is the group's name with String_MTS removed, made
								// unique among the group's children.
								string name = parentElement.NetElements.GetAvailableElementName(parentElement.Name.Replace(theme, string.Empty));
								//根据是否为路则确定所创建的对象属性
								if (currentGeometry.Type == GeometryType.GeoPoint)
								{
                                    element = new NetElement(name, this);
                                    element.RelatedID = relatedID;
                                    // A point takes the element type of the first active element,
                                    // not of the parent group. A GeoLineM becomes a ResultRoute,
                                    // and any other geometry type yields no element, so null is
                                    // returned.
                                    element.ElementType = ActiveElements[0].ElementType;
								}
								else if (currentGeometry.Type == GeometryType.GeoLineM)
								{
									element = new NetElement(name, this);
									element.ElementType = ElementType.ResultRoute;
								}
								if (element == null)
								{
									break;
								}	
								element.Parent = parentElement;

								// The display style is chosen by element type from the instance
								// style; an element of any other type keeps the style of the
								// cloned geometry.
								if (element.ElementType == ElementType.MTSPCenter)
								{
									currentGeometry.Style = new GeoStyle((Style as InstanceStyleFindMTSPPath).CenterStopStyle);

								}
								else if (element.ElementType == ElementType.MTSPGoal)
								{
									currentGeometry.Style = new GeoStyle((Style as InstanceStyleFindMTSPPath).GoalStopStyle);

								}
								else if (element.ElementType == ElementType.ResultRoute)
								{
									currentGeometry.Style = new GeoStyle((Style as InstanceStyleFindMTSPPath).RouteStyle);
								}
								else if (element.ElementType == ElementType.BarrierStop)
								{
									currentGeometry.Style = new GeoStyle((Style as InstanceStyleFindMTSPPath).BarrierNodeStyle);
								}

								//设置添加的文字几何对象
								if (currentGeometry.Type == GeometryType.GeoPoint)
								{
                                    // Points are replaced by the geometry that GetShownGeometry
                                    // builds from the element's caption and the point.
                                    currentGeometry =GetShownGeometry(element.Caption, currentGeometry);
								}	
								element.RelatedID = relatedID;
								element.Geometry = currentGeometry;
								parentElement.NetElements.Add(element);
								break;
							}
						}
					}
				}
			}
			catch (Exception error)
			{
				Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
			}
			finally
			{
				CommonToolkit.ReleaseGeometry(ref currentGeometry);
			}
			return element;
		}

		/// <summary>
		/// 当前样式改变时待处理事件
		/// </summary>
		protected override void OnStyleChanged()
		{
			//1、同步设置当前用户设置的数据样式
			InstanceStyleFindMTSPPath instanceStyle = m_style as InstanceStyleFindMTSPPath;
			if (instanceStyle != null)
			{
				//2、设置中心站点数据集和目标站点数据集的样式
				DatasetVector temp = GetTempDataset(ElementType.MTSPCenter);
				SetGeometryStyle(temp, instanceStyle.CenterStopStyle);
				SetTextStyle(temp, instanceStyle.TextStyle);

				temp = GetTempDataset(ElementType.MTSPGoal);
				SetGeometryStyle(temp, instanceStyle.GoalStopStyle);
				SetTextStyle(temp, instanceStyle.TextStyle);

				//3、设置障碍站点数据集的样式
				temp = GetTempDataset(ElementType.BarrierStop);
				SetGeometryStyle(temp, instanceStyle.BarrierNodeStyle);
				SetTextStyle(temp, instanceStyle.TextStyle);

				//4、设置结果根对象的样式
				temp = GetTempDataset(ElementType.ResultRoot);
				// The result root dataset uses the WithOutColor setter with LineColor, since
				// SaveResult gives each route its own line color.
				SetGeometryStyleWithOutColor(temp, instanceStyle.RouteStyle, GeoStyleColorType.LineColor);
				// The route layer on the map is restyled separately through
				// UpdateResultLayerStyle.
				UpdateResultLayerStyle();
			}
		}

        /// <summary>
        /// 保存结果数据集
        /// </summary>
        /// <param name="elements">数据要素集对象</param>
        /// <param name="datasource">数据源</param>
        /// <param name="datasetName">数据集名称</param>
        /// <param name="statisticsField">统计字段</param>
		public override void SaveResultDataset(NetElementCollection elements, Datasource datasource, string datasetName, string statisticsField)
		{
			// Results of this analysis are routes, so saving delegates to SaveRouteDataset.
			SaveRouteDataset(elements, datasource, datasetName, statisticsField);
		}

		/// <summary>
		/// 删除站点
		/// </summary>
		/// <param name="element"></param>
		public override void RemoveGeometry(NetElement element)
		{
			try
			{
				//1、删除当前站点几何对象
				if (element.Parent != null)
				{
					// A stop under a group is deleted from the dataset of its group's type by
					// matching the record ID with the element ID.
					DatasetVector parentDataset = null;
                    parentDataset = GetTempDataset(element.Parent.ElementType);

					Recordset recordset = null;
					if (parentDataset != null)
					{
						recordset = parentDataset.GetRecordset(false, CursorType.Dynamic);
					}

					// The recordset is only released inside this branch, and with an empty dataset
					// no seek is made.
					if (recordset != null && recordset.RecordCount > 0)
					{
						if (recordset.SeekID(element.ID))
						{
							recordset.Delete();
							recordset.Update();
						}
						CommonToolkit.ReleaseRecordset(ref recordset);
					}
				}
				else
				{
					DatasetVector elementDataset = null;
					// A top-level element clears every record in its own type's dataset, as
					// ClearOldResult does for the result root.
					elementDataset = GetTempDataset(element.ElementType);
					Recordset recordset = null;
					if (elementDataset != null)
					{
						recordset = elementDataset.GetRecordset(false, CursorType.Dynamic);
					}
					if (recordset != null && recordset.RecordCount > 0)
					{
						recordset.DeleteAll();
						CommonToolkit.ReleaseRecordset(ref recordset);
					}
				}
			}
			catch (Exception error)
			{
				Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
			}
		}
		#endregion
		
		#region
		/// <summary>
		/// 更新结果图层样式
		/// </summary>
		private void UpdateResultLayerStyle()
		{
			NetworkAnalyst networkAnalyst = NetworkAnalyst.NetworkAnalystManager;
			IForm form = this.NetLayer.NetForm.Form;
			// Only the instance that is active in the active net layer of this form's NetForm
			// updates the map.
			if (networkAnalyst.NetForms != null && networkAnalyst.NetForms[form] != null && networkAnalyst.NetForms[form].ActiveNetLayer != null 
				&& networkAnalyst.NetForms[form].ActiveNetLayer.ActiveNetInstance == this)
			{
				InstanceStyleFindMTSPPath instanceStyle = m_style as InstanceStyleFindMTSPPath;
				if (instanceStyle != null)
				{
					DatasetVector routeDataset = GetTempDataset(ElementType.ResultRoute);
					if (form is IFormMap)
					{
                        IFormMap targetMap = form as IFormMap;
						List<Layer> layers = CommonToolkit.MapWrap.GetLayers(targetMap.MapControl.Map);
						foreach (Layer layer in layers)
						{
							// Only vector-setting layers whose dataset is the ResultRoute
							// temporary dataset are restyled. Non-map forms are left alone, and
							// the map is refreshed once after the loop.
							if (layer.Dataset == routeDataset && layer.AdditionalSetting is LayerSettingVector)
							{
								LayerSettingVector setting = layer.AdditionalSetting as LayerSettingVector;
								setting.Style = instanceStyle.RouteStyle;
							}
						}
						targetMap.MapControl.Map.Refresh();
					}
				}
			}
		}

        /// <summary>
        /// 保存属性数据集
        /// </summary>
        /// <returns></returns>
        public bool SaveStopInfoDataset()
        {
            bool saveStop = true;
            try
            {
                TransportationAnalystResult analystResult = Result.TransportationAnalystResult;
                // Writes nothing and still returns true when no name is set, when saving is not
                // requested, or when there is no analysis result.
                if (!this.AnalystResultOutput.StopInfoDtName.Equals(string.Empty) && this.AnalystResultOutput.NeedSaveStopInfoDataset && analystResult != null)
                {
                    Datasource dst = this.NetLayer.NetEnvironment.TargetDatasource;
                    // A tabular dataset is created in the target datasource, not the temporary
                    // one, under a free variant of the requested name.
                    DatasetVectorInfo info = new DatasetVectorInfo(dst.Datasets.GetAvailableDatasetName(this.AnalystResultOutput.StopInfoDtName), DatasetType.Tabular);

                    DatasetVector ds = dst.Datasets.Create(info);
                    if (ds != null)
                    {
                        string fromNodeStr = "FromNode";
                        string toNodeStr = "ToNode";
                        string costStr = "Cost";
                        string routeStr = "Route";
                        ds.FieldInfos.Add(new FieldInfo(fromNodeStr, FieldType.Text));
                        ds.FieldInfos.Add(new FieldInfo(toNodeStr, FieldType.Text));
                        ds.FieldInfos.Add(new FieldInfo(costStr, FieldType.Double));
                        ds.FieldInfos.Add(new FieldInfo(routeStr, FieldType.Text));

                        Recordset recordset = ds.GetRecordset(false, CursorType.Dynamic);
                        if (recordset != null)
                        {
                            try
                            {
                                // Stops and routes are looked up by resource name, and rows are
                                // matched by index. Route i is paired with center stop i and with
                                // the i-th route element that SaveResult added.
                                NetElement centerStop = m_netElements[NetworkAnalystResources.String_MTSPCenterStop];
                                NetElement goalStop = m_netElements[NetworkAnalystResources.String_MTSPGoalStop];
                                NetElement resultRoot = NetElements[NetworkAnalystResources.String_AnalstResult];
                                Dictionary<string, object> dic = new Dictionary<string, object>();
                                // StopIndexes[i] lists, in visiting order, the goal indexes on
                                // route i. StopWeights[i] holds one cost per leg, one more entry
                                // than there are goals: center to first goal, then between goals,
                                // then last goal back to the center.
                                int[][] indexs = analystResult.StopIndexes;
                                double[][] weights = analystResult.StopWeights;
                                Geometry[] geos = analystResult.Routes;
                                // Rows are added in one batch and committed by Batch.Update after
                                // all routes; an exception before then is logged and the recordset
                                // is released in finally.
                                recordset.Batch.Begin();
                                // Example: route 0 with indexes [2, 0] and weights [a, b, c]
                                // writes center0→goal2 at cost a, goal2→goal0 at cost b, and
                                // goal0→center0 at cost c, all tagged with route 0's caption.
                                for (int i = 0; i < geos.Length; i++)
                                {
                                    dic.Add(fromNodeStr, centerStop.NetElements[i].Caption);
                                    dic.Add(toNodeStr, goalStop.NetElements[indexs[i][0]].Caption);
                                    dic.Add(costStr, weights[i][0]);
                                    dic.Add(routeStr, resultRoot.NetElements[i].Caption);
                                    recordset.AddNew(null, dic);
                                    // The dictionary is cleared after each row because
                                    // Dictionary.Add throws on a key that is already present.
                                    dic.Clear();

                                    for (int j = 0; j < indexs[i].Length - 1; j++)
                                    {
                                        dic.Add(fromNodeStr, goalStop.NetElements[indexs[i][j]].Caption);
                                        dic.Add(toNodeStr, goalStop.NetElements[indexs[i][j + 1]].Caption);
                                        dic.Add(costStr, weights[i][j + 1]);
                                        dic.Add(routeStr, resultRoot.NetElements[i].Caption);
                                        recordset.AddNew(null, dic);
                                        dic.Clear();
                                    }

                                    dic.Add(fromNodeStr, goalStop.NetElements[indexs[i][indexs[i].Length - 1]].Caption);
                                    dic.Add(toNodeStr, centerStop.NetElements[i].Caption);
                                    dic.Add(costStr, weights[i][indexs[i].Length]);
                                    dic.Add(routeStr, resultRoot.NetElements[i].Caption);
                                    recordset.AddNew(null, dic);
                                    dic.Clear();
                                }

                                recordset.Batch.Update();
                            }
                            catch (Exception error)
                            {
                                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
                            }
                            finally
                            {
                                CommonToolkit.ReleaseRecordset(ref recordset);
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
            return saveStop;
        }

		#endregion
	}
}
