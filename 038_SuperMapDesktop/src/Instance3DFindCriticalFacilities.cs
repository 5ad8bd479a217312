/*
 * Runs a 3D critical-facility search on a network layer and keeps the scene elements and temporary
 * datasets around it in step. The user picks a start node or a start edge, held as the single
 * child of a BeginStop or BeginEdge root element. CreateNetElement stores each pick's geometry and
 * ID there, and CreatDatasetByFactorType and DeleteDatasetByFactorType swap the temporary CAD
 * dataset that draws it. Run copies the picked IDs into the shared TraceAnalystParameter and reads
 * the node IDs from every record of the network's child dataset. It then asks the facility analyst
 * for the search upstream of the node or edge, and turns the returned edges and nodes into
 * ResultLine and ResultPoint elements. The instance style supplies the look of elements when they
 * are created and when OnStyleChanged restyles the temporary datasets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Keeps one field of its own, the uncertain-direction flag; element lists, temp dataset names,
	/// input datasets and Result are inherited from NetInstance3D.
	/// </summary>
	internal class Instance3DFindCriticalFacilities : NetInstance3D
	{
		public override Instance3DType InstanceType
		{
			get
			{
				return Instance3DType.FindCriticalFacilities;
			}
		}
		/// <summary>
		/// Passed unchanged as the last argument to both FindCriticalFacilitiesUp calls in Run.
		/// </summary>
		public bool IsUncertainDirectionValid
		{
			get
			{
				return m_isUncertainDirectionValid;
			}
			set
			{
				m_isUncertainDirectionValid = value;
			}
		}
		private bool m_isUncertainDirectionValid = true;
		/// <summary>
		/// Wraps the style registered for this instance type in a new
		/// Instance3DStyleFindCriticalFacilities; the as-cast gives null if the registered style is
		/// of another class.
		/// </summary>
		public Instance3DFindCriticalFacilities(NetLayer3D netLayer)
			: base(netLayer)
		{
			this.m_name = SuperMap.Desktop.Properties.NetworkAnalystResources.String_FindCriticalFacilities;
			this.m_style = new Instance3DStyleFindCriticalFacilities(netLayer.InstanceStyleManager.GetStyle(this.InstanceType) as Instance3DStyleFindCriticalFacilities);
		}
		/// <summary>
		/// Returns the element that now holds the picked geometry. It returns null when
		/// parentElement or networkGeometry is null, or when parentElement is not one of this
		/// instance's own elements and has no child yet. If parentElement already has a child, that
		/// first child is overwritten rather than a second one added, so a new pick replaces the
		/// earlier one. Exceptions are logged, and whatever was built so far is returned.
		/// </summary>
		public override NetElement3D CreateNetElement(NetElement3D parentElement, Geometry geometry, Geometry networkGeometry, int relatedID)
		{
			NetElement3D netElement3D = null;
			Geometry3D geometry3D = null;
			NetElement3D result;
			try
			{
				if (parentElement != null && networkGeometry != null)
				{
					// Works on a clone so the caller's networkGeometry keeps its style; the clone
					// is disposed in finally, after its styled copy has been handed to
					// GetShownGeometry.
					geometry3D = (networkGeometry.Clone() as Geometry3D);
					// Existing child: reuse it in place instead of adding another.
					if (parentElement.NetElements.Count > 0)
					{
						// The parent's type chooses the node or edge relation and the stop or
						// start-edge style; any other parent type keeps the clone's own style and
						// relation.
						switch (parentElement.ElementType)
						{
						case Element3DType.BeginStop:
							parentElement.NetElements[0].RelatedType = NeededGeometryType.Node;
							geometry3D.Style3D = new GeoStyle3D(((Instance3DStyleFindCriticalFacilities)this.Style).StopStyle);
							break;
						case Element3DType.BeginEdge:
							parentElement.NetElements[0].RelatedType = NeededGeometryType.Edge;
							geometry3D.Style3D = new GeoStyle3D(((Instance3DStyleFindCriticalFacilities)this.Style).StartEdgeStyle);
							break;
						}
						// The altitude mode is copied from the network layer so the marker uses
						// the same height mode as the network it marks.
						if (geometry3D.Style3D != null)
						{
							geometry3D.Style3D.AltitudeMode = this.NetLayer.GetLayerAltitudeMode();
						}
						parentElement.NetElements[0].Geometry = GetShownGeometry(parentElement.NetElements[0].Caption, geometry3D);
						parentElement.NetElements[0].RelatedID = relatedID;
						// Re-registers the modified child with the collection after its geometry
						// and ID were replaced.
						parentElement.NetElements.UpdateElement(parentElement.NetElements[0]);
						result = parentElement.NetElements[0];
						return result;
					}
					// No child yet: look for parentElement among this instance's elements; if none
					// matches, netElement3D stays null and is returned.
					using (IEnumerator<NetElement3D> enumerator = this.m_netElements.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							NetElement3D current = enumerator.Current;
							if (!current.Equals(parentElement))
							{
								continue;
							}
							// The new child takes its parent's name as its caption.
							string caption = parentElement.Name;
							netElement3D = new NetElement3D(caption, this);
							netElement3D.Parent = parentElement;
							// For point or line picks the type comes from the first active
							// element, the root being filled; other geometry types keep the type
							// set by the constructor and may get no style from the switch below.
							if (geometry3D.Type == GeometryType.GeoPoint3D || geometry3D.Type == GeometryType.GeoLine3D)
							{
								netElement3D.ElementType = base.ActiveElements[0].ElementType;
							}
							switch (netElement3D.ElementType)
							{
							case Element3DType.BeginStop:
								netElement3D.RelatedType = NeededGeometryType.Node;
								geometry3D.Style3D = new GeoStyle3D(((Instance3DStyleFindCriticalFacilities)this.Style).StopStyle);
								break;
							case Element3DType.BeginEdge:
								netElement3D.RelatedType = NeededGeometryType.Edge;
								geometry3D.Style3D = new GeoStyle3D(((Instance3DStyleFindCriticalFacilities)this.Style).StartEdgeStyle);
								break;
							}
							if (geometry3D.Style3D != null)
							{
								geometry3D.Style3D.AltitudeMode = this.NetLayer.GetLayerAltitudeMode();
							}
							netElement3D.Geometry = GetShownGeometry(netElement3D.Caption, geometry3D);
							netElement3D.RelatedID = relatedID;
							parentElement.NetElements.Add(netElement3D);
							break;
						}
						// Also reached when no element matched, which returns null.
						result = netElement3D;
						return result;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (geometry3D != null)
				{
					geometry3D.Dispose();
				}
			}
			// Reached after a caught exception or when either argument was null; an element
			// created before the exception is still returned.
			result = netElement3D;
			return result;
		}
		/// <summary>
		/// Chooses what the next pick must snap to, using the first active element. Any stop type
		/// (BeginStop, EndStop, NodeStop) asks for a Node, and any edge type (BeginEdge, EndEdge,
		/// Edge) asks for an Edge. Every other type, None included, falls back to All.
		/// </summary>
		public override NeededGeometryType GetNeededGeometryType()
		{
			NeededGeometryType result = NeededGeometryType.All;
			if (base.ActiveElements[0].ElementType == Element3DType.BeginStop || base.ActiveElements[0].ElementType == Element3DType.EndStop || base.ActiveElements[0].ElementType == Element3DType.NodeStop)
			{
				result = NeededGeometryType.Node;
			}
			else
			{
				if (base.ActiveElements[0].ElementType == Element3DType.BeginEdge || base.ActiveElements[0].ElementType == Element3DType.EndEdge || base.ActiveElements[0].ElementType == Element3DType.Edge)
				{
					result = NeededGeometryType.Edge;
				}
			}
			return result;
		}
		/// <summary>
		/// Creates the temporary CAD dataset that draws the start pick. For Node it is named after
		/// the instance plus "_BeginStop" and has an Int32 NodeID field; for Edge it ends in
		/// "_BeginEdge" and has an EdgeID field. The name is checked against the temp datasource
		/// first. The dataset takes the network layer's coordinate system, is added to the scene
		/// and is registered under BeginStop or BeginEdge in both the temp-name map and the input
		/// list. Exceptions are only logged.
		/// </summary>
		public void CreatDatasetByFactorType(TraceAnalystParameter.FactorType factorType)
		{
			DatasetVector datasetVector = null;
			try
			{
				Element3DType element3DType = Element3DType.None;
				string datasetName;
				switch (factorType)
				{
				case TraceAnalystParameter.FactorType.Node:
					datasetName = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(string.Format("{0}{1}", this.Name, "_BeginStop"));
					datasetVector = this.NetLayer.TempDatasource.Datasets.Create(new DatasetVectorInfo(datasetName, DatasetType.CAD));
					if (datasetVector != null)
					{
						datasetVector.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
						element3DType = Element3DType.BeginStop;
					}
					break;
				case TraceAnalystParameter.FactorType.Edge:
					datasetName = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(string.Format("{0}{1}", this.Name, "_BeginEdge"));
					datasetVector = this.NetLayer.TempDatasource.Datasets.Create(new DatasetVectorInfo(datasetName, DatasetType.CAD));
					if (datasetVector != null)
					{
						datasetVector.FieldInfos.Add(new FieldInfo("EdgeID", FieldType.Int32));
						element3DType = Element3DType.BeginEdge;
					}
					break;
				}
				// A factor type other than Node or Edge leaves datasetVector null, so nothing is
				// added or registered.
				if (datasetVector != null)
				{
					datasetVector.PrjCoordSys = (this.NetLayer.Layer as Layer3DDataset).Dataset.PrjCoordSys;
					this.NetLayer.NetForm.AddLayer(datasetVector);
					this.m_tempDatasetNames.Add(element3DType, datasetVector.Name);
					this.m_inputDatasets.Add(datasetVector);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// Takes the factor type being switched to and removes the dataset of the other kind. Node
		/// removes the BeginEdge dataset and Edge removes the BeginStop one. Each is dropped from
		/// the temp datasource, the input list and the name map, in that order. Errors are logged,
		/// and any step that already ran is not undone.
		/// </summary>
		public void DeleteDatasetByFactorType(TraceAnalystParameter.FactorType factorType)
		{
			try
			{
				DatasetVector tempDataset;
				switch (factorType)
				{
				case TraceAnalystParameter.FactorType.Node:
					tempDataset = base.GetTempDataset(Element3DType.BeginEdge);
					this.NetLayer.TempDatasource.Datasets.Delete(tempDataset.Name);
					this.m_inputDatasets.Remove(tempDataset);
					this.m_tempDatasetNames.Remove(Element3DType.BeginEdge);
					break;
				case TraceAnalystParameter.FactorType.Edge:
					tempDataset = base.GetTempDataset(Element3DType.BeginStop);
					this.NetLayer.TempDatasource.Datasets.Delete(tempDataset.Name);
					this.m_inputDatasets.Remove(tempDataset);
					this.m_tempDatasetNames.Remove(Element3DType.BeginStop);
					break;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// Acts only when this instance is the active instance of the active 3D layer in its form's
		/// network-analysis entry. It then walks the scene layers looking for the layer bound to
		/// the ResultRoute temp dataset, and refreshes the scene afterwards.
		/// </summary>
		private void UpdateRouteLayerStyle()
		{
			SuperMap.Desktop.NetworkAnalyst networkAnalystManager = SuperMap.Desktop.NetworkAnalyst.NetworkAnalystManager;
			IForm form = this.NetLayer.NetForm.Form;
			if (networkAnalystManager.NetForms != null && networkAnalystManager.NetForms[form] != null && networkAnalystManager.NetForms[form].ActiveNetLayer3D != null && networkAnalystManager.NetForms[form].ActiveNetLayer3D.ActiveNetInstance == this)
			{
				Instance3DStyleFindCriticalFacilities instance3DStyleFindCriticalFacilities = this.m_style as Instance3DStyleFindCriticalFacilities;
				if (instance3DStyleFindCriticalFacilities != null)
				{
					DatasetVector tempDataset = base.GetTempDataset(Element3DType.ResultRoute);
					if (form is IFormScene)
					{
						IFormScene formScene = form as IFormScene;
						foreach (Layer3D current in ((SceneControl)formScene.SceneControl).Scene.Layers)
						{
							Layer3DDataset layer3DDataset = current as Layer3DDataset;
							if (layer3DDataset.Dataset == tempDataset && layer3DDataset.AdditionalSetting is Layer3DSettingVector)
							{
								Layer3DSettingVector layer3DSettingVector = (Layer3DSettingVector)layer3DDataset.AdditionalSetting;
							}
						}
						((SceneControl)formScene.SceneControl).Scene.Refresh();
					}
				}
			}
		}
		/// <summary>
		/// Returns base.Result in every case; after a failed model load, a null analysis result or
		/// a caught exception, it holds whatever earlier steps left in it. The wait cursor set at
		/// the start is restored in finally, whatever happens in between.
		/// </summary>
		public override NetAnalystResult3D Run(bool isTransprotation, bool isCustomInstance)
		{
			try
			{
				DateTime now = DateTime.Now;
				Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FindCriticalFacilities3D);
				((Control)(this.NetLayer.NetForm.Form as IFormScene).SceneControl).Cursor = Cursors.WaitCursor;
				// Everything below needs the model loaded by LoadModel; a false return skips the
				// analysis entirely.
				if (base.LoadModel(false, false, FunctionID.FindCriticalFacilities3D))
				{
					// Clears the previous run: the first ResultRoot element loses its drawn
					// geometry and its children before new result elements are added.
					foreach (NetElement3D current in base.NetElements)
					{
						if (current.ElementType == Element3DType.ResultRoot)
						{
							base.RemoveGeometry(current);
							current.NetElements.Clear();
							break;
						}
					}
					TraceAnalystParameter traceParameter = base.Parameter.TraceAnalystParameter;
					// The cost weight is always the first weight field of the network environment.
					traceParameter.Weight = this.NetLayer.NetEnvironment.WeightFieldInfos[0].Name;
					traceParameter.FactorIDs = new List<int>();
					traceParameter.EndID = -1;
					// Collects the RelatedID of every child under each BeginStop or BeginEdge
					// root, in element order. Only FactorIDs[0] reaches the analyst below.
					// Example: one BeginStop root whose child was picked on node 57 gives
					// FactorIDs = [57], and the search starts at node 57.
					foreach (NetElement3D beginElement in base.NetElements)
					{
						if (beginElement.ElementType == Element3DType.BeginStop || beginElement.ElementType == Element3DType.BeginEdge)
						{
							foreach (NetElement3D factorElement in beginElement.NetElements)
							{
								traceParameter.FactorIDs.Add(factorElement.RelatedID);
							}
						}
					}
					// A fresh result object for each run; its Cost, Edges and Nodes are filled
					// only from a non-null analyst result.
					base.Result.CustomFacilityAnalystResult = new CustomFacilityAnalystResult();
					FacilityAnalystResult3D facilityAnalystResult3D = null;
					// Runs the analysis only when a node ID field is named and the child dataset
					// has records; otherwise facilityAnalystResult3D stays null and the
					// null-result message is output.
					if (!string.IsNullOrEmpty(this.NetLayer.NetEnvironment.NodeIDField) && this.NetLayer.NetEnvironment.NetDataset.ChildDataset.RecordCount > 0)
					{
						int[] facilityNodeIDs = new int[0];
						using (Recordset recordset = this.NetLayer.NetEnvironment.NetDataset.ChildDataset.GetRecordset(false, CursorType.Static))
						{
							// Sized from RecordCount; the loop assumes the recordset returns
							// exactly that many rows. For example, 120 records fill facilityNodeIDs[0] to
							// facilityNodeIDs[119] in recordset order.
							facilityNodeIDs = new int[this.NetLayer.NetEnvironment.NetDataset.ChildDataset.RecordCount];
							// The column index of NodeIDField is looked up once, outside the row
							// loop.
							int ordinal = this.NetLayer.NetEnvironment.NetDataset.ChildDataset.FieldInfos.IndexOf(this.NetLayer.NetEnvironment.NodeIDField);
							recordset.MoveFirst();
							int rowIndex = 0;
							while (!recordset.IsEOF)
							{
								facilityNodeIDs[rowIndex] = recordset.GetInt32(ordinal);
								recordset.MoveNext();
								rowIndex++;
							}
						}
						FacilityAnalyst3D facilityAnalyst = base.FacilityAnalyst;
						try
						{
							// Searches upstream from the single start node or edge; a
							// TraceFactorType other than Node or Edge leaves the result null.
							if (traceParameter.TraceFactorType == TraceAnalystParameter.FactorType.Node)
							{
								facilityAnalystResult3D = facilityAnalyst.FindCriticalFacilitiesUpFromNode(facilityNodeIDs, traceParameter.FactorIDs[0], this.m_isUncertainDirectionValid);
							}
							else
							{
								if (traceParameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
								{
									facilityAnalystResult3D = facilityAnalyst.FindCriticalFacilitiesUpFromEdge(facilityNodeIDs, traceParameter.FactorIDs[0], this.m_isUncertainDirectionValid);
								}
							}
						}
						catch (Exception ex)
						{
							// An exception whose message contains the load-model resource text is
							// dropped with a null result, so only the null-result message appears.
							// Any other exception is logged with the function ID. Either way, the
							// run goes on to OnRunFinished.
							if (ex.Message.Contains(SuperMap.Desktop.Properties.NetworkAnalystResources.String_ExecuLoadModel))
							{
								facilityAnalystResult3D = null;
							}
							else
							{
								Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FindCriticalFacilities3D);
							}
						}
					}
					// Called whether or not the analysis produced a result, before any result
					// elements are built.
					base.OnRunFinished();
					if (facilityAnalystResult3D != null)
					{
						// Results hang under the element named by the ResultData resource. Edges
						// become a ResultLine child and nodes a ResultPoint child, each only when
						// non-empty. Each is also written through AddRecordToTempDataset with the
						// matching style from this instance.
						NetElement3D resultDataElement = base.NetElements[SuperMap.Desktop.Properties.NetworkAnalystResources.String_ResultData];
						base.Result.CustomFacilityAnalystResult.Cost = facilityAnalystResult3D.Cost;
						if (facilityAnalystResult3D.Edges.Length > 0)
						{
							NetElement3D resultEdgeElement = new NetElement3D(SuperMap.Desktop.Properties.NetworkAnalystResources.String_ResultEdge, this);
							base.Result.CustomFacilityAnalystResult.Edges = facilityAnalystResult3D.Edges;
							resultEdgeElement.ElementType = Element3DType.ResultLine;
							resultEdgeElement.Parent = resultDataElement;
							resultDataElement.NetElements.Add(resultEdgeElement);
							base.AddRecordToTempDataset(base.Result.CustomFacilityAnalystResult.Edges, Element3DType.ResultLine, ((Instance3DStyleFindCriticalFacilities)this.Style).ResultLineStyle);
						}
						if (facilityAnalystResult3D.Nodes.Length > 0)
						{
							NetElement3D resultNodeElement = new NetElement3D(SuperMap.Desktop.Properties.NetworkAnalystResources.String_ResultNode, this);
							base.Result.CustomFacilityAnalystResult.Nodes = facilityAnalystResult3D.Nodes;
							resultNodeElement.ElementType = Element3DType.ResultPoint;
							resultNodeElement.Parent = resultDataElement;
							resultDataElement.NetElements.Add(resultNodeElement);
							base.AddRecordToTempDataset(base.Result.CustomFacilityAnalystResult.Nodes, Element3DType.ResultPoint, ((Instance3DStyleFindCriticalFacilities)this.Style).ResultPointStyle);
						}
						// Refreshes, on the scene control's UI thread through Invoke, every scene
						// layer whose dataset is the ResultRoot temp dataset, so the new records
						// are drawn.
						IFormScene formScene = this.NetLayer.NetForm.Form as IFormScene;
						DatasetVector tempDataset = base.GetTempDataset(Element3DType.ResultRoot);
						((Control)formScene.SceneControl).Invoke(new Action<DatasetVector>(delegate(DatasetVector datasetVector)
						{
							foreach (Layer3D layer3D in ((SceneControl)formScene.SceneControl).Scene.Layers)
							{
								if (NetworkAnalystHelper.GetDataset(layer3D) == datasetVector)
								{
									layer3D.UpdateData();
								}
							}
						}), new object[]
						{
							tempDataset
						});
						// Measured from the start of Run, so it covers model loading and element
						// building as well as the search; for example, a start at 10.0 s and an
						// end at 12.5 s reports 2.5 next to the cost.
						double totalSeconds = (DateTime.Now - now).TotalSeconds;
						Application.ActiveApplication.Output.Output(string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_TraceExcuteSuccess, SuperMap.Desktop.Properties.NetworkAnalystResources.String_FindCriticalFacilities, facilityAnalystResult3D.Cost, totalSeconds));
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FindCriticalFacilities3D);
					}
					else
					{
						Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetworkAnalystResources.String_ResultIsNull);
						Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FindCriticalFacilities3D);
					}
				}
				else
				{
					string message = string.Empty;
					if (!string.IsNullOrWhiteSpace(this.m_message))
					{
						message = this.m_message;
					}
					else
					{
						string.Format(SuperMap.Desktop.Properties.NetworkAnalystResources.String_Run_Excute, this.m_name);
					}
				}
			}
			catch (ArgumentException ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FindCriticalFacilities3D);
			}
			finally
			{
				((Control)(this.NetLayer.NetForm.Form as IFormScene).SceneControl).Cursor = Cursors.Default;
			}
			return base.Result;
		}
		/// <summary>
		/// Fails at the first top-level BeginStop root without children, setting m_message to the
		/// no-stop text, or at the first top-level BeginEdge root without children, setting the
		/// no-edge text. Nested elements and other types are not checked, and an empty element list
		/// passes.
		/// </summary>
		public override bool Check()
		{
			foreach (NetElement3D current in base.NetElements)
			{
				if (current.Parent == null && current.ElementType == Element3DType.BeginStop)
				{
					if (current.NetElements.Count <= 0)
					{
						this.m_message = SuperMap.Desktop.Properties.NetworkAnalystResources.String_NoStop;
						return false;
					}
				}
				else
				{
					if (current.Parent == null && current.ElementType == Element3DType.BeginEdge && current.NetElements.Count <= 0)
					{
						this.m_message = SuperMap.Desktop.Properties.NetworkAnalystResources.String_NoEdge;
						return false;
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Initial setup: the base class creates the result dataset, then a "_BeginStop" CAD
		/// dataset with an Int32 NodeID field is created, matching the Node branch of
		/// CreatDatasetByFactorType. Exceptions are logged.
		/// </summary>
		public override void CreateTempDatasets()
		{
			DatasetVector datasetVector = null;
			try
			{
				base.CreateResultDataset();
				string datasetName = string.Format("{0}{1}", this.Name, "_BeginStop");
				// Turns the wanted name into one not yet used in the temp datasource, so two
				// instances with the same Name get separate datasets.
				datasetName = this.NetLayer.TempDatasource.Datasets.GetAvailableDatasetName(datasetName);
				DatasetVectorInfo datasetInfo = new DatasetVectorInfo(datasetName, DatasetType.CAD);
				datasetVector = this.NetLayer.TempDatasource.Datasets.Create(datasetInfo);
				datasetVector.PrjCoordSys = (this.NetLayer.Layer as Layer3DDataset).Dataset.PrjCoordSys;
				if (datasetVector != null)
				{
					datasetVector.FieldInfos.Add(new FieldInfo("NodeID", FieldType.Int32));
					this.NetLayer.NetForm.AddLayer(datasetVector);
					this.m_tempDatasetNames.Add(Element3DType.BeginStop, datasetVector.Name);
					this.m_inputDatasets.Add(datasetVector);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// Pushes the current style into the three temp datasets. The BeginStop dataset gets the
		/// stop and text styles, and the BeginEdge dataset gets the start-edge and text styles. The
		/// ResultRoot dataset gets the line and point result styles by element type. Only the edge
		/// and result layers are refreshed through UpdateLayerDataset.
		/// </summary>
		protected override void OnStyleChanged()
		{
			Instance3DStyleFindCriticalFacilities instance3DStyleFindCriticalFacilities = this.m_style as Instance3DStyleFindCriticalFacilities;
			if (instance3DStyleFindCriticalFacilities != null)
			{
				DatasetVector tempDataset = base.GetTempDataset(Element3DType.BeginStop);
				base.SetGeometryStyle(tempDataset, instance3DStyleFindCriticalFacilities.StopStyle);
				base.SetTextStyle(tempDataset, instance3DStyleFindCriticalFacilities.TextStyle);
				tempDataset = base.GetTempDataset(Element3DType.BeginEdge);
				base.UpdateLayerDataset(tempDataset);
				base.SetGeometryStyle(tempDataset, instance3DStyleFindCriticalFacilities.StartEdgeStyle);
				base.SetTextStyle(tempDataset, instance3DStyleFindCriticalFacilities.TextStyle);
				base.UpdateLayerDataset(tempDataset);
				tempDataset = base.GetTempDataset(Element3DType.ResultRoot);
				base.SetGeometryStyle(tempDataset, ElementType.ResultLine, instance3DStyleFindCriticalFacilities.ResultLineStyle);
				base.SetGeometryStyle(tempDataset, ElementType.ResultPoint, instance3DStyleFindCriticalFacilities.ResultPointStyle);
				base.UpdateLayerDataset(tempDataset);
			}
		}
		/// <summary>
		/// The first element's type picks the export: ResultPoint saves a point dataset and
		/// ResultLine a line dataset, and any other type saves nothing. Only elements[0] is
		/// checked, so the collection is expected to hold one type.
		/// </summary>
		public override void SaveResultDataset(NetElement3DCollection elements, Datasource datasource, string datasetName)
		{
			try
			{
				if (elements[0].ElementType == Element3DType.ResultPoint)
				{
					this.SavePointDataset(elements, datasource, datasetName, 100);
				}
				else
				{
					if (elements[0].ElementType == Element3DType.ResultLine)
					{
						this.SaveLineDataset(elements, datasource, datasetName, 100);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// Splits the elements into ResultLine and ResultPoint groups, dropping other types. It
		/// then opens a modal export dialog with the two groups, labelled as result edges and
		/// result nodes.
		/// </summary>
		public override void SaveResultDataset(NetElement3DCollection elements, string datasetName)
		{
			try
			{
				if (elements.Count >= 0)
				{
					NetElement3DCollection netElement3DCollection = new NetElement3DCollection();
					NetElement3DCollection netElement3DCollection2 = new NetElement3DCollection();
					foreach (NetElement3D current in elements)
					{
						if (current.ElementType == Element3DType.ResultLine)
						{
							netElement3DCollection.Add(current);
						}
						else
						{
							if (current.ElementType == Element3DType.ResultPoint)
							{
								netElement3DCollection2.Add(current);
							}
						}
					}
					FormExportFacilityAnalyst3DResult formExportFacilityAnalyst3DResult = new FormExportFacilityAnalyst3DResult(netElement3DCollection, SuperMap.Desktop.Properties.NetworkAnalystResources.String_ResultEdge, netElement3DCollection2, SuperMap.Desktop.Properties.NetworkAnalystResources.String_ResultNode, this);
					formExportFacilityAnalyst3DResult.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
	}
}
