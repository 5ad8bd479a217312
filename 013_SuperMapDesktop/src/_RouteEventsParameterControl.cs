/*
 * Lets the user pick a source datasource, a tabular event dataset in it, an event type, and route
 * ID and measure fields, and copies each choice into a RouteEventsParameter that is created on
 * first read. Each combo box's SelectedIndexChanged handler copies the new selection into that
 * parameter, reruns VerifyParameters to refresh IsError, and raises ParameterChanged naming which
 * setting changed. Workspace datasource events, and dataset events of the first active datasource,
 * arrive through weak handlers and add or remove combo items. The event type decides how the start
 * and end measure combos map onto the parameter: a line event uses both, and a point event uses
 * the start combo alone as its measure field. ResetDataset and RemoveDataset let the owner drop a
 * dataset from the event list, either keeping or replacing the current selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Hosts the route event parameter combos; owners read Parameter and IsError and listen to
	/// ParameterChanged.
	/// </summary>
	internal class _RouteEventsParameterControl : UIUserControl
	{
		/// <summary>
		/// Backing field for Parameter; null until first read, when the getter creates an empty
		/// RouteEventsParameter.
		/// </summary>
		private RouteEventsParameter m_parameter;
		/// <summary>
		/// Result of the last VerifyParameters run; true when a required selection is missing.
		/// </summary>
		private bool m_isError;
		/// <summary>
		/// These fields hold the handler delegates that the weak wrappers below are built from;
		/// none are set without an active application, and the dataset ones stay null when no
		/// datasource is active at construction.
		/// </summary>
		private DatasourceOpenedEventHandler WeakDatasourceOpenedDelegate;
		private DatasourceCreatedEventHandler WeakDatasourceCreatedDelegate;
		private DatasourceClosedEventHandler WeakDatasourceClosedDelegate;
		private DatasetCreatedEventHandler WeakDatasetCreatedDelegate;
		private DatasetDeletedEventHandler WeakDatasetDeletedDelegate;

		private IContainer components;
		private ComboBoxDataset m_comboBoxEventDataset;
		private UILabel m_labelEventDataset;
		private UILabel m_labelRouteIDField;
		private UILabel m_labelEventType;
		private UILabel m_labelMeasureStartField;
		private UILabel m_labelMeasureEndField;
		private UILabel m_labelSourceDatasource;
		private ComboBoxDatasource m_comboBoxSourceDatasource;
		private ComboBoxEventType m_comboBoxEventType;
		private ComboBoxRouteIDField m_comboBoxRouteIDField;
		private ComboBoxMeasureField m_comboBoxMeasureStartField;
		private ComboBoxMeasureField m_comboBoxMeasureEndField;

		public _RouteEventsParameterControl()
		{
			InitializeComponent();

			// Restricts the event dataset list to tabular datasets before any datasource is
			// assigned to it.
			m_comboBoxEventDataset.DatasetTypes = new DatasetType[] { DatasetType.Tabular };

			// Without an active application no subscription is made, so the combo lists then do
			// not follow workspace changes.
			if ((!ReferenceEquals(Application.ActiveApplication, null)))
			{
				// 绑定数据源的主要工作委托
					WeakDatasourceOpenedDelegate = new DatasourceOpenedEventHandler(Datasources_Opened);
					// Each weak wrapper gets a RemoveDelegateCode callback that unsubscribes that
					// same wrapper from the collection it is added to just below.
					WeakDatasourceOpenedEventHandler weakOpenedHandler = new WeakDatasourceOpenedEventHandler(WeakDatasourceOpenedDelegate);
					weakOpenedHandler.RemoveDelegateCode = weakEventHandler =>
					{
						 Application.ActiveApplication.Workspace.Datasources.Opened -= weakEventHandler;
					};
					Application.ActiveApplication.Workspace.Datasources.Opened += weakOpenedHandler;
                    WeakDatasourceCreatedDelegate = new DatasourceCreatedEventHandler(Datasources_Created);
					WeakDatasourceCreatedEventHandler weakCreatedHandler = new WeakDatasourceCreatedEventHandler(WeakDatasourceCreatedDelegate);
					weakCreatedHandler.RemoveDelegateCode = weakEventHandler =>
					{
						 Application.ActiveApplication.Workspace.Datasources.Created -= weakEventHandler;
					};
					Application.ActiveApplication.Workspace.Datasources.Created += weakCreatedHandler;
                    WeakDatasourceClosedDelegate = new DatasourceClosedEventHandler(Datasources_Closed);
					WeakDatasourceClosedEventHandler weakClosedHandler = new WeakDatasourceClosedEventHandler(WeakDatasourceClosedDelegate);
					weakClosedHandler.RemoveDelegateCode = weakEventHandler =>
					{
						 Application.ActiveApplication.Workspace.Datasources.Closed -= weakEventHandler;
					};
					Application.ActiveApplication.Workspace.Datasources.Closed += weakClosedHandler;

				// Dataset created and deleted events are taken from the first active datasource
				// only, captured at construction; a later change of the selected source datasource
				// does not move this subscription.
				if (Application.ActiveDatasources.Length > 0)
				{
						Datasource subscribedDatasource = Application.ActiveDatasources[0];
						WeakDatasetCreatedDelegate = new DatasetCreatedEventHandler(Datasets_Created);
						WeakDatasetCreatedEventHandler weakDatasetCreatedHandler = new WeakDatasetCreatedEventHandler(WeakDatasetCreatedDelegate);
						weakDatasetCreatedHandler.RemoveDelegateCode = weakEventHandler =>
						{
							 subscribedDatasource.Datasets.Created -= weakEventHandler;
						};
						subscribedDatasource.Datasets.Created += weakDatasetCreatedHandler;
						WeakDatasetDeletedDelegate = new DatasetDeletedEventHandler(Datasets_Deleted);
						WeakDatasetDeletedEventHandler weakDatasetDeletedHandler = new WeakDatasetDeletedEventHandler(WeakDatasetDeletedDelegate);
						weakDatasetDeletedHandler.RemoveDelegateCode = weakEventHandler =>
						{
							 subscribedDatasource.Datasets.Deleted -= weakEventHandler;
						};
						subscribedDatasource.Datasets.Deleted += weakDatasetDeletedHandler;
				}
			}

			// At this point the event type combo still holds the PointEvent value set in
			// InitializeComponent, so the start label gets the measure-field text.
			InitializeResources();

			// Falls back to the first datasource when the list has items but nothing is selected;
			// with an empty list the event dataset combo gets a null datasource.
			if (m_comboBoxSourceDatasource.Items.Count > 0 && ReferenceEquals(m_comboBoxSourceDatasource.SelectedDatasource, null))
			{
				m_comboBoxSourceDatasource.SelectedIndex = 0;
			}
			this.m_comboBoxEventDataset.Datasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
			// Copies the current measure combos into Parameter before assigning the default field
			// names, and VerifyParameters then sets the initial IsError.
			SetMeasureFieldsParam();
			SetDefaultMeasureField();
			VerifyParameters();
		}

		/// <summary>
		/// Any exception from base loading is written to the application output as a stack trace
		/// instead of propagating.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			try
			{
				base.OnLoad(e);
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// The three datasource handlers only add or remove the datasource in the source combo;
		/// they do not touch the event dataset list.
		/// </summary>
		private void Datasources_Created(object sender, DatasourceCreatedEventArgs e)
		{
			AddOrRemoveDatasource(e.Datasource, true);
		}

		private void Datasources_Opened(object sender, DatasourceOpenedEventArgs e)
		{
			AddOrRemoveDatasource(e.Datasource, true);
		}

		private void Datasources_Closed(object sender, DatasourceClosedEventArgs e)
		{
			AddOrRemoveDatasource(e.Datasource, false);
		}

		private void Datasets_Deleted(object sender, DatasetDeletedEventArgs e)
		{
			AddOrRemoveDatasets(e.DatasetName, false);
		}

		private void Datasets_Created(object sender, DatasetCreatedEventArgs e)
		{
			AddOrRemoveDatasets(e.DatasetName, true);
		}

		/// <summary>
		/// Adding looks the name up in the currently selected source datasource and adds the
		/// dataset only if it is found there; removing goes by name. With no source datasource
		/// selected neither happens.
		/// </summary>
		private void AddOrRemoveDatasets(string datasetName, bool isAdd)
		{
			Datasource sourceDatasource = m_comboBoxSourceDatasource.SelectedDatasource;
			if (!ReferenceEquals(sourceDatasource, null) && isAdd != false)
			{
				Dataset dataset = sourceDatasource.Datasets[datasetName];
                if (!(dataset == null))
                {
                    m_comboBoxEventDataset.Add(dataset);
                }
			}
			else if (!ReferenceEquals(sourceDatasource, null) && !isAdd)
			{
				m_comboBoxEventDataset.Remove(datasetName);
			}
		}

		private void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
		{
			if (isAdd)
			{
				m_comboBoxSourceDatasource.Add(datasource);
			}
			else
			{
				m_comboBoxSourceDatasource.Remove(datasource);
			}
		}

		/// <summary>
		/// Hidden from the designer and property grid. Reading never returns null: a null stored
		/// value, whether initial or assigned through the setter, is replaced by a new empty
		/// parameter.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public RouteEventsParameter Parameter
		{
			get
			{
				if ((ReferenceEquals(m_parameter, null)))
				{
					m_parameter = new RouteEventsParameter();
				}
				return m_parameter;
			}
			set
			{
				m_parameter = value;
			}
		}

		/// <summary>
		/// Reflects only the most recent VerifyParameters run; it is not recomputed on read.
		/// </summary>
		public bool IsError
		{
			get
			{
				return m_isError;
			}
		}

		/// <summary>
		/// Points the event dataset combo at the new datasource, then copies its selection into
		/// Parameter; a missing or non-vector selection stores null. The field combos lose their
		/// source dataset only when no event dataset is selected.
		/// </summary>
		private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				m_comboBoxEventDataset.Datasource = m_comboBoxSourceDatasource.SelectedDatasource;
				this.Parameter.EventDataset = m_comboBoxEventDataset.SelectedDataset as DatasetVector;
				if ((ReferenceEquals(m_comboBoxEventDataset.SelectedDataset, null)))
				{
					m_comboBoxRouteIDField.SourceDataset = null;
					m_comboBoxMeasureEndField.SourceDataset = null;
					m_comboBoxMeasureStartField.SourceDataset = null;
				}

				VerifyParameters();

				SendParameterChanged(RouteEventsParameterType.EventDatasource, m_comboBoxSourceDatasource.SelectedDatasource);
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Selections that are not DatasetVector are ignored, so Parameter, the field combos and
		/// listeners keep their previous state in that case.
		/// </summary>
		private void m_comboBoxEventDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				DatasetVector datasetVector = m_comboBoxEventDataset.SelectedDataset as DatasetVector;

				if ((!ReferenceEquals(datasetVector, null)))
				{
					this.Parameter.EventDataset = datasetVector;
					m_comboBoxRouteIDField.SourceDataset = datasetVector;
					m_comboBoxMeasureEndField.SourceDataset = datasetVector;
					m_comboBoxMeasureStartField.SourceDataset = datasetVector;

					// Branches on Parameter.Type rather than on the event type combo; the line
					// defaults here are "from" and "to", while SetDefaultMeasureField assigns
					// "fromm" and "tom".
					if (this.Parameter.Type == EventType.PointEvent)
					{
						m_comboBoxMeasureStartField.DefaultMeasureField = "pointm";
					}
					else if (this.Parameter.Type == EventType.LineEvent)
					{
						m_comboBoxMeasureStartField.DefaultMeasureField = "from";
						m_comboBoxMeasureEndField.DefaultMeasureField = "to";
					}

					VerifyParameters();

					SendParameterChanged(RouteEventsParameterType.EventDataset, this.Parameter.EventDataset);
				}
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Runs the same sequence as the end of the constructor (labels, mapping into Parameter,
		/// defaults, validation) before reporting the new type.
		/// </summary>
		private void m_comboBoxEventType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				SetMeasureLabelText();
				SetMeasureFieldsParam();
				SetDefaultMeasureField();
				VerifyParameters();

				SendParameterChanged(RouteEventsParameterType.EventType, m_comboBoxEventType.SelectedEventType);
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Recomputes all measure fields rather than only the end field, so a change here also
		/// reapplies the mapping for the current event type.
		/// </summary>
		private void m_comboBoxMeasureEndField_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				SetMeasureFieldsParam();
				VerifyParameters();
				SendParameterChanged(RouteEventsParameterType.MeasureEndField, this.Parameter.MeasureEndField);
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxRouteIDField_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				this.Parameter.RouteIDField = m_comboBoxRouteIDField.SelectedRouteIDField;
				VerifyParameters();
				SendParameterChanged(RouteEventsParameterType.RouteIDField, this.Parameter.RouteIDField);
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// The start combo serves both event types, so the change is reported as MeasureStartField
		/// for line events and as MeasureField for point events; for any other type nothing is
		/// raised.
		/// </summary>
		private void m_comboBoxMeasureStartField_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				SetMeasureFieldsParam();
				VerifyParameters();

				if (m_comboBoxEventType.SelectedEventType == EventType.LineEvent)
				{
					SendParameterChanged(RouteEventsParameterType.MeasureStartField, this.Parameter.MeasureStartField);
				}
				else if (m_comboBoxEventType.SelectedEventType == EventType.PointEvent)
				{
					SendParameterChanged(RouteEventsParameterType.MeasureField, this.Parameter.MeasureField);
				}
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// The linear referencing labels come from LinearReferencingResources and the datasource
		/// label from the general Resources.
		/// </summary>
		private void InitializeResources()
		{
			m_labelEventDataset.Text = LinearReferencingResources.String_Lable_EventTable;
			m_labelEventType.Text = LinearReferencingResources.String_Lable_EventType;
			m_labelRouteIDField.Text = LinearReferencingResources.String_Label_RouteIDField;
			m_labelSourceDatasource.Text = Resources.String_Label_Datasource;
			SetMeasureLabelText();
		}

		/// <summary>
		/// Checks run in order and stop at the first failure: no datasources, no event datasets,
		/// empty route ID field, then the measure fields the event type needs. A point event needs
		/// only the start combo; the end combo is not checked. Because the flag is cleared before
		/// the try, an exception is logged and leaves IsError false.
		/// </summary>
		private void VerifyParameters()
		{
			m_isError = false;
			try
			{
				if (m_comboBoxSourceDatasource.Items.Count == 0)
				{
					m_isError = true;
					return;
				}

				if (m_comboBoxEventDataset.Items.Count == 0)
				{
					m_isError = true;
					return;
				}

				if (m_comboBoxRouteIDField.SelectedRouteIDField == string.Empty)
				{
					m_isError = true;
					return;
				}

				if (m_comboBoxEventType.SelectedEventType == EventType.LineEvent)
				{
					if (m_comboBoxMeasureStartField.SelectedMeasureField == string.Empty || m_comboBoxMeasureEndField.SelectedMeasureField == string.Empty)
					{
						m_isError = true;
						return;
					}
				}

				if (m_comboBoxEventType.SelectedEventType == EventType.PointEvent && m_comboBoxMeasureStartField.SelectedMeasureField == string.Empty)
				{
					m_isError = true;
					return;
				}
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Raised with a null sender; listeners tell settings apart by RouteEventsParameterType. An
		/// exception thrown by a listener is caught and logged here, so it does not reach the
		/// calling combo handler.
		/// </summary>
		private void SendParameterChanged(RouteEventsParameterType changedType, object changedValue)
		{
			try
			{
				if ((!ReferenceEquals(ParameterChanged, null)))
				{
					ParameterChanged(null, new RouteEventsParameterEventArgs(changedType, changedValue));
				}
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Keeps Parameter in step with the event type by setting the fields the other type uses to
		/// empty strings. Example: with PointEvent and the start combo on "pointm", MeasureField
		/// becomes "pointm", start and end become empty, and the end combo is disabled.
		/// </summary>
		private void SetMeasureFieldsParam()
		{
			if (m_comboBoxEventType.SelectedEventType == EventType.LineEvent)
			{
				m_comboBoxMeasureEndField.Enabled = true;
				this.Parameter.MeasureField = string.Empty;
				this.Parameter.MeasureStartField = m_comboBoxMeasureStartField.SelectedMeasureField;
				this.Parameter.MeasureEndField = m_comboBoxMeasureEndField.SelectedMeasureField;
			}
			else if (m_comboBoxEventType.SelectedEventType == EventType.PointEvent)
			{
				m_comboBoxMeasureEndField.Enabled = false;
				this.Parameter.MeasureField = m_comboBoxMeasureStartField.SelectedMeasureField;
				this.Parameter.MeasureStartField = string.Empty;
				this.Parameter.MeasureEndField = string.Empty;
			}
		}

		/// <summary>
		/// Only sets DefaultMeasureField on the combos; Parameter is not written here. Point events
		/// leave the end combo's default unchanged.
		/// </summary>
		private void SetDefaultMeasureField()
		{
			if (m_comboBoxEventType.SelectedEventType == EventType.LineEvent)
			{
				m_comboBoxMeasureStartField.DefaultMeasureField = "fromm";
				m_comboBoxMeasureEndField.DefaultMeasureField = "tom";
			}
			else if (m_comboBoxEventType.SelectedEventType == EventType.PointEvent)
			{
				m_comboBoxMeasureStartField.DefaultMeasureField = "pointm";
			}
		}

		/// <summary>
		/// For point events the start label switches to the measure-field text while the end label
		/// keeps the end-field text, even though the end combo is disabled.
		/// </summary>
		private void SetMeasureLabelText()
		{
			if (m_comboBoxEventType.SelectedEventType == EventType.LineEvent)
			{
				m_labelMeasureEndField.Text = LinearReferencingResources.String_Label_EndField;
				m_labelMeasureStartField.Text = LinearReferencingResources.String_Label_StartField;
			}
			else if (m_comboBoxEventType.SelectedEventType == EventType.PointEvent)
			{
				m_labelMeasureEndField.Text = LinearReferencingResources.String_Label_EndField;
				m_labelMeasureStartField.Text = LinearReferencingResources.String_Label_MeasureField;
			}
		}

		public void UpdataSOurceData()
		{
		}

		/// <summary>
		/// 移除数据集执行事物
		/// </summary>
		internal void ResetDataset(Dataset removingDataset)
		{
			// When removingDataset belongs to the selected source datasource, it is removed, and
			// the previous selection is restored if it remains; otherwise the first remaining
			// dataset is picked. In any other case, including a null argument, the list is only
			// refiltered and the old selection reapplied. ParameterChanged fires at the end only
			// when the selection saved on entry differs from Parameter.EventDataset.
			try
			{
                bool needReSetSelectDataset = true;
				Dataset selectedEventDataset = m_comboBoxEventDataset.SelectedDataset;
                if (!ReferenceEquals(removingDataset, null))
                {
                    Datasource sourceDatasource = m_comboBoxSourceDatasource.SelectedDatasource;
                    if (ReferenceEquals(sourceDatasource, removingDataset.Datasource))
                    {
                        //当删除和数据源相同时， 只移除数据集， 其当前数据集未改变；
                        needReSetSelectDataset = false;
                        var isSelectedDeleteDataset = ReferenceEquals(removingDataset, selectedEventDataset);

                        // AutoSelectActiveDataset is switched off while the list changes, and its
                        // earlier value is put back once the selection is settled.
                        bool isAutoSele = m_comboBoxEventDataset.AutoSelectActiveDataset;
                        m_comboBoxEventDataset.AutoSelectActiveDataset = false;

                        m_comboBoxEventDataset.DatasetTypes = new DatasetType[] { DatasetType.Tabular };
                        if (m_comboBoxEventDataset.Items.Count > 0)
                        {
                            m_comboBoxEventDataset.Remove(removingDataset);
                        }

                        if (m_comboBoxEventDataset.Items.Count > 0)
                        {
                            //恢复选中数据集
                            //如果被删除的不是当前选中的数据集， 则需要去选中原有曾经选中的数据集
                            if (!isSelectedDeleteDataset)
                            {
                                // The handler is detached while the old selection is restored, so
                                // restoring it neither rewrites Parameter nor raises
                                // ParameterChanged.
                                m_comboBoxEventDataset.SelectedIndexChanged -=
                                    m_comboBoxEventDataset_SelectedIndexChanged;
                                m_comboBoxEventDataset.SelectedDataset = selectedEventDataset;
                                m_comboBoxEventDataset.SelectedIndexChanged +=
                                    m_comboBoxEventDataset_SelectedIndexChanged;
                            }
                            // Also reached when the removed dataset was the selected one;
                            // selecting index 0 goes through the attached handler, which stores
                            // that dataset in Parameter.
                            if (ReferenceEquals(m_comboBoxEventDataset.SelectedDataset, null))
                            {
                                m_comboBoxEventDataset.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            // With the list empty the selection is null, so Parameter.EventDataset
                            // becomes null.
                            this.Parameter.EventDataset = m_comboBoxEventDataset.SelectedDataset as DatasetVector;
                        }

                        m_comboBoxEventDataset.AutoSelectActiveDataset = isAutoSele;
                    }
                }

                if (needReSetSelectDataset)
                {
                    // The handler is detached inside the try so that the finally block reattaches
                    // it even if refiltering or reselecting throws.
                    try
                    {
                        //事件表数据集过滤
                        m_comboBoxEventDataset.SelectedIndexChanged -=
                            m_comboBoxEventDataset_SelectedIndexChanged;
                        m_comboBoxEventDataset.DatasetTypes = new DatasetType[] { DatasetType.Tabular };
                        m_comboBoxEventDataset.SelectedDataset = selectedEventDataset;
                    }
                    finally
                    {
                        m_comboBoxEventDataset.SelectedIndexChanged +=
                            m_comboBoxEventDataset_SelectedIndexChanged;
                    }
                }

                //如果过滤不了任何数据集， 则清空数据字段， 设置无数据集前置条件
                if (ReferenceEquals(m_comboBoxEventDataset.SelectedDataset, null))
                {
                    // With no event dataset selected, the route ID and measure combos are emptied.
                    m_comboBoxRouteIDField.Items.Clear();
                    m_comboBoxMeasureEndField.Items.Clear();
                    m_comboBoxMeasureStartField.Items.Clear();
                }
				VerifyParameters();

				// Compares the selection saved on entry with Parameter. Example: removing the
				// selected A from [A, B] selects B through the handler, which sets
				// Parameter.EventDataset to B; A differs from B, so EventDataset is reported here.
				if (!ReferenceEquals(selectedEventDataset, this.Parameter.EventDataset))
				{
					SendParameterChanged(RouteEventsParameterType.EventDataset, this.Parameter.EventDataset);
				}
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

        /// <summary>
        /// Removes the dataset, then selects the first remaining item even if the previous
        /// selection survived; the field combos are cleared only when the removal left nothing
        /// selected.
        /// </summary>
        internal void RemoveDataset(Dataset removingDataset)
		{
			try
			{
				m_comboBoxEventDataset.Remove(removingDataset);
				if (ReferenceEquals(m_comboBoxEventDataset.SelectedDataset, null))
				{
					m_comboBoxRouteIDField.Items.Clear();
					m_comboBoxMeasureEndField.Items.Clear();
					m_comboBoxMeasureStartField.Items.Clear();
				}

				if (m_comboBoxEventDataset.Items.Count > 0)
				{
					m_comboBoxEventDataset.SelectedIndex = 0;
				}

				VerifyParameters();
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Raised through SendParameterChanged after each handled change, always with a null
		/// sender.
		/// </summary>
		public event RouteEventsParameterChangedHandler ParameterChanged;

		/// <summary>
		/// Disposes the designer component container before the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: one row per setting, about 26 to 28 pixels apart, with labels at x 0
		/// and combos at x 121. The event type combo starts on PointEvent, and each combo's
		/// SelectedIndexChanged is wired to its handler here.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_comboBoxEventDataset = new ComboBoxDataset();
			this.m_labelEventDataset = new UILabel();
			this.m_labelRouteIDField = new UILabel();
			this.m_labelEventType = new UILabel();
			this.m_labelMeasureStartField = new UILabel();
			this.m_labelMeasureEndField = new UILabel();
			this.m_labelSourceDatasource = new UILabel();
			this.m_comboBoxSourceDatasource = new ComboBoxDatasource();
			this.m_comboBoxMeasureEndField = new ComboBoxMeasureField();
			this.m_comboBoxMeasureStartField = new ComboBoxMeasureField();
			this.m_comboBoxRouteIDField = new ComboBoxRouteIDField();
			this.m_comboBoxEventType = new ComboBoxEventType();
			this.SuspendLayout();
			// 
			// m_comboBoxEventDataset
			// 
			this.m_comboBoxEventDataset.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_comboBoxEventDataset.BackColor = SystemColors.Control;
			this.m_comboBoxEventDataset.DrawMode = DrawMode.Normal;
			this.m_comboBoxEventDataset.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxEventDataset.FormattingEnabled = true;
			this.m_comboBoxEventDataset.IsFirstItemEmpty = false;
			this.m_comboBoxEventDataset.Location = new Point(121, 37);
			this.m_comboBoxEventDataset.Name = "m_comboBoxEventDataset";
			this.m_comboBoxEventDataset.Size = new Size(121, 22);
			this.m_comboBoxEventDataset.TabIndex = 3;
			this.m_comboBoxEventDataset.SelectedIndexChanged += new EventHandler(this.m_comboBoxEventDataset_SelectedIndexChanged);
			// 
			// m_labelEventDataset
			// 
			this.m_labelEventDataset.AutoSize = true;
			this.m_labelEventDataset.BackColor = Color.Transparent;
			this.m_labelEventDataset.Location = new Point(0, 40);
			this.m_labelEventDataset.Name = "m_labelEventDataset";
			this.m_labelEventDataset.Size = new Size(83, 12);
			this.m_labelEventDataset.TabIndex = 2;
			this.m_labelEventDataset.Text = "EventDataset:";
			// 
			// m_labelRouteIDField
			// 
			this.m_labelRouteIDField.AutoSize = true;
			this.m_labelRouteIDField.BackColor = Color.Transparent;
			this.m_labelRouteIDField.Location = new Point(0, 94);
			this.m_labelRouteIDField.Name = "m_labelRouteIDField";
			this.m_labelRouteIDField.Size = new Size(83, 12);
			this.m_labelRouteIDField.TabIndex = 6;
			this.m_labelRouteIDField.Text = "RouteIDField:";
			// 
			// m_labelEventType
			// 
			this.m_labelEventType.AutoSize = true;
			this.m_labelEventType.BackColor = Color.Transparent;
			this.m_labelEventType.Location = new Point(0, 68);
			this.m_labelEventType.Name = "m_labelEventType";
			this.m_labelEventType.Size = new Size(65, 12);
			this.m_labelEventType.TabIndex = 4;
			this.m_labelEventType.Text = "EventType:";
			// 
			// m_labelMeasureStartField
			// 
			this.m_labelMeasureStartField.AutoSize = true;
			this.m_labelMeasureStartField.BackColor = Color.Transparent;
			this.m_labelMeasureStartField.Location = new Point(0, 120);
			this.m_labelMeasureStartField.Name = "m_labelMeasureStartField";
			this.m_labelMeasureStartField.Size = new Size(113, 12);
			this.m_labelMeasureStartField.TabIndex = 8;
			this.m_labelMeasureStartField.Text = "MeasureStartField:";
			// 
			// m_labelMeasureEndField
			// 
			this.m_labelMeasureEndField.AutoSize = true;
			this.m_labelMeasureEndField.BackColor = Color.Transparent;
			this.m_labelMeasureEndField.Location = new Point(0, 146);
			this.m_labelMeasureEndField.Name = "m_labelMeasureEndField";
			this.m_labelMeasureEndField.Size = new Size(101, 12);
			this.m_labelMeasureEndField.TabIndex = 10;
			this.m_labelMeasureEndField.Text = "MeasureEndField:";
			// 
			// m_labelSourceDatasource
			// 
			this.m_labelSourceDatasource.AutoSize = true;
			this.m_labelSourceDatasource.BackColor = Color.Transparent;
			this.m_labelSourceDatasource.Location = new Point(0, 12);
			this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
			this.m_labelSourceDatasource.Size = new Size(107, 12);
			this.m_labelSourceDatasource.TabIndex = 0;
			this.m_labelSourceDatasource.Text = "SourceDatasource:";
			// 
			// m_comboBoxSourceDatasource
			// 
			this.m_comboBoxSourceDatasource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_comboBoxSourceDatasource.BackColor = SystemColors.Control;
			this.m_comboBoxSourceDatasource.DrawMode = DrawMode.Normal;
			this.m_comboBoxSourceDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxSourceDatasource.FormattingEnabled = true;
			this.m_comboBoxSourceDatasource.Location = new Point(121, 9);
			this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
			this.m_comboBoxSourceDatasource.Size = new Size(121, 22);
			this.m_comboBoxSourceDatasource.TabIndex = 1;
			this.m_comboBoxSourceDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
			// 
			// m_comboBoxMeasureEndField
			// 
			this.m_comboBoxMeasureEndField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_comboBoxMeasureEndField.BackColor = SystemColors.Control;
			this.m_comboBoxMeasureEndField.DefaultMeasureField = null;
			this.m_comboBoxMeasureEndField.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxMeasureEndField.FormattingEnabled = true;
			this.m_comboBoxMeasureEndField.Location = new Point(121, 143);
			this.m_comboBoxMeasureEndField.Name = "m_comboBoxMeasureEndField";
			this.m_comboBoxMeasureEndField.Size = new Size(121, 20);
			this.m_comboBoxMeasureEndField.SourceDataset = null;
			this.m_comboBoxMeasureEndField.TabIndex = 11;
			this.m_comboBoxMeasureEndField.SelectedIndexChanged += new EventHandler(this.m_comboBoxMeasureEndField_SelectedIndexChanged);
			// 
			// m_comboBoxMeasureStartField
			// 
			this.m_comboBoxMeasureStartField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_comboBoxMeasureStartField.BackColor = SystemColors.Control;
			this.m_comboBoxMeasureStartField.DefaultMeasureField = null;
			this.m_comboBoxMeasureStartField.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxMeasureStartField.FormattingEnabled = true;
			this.m_comboBoxMeasureStartField.Location = new Point(121, 117);
			this.m_comboBoxMeasureStartField.Name = "m_comboBoxMeasureStartField";
			this.m_comboBoxMeasureStartField.Size = new Size(121, 20);
			this.m_comboBoxMeasureStartField.SourceDataset = null;
			this.m_comboBoxMeasureStartField.TabIndex = 9;
			this.m_comboBoxMeasureStartField.SelectedIndexChanged += new EventHandler(this.m_comboBoxMeasureStartField_SelectedIndexChanged);
			// 
			// m_comboBoxRouteIDField
			// 
			this.m_comboBoxRouteIDField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_comboBoxRouteIDField.BackColor = SystemColors.Control;
			this.m_comboBoxRouteIDField.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxRouteIDField.FormattingEnabled = true;
			this.m_comboBoxRouteIDField.Location = new Point(121, 91);
			this.m_comboBoxRouteIDField.Name = "m_comboBoxRouteIDField";
			this.m_comboBoxRouteIDField.Size = new Size(121, 20);
			this.m_comboBoxRouteIDField.SourceDataset = null;
			this.m_comboBoxRouteIDField.TabIndex = 7;
			this.m_comboBoxRouteIDField.SelectedIndexChanged += new EventHandler(this.m_comboBoxRouteIDField_SelectedIndexChanged);
			// 
			// m_comboBoxEventType
			// 
			this.m_comboBoxEventType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_comboBoxEventType.BackColor = SystemColors.Control;
			this.m_comboBoxEventType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxEventType.FormattingEnabled = true;
			this.m_comboBoxEventType.Location = new Point(121, 65);
			this.m_comboBoxEventType.Name = "m_comboBoxEventType";
			this.m_comboBoxEventType.SelectedEventType = EventType.PointEvent;
			this.m_comboBoxEventType.Size = new Size(121, 20);
			this.m_comboBoxEventType.Sorted = true;
			this.m_comboBoxEventType.TabIndex = 5;
			this.m_comboBoxEventType.SelectedIndexChanged += new EventHandler(this.m_comboBoxEventType_SelectedIndexChanged);
			// 
			// _RouteEventsParameterControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.m_comboBoxMeasureEndField);
			this.Controls.Add(this.m_comboBoxMeasureStartField);
			this.Controls.Add(this.m_comboBoxRouteIDField);
			this.Controls.Add(this.m_comboBoxEventType);
			this.Controls.Add(this.m_comboBoxSourceDatasource);
			this.Controls.Add(this.m_labelSourceDatasource);
			this.Controls.Add(this.m_labelMeasureEndField);
			this.Controls.Add(this.m_labelMeasureStartField);
			this.Controls.Add(this.m_labelEventType);
			this.Controls.Add(this.m_labelRouteIDField);
			this.Controls.Add(this.m_labelEventDataset);
			this.Controls.Add(this.m_comboBoxEventDataset);
			this.Name = "_RouteEventsParameterControl";
			this.Size = new Size(250, 169);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
