/*
 * Builds a dialog that lets the user list topology checks and then run them all. Each check pairs
 * a point, line or region dataset with one rule, a tolerance or angle, an optional reference
 * dataset and a result dataset name. At load, a rule catalogue records for every rule its display
 * name, two picture images, the source dataset types it accepts and the reference types each one
 * needs. Every grid row keeps its settings object in Tag. Selecting rows copies one row's settings
 * into the side controls, and edits made in a focused control are written back to every selected
 * row. OK runs the rows in grid order through TopologyValidator, with progress reporting.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using Resources = SuperMap.Desktop.Properties.Resources;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Data.Topology;
using CommonToolkit = SuperMap.Desktop.UI.CommonToolkit;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Dialog class: the grid on the left holds the checks, and the group boxes on the right edit
	/// whichever rows are selected.
	/// </summary>
	class _FormTopoCheck : UIForm
	{
		#region 变量
		/// <summary>
		/// Copy of the grid's selected rows. SelectionChanged rebuilds it only while
		/// m_needUpdateProperties is true, and DeleteSelectedRow empties it.
		/// </summary>
		List<DataGridViewRow> m_selectedRows;

		/// <summary>
		/// Gate for SelectionChanged. AddDatasets and AddTopoCheckEntities set it false while they
		/// insert and select rows, so each row selection does not refresh the controls. They then
		/// set it true and call the handler once themselves.
		/// </summary>
		bool m_needUpdateProperties;
		/// <summary>
		/// Shows an icon beside the result name box when the name is not available. ControlEnable
		/// reads its error text to decide whether OK can be pressed.
		/// </summary>
		ErrorProvider m_errorProvider;

		/// <summary>
		/// Rule catalogue keyed by TopologyRule, filled once by InitializeTopoRules. AddDatasets
		/// and UpdataRuleComboBox walk its Values, so the order the entries come back in decides
		/// which rule is picked first and the order of the rule drop-down.
		/// </summary>
		Dictionary<TopologyRule, TopoRuleEntity> m_topoRuleEntities;
		/// <summary>
		/// Progress window, created on first use by ProgressForm and reused on later OK clicks. It
		/// runs TopoHandle and receives per-step updates from TopologyValidator_Stepped.
		/// </summary>
		FormProgressTotalAsyn<bool> m_progressForm;
		/// <summary>
		/// Set when the run should stop, either by the progress window's cancel event or by the
		/// Stepped handler. TopoHandle checks it after each Validate call.
		/// </summary>
		bool m_cancelProgress;
		/// <summary>
		/// Zero-based index of the row being validated. TopologyValidator_Stepped uses it to turn a
		/// row's percentage into an overall percentage. TopoHandle resets it to 0 at the start and
		/// end of each run.
		/// </summary>
		int m_currentRowIndex;
		#endregion

		#region 构造函数
		/// <summary>
		/// Creates the error provider and turns property updates on before Load runs, so the first
		/// selection made during Load fills the controls.
		/// </summary>
		public _FormTopoCheck()
		{
			InitializeComponent();
			m_errorProvider = new ErrorProvider();
			m_needUpdateProperties = true;
		}
		#endregion

		/// <summary>
		/// Load order matters. The rule catalogue and the selected result datasource must exist
		/// before InitializePreparingDataset, because AddDatasets looks rules up in the catalogue
		/// and copies SelectedDatasource into each new entity.
		/// </summary>
		private void _FormTopoCheck_Load(object sender, EventArgs e)
		{
			try
			{
				InitializeResources();
				InitializeToolTip();
				InitializeTopoRules();
				InitializeResultDatasoruce();
				InitializeReferenceDatasoruce();
				InitializePreparingDataset();
				// Clears any selection the grid made by itself, then selects row 0 so
				// SelectionChanged fills the controls from it. With no rows, ControlEnable is
				// called directly to disable the editing controls.
				this.m_dataGridViewTopoRule.ClearSelection();
				this.m_textBoxTolerance.MinValue = 0;
				// The angle box starts at 5, the same default AddDatasets gives every new entity.
				this.m_numericTextBoxAngle.Value = 5;
				if (this.m_dataGridViewTopoRule.Rows.Count > 0)
				{
					this.m_dataGridViewTopoRule.Rows[0].Selected = true;
				}
				else
				{
					this.ControlEnable();
				}
			}
			catch (Exception ex)
			{
				// A failure here is only written to the output window as a stack trace, and the
				// form still opens with whatever was set up before the failure.
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 初始化控件提示
		/// </summary>
		private void InitializeToolTip()
		{
			// Only subscribes to LocationChanged. The handler below has an empty body, so moving
			// the form changes nothing.
			this.LocationChanged += new EventHandler(_FormTopoCheck_LocationChanged);
		}

		void _FormTopoCheck_LocationChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 初始化拓扑规则
		/// </summary>
		private void InitializeTopoRules()
		{
			// Each block below builds one catalogue entry. SupportTypes is keyed by the source
			// dataset types the rule applies to, and each value lists the dataset types allowed as
			// reference data. An empty list means the rule takes no reference, and UpdateReferData
			// then disables the reference combos. Dictionary.Add throws on a repeated rule; that
			// exception is caught below and logged, and any rules after it are not registered.
			try
			{
				if (this.m_topoRuleEntities == null)
				{
					this.m_topoRuleEntities = new Dictionary<TopologyRule, TopoRuleEntity>();
				}

				TopologyRule topologyRule;
				TopoRuleEntity topoRuleEntity;
				//点不重复
				topologyRule = TopologyRule.PointNoIdentical;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.CanFixError = CanFixError(topologyRule);
				// Images[0] and Images[1] are the two pictures UpdateRuleImage draws above and
				// below the arrow in the rule description box.
				topoRuleEntity.Images[0] = TopologyResources.PointNoIdentical_1;
				topoRuleEntity.Images[1] = TopologyResources.PointNoIdentical_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_PointNoIdentical;
				List<DatasetType> desList = new List<DatasetType>();
				// A Point key with an empty list: the rule applies to point datasets on their own
				// and needs no reference dataset.
				topoRuleEntity.SupportTypes.Add(DatasetType.Point, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//点被线覆盖
				topologyRule = TopologyRule.PointCoveredByLine;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.PointCoveredByLine_1;
				topoRuleEntity.Images[1] = TopologyResources.PointCoveredByLine_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_PointCoveredByLine;
				// A point source checked against line reference data. UpdateReferData will offer
				// only line datasets from the reference datasource.
				desList = new List<DatasetType> { DatasetType.Line };
				topoRuleEntity.SupportTypes.Add(DatasetType.Point, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//被线端点覆盖
				topologyRule = TopologyRule.PointBeCoveredByLineEndpoint;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.PointBeCoveredByLineEndPoint_1;
				topoRuleEntity.Images[1] = TopologyResources.PointBeCoveredByLineEndPoint_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_PointBeCoveredByLineEndpoint;
				desList = new List<DatasetType> { DatasetType.Line };
				topoRuleEntity.SupportTypes.Add(DatasetType.Point, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//点被面包含
				topologyRule = TopologyRule.PointContainedByArea;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.PointContainedByArea_1;
				topoRuleEntity.Images[1] = TopologyResources.PointContainedByArea_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_PointContainedByRegion;
				desList = new List<DatasetType> { DatasetType.Region };
				topoRuleEntity.SupportTypes.Add(DatasetType.Point, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//点在面外部
				topologyRule = TopologyRule.PointNotContainedByArea;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.PointNotContainedByArea_1;
				topoRuleEntity.Images[1] = TopologyResources.PointNotContainedByArea_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_PointNoContainedByRegion;
				desList = new List<DatasetType> { DatasetType.Region };
				topoRuleEntity.SupportTypes.Add(DatasetType.Point, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//点被面边界覆盖
				topologyRule = TopologyRule.PointCoveredByAreaBoundary;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.PointCoveredByAreaBoundary_1;
				topoRuleEntity.Images[1] = TopologyResources.PointCoveredByAreaBoundary_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_PointCoveredByRegionBoundary;
				desList = new List<DatasetType> { DatasetType.Region };
				topoRuleEntity.SupportTypes.Add(DatasetType.Point, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//线不相交
				topologyRule = TopologyRule.LineNoIntersection;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.LineNoIntersection_1;
				topoRuleEntity.Images[1] = TopologyResources.LineNoIntersection_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_LineNoIntersection;
				desList = new List<DatasetType>();
				// Rules from here to LineNoIntersectOrInteriorTouch check a line dataset against
				// itself, so each one registers an empty reference list.
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//线不重叠
				topologyRule = TopologyRule.LineNoOverlap;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.LineNoOverlap_1;
				topoRuleEntity.Images[1] = TopologyResources.LineNoOverlap_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_LineNoOverlap;
				desList = new List<DatasetType>();
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//线不能有悬挂点
				topologyRule = TopologyRule.LineNoDangles;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.LineNoDangles_1;
				topoRuleEntity.Images[1] = TopologyResources.LineNoDangles_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_LineNoDangles;
				desList = new List<DatasetType>();
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//线不能有尖灭角
				topologyRule = TopologyRule.LineNoSharpAngle;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.LineNoSharpAngle_1;
				topoRuleEntity.Images[1] = TopologyResources.LineNoSharpAngle_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_LineNoSharpAngle;
				desList = new List<DatasetType>();
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//线不能有伪节点
				topologyRule = TopologyRule.LineNoPseudonodes;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.LineNoPseudonodes_1;
				topoRuleEntity.Images[1] = TopologyResources.LineNoPseudonodes_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_LineNoPseudonodes;
				desList = new List<DatasetType>();
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//线自身不能有重叠
				topologyRule = TopologyRule.LineNoSelfOverlap;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.LineNoSelfOverlap_1;
				topoRuleEntity.Images[1] = TopologyResources.LineNoSelfOverlap_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_LineNoSelfOverlap;
				desList = new List<DatasetType>();
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//线自身不能相交
				topologyRule = TopologyRule.LineNoSelfIntersect;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.LineNoSelfIntersect_1;
				topoRuleEntity.Images[1] = TopologyResources.LineNoSelfIntersect_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_LineNoSelfIntersect;
				desList = new List<DatasetType>();
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//线不能相交或内部接触
				topologyRule = TopologyRule.LineNoIntersectOrInteriorTouch;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.LineNoIntersectOrInteriorTouch_1;
				topoRuleEntity.Images[1] = TopologyResources.LineNoIntersectOrInteriorTouch_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_LineNoIntersectOrInteriorTouch;
				desList = new List<DatasetType>();
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//线端点被点覆盖
				topologyRule = TopologyRule.LineEndpointCoveredByPoint;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.LineEndpointCoveredByPoint_1;
				topoRuleEntity.Images[1] = TopologyResources.LineEndpointCoveredByPoint_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_LineEndpointCoveredByPoint;
				// Reverse pairing of the point-on-line rules: the source is a line dataset and the
				// reference must be a point dataset.
				desList = new List<DatasetType> { DatasetType.Point };
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//线与线不能相交
				topologyRule = TopologyRule.LineNoIntersectionWith;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.LineNoIntersectionWith_1;
				topoRuleEntity.Images[1] = TopologyResources.LineNoIntersectionWith_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_LineNoIntersectionWith;
				desList = new List<DatasetType> { DatasetType.Line };
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//线与线不能重叠
				topologyRule = TopologyRule.LineNoOverlapWith;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.LineNoOverlapWith_1;
				topoRuleEntity.Images[1] = TopologyResources.LineNoOverlapWith_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_LineNoOverlapWith;
				desList = new List<DatasetType> { DatasetType.Line };
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//线被线类覆盖
				topologyRule = TopologyRule.LineBeCoveredByLineClass;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.LineBeCoveredByLineClass_1;
				topoRuleEntity.Images[1] = TopologyResources.LineBeCoveredByLineClass_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_LineBeCoveredByLineClass;
				desList = new List<DatasetType> { DatasetType.Line };
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//线被面边界覆盖
				topologyRule = TopologyRule.LineCoveredByAreaBoundary;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.LineCoveredByAreaBoundary_1;
				topoRuleEntity.Images[1] = TopologyResources.LineCoveredByAreaBoundary_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_LineCoveredByRegionBoundary;
				desList = new List<DatasetType> { DatasetType.Region };
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//线与面边界不能相交
				topologyRule = TopologyRule.LineNoIntersectionWithRegionBoundary;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.LineNoIntersectionWithArea_1;
				topoRuleEntity.Images[1] = TopologyResources.LineNoIntersectionWithArea_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_LineNoIntersectionWithRegion;
				desList = new List<DatasetType>();
				// Same result as the collection initializers used elsewhere: a line source with
				// region reference data.
				desList.Add(DatasetType.Region);
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//面不能相交
				topologyRule = TopologyRule.AreaNoOverlap;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.AreaNoOverlap_1;
				topoRuleEntity.Images[1] = TopologyResources.AreaNoOverlap_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_RegionNoOverlap;
				desList = new List<DatasetType>();
				// Region rules that check one dataset against itself get an empty list, as the
				// line and point ones do.
				topoRuleEntity.SupportTypes.Add(DatasetType.Region, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//面不能有空隙
				topologyRule = TopologyRule.AreaNoGaps;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.AreaNoGaps_1;
				topoRuleEntity.Images[1] = TopologyResources.AreaNoGaps_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_RegionNoGaps;
				desList = new List<DatasetType>();
				topoRuleEntity.SupportTypes.Add(DatasetType.Region, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//面自身不能相交
				topologyRule = TopologyRule.AreaNoSelfIntersect;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.AreaNoSelfIntersect_1;
				topoRuleEntity.Images[1] = TopologyResources.AreaNoSelfIntersect_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_RegionNoSelfIntersection;
				desList = new List<DatasetType>();
				topoRuleEntity.SupportTypes.Add(DatasetType.Region, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//面包含点
				topologyRule = TopologyRule.AreaContainPoint;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.AreaContainPoint_1;
				topoRuleEntity.Images[1] = TopologyResources.AreaContainPoint_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_RegionContainPoint;
				desList = new List<DatasetType> { DatasetType.Point };
				topoRuleEntity.SupportTypes.Add(DatasetType.Region, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//面被面覆盖
				topologyRule = TopologyRule.AreaCoveredByArea;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.AreaCoveredByArea_1;
				topoRuleEntity.Images[1] = TopologyResources.AreaCoveredByArea_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_RegionCoveredByRegion;
				desList = new List<DatasetType> { DatasetType.Region };
				topoRuleEntity.SupportTypes.Add(DatasetType.Region, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//面与面不能相交
				topologyRule = TopologyRule.AreaNoOverlapWith;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.AreaNoOverlapWith_1;
				topoRuleEntity.Images[1] = TopologyResources.AreaNoOverlapWith_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_RegionNoOverlapWith;
				desList = new List<DatasetType> { DatasetType.Region };
				topoRuleEntity.SupportTypes.Add(DatasetType.Region, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//面被面类覆盖
				topologyRule = TopologyRule.AreaCoveredByAreaClass;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.AreaCoveredByAreaClass_1;
				topoRuleEntity.Images[1] = TopologyResources.AreaCoveredByAreaClass_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_RegionCoveredByRegionClass;
				desList = new List<DatasetType> { DatasetType.Region };
				topoRuleEntity.SupportTypes.Add(DatasetType.Region, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//面边界不能重叠
				topologyRule = TopologyRule.AreaNoOverlapOnBoundary;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.AreaNoOverlapOnBoundary_1;
				topoRuleEntity.Images[1] = TopologyResources.AreaNoOverlapOnBoundary_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_RegionNoOverlapOnBoundary;
				desList = new List<DatasetType> { DatasetType.Region };
				topoRuleEntity.SupportTypes.Add(DatasetType.Region, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//面边界被面边界覆盖
				topologyRule = TopologyRule.AreaBoundaryCoveredByAreaBoundary;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.AreaBoundaryCoveredByAreaBoundary_1;
				topoRuleEntity.Images[1] = TopologyResources.AreaBoundaryCoveredByAreaBoundary_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_RegionBoundaryCoveredByRegionBoundary;
				desList = new List<DatasetType> { DatasetType.Region };
				topoRuleEntity.SupportTypes.Add(DatasetType.Region, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//面边界被线覆盖
				topologyRule = TopologyRule.AreaBoundaryCoveredByLine;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.AreaBoundaryCoveredByLine_1;
				topoRuleEntity.Images[1] = TopologyResources.AreaBoundaryCoveredByLine_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_RegionBoundaryCoveredByLine;
				desList = new List<DatasetType> { DatasetType.Line };
				topoRuleEntity.SupportTypes.Add(DatasetType.Region, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//子对象链接
				topologyRule = TopologyRule.NoMultipart;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.NoMultipart_R_1;
				topoRuleEntity.Images[1] = TopologyResources.NoMultipart_R_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_NoMultipart;
				desList = new List<DatasetType>();
				// NoMultipart is registered under both the Line and Region keys, so it is offered
				// for either type, never with reference data.
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				desList = new List<DatasetType>();
				topoRuleEntity.SupportTypes.Add(DatasetType.Region, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//节点不能过于接近
				topologyRule = TopologyRule.VertexDistanceGreaterThanTolerance;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.VertexDistanceGreaterThanTolerance_1;
				topoRuleEntity.Images[1] = TopologyResources.VertexDistanceGreaterThanTolerance_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_VertexDistanceGreaterThanTolerance;
				// Reference lists for the vertex rules start with Image. Because that first entry
				// is not Point, Line or Region, UpdateReferData puts a null item at the top of the
				// reference list, so the user can choose no reference. This rule alone among the
				// vertex rules also accepts point sources.
				desList = new List<DatasetType> { 
					DatasetType.Image, DatasetType.Point, DatasetType.Line, DatasetType.Region
				};
				topoRuleEntity.SupportTypes.Add(DatasetType.Point, desList);
				desList = new List<DatasetType> {
					DatasetType.Image, DatasetType.Point, DatasetType.Line, DatasetType.Region
				};
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				desList = new List<DatasetType> {
					DatasetType.Image, DatasetType.Point, DatasetType.Line, DatasetType.Region
				};
				topoRuleEntity.SupportTypes.Add(DatasetType.Region, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//节点在容限内相互匹配
				topologyRule = TopologyRule.VertexMatchWithEachOther;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.VertexMatchWithEachOther_1;
				topoRuleEntity.Images[1] = TopologyResources.VertexMatchWithEachOther_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_VertexMatchWithEachOther;
				desList = new List<DatasetType> {
					DatasetType.Image, DatasetType.Point, DatasetType.Line, DatasetType.Region
				};
				// Unlike the rule above, this one has no Point key, so point datasets never get it
				// as a default and never see it in the rule drop-down.
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				desList = new List<DatasetType> {
					DatasetType.Image, DatasetType.Point, DatasetType.Line, DatasetType.Region
				};
				topoRuleEntity.SupportTypes.Add(DatasetType.Region, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//面边界不能包含不必要的节点
				topologyRule = TopologyRule.NoRedundantVertex;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.NoRedundantVertex_1;
				topoRuleEntity.Images[1] = TopologyResources.NoRedundantVertex_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_NoRedundantVertex;
				desList = new List<DatasetType>();
				// Registered for line and region sources with empty reference lists, so the
				// reference combos are disabled for it.
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				desList = new List<DatasetType>();
				topoRuleEntity.SupportTypes.Add(DatasetType.Region, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);

				//被参照线包含的线在交点不能有节点
				topologyRule = TopologyRule.LineExistIntersectVertex;
				topoRuleEntity = new TopoRuleEntity(topologyRule);
				topoRuleEntity.Images[0] = TopologyResources.LineExistIntersectVertex_1;
				topoRuleEntity.Images[1] = TopologyResources.LineExistIntersectVertex_2;
				topoRuleEntity.Name = TopologyResources.String_Topo_LineExistIntersectVertex;
				desList = new List<DatasetType> { 
					DatasetType.Image, DatasetType.Point, DatasetType.Line, DatasetType.Region
				};
				// Registered for line and region sources with the same Image-led reference list as
				// the vertex rules, so a null reference choice is offered too.
				topoRuleEntity.SupportTypes.Add(DatasetType.Line, desList);
				desList = new List<DatasetType> { 
					DatasetType.Image, DatasetType.Point, DatasetType.Line, DatasetType.Region
				};
				topoRuleEntity.SupportTypes.Add(DatasetType.Region, desList);
				this.m_topoRuleEntities.Add(topoRuleEntity.TopologyRule, topoRuleEntity);
			}
			catch (Exception ex)
			{
				// If one rule fails to register, the rules after it in this method are skipped,
				// because all of them share one try block.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 初始化资源
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				// Fills button images, tooltips, column headers and captions from the two resource
				// classes. The design-time English texts are only placeholders until this runs.
				this.m_toolButtonAdd.Image = Resources.Image_ToolButton_Add;
				this.m_toolButtonAdd.ToolTipText = Resources.String_ToolBar_Add;
				this.m_toolButtonDelete.Image = Resources.Image_ToolButton_Delete;
				this.m_toolButtonDelete.ToolTipText = Resources.String_ToolBar_Remove;
				this.m_toolButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
				this.m_toolButtonSelectAll.ToolTipText = Resources.String_ToolBar_SelectAll;
				this.m_toolButtonSelectReverse.Image = Resources.Image_ToolButton_SelectInverse;
				this.m_toolButtonSelectReverse.ToolTipText = Resources.String_ToolBar_SelectInverse;
				this.m_columnDataset.HeaderText = Resources.String_ColumnHeader_Dataset;
				this.m_columnDatasource.HeaderText = Resources.String_ColumnHeader_Datasource;
				this.m_columnTopoRule.HeaderText = TopologyResources.String_Topo_Rule;

				this.m_groupBoxSettings.Text = Resources.String_GroupBox_ParamSetting;
				this.m_labelTopoRule.Text = TopologyResources.String_Topo_Rule + ":";
				this.m_labelTolerance.Text = Resources.String_Label_Tolerance;
				this.m_uiLabelAngle.Text = TopologyResources.String_Label_Angle;
				this.m_checkBoxPreTreatment.Text = TopologyResources.String_Topo_PreTreatment;
				// Question mode attaches the help text from the next line to the preprocessing
				// check box.
				this.m_checkBoxPreTreatment.InformationMode = UICheckBox.InformationType.Question;
				this.m_checkBoxPreTreatment.InformationText = TopologyResources.String_Topo_PreTreatment_Checked;
				this.m_checkBoxFixError.Text = TopologyResources.String_Topo_FixError;

				this.m_groupBoxReferData.Text = TopologyResources.String_Topo_RefData;
				this.m_labelDatasourceRefer.Text = Resources.String_Label_Datasource;
				this.m_labelDatsetRefer.Text = Resources.String_Label_Dataset;

				this.m_groupBoxResult.Text = Resources.String_GroupBox_ResultData;
				this.m_labelDatasetResult.Text = Resources.String_Label_Dataset;
				this.m_labelDatasourceResult.Text = Resources.String_Label_Datasource;
				this.m_checkBoxSaveToSameDataset.Text = TopologyResources.String_Topo_AllPreservation_Datasource;
				this.m_groupBoxRuleCommentate.Text = TopologyResources.String_Topo_RuleInfo;

				this.m_checkBoxAutoCloseDialog.Text = Resources.String_CheckBox_CloseDialog;
				this.Text = TopologyResources.String_Topo_Check;
				this.m_buttonCancel.Text = Resources.String_Button_Cancel;
				this.m_buttonOk.Text = Resources.String_Button_OK;

				// Positions the picture box from the group box size minus fixed amounts. For the
				// design size 165×334 this works out to Left = (165−238)/2 = −36 and Top =
				// (334−120)/2 = 107, using integer division that truncates toward zero.
				m_pictureBoxTopoRule.Left = (m_groupBoxRuleCommentate.Width - 238) / 2;
				m_pictureBoxTopoRule.Top = (m_groupBoxRuleCommentate.Height - 120) / 2;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// 初始化用于结果数据保存的数据源集合
		/// </summary>
		private void InitializeResultDatasoruce()
		{
			try
			{
				// Only writable datasources are listed, because results are written into the
				// chosen one.
				this.m_comboBoxResultDatasource.Items.Clear();
				foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
				{
					if (!datasource.IsReadOnly)
					{
						this.m_comboBoxResultDatasource.Add(datasource);
					}
				}

				if (this.m_comboBoxResultDatasource.Items.Count > 0)
				{
					// Prefers the first active datasource that is writable. If every active
					// datasource is read-only, SelectedDatasource stays null and the first listed
					// entry is taken instead.
					foreach (Datasource datasource in Application.ActiveDatasources)
					{
						if (!datasource.IsReadOnly)
						{
							this.m_comboBoxResultDatasource.SelectedDatasource = datasource;
							break;
						}
					}

					if (this.m_comboBoxResultDatasource.SelectedDatasource == null)
					{
						// Setting the index raises SelectedIndexChanged, which regenerates the
						// result name for this datasource.
						this.m_comboBoxResultDatasource.SelectedIndex = 0;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 初始化结果数据集名称
		/// </summary>
		private void InitializeResultDataset()
		{
			try
			{
				// Keeps the name the user already typed. An empty box falls back to
				// TopoCheckResult before asking the datasource for a name that does not clash with
				// its existing datasets.
				string datasetName = this.m_textBoxResultName.Text;
				if (String.IsNullOrEmpty(datasetName))
				{
					datasetName = "TopoCheckResult";
				}

				if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
				{
					datasetName = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(datasetName);
				}
				this.m_textBoxResultName.Text = datasetName;
				// The error icon is cleared right away, because the name returned by the
				// datasource is known to be available there.
				this.m_errorProvider.Clear();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 初始化参照数据源集合
		/// </summary>
		private void InitializeReferenceDatasoruce()
		{
			try
			{
				// Unlike the result list, the reference list includes read-only datasources,
				// because reference data is only read.
				this.m_comboBoxReferanceDatasource.Items.Clear();
				foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
				{
					this.m_comboBoxReferanceDatasource.Add(datasource);
				}

				if (this.m_comboBoxReferanceDatasource.Items.Count > 0)
				{
					if (Application.ActiveDatasources.Length > 0)
					{
						// The first active datasource wins; with none active, the first workspace
						// datasource is selected.
						this.m_comboBoxReferanceDatasource.SelectedDatasource = Application.ActiveDatasources[0];
					}
					else
					{
						this.m_comboBoxReferanceDatasource.SelectedIndex = 0;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 初始化待执行拓扑规则检查的数据集
		/// </summary>
		private void InitializePreparingDataset()
		{
			try
			{
				// Only point, line and region datasets among the active ones become rows; other
				// dataset types are ignored.
				List<Dataset> datasets = new List<Dataset>();
				if (Application.ActiveDatasets != null)
				{
					foreach (Dataset dataset in Application.ActiveDatasets)
					{
						if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Region)
						{
							datasets.Add(dataset);
						}
					}
				}

				// AddDatasets is called once with all of them, so the rows are selected together
				// and the controls are filled once.
				if (datasets.Count > 0)
				{
					AddDatasets(datasets.ToArray());
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void ProgressForm() 
		{ 
            try
            {
                // The progress form and its CancelBuilding subscription are created once per
                // dialog, so the cancel handler is never attached twice.
                if (this.m_progressForm == null)
                {
                    this.m_progressForm = new FormProgressTotalAsyn<bool>();
                    this.m_progressForm.Text = this.Text;
                    this.m_progressForm.TopMost = false;
                    this.m_progressForm.CancelBuilding += new EventHandler<System.ComponentModel.CancelEventArgs>(m_formProgressBar_CancelBuilding);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            } 
        }

		private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
		{
			try
			{
				AddDatasetsByBrowser();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
			finally
			{
				// Runs even after a failure, so later selection changes refresh the controls
				// again.
				this.m_needUpdateProperties = true;
			}
		}

		private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
		{
			try
			{
				// The Delete key in the grid ends up in the same method.
				DeleteSelectedRow();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
		{
			try
			{
				// Selecting rows one at a time raises SelectionChanged for each row, so the
				// controls are refreshed once per row.
				foreach (DataGridViewRow row in this.m_dataGridViewTopoRule.Rows)
				{
					row.Selected = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void m_toolStripButtonSelectReverse_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (DataGridViewRow row in this.m_dataGridViewTopoRule.Rows)
				{
					// Flips each row's selection. The final SelectionChanged leaves the controls
					// showing the rows that are now selected.
					row.Selected = !row.Selected;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void m_dataGridViewTopoRule_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// Runs both for real grid events and when AddDatasets or AddTopoCheckEntities call
				// it directly with null arguments after inserting rows.
				int count = this.m_dataGridViewTopoRule.SelectedRows.Count;
				if (this.m_needUpdateProperties)
				{
					this.m_toolButtonDelete.Enabled = this.m_dataGridViewTopoRule.SelectedRows.Count > 0;

					if (this.m_selectedRows == null)
					{
						this.m_selectedRows = new List<DataGridViewRow>();
					}
					// Rebuilt from scratch each time, so it always mirrors the current
					// SelectedRows collection.
					this.m_selectedRows.Clear();
					for (int i = 0; i < this.m_dataGridViewTopoRule.SelectedRows.Count; i++)
					{
						this.m_selectedRows.Add(this.m_dataGridViewTopoRule.SelectedRows[i]);
					}

					// UpdateProperties needs at least one selected row. Without one, only the
					// enabled state of the controls is updated.
					if (this.m_dataGridViewTopoRule.SelectedRows.Count > 0)
					{
						this.ControlEnable();
						this.UpdateProperties();
					}
					else
					{
						this.ControlEnable();
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridViewTopoRule_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (this.m_dataGridViewTopoRule.Focused && e.ColumnIndex == 0)
				{
					DataGridViewRow row = this.m_dataGridViewTopoRule.Rows[e.RowIndex];
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridViewTopoRule_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// KeyData includes modifier keys, so only a plain Delete matches; Shift+Delete
				// does not.
				if (e.KeyData == Keys.Delete)
				{
					this.DeleteSelectedRow();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void m_dataGridViewTopoRule_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				// A double-click anywhere on the grid opens the dataset browser, the same as the
				// Add button.
				this.AddDatasetsByBrowser();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridViewTopoRule_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				// Only the dataset column is sortable. The rows are rebuilt from the sorted
				// entities instead of being reordered in place.
				if (m_dataGridViewTopoRule.Columns[e.ColumnIndex].Name == "m_columnDataset")
				{
					TopoCheckEntity[] topoCheckEntitys = Sort(this.m_dataGridViewTopoRule.SortOrder);
					m_dataGridViewTopoRule.Rows.Clear();
					// AddTopoCheckEntities treats every rebuilt row as new, so after sorting every
					// row ends up selected.
					AddTopoCheckEntities(topoCheckEntitys);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxTopoRule_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ComboBoxItem item = this.m_comboBoxTopoRule.SelectedItem as ComboBoxItem;
				TopologyRule topologyRule = (TopologyRule)item.Data;
				// These steps run for every selection change, including ones made in code by
				// UpdataRuleComboBox. They only change what is displayed, not the entities.
				UpdateRuleImage(topologyRule);
				this.m_checkBoxFixError.Enabled = CanFixError(topologyRule);
				this.m_numericTextBoxAngle.Enabled = (topologyRule == TopologyRule.LineNoSharpAngle);
				if (this.m_dataGridViewTopoRule.SelectedRows.Count > 0)
				{
					TopoCheckEntity entity = this.m_dataGridViewTopoRule.SelectedRows[0].Tag as TopoCheckEntity;
					// The reference list is rebuilt for the first selected row's dataset and the
					// newly chosen rule.
					UpdateReferData(entity.DesDataset, topologyRule, entity.DesDataset.Type);
				}

				// Only a change the user makes (combo focused) is written into the entities. This
				// stops UpdateProperties from overwriting rules while it fills the combo in code.
				if (this.m_comboBoxTopoRule.Focused)
				{
					foreach (DataGridViewRow row in this.m_dataGridViewTopoRule.SelectedRows)
					{
						TopoCheckEntity entity = row.Tag as TopoCheckEntity;
						entity.TopologyRule = topologyRule;
						row.Cells["m_columnTopoRule"].Value = GetTopoRuleName(topologyRule);
						// The reference dataset is copied only when the rule takes reference data.
						// Otherwise the entity keeps the reference it already had.
						if (this.m_comboBoxReferanceDataset.Enabled)
						{
							entity.ReferDataset = this.m_comboBoxReferanceDataset.SelectedDataset as DatasetVector;
						}

						// Each row whose rule changes is recorded once as a function run for the
						// usage statistics.
						FunctionID id = new FunctionID();
						id = GetFunID(topologyRule);
						Application.ActiveApplication.UserInfoManage.FunctionRun(id);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void m_textBoxTolerance_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// The focus check separates typing from the Value set in code by UpdateProperties.
				// Only typing is copied into every selected entity.
				if (this.m_textBoxTolerance.Focused)
				{
					foreach (DataGridViewRow row in this.m_dataGridViewTopoRule.SelectedRows)
					{
						TopoCheckEntity entity = row.Tag as TopoCheckEntity;
						entity.Tolerance = this.m_textBoxTolerance.Value;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void m_numericTextBoxAngle_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// The value is stored on every selected row. TopoHandle only uses it for rules of
				// type LineNoSharpAngle.
				if (this.m_numericTextBoxAngle.Focused)
				{
					foreach (DataGridViewRow row in this.m_dataGridViewTopoRule.SelectedRows)
					{
						TopoCheckEntity entity = row.Tag as TopoCheckEntity;
						entity.Angle = this.m_numericTextBoxAngle.Value;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void m_uiCheckBoxPreTreatment_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// The same focus rule: a state set in code by UpdateProperties is not pushed back
				// into the entities.
				if (this.m_checkBoxPreTreatment.Focused)
				{
					foreach (DataGridViewRow row in this.m_dataGridViewTopoRule.SelectedRows)
					{
						TopoCheckEntity entity = row.Tag as TopoCheckEntity;
						entity.PreprocessTopoly = this.m_checkBoxPreTreatment.Checked;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}
		private void m_checkBoxFixError_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// The check box is disabled for rules CanFixError rejects, so a user can only tick
				// it for fixable rules. TopoHandle checks CanFixError again anyway.
				if (this.m_checkBoxFixError.Focused)
				{
					foreach (DataGridViewRow row in this.m_dataGridViewTopoRule.SelectedRows)
					{
						TopoCheckEntity entity = row.Tag as TopoCheckEntity;
						entity.FixError = this.m_checkBoxFixError.Checked;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void m_comboBoxReferanceDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Without a rule item in the rule combo there is nothing to filter the reference
				// list by, so it is left as it was.
				ComboBoxItem item = this.m_comboBoxTopoRule.SelectedItem as ComboBoxItem;
				if (item != null)
				{
					if (this.m_dataGridViewTopoRule.SelectedRows.Count > 0)
					{
						TopoCheckEntity entity = this.m_dataGridViewTopoRule.SelectedRows[0].Tag as TopoCheckEntity;
						// Rebuilding the list selects its first entry. Whether that entry is
						// written back depends on the focus check in the dataset handler below.
						UpdateReferData(entity.DesDataset, (TopologyRule)item.Data, entity.DesDataset.Type);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxReferanceDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The datasource combo is included because changing it rebuilds this list and
				// selects the first entry while the datasource combo still has focus. That entry
				// should then become the reference of the selected rows.
				if (this.m_comboBoxReferanceDataset.Focused || this.m_comboBoxReferanceDatasource.Focused)
				{
					foreach (DataGridViewRow row in this.m_dataGridViewTopoRule.SelectedRows)
					{
						TopoCheckEntity entity = row.Tag as TopoCheckEntity;
						// The null entry added for Image-led rules clears the reference. A
						// non-vector choice also yields null from the cast.
						entity.ReferDataset = this.m_comboBoxReferanceDataset.SelectedDataset as DatasetVector;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// A new datasource may already contain the current name, so a free name is chosen
				// first. The name handler then spreads it over the selected rows and validates it.
				InitializeResultDataset();
				this.m_textBoxResultName_TextChanged(null, null);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_textBoxResultName_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Names are only handed out when the user is editing the name or the datasource.
				// Text set in code by UpdateProperties or InitializeResultDataset just gets
				// validated below.
				if (this.m_textBoxResultName.Focused || this.m_comboBoxResultDatasource.Focused)
				{
					List<string> reservedNames = new List<string>();
					foreach (DataGridViewRow row in this.m_dataGridViewTopoRule.Rows)
					{
						TopoCheckEntity entity = row.Tag as TopoCheckEntity;
						// Names that unselected rows already claim in the same datasource are
						// reserved, so two checks never produce the same result dataset.
						if (!row.Selected && entity.ResultDatasource.Equals(this.m_comboBoxResultDatasource.SelectedDatasource))
						{
							reservedNames.Add(entity.ResultDatasetName);
						}
					}

					if (this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxResultName.Text))
					{
						List<string> newAddList = new List<string>();
						string availableName = String.Empty;
						TopoCheckEntity entity = null;
						// Each selected row gets its own name. Every name handed out is added to
						// the exclusion list for the next row. Example: with two rows selected and
						// "R" typed, the first row gets "R" (when free) and the second gets
						// another available name. Rows are taken from the end of SelectedRows
						// backwards.
						for (int i = 0; i < this.m_dataGridViewTopoRule.SelectedRows.Count; i++)
						{
							List<string> tempList = new List<string>(reservedNames);
							tempList.AddRange(newAddList);
							availableName = CommonToolkit.DatasetWrap.GetAvailableDatasetName(this.m_comboBoxResultDatasource.SelectedDatasource, this.m_textBoxResultName.Text, tempList.ToArray());
							DataGridViewRow row = this.m_dataGridViewTopoRule.SelectedRows[this.m_dataGridViewTopoRule.SelectedRows.Count - 1 - i];

							entity = row.Tag as TopoCheckEntity;
							entity.ResultDatasetName = availableName;
							entity.ResultDatasource = this.m_comboBoxResultDatasource.SelectedDatasource;
							newAddList.Add(entity.ResultDatasetName);
						}
					}
				}

				// Always runs, so the OK button and error icon follow the text even when the
				// change came from code.
				this.CheckResultName();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void m_checkBoxSaveToSameDataset_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Nothing is stored when this box changes. TopoHandle reads the Checked state
				// directly when the run starts.
				if (this.m_checkBoxSaveToSameDataset.Focused)
				{
			
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void m_uiButtonOk_Click(object sender, EventArgs e)
		{
            // The wait cursor and the closing rule in finally apply however TopoHandle ends,
            // including after an exception.
            this.Cursor = Cursors.WaitCursor;
			try
			{
                ProgressForm();
                m_progressForm.DoWork(TopoHandle);
				if (this.m_dataGridViewTopoRule.Rows.Count > 0)
				{
					// Refreshes the workspace tree for the datasource in the result combo, so new
					// result datasets appear there.
					UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxResultDatasource.SelectedDatasource);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
			finally
			{            
                this.Cursor = Cursors.Default;
				// When auto-close is ticked, the dialog closes after the run even if it failed.
				if (m_checkBoxAutoCloseDialog.Checked)
				{
					this.Close();
				}
			}	
		}

		/// <summary>
		/// 添加拓扑检查实体类
		/// </summary>
		/// <param name="topoCheckEntitys"></param>
		private void AddTopoCheckEntities(TopoCheckEntity[] topoCheckEntitys)
		{
			try
			{
				this.m_needUpdateProperties = false;
				List<DataGridViewRow> addedRows = new List<DataGridViewRow>();
				foreach (TopoCheckEntity entity in topoCheckEntitys) //entity为TopoCheckEntity实体类
				{
					DataGridViewRow row = new DataGridViewRow();
					// Same three cells as AddDatasets: dataset name with a type icon, datasource
					// alias with an engine icon, and the rule's display name.
					row.Cells.Add(new DataGridViewImageAndTextCell
						{ StringValue = entity.DesDataset.Name,
						ImageValue = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(entity.DesDataset.Type)] });

					row.Cells.Add(new DataGridViewImageAndTextCell 
						{ StringValue = entity.DesDataset.Datasource.Alias,
						ImageValue = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList.Images[UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(entity.DesDataset.Datasource.EngineType)] });

					row.Cells.Add(new DataGridViewTextBoxCell
						{
							Value = GetTopoRuleName(entity.TopologyRule)
						});
					row.Tag = entity;
					addedRows.Add(this.m_dataGridViewTopoRule.Rows[this.m_dataGridViewTopoRule.Rows.Add(row)]);
				}
				// Regenerates the text in the result name box for the current result datasource.
				InitializeResultDataset();

				if (addedRows.Count > 0)
				{
					// Leaves exactly the rows just added selected, so the controls show their
					// settings.
					foreach (DataGridViewRow row in this.m_dataGridViewTopoRule.Rows)
					{
						if (addedRows.Contains(row))
						{
							row.Selected = true;
						}
						else
						{
							row.Selected = false;
						}
					}
					this.m_needUpdateProperties = true;
					// The current cell is put on the rule column of the first added row.
					// SelectionChanged is then called once by hand, because it was gated off
					// during the insert.
					this.m_dataGridViewTopoRule.CurrentCell = addedRows[0].Cells[2];
					this.m_dataGridViewTopoRule_SelectionChanged(null, null);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 增加一个执行拓扑规则检查的数据集
		/// </summary>
		/// <param name="datasets"></param>
		private void AddDatasets(Dataset[] datasets)
		{
			try
			{
				this.m_needUpdateProperties = false;
				List<DataGridViewRow> addedRows = new List<DataGridViewRow>();

				foreach (Dataset dataset in datasets)//dataset点线面数据集
				{
					// Fallback when no rule is found. It is still passed to GetFunID and
					// FunctionRun below, even though no row is added.
					TopologyRule defaultTopoRule = TopologyRule.PointCoveredByLine;
					bool hasDefault = false;

					// 找到同一数据集上第一个不重复的拓扑规则
					//1、输入数据集中已经包含的拓扑规则集合
					List<TopologyRule> orginalList = new List<TopologyRule>();
					//从m_dataGridViewTopoRule中get出对象和拓扑规则
					foreach (DataGridViewRow row in this.m_dataGridViewTopoRule.Rows)
					{
						TopoCheckEntity entity = row.Tag as TopoCheckEntity;
						// Compares dataset objects by reference, so rows built from another object
						// for the same dataset do not count as already used.
						if (entity != null && entity.DesDataset == dataset)
						{
							//orginalList中添加拓扑规则TopologyRule
							orginalList.Add(entity.TopologyRule);
						}
					}
					
					// m_topoRuleEntities当前包含的拓扑规则
					// 根据拓扑规则中属性的数据集和当前数据集属性对比选取拓扑规则
					foreach (TopoRuleEntity ruleEntity in this.m_topoRuleEntities.Values)//TopoRuleEntity
					{
						// True when the rule lists this dataset's type as a source type. Example:
						// a new point dataset matches PointNoIdentical first, so that becomes its
						// rule.
						bool notOrginal = false;
						foreach (DatasetType type in ruleEntity.SupportTypes.Keys)
						{
							if (type == dataset.Type)//找到规则中与进入进来的dataset相同数据集类型
							{
								notOrginal = true;
								break;
							}
						}

						//拓扑规则中存在当前数据集类型--且--不存在已经包含的拓扑规则
						if (notOrginal && !orginalList.Contains(ruleEntity.TopologyRule))
						{
							//赋值规则类型defaultTopoRule为筛选出的拓扑规则
							//筛选出[数据集类型一致]的规则，而后加入defaultTopoRule中
							defaultTopoRule = ruleEntity.TopologyRule;
							hasDefault = true;
							break;
						}
					}

					// 如果找到可用的则先添加
					//1、两个以上拓扑规则具有相同相同数据集类型，则会取最先先筛选出的拓扑规则添加到m_dataGridViewTopoRule中；
					//2、要求：默认每个数据集只添加一个符合要求的拓扑规则，再次双击则添加另一个符合要求的拓扑规则，依次进行
					//则：双击添加时，要滤除已经在m_dataGridViewTopoRule中包含的拓扑规则
					if (hasDefault)
					{
						//添加数据到添加到m_dataGridViewTopoRule中
						DataGridViewRow row = new DataGridViewRow();
						row.Cells.Add(new DataGridViewImageAndTextCell
						{
							StringValue = dataset.Name,
							ImageValue = UI.CommonToolkit.ImageWrap.DatasetTypeImageList.Images[UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(dataset.Type)],
						});
						row.Cells.Add(new DataGridViewImageAndTextCell
						{ 
							StringValue = dataset.Datasource.Alias ,
							ImageValue = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList.Images[UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(dataset.Datasource.EngineType)],
						})
						;
						row.Cells.Add(new DataGridViewTextBoxCell
						{
							Value = GetTopoRuleName(defaultTopoRule)
						});

						// Initial settings: the tolerance is the dataset's node snap, the angle is
						// 5, and preprocessing and fixing are off. The default reference is
						// searched for in the result datasource. The result name is made free in
						// the dataset's own datasource and among the names already used by rows
						// for the selected result datasource.
						TopoCheckEntity entity = new TopoCheckEntity
						{
							DesDataset = dataset as DatasetVector,
							FixError = false, 
							PreprocessTopoly = false, 
							Tolerance = (dataset as DatasetVector).Tolerance.NodeSnap, 
							Angle = 5,
							ReferDataset = this.GetAvailableDefaultReferanceDataset(this.m_comboBoxResultDatasource.SelectedDatasource, dataset as DatasetVector, defaultTopoRule), 
							ResultDatasource = this.m_comboBoxResultDatasource.SelectedDatasource,
							ResultDatasetName = this.GetAvailableDatasetName(dataset.Datasource, "TopoCheckResult"), 
							TopologyRule = defaultTopoRule,
						};
						
						// A zero node snap tolerance is replaced by the node snap of the toolkit's
						// default tolerance for the dataset.
						if (_Toolkit.IsZero(entity.Tolerance))
						{
							entity.Tolerance = _Toolkit.GetDefaultTolerance(dataset as DatasetVector).NodeSnap;
						}
						row.Tag = entity;
						addedRows.Add(this.m_dataGridViewTopoRule.Rows[this.m_dataGridViewTopoRule.Rows.Add(row)]);
					}
                    // Records one function run per dataset passed in, whether or not a row was
                    // added for it.
                    FunctionID id = new FunctionID();
					id = GetFunID(defaultTopoRule);
					Application.ActiveApplication.UserInfoManage.FunctionRun(id);
				}
				// Refreshes the result name text box after the insert.
				InitializeResultDataset();

				if (addedRows.Count > 0)
				{
					foreach (DataGridViewRow row in this.m_dataGridViewTopoRule.Rows)
					{
						if (addedRows.Contains(row))
						{
							row.Selected = true;
						}
						else
						{
							row.Selected = false;
						}
					}
					this.m_needUpdateProperties = true;
					this.m_dataGridViewTopoRule.CurrentCell = addedRows[0].Cells[2];
					this.m_dataGridViewTopoRule_SelectionChanged(null, null);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void AddDatasetsByBrowser()
		{
			try
			{
				// Suppresses control refreshes while the browser is open and rows are added. The
				// finally block turns them back on.
				this.m_needUpdateProperties = false;
				FormDatasetBrowse formBrowse = new FormDatasetBrowse();
                // The browser offers only line, region and point datasets. Its result is still
                // filtered by type below, and each dataset is cast to DatasetVector.
                formBrowse.DatasetTypes = new DatasetType[] { DatasetType.Line, DatasetType.Region, DatasetType.Point};
				
				if (formBrowse.ShowDialog() == DialogResult.OK)
				{
					List<Dataset> datasets = new List<Dataset>();
					foreach (Dataset dataset in formBrowse.ListDatasets)
					{
                        if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Region)
						{
							datasets.Add(dataset as DatasetVector);
						}
					}
					this.AddDatasets(datasets.ToArray());
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				this.m_needUpdateProperties = true;
			}
		}

		/// <summary>
		/// 是否支持修复
		/// </summary>
		/// <param name="rule"></param>
		/// <returns></returns>
		private bool CanFixError(TopologyRule rule)
		{
			bool result = false;
			try
			{
				if (rule == TopologyRule.LineExistIntersectVertex || rule == TopologyRule.VertexMatchWithEachOther || 
                    rule == TopologyRule.VertexDistanceGreaterThanTolerance || rule == TopologyRule.LineNoOverlap || 
					rule == TopologyRule.LineNoSelfOverlap || rule == TopologyRule.LineNoOverlapWith || 
					rule == TopologyRule.NoRedundantVertex || rule == TopologyRule.LineNoPseudonodes)
				{
					result = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return result;
		}

		/// <summary>
		/// Draws a fresh bitmap the size of the picture box: the arrow centred, the rule's first
		/// image above it and the second below. Example: for a 159×314 box the centre is (79,157),
		/// and a first image W wide and H high starts at x = 79 − 2W/3, y = 157 − 5H/4.
		/// </summary>
		private void UpdateRuleImage(TopologyRule rule)
		{
			try
			{
				int imageWidth = m_pictureBoxTopoRule.Bounds.Width;
				int imageHeight = m_pictureBoxTopoRule.Bounds.Height;
				Bitmap image = new Bitmap(imageWidth, imageHeight);
				Point centerPoint = new Point(imageWidth / 2, imageHeight / 2);
				Graphics graphics = Graphics.FromImage(image);
				Rectangle rect = m_pictureBoxTopoRule.Bounds;
				// A rule missing from the catalogue throws here. The exception is caught and
				// logged, and the old picture stays.
				Image[] images = this.m_topoRuleEntities[rule].Images;
				if (images != null)
				{
					Image arrowImage = TopologyResources.TopoRuleArrow;
					// The arrow is turned a quarter turn before it is measured, so the width and
					// height used below are those after rotation.
					arrowImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
					Rectangle arrowRect = new Rectangle(centerPoint.X - arrowImage.Width / 2, centerPoint.Y - arrowImage.Height / 2, arrowImage.Width, arrowImage.Height);
					graphics.DrawImage(arrowImage, arrowRect);

					Rectangle image1Rect = new Rectangle(centerPoint.X - images[0].Width * 2 / 3, centerPoint.Y - images[0].Height * 5 / 4, images[0].Width, images[0].Height);////修改用于PictureBox中绘制图形显示上下居中显示
					graphics.DrawImage(images[0], image1Rect);
					Rectangle image2Rect = new Rectangle(centerPoint.X - images[1].Width / 3, centerPoint.Y + arrowImage.Height * 2 / 3 , images[1].Width, images[1].Height);////修改用于PictureBox中绘制图形显示上下居中显示
					graphics.DrawImage(images[1], image2Rect);
					this.m_pictureBoxTopoRule.Image = image;
				}
				// Only the Graphics object is disposed. The bitmap stays in use as the picture
				// box's image.
				graphics.Dispose();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// Lists only the rules whose SupportTypes has a key equal to the dataset type, and selects
		/// the entry for the given rule. That selection raises the combo's SelectedIndexChanged,
		/// which updates the picture and the reference list but writes nothing back, because the
		/// combo is not focused.
		/// </summary>
		private void UpdataRuleComboBox(TopologyRule rule, DatasetType type) //更新拓扑规则下拉菜单
		{
			try
			{
				this.m_comboBoxTopoRule.Items.Clear();
				foreach (TopoRuleEntity ruleEntity in this.m_topoRuleEntities.Values)//ruleEntity规则实体
				{
					bool notContains = false;
					foreach (DatasetType key in ruleEntity.SupportTypes.Keys)//key数据集类型
					{
						if (key == type)
						{
							notContains = true;
							break;
						}
					}
					if (notContains)
					{
						ComboBoxItem item = new ComboBoxItem(ruleEntity.TopologyRule, GetTopoRuleName(ruleEntity.TopologyRule));
						this.m_comboBoxTopoRule.Items.Add(item);
						if (rule == ruleEntity.TopologyRule)
						{
							this.m_comboBoxTopoRule.SelectedItem = item;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		private void ControlEnable()
		{
			try
			{
				// The rule combo lists rules for a single dataset type, so it is enabled only when
				// every selected row has the same source type. Example: one point row and one line
				// row selected disables the combo, while the tolerance box stays enabled.
				bool canChangeRule = false; ;
				TopoCheckEntity firstEntity = null;
				if (m_dataGridViewTopoRule.SelectedRows.Count > 0)
				{
					canChangeRule = true;
					for (int i = 0; i < m_dataGridViewTopoRule.SelectedRows.Count; i++)
					{
						DataGridViewRow row = m_dataGridViewTopoRule.SelectedRows[i];
						TopoCheckEntity entity = row.Tag as TopoCheckEntity;
						if (entity != null)
						{
							if (i == 0)
							{
								firstEntity = entity;
							}
							else
							{
								if (firstEntity.DesDataset.Type != entity.DesDataset.Type)
								{
									canChangeRule = false;
									break;
								}
							}
						}
					}
				}
				this.m_comboBoxTopoRule.Enabled = canChangeRule;
				this.m_textBoxTolerance.Enabled = firstEntity != null;
				// Enablement comes from the first selected entity: the angle box is enabled only
				// for LineNoSharpAngle, and the fix box only for rules CanFixError accepts.
				this.m_numericTextBoxAngle.Enabled = (firstEntity != null && firstEntity.TopologyRule == TopologyRule.LineNoSharpAngle);
				this.m_checkBoxPreTreatment.Enabled = firstEntity != null;
				this.m_checkBoxFixError.Enabled = (firstEntity != null && CanFixError(firstEntity.TopologyRule));

				this.m_comboBoxResultDatasource.Enabled = firstEntity != null;
				this.m_textBoxResultName.Enabled = firstEntity != null;

				this.m_deleteToolStripMenuItem.Enabled = firstEntity != null;
				this.m_toolButtonDelete.Enabled = firstEntity != null;
				this.m_toolButtonSelectAll.Enabled = firstEntity != null;
				this.m_toolButtonSelectReverse.Enabled = firstEntity != null;
				// OK also needs at least one row and an empty error text on the name box. GetError
				// returns an empty string when no error is set.
				this.m_buttonOk.Enabled = (this.m_dataGridViewTopoRule.Rows.Count > 0 && this.m_errorProvider.GetError(this.m_textBoxResultName).Equals(String.Empty));
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

        //更新拓扑检查属性：拓扑规则、待容限、放下角度、快速预处理、是否修复、数据源
		private void UpdateProperties()
		{
			// Fills the controls from the entity of the last element of SelectedRows. None of
			// these controls has focus here, so their change handlers do not copy the values into
			// the other selected rows.
			try
			{
				TopoCheckEntity entity = null;
				if (m_dataGridViewTopoRule.SelectedRows.Count > 0)
				{
					DataGridViewRow row = m_dataGridViewTopoRule.SelectedRows[m_dataGridViewTopoRule.SelectedRows.Count - 1];
					entity = row.Tag as TopoCheckEntity;
				}
				//更新拓扑规则
				UpdataRuleComboBox(entity.TopologyRule, entity.DesDataset.Type);

				this.m_textBoxTolerance.Value = entity.Tolerance;
				this.m_numericTextBoxAngle.Value = entity.Angle;
				this.m_checkBoxPreTreatment.Checked = entity.PreprocessTopoly;
				// When fixing is not available for this rule, the box is shown unticked, whatever
				// the entity holds.
				this.m_checkBoxFixError.Checked = this.m_checkBoxFixError.Enabled ? entity.FixError : false;

				//可用的对比查看强制更新才需要重新刷新数据集集合
				if (this.m_comboBoxReferanceDatasource.Enabled)
				{
					if (entity.ReferDataset != null)
					{
						// If the datasource changes, its handler first rebuilds the reference
						// dataset list, so the entity's dataset can then be picked from the new
						// list.
						this.m_comboBoxReferanceDatasource.SelectedDatasource = entity.ReferDataset.Datasource;
					}
					this.m_comboBoxReferanceDataset.SelectedDataset = entity.ReferDataset;
				}

				//输出数据源和输出名称
				this.m_comboBoxResultDatasource.SelectedDatasource = entity.ResultDatasource;
				this.m_textBoxResultName.Text = entity.ResultDatasetName;
			}

			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Enables the reference combos only when the rule takes this source type and lists at
		/// least one reference type. It then fills the dataset list from the chosen reference
		/// datasource with datasets of a listed type, excluding the source itself. Example: a line
		/// source with LineNoIntersectionWith lists every other line dataset, with no null entry.
		/// </summary>
		private void UpdateReferData(DatasetVector desDataset, TopologyRule rule, DatasetType type)
		{
			try
			{
				this.m_comboBoxReferanceDataset.Items.Clear(); //配对数据集
				TopoRuleEntity entity = this.m_topoRuleEntities[rule];
				bool enableReferanceData = entity.SupportTypes.ContainsKey(type) && entity.SupportTypes[type].Count > 0;
				this.m_comboBoxReferanceDatasource.Enabled = enableReferanceData;
				this.m_comboBoxReferanceDataset.Enabled = enableReferanceData;
				List<DatasetType> defaultMode = new List<DatasetType>
				{
					DatasetType.Point, 
					DatasetType.Line, 
					DatasetType.Region
				};

				// Without the type check, SupportTypes[type] below could be read for a type the
				// rule does not list.
				if (this.m_comboBoxReferanceDatasource.Enabled && defaultMode.Contains(type))
				{
					if (!defaultMode.Contains(entity.SupportTypes[type][0]))
					{
						// The blank first entry lets the user run Image-led rules with no
						// reference dataset.
						this.m_comboBoxReferanceDataset.Add(null);
					}

					foreach (Dataset dataset in this.m_comboBoxReferanceDatasource.SelectedDatasource.Datasets)
					{
						if (entity.SupportTypes[type].Contains(dataset.Type) && !dataset.Equals(desDataset))
						{
							this.m_comboBoxReferanceDataset.Add(dataset);
						}
					}

					if (m_comboBoxReferanceDataset.Items.Count > 0)
					{
						// Picking the first entry raises the dataset combo's SelectedIndexChanged.
						// It writes the choice into the selected rows only while one of the
						// reference combos has focus.
						this.m_comboBoxReferanceDataset.SelectedIndex = 0;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 返回参照数据集第一个满足当前规则的数据集
		/// </summary>
		/// <param name="datasource"></param>
		/// <param name="desDataset"></param>
		/// <param name="rule"></param>
		/// <returns></returns>
		private DatasetVector GetAvailableDefaultReferanceDataset(Datasource datasource, DatasetVector desDataset, TopologyRule rule)
		{
			DatasetVector defaultDataset = null;
			try
			{
				if (datasource != null && desDataset != null)
				{
					DatasetType dataType = desDataset.Type;
					TopoRuleEntity entity = this.m_topoRuleEntities[rule];
					if (entity.SupportTypes.ContainsKey(dataType))
					{
						int count = entity.SupportTypes[dataType].Count;
					}

					List<DatasetType> defaultMode = new List<DatasetType>
					{
						DatasetType.Point, 
						DatasetType.Line, 
						DatasetType.Region
					};

					// Only point, line and region sources are searched. AddDatasets only passes
					// those types.
					if (defaultMode.Contains(desDataset.Type))
					{
						foreach (Dataset dataset in datasource.Datasets)
						{
							if (entity.SupportTypes[dataType].Contains(dataset.Type) && !dataset.Equals(desDataset))
							{
								defaultDataset = dataset as DatasetVector;
								break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return defaultDataset;
		}

		/// <summary>
		/// 调用通用方法返回一个数据集名称
		/// </summary>
		/// <param name="datasource"></param>
		/// <param name="datasetName"></param>
		/// <returns></returns>
		private string GetAvailableDatasetName(Datasource datasource, string datasetName)
		{
			try
			{
				List<string> tempList = new List<string>();
				foreach (DataGridViewRow row in this.m_dataGridViewTopoRule.Rows)
				{
					TopoCheckEntity entity = row.Tag as TopoCheckEntity;
					if (entity != null && entity.ResultDatasource.Equals(this.m_comboBoxResultDatasource.SelectedDatasource))
					{
						tempList.Add(entity.ResultDatasetName);
					}
				}
				datasetName = CommonToolkit.DatasetWrap.GetAvailableDatasetName(datasource, datasetName, tempList.ToArray());
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return datasetName;
		}

		/// <summary>
		/// 删除选中的行
		/// </summary>
		private void DeleteSelectedRow()
		{
			try
			{
				// Each removal can raise SelectionChanged. ControlEnable runs at the end to set
				// the controls for what is left.
				foreach (DataGridViewRow row in this.m_dataGridViewTopoRule.SelectedRows)
				{
					this.m_selectedRows.Clear();
					this.m_dataGridViewTopoRule.Rows.Remove(row);
				}
				this.ControlEnable();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// Returns the catalogue display name. An unknown rule makes the dictionary lookup throw;
		/// that is logged, and an empty string is returned.
		/// </summary>
		private string GetTopoRuleName(TopologyRule topologyRule)
		{
			string name = String.Empty;
			try
			{
				TopoRuleEntity entity = this.m_topoRuleEntities[topologyRule];
				if (entity != null)
				{
					name = entity.Name;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
			return name;
		}

		/// <summary>
		/// Reverse lookup by display name. It returns the first match in catalogue order, or
		/// PointCoveredByLine when no name matches.
		/// </summary>
		private TopologyRule GetTopoRule(string name)
		{
			TopologyRule rule = TopologyRule.PointCoveredByLine;
			try
			{
				foreach (TopologyRule key in this.m_topoRuleEntities.Keys)
				{
					TopoRuleEntity entity = this.m_topoRuleEntities[key];
					if (entity.Name.Equals(name))
					{
						rule = key;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
			return rule;
		}

		private void CheckResultName()
		{
			try
			{
				// Checks the typed name only against datasets already in the selected result
				// datasource. Names claimed by other rows are handled in
				// m_textBoxResultName_TextChanged.
				if (this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxResultName.Text))
				{
					this.m_buttonOk.Enabled = true;
					this.m_errorProvider.Clear();
				}
				else
				{
					this.m_buttonOk.Enabled = false;
					// The error text on the name box is what ControlEnable later reads to keep OK
					// disabled.
					this.m_errorProvider.SetError(this.m_textBoxResultName, TopologyResources.String_Topo_ResultDataset_Name);
					this.m_errorProvider.SetIconAlignment(this.m_textBoxResultName, ErrorIconAlignment.MiddleLeft);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// Creates the merged CAD result dataset in the selected result datasource, then adds nine
		/// text fields to describe each error record. Returns null if Create fails or throws.
		/// </summary>
		private DatasetVector CreateSaveToSameResultDataset(string name)
		{
			DatasetVector result = null;
			try
			{
				DatasetVectorInfo vectorInfo = new DatasetVectorInfo(name, DatasetType.CAD);
				FieldInfo rule = new FieldInfo("TopoRule", FieldType.Text);
				FieldInfo checkedDataset = new FieldInfo("BeCheckedDataset", FieldType.Text);
				FieldInfo compareDataset = new FieldInfo("CompareDataset", FieldType.Text);
				FieldInfo errorObjectId_1 = new FieldInfo("ErrorObjectId_1", FieldType.Text);
				FieldInfo errorObjectId_2 = new FieldInfo("ErrorObjectId_2", FieldType.Text);
				FieldInfo errorIndexFrom_1 = new FieldInfo("ErrorIndexFrom_1", FieldType.Text);
				FieldInfo errorIndexFrom_2 = new FieldInfo("ErrorIndexFrom_2", FieldType.Text);
				FieldInfo errorIndexTo_1 = new FieldInfo("ErrorIndexTo_1", FieldType.Text);
				FieldInfo errorIndexTo_2 = new FieldInfo("ErrorIndexTo_2", FieldType.Text);

				result = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.Create(vectorInfo);
				if (result != null)
				{
					result.FieldInfos.Add(rule);
					result.FieldInfos.Add(checkedDataset);
					result.FieldInfos.Add(compareDataset);
					result.FieldInfos.Add(errorObjectId_1);
					result.FieldInfos.Add(errorObjectId_2);
					result.FieldInfos.Add(errorIndexFrom_1);
					result.FieldInfos.Add(errorIndexFrom_2);
					result.FieldInfos.Add(errorIndexTo_1);
					result.FieldInfos.Add(errorIndexTo_2);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return result;
		}

		/// <summary>
		/// Reports one TopologyValidator step. Overall percent = (row index × 100 + step percent) /
		/// row count. Example: with 4 rows, the third row (index 2) at 50% gives (200 + 50) / 4 =
		/// 62 in integer arithmetic. Cancellation is signalled both to the validator (e.Cancel) and
		/// to TopoHandle (m_cancelProgress).
		/// </summary>
		void TopologyValidator_Stepped(object sender, SteppedEventArgs e)
		{
            try
            {
                try
                {
                    if (this.m_progressForm != null)
                    {
                        string processMessage = string.Format(TopologyResources.String_TopoCheckCurrentDataset, (this.m_currentRowIndex + 1).ToString());
                        this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, processMessage, (this.m_currentRowIndex * 100 + e.Percent) / this.m_dataGridViewTopoRule.RowCount, e.RemainTime);
                    }

                    // With no progress form the run is cancelled too, because there is nowhere to
                    // report progress.
                    if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                    {
                        e.Cancel = true;
                        this.m_cancelProgress = true;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
		}

        /// <summary>
        /// 根据拓扑规则返回拓扑规则对应的FunctionID
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private FunctionID GetFunID(TopologyRule type)
        {
            FunctionID funID = new FunctionID();
            switch (type)
            {
                case TopologyRule.PointNoIdentical: funID = FunctionID.TopoRulePointNoIdentical;
                    break;
                case TopologyRule.PointCoveredByLine: funID = FunctionID.TopoRulePointCoveredByLine;
                    break;
                case TopologyRule.PointBeCoveredByLineEndpoint: funID = FunctionID.TopoRulePointBeCoveredByLineEndpoint;
                    break;
                case TopologyRule.PointContainedByArea: funID = FunctionID.TopoRulePointContainedByRegion;
                    break;
                case TopologyRule.PointNotContainedByArea: funID = FunctionID.TopoRulePointNoContainedByRegion;
                    break;
                case TopologyRule.PointCoveredByAreaBoundary: funID = FunctionID.TopoRulePointCoveredByRegionBound;
                    break;
                case TopologyRule.LineNoIntersection: funID = FunctionID.TopoRuleLineNoIntersection; 
                    break;
                case TopologyRule.LineNoOverlap: funID = FunctionID.TopoRuleLineNoOverlap;
                    break;
                case TopologyRule.LineNoDangles: funID = FunctionID.TopoRuleLineNoDangles;
                    break;
                case TopologyRule.LineNoSharpAngle: funID = FunctionID.TopoRuleLineNoSharpAngle;
                    break;
                case TopologyRule.LineNoPseudonodes: funID = FunctionID.TopoRuleLineNoPseudonodes;
                    break;
                case TopologyRule.LineNoSelfOverlap: funID = FunctionID.TopoRuleLineNoSelfOverlap;
                    break;
                case TopologyRule.LineNoSelfIntersect: funID = FunctionID.TopoRuleLineNoSelfIntersect;
                    break;
                case TopologyRule.LineNoIntersectOrInteriorTouch: funID = FunctionID.TopoRuleLineNoIntersectOrInteriorTouch;
                    break;
                case TopologyRule.LineEndpointCoveredByPoint: funID = FunctionID.TopoRuleLineEndpointCoveredByPoint;
                    break;
                case TopologyRule.LineNoIntersectionWith: funID = FunctionID.TopoRuleLineNoIntersectionWith;
                    break;
                case TopologyRule.LineNoOverlapWith: funID = FunctionID.TopoRuleLineNoOverlapWith;
                    break;
                case TopologyRule.LineBeCoveredByLineClass: funID = FunctionID.TopoRuleLineCoveredByLineClass;
                    break;
                case TopologyRule.LineCoveredByAreaBoundary: funID = FunctionID.TopoRuleLineCoveredByRegionBound;
                    break;
                case TopologyRule.LineNoIntersectionWithRegionBoundary: funID = FunctionID.TopoRuleLineNoIntersectionWithRegion;
                    break;
                case TopologyRule.AreaNoOverlap: funID = FunctionID.TopoRuleRegionNoOverlap;
                    break;
                case TopologyRule.AreaNoGaps: funID = FunctionID.TopoRuleRegionNoGaps;
                    break;
                case TopologyRule.AreaNoSelfIntersect: funID = FunctionID.TopoRuleRegionNoSelfIntersection;
                    break;
                case TopologyRule.AreaContainPoint: funID = FunctionID.TopoRuleRegionContainPoints;
                    break;
                case TopologyRule.AreaCoveredByArea: funID = FunctionID.TopoRuleRegionCoveredByRegion;
                    break;
                case TopologyRule.AreaNoOverlapWith: funID = FunctionID.TopoRuleRegionNoOverlapWith;
                    break;
                case TopologyRule.AreaCoveredByAreaClass: funID = FunctionID.TopoRuleRegionCoveredByRegionClass;
                    break;
                case TopologyRule.AreaNoOverlapOnBoundary: funID = FunctionID.TopoRuleRegionNoOverlapOnBoundary;
                    break;
                case TopologyRule.AreaBoundaryCoveredByAreaBoundary: funID = FunctionID.TopoRuleRegionBoundCoveredByRegionBound;
                    break;
                case TopologyRule.AreaBoundaryCoveredByLine: funID = FunctionID.TopoRuleRegionBoundCoveredByLine;
                    break;
                case TopologyRule.NoMultipart: funID = FunctionID.TopoRuleNoMultipart;
                    break;
                case TopologyRule.VertexDistanceGreaterThanTolerance: funID = FunctionID.TopoRuleVertexDistanceGreaterThanTolerance;
                    break;
                case TopologyRule.VertexMatchWithEachOther: funID = FunctionID.TopoRuleVertexMatchWithEachOther;
                    break;
                case TopologyRule.NoRedundantVertex: funID = FunctionID.TopoRuleNoRedundantVertex;
                    break;
                case TopologyRule.LineExistIntersectVertex: funID = FunctionID.TopoRuleLineExistIntersectVertex;
                    break;
            }

            return funID;
        }

		/// <summary>
		/// Runs every grid row in order. Each row records a function start, may preprocess, then
		/// validates into a new result dataset. With save-to-same ticked, the result goes to a
		/// temporary datasource and its records are appended to one merged dataset. When requested,
		/// each row's errors are then fixed. A row's failure is logged and the loop moves on; a
		/// cancel stops the loop after the current row.
		/// </summary>
		private bool TopoHandle()
		{
			bool result = false;
            try
            {
                DatasetVector saveToSameDataset = null;
                Workspace tempWorkspace = null;
                Datasource tempDatasource = null;

                TopoCheckEntity entity = null;
                FunctionID functionID = new FunctionID();
                int total = 0;
                this.m_currentRowIndex = 0;
                this.m_cancelProgress = false;

                //对数据集进行拓扑检查
                foreach (DataGridViewRow row in this.m_dataGridViewTopoRule.Rows) //dataGridViewRow数据项
                {
                    entity = row.Tag as TopoCheckEntity;
                    functionID = GetFunID(entity.TopologyRule);
                    Application.ActiveApplication.UserInfoManage.FunctionStart(functionID);
                    try
                    {
                        //进行拓扑规则检查：目标数据集{拓扑规则+允许容限误差}、参照数据集、预处理拓扑
                        TopologyValidator.Stepped += new SteppedEventHandler(TopologyValidator_Stepped);
                        if (entity.PreprocessTopoly)//快速预处理拓扑
                        {
                            List<DatasetVector> datasets = new List<DatasetVector>();
                            datasets.Add(entity.DesDataset);
                            List<int> orderList = new List<int>();
                            // One order entry per dataset, kept in step with the datasets list:
                            // the source, plus the reference when there is one.
                            orderList.Add(1);
                            if (entity.ReferDataset != null)
                            {
                                datasets.Add(entity.ReferDataset);
                                orderList.Add(1);
                            }
                            TopologyValidator.Preprocess(datasets.ToArray(), orderList.ToArray(), entity.Tolerance);
                        }

                        // The value passed as tolerance: the entity's tolerance, or its angle for
                        // LineNoSharpAngle. Example: with the default angle of 5, Validate
                        // receives 5.
                        double dAngule = entity.Tolerance;
                        if (entity.TopologyRule == TopologyRule.LineNoSharpAngle)
                        {
                            dAngule = entity.Angle;
                        }
                        DatasetVector resultDataset = null;
                        if (this.m_checkBoxSaveToSameDataset.Checked)
                        {
                            // The temporary workspace and datasource are created once, on the
                            // first row that needs them, and shared by later rows.
                            if (tempDatasource == null)
                            {
                                tempWorkspace = new Workspace();

                                DatasourceConnectionInfo connectionInfo = new DatasourceConnectionInfo();
                                connectionInfo.EngineType = EngineType.UDB;
                                connectionInfo.Server = ":memory:";
                                tempDatasource = tempWorkspace.Datasources.Create(connectionInfo);
                            }
                            string name = tempDatasource.Datasets.GetAvailableDatasetName(String.Empty);
                            resultDataset = TopologyValidator.Validate(entity.DesDataset, entity.ReferDataset, entity.TopologyRule, dAngule, null, tempDatasource, name);
                        }
                        else
                        {
                            // The free name is worked out against the datasource in the result
                            // combo, while the dataset itself is created in the entity's
                            // ResultDatasource.
                            string name = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(entity.ResultDatasetName);
                            resultDataset = TopologyValidator.Validate(entity.DesDataset, entity.ReferDataset, entity.TopologyRule, dAngule, null, entity.ResultDatasource, name);
                        }
                        // Cancellation is only noticed after Validate returns. The current row's
                        // result is then abandoned and the rows after it are not run.
                        if (this.m_cancelProgress)
                        {
                            Application.ActiveApplication.Output.Output(string.Format(TopologyResources.String_Topo_Validate_Cancel, entity.DesDataset.Name, GetTopoRuleName(entity.TopologyRule)));
                            break;
                        }

                        if (resultDataset != null) //拓扑数据集(非空)
                        {
                            total++;
                            if (this.m_checkBoxSaveToSameDataset.Checked) //将拓扑检查结果保存到数据集
                            {
                                if (saveToSameDataset == null)
                                {
                                    // The merged dataset is created on the first successful row,
                                    // using the name in the result name text box, and reused for
                                    // every later row.
                                    saveToSameDataset = this.CreateSaveToSameResultDataset(this.m_textBoxResultName.Text);
                                }
                                Recordset tempRecordset = resultDataset.GetRecordset(false, CursorType.Static);
                                saveToSameDataset.Append(tempRecordset);
                                // Each static recordset is disposed right after its records are
                                // appended.
                                tempRecordset.Dispose();
                            }
                            //拓扑检查成功：Application.ActiveApplication.Output表示程序与用户交互的输出
                            Application.ActiveApplication.Output.Output(String.Format(TopologyResources.String_Topo_Validate_Success, entity.DesDataset.Name, GetTopoRuleName(entity.TopologyRule)));
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(functionID);

                            //拓扑规则存在修复,进行拓扑检查修复
                            if (entity.FixError && CanFixError(entity.TopologyRule))
                            {
                                // The fix uses the source, the reference and the result dataset
                                // holding the errors found.
                                if (TopologyValidator.FixTopoError(entity.DesDataset, entity.ReferDataset, resultDataset))
                                {
                                    Application.ActiveApplication.Output.Output(String.Format(TopologyResources.String_Topo_FixError_Success, entity.DesDataset.Name, GetTopoRuleName(entity.TopologyRule)));
                                }
                                else
                                {
                                    result = false;
                                    Application.ActiveApplication.Output.Output(String.Format(TopologyResources.String_Topo_FixError_Failed, entity.DesDataset.Name, GetTopoRuleName(entity.TopologyRule)));
                                }
                            }
                        }
                        else
                        {
                            // A failed row reports a 0% step, which also checks for cancel before
                            // the failure is logged.
                            TopologyValidator_Stepped(null, new SteppedEventArgs(0, TimeSpan.Zero, this.Text, String.Empty, String.Empty));
                            Application.ActiveApplication.Output.Output(String.Format(TopologyResources.String_Topo_Validate_Failed, entity.DesDataset.Name, GetTopoRuleName(entity.TopologyRule)));
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(functionID);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged with the row's function ID, and the loop goes on
                        // to the next row.
                        Application.ActiveApplication.Output.Output(ex, InfoType.Exception, functionID);
                    }
                    finally
                    {
                        // Advanced even when the row fails, so the overall percentage keeps moving
                        // forward.
                        this.m_currentRowIndex++;
                        TopologyValidator.Stepped -= new SteppedEventHandler(TopologyValidator_Stepped);
                    }
                }
                if (tempDatasource != null)
                {
                    // The temporary datasource is closed by alias once all rows have run.
                    tempWorkspace.Datasources.Close(tempDatasource.Alias);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            finally
            {
                this.m_currentRowIndex = 0;
            }
			return result;
		}

        void m_formProgressBar_CancelBuilding(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only sets the flag. The Stepped handler passes the cancel on to the running
            // validator on its next step.
            this.m_cancelProgress = true;
        }

        /// <summary>
        /// 对拓扑检查实体类集合排列
        /// </summary>
        /// <param name="topoCheckEntities"></param>
        /// <param name="mode"></param>
        private void TopoCheckEntitySort(ref TopoCheckEntity[] topoCheckEntities, SortOrder mode)
        {
            try
            {
                //希尔排序
                int gap = topoCheckEntities.Length / 2;
                while (gap > 0)
                {
                    for (int i = gap; i < topoCheckEntities.Length; i++)
                    {
                        TopoCheckEntity pivot = topoCheckEntities[i];
                        string pivotName = pivot.DesDataset.Name;
                        int j;
                        if (mode == SortOrder.Ascending)
                        {
                            j = i;
                            // Ascending: an element moves back one gap while its name sorts before
                            // the one a gap earlier. Example: with gap 1 and names C, A, the A
                            // moves in front.
                            while ((j >= gap) && (pivotName.CompareTo(topoCheckEntities[j - gap].DesDataset.Name) < 0))
                            {
                                topoCheckEntities[j] = topoCheckEntities[j - gap];
                                j -= gap;
                            }

                            topoCheckEntities[j] = pivot;
                        }
                        else if (mode == SortOrder.Descending)
                        {
                            j = i;
                            // Descending: the same shift, but while the name sorts after the one a
                            // gap earlier.
                            while ((j >= gap) && (pivotName.CompareTo(topoCheckEntities[j - gap].DesDataset.Name) > 0))
                            {
                                topoCheckEntities[j] = topoCheckEntities[j - gap];
                                j -= gap;
                            }

                            topoCheckEntities[j] = pivot;
                        }
                    }
                    gap /= 2;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Groups the rows' entities by source type, sorts each group by name, then joins the
        /// groups. Ascending gives points, lines, regions; descending gives regions, lines, points.
        /// Entities of any other type are left out. On an exception null is returned.
        /// </summary>
        private TopoCheckEntity[] Sort(SortOrder mode)
        {
            TopoCheckEntity[] topoCheckEntitys = null;
            try
            {
                //先分离点线面数据集，并且按照名称顺序进行排序
                List<TopoCheckEntity> pointEntitys = new List<TopoCheckEntity>();
                List<TopoCheckEntity> lineEntitys = new List<TopoCheckEntity>();
                List<TopoCheckEntity> regionEntitys = new List<TopoCheckEntity>();
                TopoCheckEntity entity;

                foreach (DataGridViewRow row in this.m_dataGridViewTopoRule.Rows)  //Row新行有关的操作
                {
                    entity = row.Tag as TopoCheckEntity;
                    if (entity != null)
                    {
                        if (entity.DesDataset.Type == DatasetType.Point)
                        {
                            pointEntitys.Add(entity);
                        }
                        else if (entity.DesDataset.Type == DatasetType.Line)
                        {
                            lineEntitys.Add(entity);
                        }
                        else if (entity.DesDataset.Type == DatasetType.Region)
                        {
                            regionEntitys.Add(entity);
                        }
                    }
                }

                TopoCheckEntity[] pointTopoCheckEntitys = pointEntitys.ToArray();
                TopoCheckEntity[] lineTopoCheckEntitys = lineEntitys.ToArray();
                TopoCheckEntity[] regionTopoCheckEntitys = regionEntitys.ToArray();
                //对三种数据集按照名称排序综合
                TopoCheckEntitySort(ref pointTopoCheckEntitys, mode);
                TopoCheckEntitySort(ref lineTopoCheckEntitys, mode);
                TopoCheckEntitySort(ref regionTopoCheckEntitys, mode);
                //将排序好的三种数据集重新加入集合
                List<TopoCheckEntity> topoCheckEntityList = new List<TopoCheckEntity>();
                switch (mode)
                {
                    case SortOrder.Ascending:
                        topoCheckEntityList.AddRange(pointTopoCheckEntitys);
                        topoCheckEntityList.AddRange(lineTopoCheckEntitys);
                        topoCheckEntityList.AddRange(regionTopoCheckEntitys);
                        break;

                    case SortOrder.Descending:
                        topoCheckEntityList.AddRange(regionTopoCheckEntitys);
                        topoCheckEntityList.AddRange(lineTopoCheckEntitys);
                        topoCheckEntityList.AddRange(pointTopoCheckEntitys);
                        break;
                }
                //重新生成拓扑检查数据集顺序
                topoCheckEntitys = topoCheckEntityList.ToArray();
            }
            catch (Exception ex)
            {
                topoCheckEntitys = null;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return topoCheckEntitys;
        }

		#region 窗体设计器生成的代码

		/// <summary>
		/// Container for components that need disposing, such as the context menu and tool strip.
		/// Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DataGridView m_dataGridViewTopoRule;
		private UIGroupBox m_groupBoxSettings;
		private UILabel m_labelTopoRule;
		private PictureBox m_pictureBoxTopoRule;
		private UILabel m_labelTolerance;
		private TextBoxNumeric m_textBoxTolerance;
		private UICheckBox m_checkBoxPreTreatment;
		private UIButton m_buttonOk;
		private UIButton m_buttonCancel;
		private UIComboBox m_comboBoxTopoRule;
		private ContextMenuStrip m_contextMenuStrip;
		private ToolStripMenuItem m_addToolStripMenuItem;
		private ToolStripMenuItem m_deleteToolStripMenuItem;
		private UIToolStrip m_uiToolStrip;
		private ToolStripButton m_toolButtonAdd;
		private ToolStripButton m_toolButtonDelete;
		private ToolStripButton m_toolButtonSelectAll;
		private ToolStripButton m_toolButtonSelectReverse;
		private UIGroupBox m_groupBoxRuleCommentate;
		private ToolStripSeparator m_toolStripSeparator;
		private ToolStripSeparator toolStripSeparator1;
		private ComboBoxDatasource m_comboBoxReferanceDatasource;
		private UILabel m_labelDatasourceRefer;
		private UILabel m_labelDatsetRefer;
		private ComboBoxDataset m_comboBoxReferanceDataset;
		private UICheckBox m_checkBoxAutoCloseDialog;
		private UICheckBox m_checkBoxFixError;
		private UIGroupBox m_groupBoxResult;
		private ComboBoxDatasource m_comboBoxResultDatasource;
		private UITextBox m_textBoxResultName;
		private UILabel m_labelDatasourceResult;
		private UILabel m_labelDatasetResult;
		private UIGroupBox m_groupBoxReferData;
		private UICheckBox m_checkBoxSaveToSameDataset;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private UILabel m_uiLabelAngle;
		private TextBoxNumeric m_numericTextBoxAngle;
		private DataGridViewImageAndTextColumn m_columnDatasource;
		private DataGridViewImageAndTextColumn m_columnDataset;
		private DataGridViewTextBoxColumn m_columnTopoRule;

		/// <summary>
		/// Disposes the component container when the form is disposed explicitly, then the base
		/// form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out every control and wires the event handlers used above. The grid is
		/// read-only with full-row selection, and users cannot add or delete rows through it. Only
		/// the dataset column sorts automatically. OK is the accept button and the close button the
		/// cancel button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
			this.m_dataGridViewTopoRule = new DataGridView();
			this.m_columnDataset = new DataGridViewImageAndTextColumn();
			this.m_columnDatasource = new DataGridViewImageAndTextColumn();
			this.m_columnTopoRule = new DataGridViewTextBoxColumn();
			this.m_contextMenuStrip = new ContextMenuStrip(this.components);
			this.m_addToolStripMenuItem = new ToolStripMenuItem();
			this.m_deleteToolStripMenuItem = new ToolStripMenuItem();
			this.m_groupBoxSettings = new UIGroupBox();
			this.m_checkBoxFixError = new UICheckBox();
			this.m_comboBoxTopoRule = new UIComboBox();
			this.m_uiLabelAngle = new UILabel();
			this.m_labelTolerance = new UILabel();
			this.m_numericTextBoxAngle = new TextBoxNumeric();
			this.m_textBoxTolerance = new TextBoxNumeric();
			this.m_labelTopoRule = new UILabel();
			this.m_checkBoxPreTreatment = new UICheckBox();
			this.m_labelDatasourceRefer = new UILabel();
			this.m_labelDatsetRefer = new UILabel();
			this.m_comboBoxReferanceDatasource = new ComboBoxDatasource();
			this.m_comboBoxReferanceDataset = new ComboBoxDataset();
			this.m_pictureBoxTopoRule = new PictureBox();
			this.m_buttonOk = new UIButton();
			this.m_buttonCancel = new UIButton();
			this.m_uiToolStrip = new UIToolStrip(this.components);
			this.m_toolButtonAdd = new ToolStripButton();
			this.m_toolStripSeparator = new ToolStripSeparator();
			this.m_toolButtonSelectAll = new ToolStripButton();
			this.m_toolButtonSelectReverse = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.m_toolButtonDelete = new ToolStripButton();
			this.m_groupBoxRuleCommentate = new UIGroupBox();
			this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			this.m_checkBoxAutoCloseDialog = new UICheckBox();
			this.m_groupBoxResult = new UIGroupBox();
			this.m_checkBoxSaveToSameDataset = new UICheckBox();
			this.m_comboBoxResultDatasource = new ComboBoxDatasource();
			this.m_textBoxResultName = new UITextBox();
			this.m_labelDatasourceResult = new UILabel();
			this.m_labelDatasetResult = new UILabel();
			this.m_groupBoxReferData = new UIGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewTopoRule)).BeginInit();
			this.m_contextMenuStrip.SuspendLayout();
			this.m_groupBoxSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxTopoRule)).BeginInit();
			this.m_uiToolStrip.SuspendLayout();
			this.m_groupBoxRuleCommentate.SuspendLayout();
			this.m_groupBoxResult.SuspendLayout();
			this.m_groupBoxReferData.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_dataGridViewTopoRule
			// 
			this.m_dataGridViewTopoRule.AllowUserToAddRows = false;
			this.m_dataGridViewTopoRule.AllowUserToDeleteRows = false;
			this.m_dataGridViewTopoRule.AllowUserToResizeRows = false;
			this.m_dataGridViewTopoRule.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_dataGridViewTopoRule.BackgroundColor = SystemColors.Window;
			this.m_dataGridViewTopoRule.BorderStyle = BorderStyle.Fixed3D;
			headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerCellStyle.BackColor = SystemColors.Control;
			headerCellStyle.ForeColor = SystemColors.WindowText;
			headerCellStyle.SelectionBackColor = SystemColors.Highlight;
			headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
			headerCellStyle.WrapMode = DataGridViewTriState.True;
			this.m_dataGridViewTopoRule.ColumnHeadersDefaultCellStyle = headerCellStyle;
			this.m_dataGridViewTopoRule.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewTopoRule.Columns.AddRange(new DataGridViewColumn[] {
				this.m_columnDataset,
				this.m_columnDatasource,
				this.m_columnTopoRule});
			this.m_dataGridViewTopoRule.EditMode = DataGridViewEditMode.EditOnEnter;
			this.m_dataGridViewTopoRule.Location = new System.Drawing.Point(9, 43);
			this.m_dataGridViewTopoRule.Name = "m_dataGridViewTopoRule";
			this.m_dataGridViewTopoRule.ReadOnly = true;
			this.m_dataGridViewTopoRule.RowHeadersVisible = false;
			this.m_dataGridViewTopoRule.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.m_dataGridViewTopoRule.RowTemplate.Height = 23;
			this.m_dataGridViewTopoRule.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewTopoRule.Size = new Size(334, 303);
			this.m_dataGridViewTopoRule.TabIndex = 1;
			this.m_dataGridViewTopoRule.CellValueChanged += new DataGridViewCellEventHandler(this.m_dataGridViewTopoRule_CellValueChanged);
			this.m_dataGridViewTopoRule.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.m_dataGridViewTopoRule_ColumnHeaderMouseClick);
			this.m_dataGridViewTopoRule.SelectionChanged += new EventHandler(this.m_dataGridViewTopoRule_SelectionChanged);
			this.m_dataGridViewTopoRule.DoubleClick += new EventHandler(this.m_dataGridViewTopoRule_DoubleClick);
			this.m_dataGridViewTopoRule.KeyUp += new KeyEventHandler(this.m_dataGridViewTopoRule_KeyUp);
			// 
			// m_columnDataset
			// 
			this.m_columnDataset.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnDataset.HeaderText = "m_columnDataset";
			this.m_columnDataset.Name = "m_columnDataset";
			this.m_columnDataset.ReadOnly = true;
			this.m_columnDataset.SortMode = DataGridViewColumnSortMode.Automatic;
			// 
			// m_columnDatasource
			// 
			this.m_columnDatasource.HeaderText = "Datasource";
			this.m_columnDatasource.Name = "m_columnDatasource";
			this.m_columnDatasource.ReadOnly = true;
			// 
			// m_columnTopoRule
			// 
			this.m_columnTopoRule.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnTopoRule.HeaderText = "Rule";
			this.m_columnTopoRule.MinimumWidth = 60;
			this.m_columnTopoRule.Name = "m_columnTopoRule";
			this.m_columnTopoRule.ReadOnly = true;
			this.m_columnTopoRule.Resizable = DataGridViewTriState.True;
			this.m_columnTopoRule.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// m_contextMenuStrip
			// 
			this.m_contextMenuStrip.Items.AddRange(new ToolStripItem[] {
				this.m_addToolStripMenuItem,
				this.m_deleteToolStripMenuItem});
			this.m_contextMenuStrip.Name = "m_contextMenuStrip";
			this.m_contextMenuStrip.Size = new Size(148, 48);
			// 
			// m_addToolStripMenuItem
			// 
			this.m_addToolStripMenuItem.Name = "m_addToolStripMenuItem";
			this.m_addToolStripMenuItem.Size = new Size(147, 22);
			this.m_addToolStripMenuItem.Text = "Add";
			// 
			// m_deleteToolStripMenuItem
			// 
			this.m_deleteToolStripMenuItem.Name = "m_deleteToolStripMenuItem";
			this.m_deleteToolStripMenuItem.Size = new Size(147, 22);
			this.m_deleteToolStripMenuItem.Text = "SelectDelete";
			// 
			// m_groupBoxSettings
			// 
			this.m_groupBoxSettings.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_groupBoxSettings.BackColor = Color.Transparent;
			this.m_groupBoxSettings.Controls.Add(this.m_checkBoxFixError);
			this.m_groupBoxSettings.Controls.Add(this.m_comboBoxTopoRule);
			this.m_groupBoxSettings.Controls.Add(this.m_uiLabelAngle);
			this.m_groupBoxSettings.Controls.Add(this.m_labelTolerance);
			this.m_groupBoxSettings.Controls.Add(this.m_numericTextBoxAngle);
			this.m_groupBoxSettings.Controls.Add(this.m_textBoxTolerance);
			this.m_groupBoxSettings.Controls.Add(this.m_labelTopoRule);
			this.m_groupBoxSettings.Controls.Add(this.m_checkBoxPreTreatment);
			this.m_groupBoxSettings.Location = new System.Drawing.Point(349, 12);
			this.m_groupBoxSettings.Name = "m_groupBoxSettings";
			this.m_groupBoxSettings.Size = new Size(228, 143);
			this.m_groupBoxSettings.TabIndex = 2;
			this.m_groupBoxSettings.TabStop = false;
			this.m_groupBoxSettings.Text = "Setttings";
			// 
			// m_checkBoxFixError
			// 
			this.m_checkBoxFixError.AutoSize = true;
			this.m_checkBoxFixError.BackColor = Color.Transparent;
			this.m_checkBoxFixError.InformationMode = UICheckBox.InformationType.None;
			this.m_checkBoxFixError.InformationText = "";
			this.m_checkBoxFixError.Location = new System.Drawing.Point(13, 122);
			this.m_checkBoxFixError.Name = "m_checkBoxFixError";
			this.m_checkBoxFixError.Size = new Size(120, 16);
			this.m_checkBoxFixError.TabIndex = 5;
			this.m_checkBoxFixError.Text = "FixTopologyError";
			this.m_checkBoxFixError.UseVisualStyleBackColor = true;
			this.m_checkBoxFixError.CheckedChanged += new EventHandler(this.m_checkBoxFixError_CheckedChanged);
			// 
			// m_comboBoxTopoRule
			// 
			this.m_comboBoxTopoRule.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_comboBoxTopoRule.BackColor = SystemColors.Control;
			this.m_comboBoxTopoRule.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxTopoRule.DropDownWidth = 150;
			this.m_comboBoxTopoRule.FormattingEnabled = true;
			this.m_comboBoxTopoRule.Information = "";
			this.m_comboBoxTopoRule.Location = new System.Drawing.Point(98, 20);
			this.m_comboBoxTopoRule.Name = "m_comboBoxTopoRule";
			this.m_comboBoxTopoRule.Size = new Size(124, 20);
			this.m_comboBoxTopoRule.TabIndex = 1;
			this.m_comboBoxTopoRule.SelectedIndexChanged += new EventHandler(this.m_comboBoxTopoRule_SelectedIndexChanged);
			// 
			// m_uiLabelAngle
			// 
			this.m_uiLabelAngle.AutoSize = true;
			this.m_uiLabelAngle.BackColor = Color.Transparent;
			this.m_uiLabelAngle.Location = new System.Drawing.Point(11, 76);
			this.m_uiLabelAngle.Name = "m_uiLabelAngle";
			this.m_uiLabelAngle.Size = new Size(41, 12);
			this.m_uiLabelAngle.TabIndex = 2;
			this.m_uiLabelAngle.Text = "Angle:";
			// 
			// m_labelTolerance
			// 
			this.m_labelTolerance.AutoSize = true;
			this.m_labelTolerance.BackColor = Color.Transparent;
			this.m_labelTolerance.Location = new System.Drawing.Point(11, 49);
			this.m_labelTolerance.Name = "m_labelTolerance";
			this.m_labelTolerance.Size = new Size(65, 12);
			this.m_labelTolerance.TabIndex = 2;
			this.m_labelTolerance.Text = "Tolerence:";
			// 
			// m_numericTextBoxAngle
			// 
			this.m_numericTextBoxAngle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_numericTextBoxAngle.AutoCompleteSource = AutoCompleteSource.CustomSource;
			this.m_numericTextBoxAngle.DecimalDigits = 22;
			this.m_numericTextBoxAngle.DefaultText = "0.";
			this.m_numericTextBoxAngle.ImeMode = ImeMode.NoControl;
			this.m_numericTextBoxAngle.Information = "";
			this.m_numericTextBoxAngle.Location = new System.Drawing.Point(98, 73);
			this.m_numericTextBoxAngle.MinValue = 0D;
			this.m_numericTextBoxAngle.Name = "m_numericTextBoxAngle";
			this.m_numericTextBoxAngle.Size = new Size(124, 21);
			this.m_numericTextBoxAngle.TabIndex = 3;
			this.m_numericTextBoxAngle.TextAlign = HorizontalAlignment.Left;
			this.m_numericTextBoxAngle.Value = 0D;
			this.m_numericTextBoxAngle.TextChanged += new EventHandler(this.m_numericTextBoxAngle_TextChanged);
			// 
			// m_textBoxTolerance
			// 
			this.m_textBoxTolerance.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_textBoxTolerance.AutoCompleteSource = AutoCompleteSource.CustomSource;
			this.m_textBoxTolerance.DecimalDigits = 22;
			this.m_textBoxTolerance.DefaultText = "0.";
			this.m_textBoxTolerance.ImeMode = ImeMode.NoControl;
			this.m_textBoxTolerance.Information = "";
			this.m_textBoxTolerance.Location = new System.Drawing.Point(98, 46);
			this.m_textBoxTolerance.MinValue = 0D;
			this.m_textBoxTolerance.Name = "m_textBoxTolerance";
			this.m_textBoxTolerance.NeedLimitDecimalDigits = false;
			this.m_textBoxTolerance.Size = new Size(124, 21);
			this.m_textBoxTolerance.TabIndex = 3;
			this.m_textBoxTolerance.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxTolerance.Value = 0D;
			this.m_textBoxTolerance.TextChanged += new EventHandler(this.m_textBoxTolerance_TextChanged);
			// 
			// m_labelTopoRule
			// 
			this.m_labelTopoRule.AutoSize = true;
			this.m_labelTopoRule.BackColor = Color.Transparent;
			this.m_labelTopoRule.Location = new System.Drawing.Point(11, 23);
			this.m_labelTopoRule.Name = "m_labelTopoRule";
			this.m_labelTopoRule.Size = new Size(35, 12);
			this.m_labelTopoRule.TabIndex = 0;
			this.m_labelTopoRule.Text = "Rule:";
			// 
			// m_checkBoxPreTreatment
			// 
			this.m_checkBoxPreTreatment.AutoSize = true;
			this.m_checkBoxPreTreatment.BackColor = Color.Transparent;
			this.m_checkBoxPreTreatment.InformationMode = UICheckBox.InformationType.None;
			this.m_checkBoxPreTreatment.InformationText = "";
			this.m_checkBoxPreTreatment.Location = new System.Drawing.Point(13, 100);
			this.m_checkBoxPreTreatment.Name = "m_checkBoxPreTreatment";
			this.m_checkBoxPreTreatment.Size = new Size(126, 16);
			this.m_checkBoxPreTreatment.TabIndex = 4;
			this.m_checkBoxPreTreatment.Text = "PreprocessTopolgy";
			this.m_checkBoxPreTreatment.UseVisualStyleBackColor = true;
			this.m_checkBoxPreTreatment.CheckedChanged += new EventHandler(this.m_uiCheckBoxPreTreatment_CheckedChanged);
			// 
			// m_labelDatasourceRefer
			// 
			this.m_labelDatasourceRefer.AutoSize = true;
			this.m_labelDatasourceRefer.BackColor = Color.Transparent;
			this.m_labelDatasourceRefer.Location = new System.Drawing.Point(11, 23);
			this.m_labelDatasourceRefer.Name = "m_labelDatasourceRefer";
			this.m_labelDatasourceRefer.Size = new Size(71, 12);
			this.m_labelDatasourceRefer.TabIndex = 0;
			this.m_labelDatasourceRefer.Text = "Datasource:";
			// 
			// m_labelDatsetRefer
			// 
			this.m_labelDatsetRefer.AutoSize = true;
			this.m_labelDatsetRefer.BackColor = Color.Transparent;
			this.m_labelDatsetRefer.Location = new System.Drawing.Point(11, 51);
			this.m_labelDatsetRefer.Name = "m_labelDatsetRefer";
			this.m_labelDatsetRefer.Size = new Size(53, 12);
			this.m_labelDatsetRefer.TabIndex = 2;
			this.m_labelDatsetRefer.Text = "Dataset:";
			// 
			// m_comboBoxReferanceDatasource
			// 
			this.m_comboBoxReferanceDatasource.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_comboBoxReferanceDatasource.BackColor = SystemColors.Control;
			this.m_comboBoxReferanceDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxReferanceDatasource.FormattingEnabled = true;
			this.m_comboBoxReferanceDatasource.Location = new System.Drawing.Point(98, 20);
			this.m_comboBoxReferanceDatasource.Name = "m_comboBoxReferanceDatasource";
			this.m_comboBoxReferanceDatasource.Size = new Size(124, 22);
			this.m_comboBoxReferanceDatasource.TabIndex = 1;
			this.m_comboBoxReferanceDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxReferanceDatasource_SelectedIndexChanged);
			// 
			// m_comboBoxReferanceDataset
			// 
			this.m_comboBoxReferanceDataset.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_comboBoxReferanceDataset.BackColor = SystemColors.Control;
			this.m_comboBoxReferanceDataset.DrawMode = DrawMode.OwnerDrawVariable;
			this.m_comboBoxReferanceDataset.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxReferanceDataset.FormattingEnabled = true;
			this.m_comboBoxReferanceDataset.Information = "";
			this.m_comboBoxReferanceDataset.IsFirstItemEmpty = false;
			this.m_comboBoxReferanceDataset.Location = new System.Drawing.Point(98, 48);
			this.m_comboBoxReferanceDataset.Name = "m_comboBoxReferanceDataset";
			this.m_comboBoxReferanceDataset.Size = new Size(124, 22);
			this.m_comboBoxReferanceDataset.TabIndex = 3;
			this.m_comboBoxReferanceDataset.SelectedIndexChanged += new EventHandler(this.m_comboBoxReferanceDataset_SelectedIndexChanged);
			// 
			// m_pictureBoxTopoRule
			// 
			this.m_pictureBoxTopoRule.Dock = DockStyle.Fill;
			this.m_pictureBoxTopoRule.Location = new System.Drawing.Point(3, 17);
			this.m_pictureBoxTopoRule.Name = "m_pictureBoxTopoRule";
			this.m_pictureBoxTopoRule.Size = new Size(159, 314);
			this.m_pictureBoxTopoRule.TabIndex = 11;
			this.m_pictureBoxTopoRule.TabStop = false;
			// 
			// m_buttonOk
			// 
			this.m_buttonOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.m_buttonOk.Location = new System.Drawing.Point(589, 354);
			this.m_buttonOk.Name = "m_buttonOk";
			this.m_buttonOk.Size = new Size(75, 23);
			this.m_buttonOk.TabIndex = 7;
			this.m_buttonOk.Text = "Ok";
			this.m_buttonOk.UseVisualStyleBackColor = true;
			this.m_buttonOk.Click += new EventHandler(this.m_uiButtonOk_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(670, 354);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new Size(75, 23);
			this.m_buttonCancel.TabIndex = 8;
			this.m_buttonCancel.Text = "Close";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			// 
			// m_uiToolStrip
			// 
			this.m_uiToolStrip.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_uiToolStrip.AutoSize = false;
			this.m_uiToolStrip.Dock = DockStyle.None;
			this.m_uiToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			this.m_uiToolStrip.ImageScalingSize = new Size(24, 24);
			this.m_uiToolStrip.Items.AddRange(new ToolStripItem[] {
				this.m_toolButtonAdd,
				this.m_toolStripSeparator,
				this.m_toolButtonSelectAll,
				this.m_toolButtonSelectReverse,
				this.toolStripSeparator1,
				this.m_toolButtonDelete});
			this.m_uiToolStrip.Location = new System.Drawing.Point(9, 9);
			this.m_uiToolStrip.Name = "m_uiToolStrip";
			this.m_uiToolStrip.Size = new Size(334, 31);
			this.m_uiToolStrip.TabIndex = 0;
			// 
			// m_toolButtonAdd
			// 
			this.m_toolButtonAdd.AutoSize = false;
			this.m_toolButtonAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.m_toolButtonAdd.ImageTransparentColor = Color.Magenta;
			this.m_toolButtonAdd.Name = "m_toolButtonAdd";
			this.m_toolButtonAdd.Size = new Size(28, 28);
			this.m_toolButtonAdd.Text = "添加";
			this.m_toolButtonAdd.Click += new EventHandler(this.m_toolStripButtonAdd_Click);
			// 
			// m_toolStripSeparator
			// 
			this.m_toolStripSeparator.Name = "m_toolStripSeparator";
			this.m_toolStripSeparator.Size = new Size(6, 31);
			// 
			// m_toolButtonSelectAll
			// 
			this.m_toolButtonSelectAll.AutoSize = false;
			this.m_toolButtonSelectAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.m_toolButtonSelectAll.ImageTransparentColor = Color.Magenta;
			this.m_toolButtonSelectAll.Name = "m_toolButtonSelectAll";
			this.m_toolButtonSelectAll.Size = new Size(28, 28);
			this.m_toolButtonSelectAll.Text = "全选";
			this.m_toolButtonSelectAll.Click += new EventHandler(this.m_toolStripButtonSelectAll_Click);
			// 
			// m_toolButtonSelectReverse
			// 
			this.m_toolButtonSelectReverse.AutoSize = false;
			this.m_toolButtonSelectReverse.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.m_toolButtonSelectReverse.ImageTransparentColor = Color.Magenta;
			this.m_toolButtonSelectReverse.Name = "m_toolButtonSelectReverse";
			this.m_toolButtonSelectReverse.Size = new Size(28, 28);
			this.m_toolButtonSelectReverse.Text = "反选";
			this.m_toolButtonSelectReverse.Click += new EventHandler(this.m_toolStripButtonSelectReverse_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 31);
			// 
			// m_toolButtonDelete
			// 
			this.m_toolButtonDelete.AutoSize = false;
			this.m_toolButtonDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.m_toolButtonDelete.Enabled = false;
			this.m_toolButtonDelete.ImageTransparentColor = Color.Magenta;
			this.m_toolButtonDelete.Name = "m_toolButtonDelete";
			this.m_toolButtonDelete.Size = new Size(28, 28);
			this.m_toolButtonDelete.Text = "删除";
			this.m_toolButtonDelete.Click += new EventHandler(this.m_toolStripButtonDelete_Click);
			// 
			// m_groupBoxRuleCommentate
			// 
			this.m_groupBoxRuleCommentate.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
			this.m_groupBoxRuleCommentate.BackColor = Color.Transparent;
			this.m_groupBoxRuleCommentate.Controls.Add(this.m_pictureBoxTopoRule);
			this.m_groupBoxRuleCommentate.Location = new System.Drawing.Point(580, 12);
			this.m_groupBoxRuleCommentate.Name = "m_groupBoxRuleCommentate";
			this.m_groupBoxRuleCommentate.Size = new Size(165, 334);
			this.m_groupBoxRuleCommentate.TabIndex = 5;
			this.m_groupBoxRuleCommentate.TabStop = false;
			this.m_groupBoxRuleCommentate.Text = "RuleCommentate";
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.HeaderText = "Id";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn1.Width = 60;
			// 
			// m_checkBoxAutoCloseDialog
			// 
			this.m_checkBoxAutoCloseDialog.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.m_checkBoxAutoCloseDialog.AutoSize = true;
			this.m_checkBoxAutoCloseDialog.BackColor = Color.Transparent;
			this.m_checkBoxAutoCloseDialog.Checked = true;
			this.m_checkBoxAutoCloseDialog.CheckState = CheckState.Checked;
			this.m_checkBoxAutoCloseDialog.InformationMode = UICheckBox.InformationType.None;
			this.m_checkBoxAutoCloseDialog.InformationText = "";
			this.m_checkBoxAutoCloseDialog.Location = new System.Drawing.Point(12, 358);
			this.m_checkBoxAutoCloseDialog.Name = "m_checkBoxAutoCloseDialog";
			this.m_checkBoxAutoCloseDialog.Size = new Size(114, 16);
			this.m_checkBoxAutoCloseDialog.TabIndex = 6;
			this.m_checkBoxAutoCloseDialog.Text = "AutoCloseDialog";
			this.m_checkBoxAutoCloseDialog.UseVisualStyleBackColor = true;
			// 
			// m_groupBoxResult
			// 
			this.m_groupBoxResult.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_groupBoxResult.BackColor = Color.Transparent;
			this.m_groupBoxResult.Controls.Add(this.m_checkBoxSaveToSameDataset);
			this.m_groupBoxResult.Controls.Add(this.m_comboBoxResultDatasource);
			this.m_groupBoxResult.Controls.Add(this.m_textBoxResultName);
			this.m_groupBoxResult.Controls.Add(this.m_labelDatasourceResult);
			this.m_groupBoxResult.Controls.Add(this.m_labelDatasetResult);
			this.m_groupBoxResult.Location = new System.Drawing.Point(349, 245);
			this.m_groupBoxResult.Name = "m_groupBoxResult";
			this.m_groupBoxResult.Size = new Size(228, 101);
			this.m_groupBoxResult.TabIndex = 4;
			this.m_groupBoxResult.TabStop = false;
			this.m_groupBoxResult.Text = "Result";
			// 
			// m_checkBoxSaveToSameDataset
			// 
			this.m_checkBoxSaveToSameDataset.AutoSize = true;
			this.m_checkBoxSaveToSameDataset.BackColor = Color.Transparent;
			this.m_checkBoxSaveToSameDataset.InformationMode = UICheckBox.InformationType.None;
			this.m_checkBoxSaveToSameDataset.InformationText = "";
			this.m_checkBoxSaveToSameDataset.Location = new System.Drawing.Point(13, 75);
			this.m_checkBoxSaveToSameDataset.Name = "m_checkBoxSaveToSameDataset";
			this.m_checkBoxSaveToSameDataset.Size = new Size(144, 16);
			this.m_checkBoxSaveToSameDataset.TabIndex = 4;
			this.m_checkBoxSaveToSameDataset.Text = "SaveToTheSameDataset";
			this.m_checkBoxSaveToSameDataset.UseVisualStyleBackColor = true;
			this.m_checkBoxSaveToSameDataset.CheckedChanged += new EventHandler(this.m_checkBoxSaveToSameDataset_CheckedChanged);
			// 
			// m_comboBoxResultDatasource
			// 
			this.m_comboBoxResultDatasource.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_comboBoxResultDatasource.BackColor = SystemColors.Control;
			this.m_comboBoxResultDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxResultDatasource.FormattingEnabled = true;
			this.m_comboBoxResultDatasource.IncludeReadOnly = false;
			this.m_comboBoxResultDatasource.Information = "";
			this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(98, 20);
			this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
			this.m_comboBoxResultDatasource.Size = new Size(124, 22);
			this.m_comboBoxResultDatasource.TabIndex = 1;
			this.m_comboBoxResultDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
			// 
			// m_textBoxResultName
			// 
			this.m_textBoxResultName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_textBoxResultName.Information = "";
			this.m_textBoxResultName.Location = new System.Drawing.Point(98, 48);
			this.m_textBoxResultName.Name = "m_textBoxResultName";
			this.m_textBoxResultName.Size = new Size(124, 21);
			this.m_textBoxResultName.TabIndex = 3;
			this.m_textBoxResultName.TextChanged += new EventHandler(this.m_textBoxResultName_TextChanged);
			// 
			// m_labelDatasourceResult
			// 
			this.m_labelDatasourceResult.AutoSize = true;
			this.m_labelDatasourceResult.BackColor = Color.Transparent;
			this.m_labelDatasourceResult.Location = new System.Drawing.Point(11, 23);
			this.m_labelDatasourceResult.Name = "m_labelDatasourceResult";
			this.m_labelDatasourceResult.Size = new Size(71, 12);
			this.m_labelDatasourceResult.TabIndex = 0;
			this.m_labelDatasourceResult.Text = "Datasource:";
			// 
			// m_labelDatasetResult
			// 
			this.m_labelDatasetResult.AutoSize = true;
			this.m_labelDatasetResult.BackColor = Color.Transparent;
			this.m_labelDatasetResult.Location = new System.Drawing.Point(11, 51);
			this.m_labelDatasetResult.Name = "m_labelDatasetResult";
			this.m_labelDatasetResult.Size = new Size(53, 12);
			this.m_labelDatasetResult.TabIndex = 2;
			this.m_labelDatasetResult.Text = "Dataset:";
			// 
			// m_groupBoxReferData
			// 
			this.m_groupBoxReferData.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_groupBoxReferData.BackColor = Color.Transparent;
			this.m_groupBoxReferData.Controls.Add(this.m_comboBoxReferanceDatasource);
			this.m_groupBoxReferData.Controls.Add(this.m_labelDatasourceRefer);
			this.m_groupBoxReferData.Controls.Add(this.m_comboBoxReferanceDataset);
			this.m_groupBoxReferData.Controls.Add(this.m_labelDatsetRefer);
			this.m_groupBoxReferData.Location = new System.Drawing.Point(349, 161);
			this.m_groupBoxReferData.Name = "m_groupBoxReferData";
			this.m_groupBoxReferData.Size = new Size(228, 78);
			this.m_groupBoxReferData.TabIndex = 3;
			this.m_groupBoxReferData.TabStop = false;
			this.m_groupBoxReferData.Text = "ReferenceData";
			// 
			// _FormTopoCheck
			// 
			this.AcceptButton = this.m_buttonOk;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new Size(757, 389);
			this.Controls.Add(this.m_dataGridViewTopoRule);
			this.Controls.Add(this.m_uiToolStrip);
			this.Controls.Add(this.m_buttonOk);
			this.Controls.Add(this.m_checkBoxAutoCloseDialog);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_groupBoxRuleCommentate);
			this.Controls.Add(this.m_groupBoxSettings);
			this.Controls.Add(this.m_groupBoxReferData);
			this.Controls.Add(this.m_groupBoxResult);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormTopoCheck";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "TopoCheck";
			this.Load += new EventHandler(this._FormTopoCheck_Load);
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewTopoRule)).EndInit();
			this.m_contextMenuStrip.ResumeLayout(false);
			this.m_groupBoxSettings.ResumeLayout(false);
			this.m_groupBoxSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxTopoRule)).EndInit();
			this.m_uiToolStrip.ResumeLayout(false);
			this.m_uiToolStrip.PerformLayout();
			this.m_groupBoxRuleCommentate.ResumeLayout(false);
			this.m_groupBoxResult.ResumeLayout(false);
			this.m_groupBoxResult.PerformLayout();
			this.m_groupBoxReferData.ResumeLayout(false);
			this.m_groupBoxReferData.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region 内部类

		/// <summary>
		/// Catalogue entry for one rule: display name, the two picture images and the map from
		/// source type to allowed reference types.
		/// </summary>
		private class TopoRuleEntity
		{
			/// <summary>
			/// Starts with an empty name, no fix flag, an empty type map and two empty image slots,
			/// which InitializeTopoRules then fills.
			/// </summary>
			public TopoRuleEntity(TopologyRule topologyRule)
			{
				this.TopologyRule = topologyRule;
				this.Name = String.Empty;
				this.CanFixError = false;
				this.SupportTypes = new Dictionary<DatasetType, List<DatasetType>>();
				this.Images = new Image[2];
			}

			public TopologyRule TopologyRule { get; set; }
			public string Name { get; set; }
			public bool CanFixError { get; set; }
			/// <summary>
			/// A key present means the rule applies to that source type. An empty list means no
			/// reference data; a non-empty list names the reference types UpdateReferData offers.
			/// </summary>
			public Dictionary<DatasetType, List<DatasetType>> SupportTypes { get; set; }
			public Image[] Images { get; set; }
		}

		/// <summary>
		/// Settings for one grid row, held in the row's Tag. The change handlers edit it for every
		/// selected row, and TopoHandle reads it when the checks run.
		/// </summary>
		private class TopoCheckEntity
		{
			public DatasetVector DesDataset { get; set; }
			public Datasource ResultDatasource { get; set; }
			public string ResultDatasetName { get; set; }
			public TopologyRule TopologyRule { get; set; }
			public DatasetVector ReferDataset { get; set; }
			/// <summary>
			/// Used both as the preprocessing tolerance and as the value passed to Validate, except
			/// for LineNoSharpAngle, which takes Angle instead.
			/// </summary>
			public double Tolerance { get; set; }
			public double Angle { get; set; }
			public bool FixError { get; set; }
			public bool PreprocessTopoly { get; set; }
		}
		#endregion
	}
}
