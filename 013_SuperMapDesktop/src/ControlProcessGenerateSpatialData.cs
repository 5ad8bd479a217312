/*
 * Hosts the settings panel of a process-flow node that builds spatial data from a tabular event
 * table and a LineM route dataset through LinearReferencing.GenerateSpatialData. Nine
 * NodeParameter inputs mirror the panel's choices; TransferParas binds them to outputs of an
 * upstream GenerateRoutes or GenerateEventTable node, and the process manager later resolves each
 * binding with GetTransferParaByID. UpdateSourceData and the Load handler refill the combo boxes
 * from a bound value when its upstream node succeeded, and from this node's own parameter values
 * otherwise. IsReady sets each parameter's GiveUpPassOn by comparing the combo text with the
 * upstream caption and then validates the inputs. Execute reads the parameters and combo texts,
 * runs the generation and reports the outcome. The parameter fields stay null until the Process
 * setter creates them.
 */
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    partial class ControlProcessGenerateSpatialData : ControlProcessBase
    {
        /// <summary>
        /// Each NodeParameter below is created in InitializeParameters as an input of m_process and
        /// registered with the process manager; its ID is the key that TransferParas binds and that
        /// GetTransferParaByID later resolves to the upstream parameter.
        /// </summary>
        NodeParameter m_routeDatasource;//路由数据集所在数据源
        NodeParameter m_routeDataset;//路由表

        NodeParameter m_eventDatasource;//事件表数据源
        NodeParameter m_eventDataset;//事件表

        /// <summary>
        /// Used only in point-event mode; InitializeMeasureFiled reads an empty bound value here as
        /// a sign that the upstream event table is a line event table.
        /// </summary>
        NodeParameter m_messureField;//按点分割测量字段
        /// <summary>
        /// Holds the start measure field in line-event mode; in point mode the single measure field
        /// is read from the same from-measure combo instead.
        /// </summary>
        NodeParameter m_fromMField;//起始测量字段
        NodeParameter m_toMField;//终点测量字段

        /// <summary>
        /// Starts as an empty string, not null, because Execute calls ToString on its value.
        /// </summary>
        NodeParameter m_eventRouteIDField;//事件表 routeID
        NodeParameter m_sourceRouteIDField;//路由表 routeID

        /// <summary>
        /// The current result name; only error-free text from the result box is copied here, and
        /// Execute still passes it through GetAvailableDatasetName so a name taken since then gets
        /// a free variant.
        /// </summary>
        string m_resultDatasetName = string.Empty;
        /// <summary>
        /// When false, m_comboBoxRouteDataset_SelectedIndexChanged does nothing, so refilling the
        /// route list does not overwrite m_routeDataset or clear the route ID list.
        /// </summary>
        bool m_needChangeByRoute = true;
        /// <summary>
        /// When false, m_comboBoxEventTableDataset_SelectedIndexChanged does nothing;
        /// AddOrRemoveDatasets clears both flags while it rebuilds the lists.
        /// </summary>
        bool m_needChangeByEvent = true;
        ErrorProvider m_error;
        /// <summary>
        /// Set to an empty string in Initialize; IsReady calls Equals on it, so it must not be null
        /// when readiness is checked, and any non-empty text makes the node not ready.
        /// </summary>
        string m_errorMsg;

        /// <summary>
        /// 路由所属数据源
        /// </summary>
        public NodeParameter RouteDatasource
        {
            // Returns the field as is; it is null until the Process setter has run
            // InitializeParameters.
            get
            {
                return m_routeDatasource;
            }
            // Replacing the parameter here does not call AddParameter, unlike
            // InitializeParameters, and does not change any combo box.
            set
            {
                m_routeDatasource = value;
            }
        }

        /// <summary>
        /// 路由数据集
        /// </summary>
        public NodeParameter RouteDataset
        {
            get
            {
                return m_routeDataset;
            }
            set
            {
                m_routeDataset = value;
            }
        }

        /// <summary>
        /// 事件表所属数据源
        /// </summary>
        public NodeParameter EventDatasource
        {
            get
            {
                return m_eventDatasource;
            }
            set
            {
                m_eventDatasource = value;
            }
        }

        /// <summary>
        /// 事件表数据集
        /// </summary>
        public NodeParameter EventDataset
        {
            get
            {
                return m_eventDataset;
            }
            set
            {
                m_eventDataset = value;
            }
        }

        /// <summary>
        /// 按点分割测量字段
        /// </summary>
        public NodeParameter MessureField
        {
            // Read by IsReady and InitializeMeasureFiled through its ID rather than its value
            // alone.
            get
            {
                return m_messureField;
            }
            set
            {
                m_messureField = value;
            }
        }

        /// <summary>
        /// 起始测量字段
        /// </summary>
        public NodeParameter FromMField
        {
            get
            {
                return m_fromMField;
            }
            set
            {
                m_fromMField = value;
            }
        }

        /// <summary>
        /// 终点测量字段
        /// </summary>
        public NodeParameter ToMField
        {
            get
            {
                return m_toMField;
            }
            set
            {
                m_toMField = value;
            }
        }

        /// <summary>
        /// 事件表 routeID
        /// </summary>
        public NodeParameter EventRouteIDField
        {
            get
            {
                return m_eventRouteIDField;
            }
            // Assigning a new parameter changes the ID that IsReady and InitializeRouteIDFiled
            // look up, so an earlier binding keyed on the old ID is no longer found.
            set
            {
                m_eventRouteIDField = value;
            }
        }

        /// <summary>
        /// 路由表 routeID
        /// </summary>
        public NodeParameter SourceRouteIDField
        {
            get
            {
                return m_sourceRouteIDField;
            }
            set
            {
                m_sourceRouteIDField = value;
            }
        }

        #region 构造函数

        /// <summary>
        /// Order matters: InitializeComponent creates the controls, Initialize loads the datasource
        /// list and picks an initial datasource, and InitializeEventParameter then fills the event
        /// type list and reads the event dataset combo.
        /// </summary>
        public ControlProcessGenerateSpatialData()
        {
            InitializeComponent();
            Initialize();
            InitializeEventParameter();

            // Restricts the route combo to LineM datasets and the event combo to tabular datasets;
            // the generation call expects a measured line as reference and a table of events.
            m_comboBoxRouteDataset.DatasetTypes = new DatasetType[] { DatasetType.LineM };
            m_comboBoxEventTableDataset.DatasetTypes = new DatasetType[] { DatasetType.Tabular };

            // Both names start as SpatialData: m_resultDatasetName follows the current valid text,
            // while m_defaultResultName is the base from which a fresh name is derived after each
            // successful run.
            m_resultDatasetName = "SpatialData";
            m_defaultResultName = "SpatialData";
            m_TextBoxResultDataset.Text = m_resultDatasetName;
        }

        #endregion

        /// <summary>
        /// 更新可以选择的数据
        /// </summary>
        public override void UpdateSourceData()
        {
            // Auto-selection is switched off before the refill below; the datasource change
            // handler and the Load handler switch it back on when the combos are not following an
            // upstream node.
            m_comboBoxRouteDataset.AutoSelectActiveDataset = false;
            m_comboBoxEventTableDataset.AutoSelectActiveDataset = false;
            // Datasets are restored first because the two field steps afterwards select items in
            // the ID and measure combos whose SourceDataset this first step sets or clears.
            this.InitializeDsAndDt();
            InitializeRouteIDFiled();
            InitializeMeasureFiled();

            // Keeps the typed name unless it already exists in the event datasource, in which case
            // GetAvailableDatasetName supplies a free variant.
            if (m_comboBoxEventTableDatasource.SelectedDatasource != null)
            {
                m_TextBoxResultDataset.Text = m_comboBoxEventTableDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_TextBoxResultDataset.Text);
            }
        }


        /// <summary>
        /// Restores the shared datasource combo and both dataset combos from upstream bindings in
        /// three cases: only the route datasource is bound, only the event datasource is bound, or
        /// both are bound to the same datasource object. When neither is bound, or both are bound
        /// to different datasources, nothing changes here. In every branch an upstream value is
        /// used only when its node finished with State.Success; otherwise this node's own parameter
        /// value is shown instead.
        /// </summary>
        private void InitializeDsAndDt()
        {
            NodeParameter routeDsSource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_routeDatasource.ID);
            NodeParameter eventDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_eventDatasource.ID);

            // Route-only binding: the shared datasource combo and the route dataset list follow
            // the upstream datasource when that node succeeded, and this node's stored datasource
            // otherwise.
            if (routeDsSource != null && eventDatasource == null)
            {
                if (routeDsSource.ProcessNode.State == State.Success)
                {
                    m_comboBoxEventTableDatasource.SelectedDatasource = (routeDsSource.Value as Datasource);
                    m_comboBoxRouteDataset.Datasource = (routeDsSource.Value as Datasource);
                }
                else
                {
                    m_comboBoxEventTableDatasource.SelectedDatasource = (m_routeDatasource.Value as Datasource);
                    m_comboBoxRouteDataset.Datasource = (m_routeDatasource.Value as Datasource);
                }

                // If the bound upstream route dataset succeeded and has a caption,
                // SetPassOnDataset receives that caption for the LineM list; the concrete dataset
                // is selected only when this node's own m_routeDataset holds a value from a
                // successful run.
                NodeParameter routeDataset = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_routeDataset.ID);
                if (routeDataset != null && routeDataset.ProcessNode.State == State.Success && routeDataset.Caption != string.Empty)
                {
                    m_comboBoxRouteDataset.SetPassOnDataset(routeDataset.Caption, DatasetType.LineM);
                    if (m_routeDataset.Value != null && m_routeDataset.ProcessNode.State == State.Success)
                    {
                        m_comboBoxRouteDataset.SelectedDataset = (m_routeDataset.Value as DatasetVector);
                        m_comboBoxRouteDataIDField.SourceDataset = m_comboBoxRouteDataset.SelectedDataset as DatasetVector;
                    }
                    else
                    {
                        // Clearing the ID list sends InitializeRouteIDFiled down its Items.Count
                        // == 0 path, where the upstream route ID field name becomes the only item
                        // and is selected.
                        m_comboBoxRouteDataset.SelectedIndex = 0;
                        m_comboBoxRouteDataIDField.Items.Clear();
                    }
                }
                else
                {
                    // Without a usable upstream dataset the node's own stored dataset is
                    // reselected; the as cast yields null when the stored value is not a vector
                    // dataset, and the route ID combo then gets a null source.
                    m_comboBoxRouteDataset.SelectedDataset = (m_routeDataset.Value as DatasetVector);
                    m_comboBoxRouteDataIDField.SourceDataset = m_comboBoxRouteDataset.SelectedDataset as DatasetVector;
                }
            }
            else if (routeDsSource == null && eventDatasource != null)
            {
                // Event-only binding mirrors the route branch with the tabular type;
                // RemoveRelationEventTable follows each Datasource assignment so tables that
                // already carry a dynamic segmentation are dropped from the freshly assigned list.
                if (eventDatasource != null && eventDatasource.ProcessNode.State == State.Success)
                {
                    m_comboBoxEventTableDatasource.SelectedDatasource = (eventDatasource.Value as Datasource);
                    m_comboBoxEventTableDataset.Datasource = eventDatasource.Value as Datasource;

                    this.RemoveRelationEventTable();
                }
                else
                {
                    m_comboBoxEventTableDatasource.SelectedDatasource = (m_eventDatasource.Value as Datasource);
                    m_comboBoxEventTableDataset.Datasource = (m_eventDatasource.Value as Datasource);

                    this.RemoveRelationEventTable();
                }

                NodeParameter eventDataset = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_eventDataset.ID);
                // Unlike the route check, this one also guards the caption against null before
                // comparing it with the empty string.
                if (eventDataset != null && eventDataset.ProcessNode.State == State.Success && eventDataset.Caption != null && eventDataset.Caption != string.Empty)
                {
                    m_comboBoxEventTableDataset.SetPassOnDataset(eventDataset.Caption, DatasetType.Tabular);
                    if (m_eventDataset.Value != null && m_eventDataset.ProcessNode.State == State.Success)
                    {
                        m_comboBoxEventTableDataset.SelectedDataset = (m_eventDataset.Value as DatasetVector);
                        m_comboBoxEventTableIDField.SourceDataset = m_comboBoxEventTableDataset.SelectedDataset as DatasetVector;
                    }
                    else
                    {
                        // As in the route branch, clearing the event ID list lets
                        // InitializeRouteIDFiled insert the upstream field name as its only item.
                        m_comboBoxEventTableDataset.SelectedIndex = 0;
                        m_comboBoxEventTableIDField.Items.Clear();
                    }
                }
                else
                {
                    m_comboBoxEventTableDataset.SelectedDataset = (m_eventDataset.Value as DatasetVector);
                    m_comboBoxEventTableIDField.SourceDataset = m_comboBoxEventTableDataset.SelectedDataset as DatasetVector;
                }
            }
            else if (routeDsSource != null && eventDatasource != null)
            {
                // Both bound: the route steps run first and the event steps second, so when both
                // upstream nodes succeeded the shared combo ends on the event datasource, which
                // here is the same object.
                if (routeDsSource.Value == eventDatasource.Value)
                {
                    if (routeDsSource.ProcessNode.State == State.Success)
                    {
                        m_comboBoxEventTableDatasource.SelectedDatasource = (routeDsSource.Value as Datasource);
                        m_comboBoxRouteDataset.Datasource = (routeDsSource.Value as Datasource);
                    }
                    else
                    {
                        m_comboBoxEventTableDatasource.SelectedDatasource = (m_routeDatasource.Value as Datasource);
                        m_comboBoxRouteDataset.Datasource = (m_routeDatasource.Value as Datasource);
                    }

                    NodeParameter routeDataset = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_routeDataset.ID);
                    if (routeDataset != null && routeDataset.ProcessNode.State == State.Success && routeDataset.Caption != string.Empty)
                    {
                        m_comboBoxRouteDataset.SetPassOnDataset(routeDataset.Caption, DatasetType.LineM);
                        if (m_routeDataset.Value != null && m_routeDataset.ProcessNode.State == State.Success)
                        {
                            m_comboBoxRouteDataset.SelectedDataset = (m_routeDataset.Value as DatasetVector);
                            m_comboBoxRouteDataIDField.SourceDataset = m_comboBoxRouteDataset.SelectedDataset as DatasetVector;
                        }
                        else
                        {
                            m_comboBoxRouteDataset.SelectedIndex = 0;
                            m_comboBoxRouteDataIDField.Items.Clear();
                        }
                    }
                    else
                    {
                        m_comboBoxRouteDataset.SelectedDataset = (m_routeDataset.Value as DatasetVector);
                        m_comboBoxRouteDataIDField.SourceDataset = m_comboBoxRouteDataset.SelectedDataset as DatasetVector;
                    }

                    if (eventDatasource != null && eventDatasource.ProcessNode.State == State.Success)
                    {
                        m_comboBoxEventTableDatasource.SelectedDatasource = (eventDatasource.Value as Datasource);
                        m_comboBoxEventTableDataset.Datasource = eventDatasource.Value as Datasource;

                        this.RemoveRelationEventTable();
                    }
                    else
                    {
                        m_comboBoxEventTableDatasource.SelectedDatasource = (m_eventDatasource.Value as Datasource);
                        m_comboBoxEventTableDataset.Datasource = (m_eventDatasource.Value as Datasource);

                        this.RemoveRelationEventTable();
                    }

                    NodeParameter eventDataset = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_eventDataset.ID);
                    if (eventDataset != null && eventDataset.ProcessNode.State == State.Success && eventDataset.Caption != null && eventDataset.Caption != string.Empty)
                    {
                        m_comboBoxEventTableDataset.SetPassOnDataset(eventDataset.Caption, DatasetType.Tabular);
                        if (m_eventDataset.Value != null && m_eventDataset.ProcessNode.State == State.Success)
                        {
                            m_comboBoxEventTableDataset.SelectedDataset = (m_eventDataset.Value as DatasetVector);
                            m_comboBoxEventTableIDField.SourceDataset = m_comboBoxEventTableDataset.SelectedDataset as DatasetVector;
                        }
                        else
                        {
                            m_comboBoxEventTableDataset.SelectedIndex = 0;
                            m_comboBoxEventTableIDField.Items.Clear();
                        }
                    }
                    else
                    {
                        m_comboBoxEventTableDataset.SelectedDataset = (m_eventDataset.Value as DatasetVector);
                        m_comboBoxEventTableIDField.SourceDataset = m_comboBoxEventTableDataset.SelectedDataset as DatasetVector;
                    }

                }
            }
        }


        /// <summary>
        /// The first half restores the route table ID combo from the parameter bound to
        /// m_sourceRouteIDField (held in the local named eventRouteIDField); the second half
        /// restores the event table ID combo from the binding of m_eventRouteIDField (held in the
        /// local named sourceRouteIDField).
        /// </summary>
        private void InitializeRouteIDFiled()
        {
            //判断 EventTableRouteIDField 是否绑定了 ProcessPara，如果没有绑定或者绑定了但是没有值或相应的值为空则取直接之前的设定值
            //成功则 显示上一个节点获取的值； 否则，显示原来的
            //绑定了 ProcessPara 并且前一个节点执行成功，并且返回的节点值正确
            NodeParameter eventRouteIDField = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_sourceRouteIDField.ID);
            // A binding is used only when its node succeeded and its value has non-empty text. If
            // the combo is empty, the upstream name becomes its only item, is selected, and is
            // copied into m_sourceRouteIDField so Execute passes it on even before the upstream
            // dataset exists.
            if (eventRouteIDField != null && eventRouteIDField.ProcessNode.State == State.Success && (eventRouteIDField.Value != null && eventRouteIDField.Value.ToString() != string.Empty))
            {
                //如果为空则为reader重新new了一个，进行赋值
                if (m_comboBoxRouteDataIDField.Items.Count == 0)
                {
                    m_comboBoxRouteDataIDField.Items.Add(eventRouteIDField.Value.ToString());
                    m_comboBoxRouteDataIDField.SelectedIndex = 0;
                    m_sourceRouteIDField.Value = eventRouteIDField.Value;
                }

                if (m_sourceRouteIDField.Value != null)
                {
                    m_comboBoxRouteDataIDField.SelectedItem = m_sourceRouteIDField.Value;
                }
            }
            else
            {
                // Without a usable binding the combo returns to this node's stored field name,
                // which InitializeParameters seeds as an empty string and the ID combo handler
                // keeps up to date.
                m_comboBoxRouteDataIDField.SelectedItem = m_sourceRouteIDField.Value;
            }


            NodeParameter sourceRouteIDField = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_eventRouteIDField.ID);
            // Same rule for the event table: a successful upstream node with a non-empty field
            // name is required before its name is shown.
            if (sourceRouteIDField != null && sourceRouteIDField.ProcessNode.State == State.Success && (sourceRouteIDField.Value != null && sourceRouteIDField.Value.ToString() != string.Empty))
            {
                //如果为空则为reader重新new了一个， 进行赋值
                if (m_comboBoxEventTableIDField.Items.Count == 0)
                {
                    m_comboBoxEventTableIDField.Items.Add(sourceRouteIDField.Value.ToString());
                    m_comboBoxEventTableIDField.SelectedIndex = 0;
                    // Copying the upstream value keeps m_eventRouteIDField, which Execute reads
                    // through ToString, in step with the single item just added.
                    m_eventRouteIDField.Value = sourceRouteIDField.Value;
                }

                if (m_eventRouteIDField.Value != null)
                {
                    m_comboBoxEventTableIDField.SelectedItem = m_eventRouteIDField.Value;
                }
            }
            else
            {
                m_comboBoxEventTableIDField.SelectedItem = m_eventRouteIDField.Value;
            }
        }

        /// <summary>
        /// Restores the event type and measure field combos from upstream bindings. An empty string
        /// bound to m_messureField is read as a line event: the type combo moves to index 1, the
        /// line item added second in InitializeEventParameter, and the bound from and to names go
        /// to the top of their lists. A non-empty value selects the point type at index 0 and puts
        /// that name at the top of the from list. Nothing changes when m_messureField is unbound or
        /// its bound value is null.
        /// </summary>
        private void InitializeMeasureFiled()
        {
            NodeParameter messureField = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_messureField.ID);
            if (messureField != null && messureField.Value != null)
            {
                if (messureField.Value.ToString().Equals(string.Empty))
                {
                    if (m_comboBoxEventType.Items.Count > 0)
                    {
                        // The Count check guards the index; both event type items are always added
                        // together, so a non-empty list has index 1.
                        m_comboBoxEventType.SelectedIndex = 1;
                    }

                    //如果为空则为reader重新new了一个， 进行赋值
                    NodeParameter pMfield = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_fromMField.ID);
                    // The local pMfield holds the from-measure binding. Its name is inserted only
                    // when the upstream node succeeded, the name is non-empty and not already
                    // listed, so repeated refreshes do not add duplicates; Insert(0) plus
                    // SelectedIndex 0 selects it.
                    if (pMfield != null && pMfield.ProcessNode.State == State.Success && pMfield.Value != null && !pMfield.Value.ToString().Equals(string.Empty) && !m_comboBoxFromMField.Items.Contains(pMfield.Value.ToString()))
                    {
                        m_comboBoxFromMField.Items.Insert(0, pMfield.Value.ToString());
                        m_comboBoxFromMField.SelectedIndex = 0;
                    }

                    // The local fromMField holds the to-measure binding and follows the same rule
                    // for the to-measure combo.
                    NodeParameter fromMField = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_toMField.ID);
                    if (fromMField != null && fromMField.ProcessNode.State == State.Success && fromMField.Value != null && !fromMField.Value.ToString().Equals(string.Empty) && !m_comboBoxToMField.Items.Contains(fromMField.Value.ToString()))
                    {
                        m_comboBoxToMField.Items.Insert(0, fromMField.Value.ToString());
                        m_comboBoxToMField.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Index 0 is the point event; the bound single measure field then goes to the
                    // top of the from-measure combo under the same success, non-empty and
                    // not-yet-listed conditions.
                    m_comboBoxEventType.SelectedIndex = 0;
                    if (messureField != null && messureField.ProcessNode.State == State.Success && messureField.Value != null && !messureField.Value.ToString().Equals(string.Empty) && !m_comboBoxFromMField.Items.Contains(messureField.Value.ToString()))
                    {
                        m_comboBoxFromMField.Items.Insert(0, messureField.Value.ToString());
                        m_comboBoxFromMField.SelectedIndex = 0;
                    }
                }
            }
        }
        #region 参数设置

        /// <summary>
        /// 在节点开始执行环节传递参数
        /// 将前驱节点的结果参数绑定为本节点的输入参数
        /// </summary>
        /// <param name="PreProcessNode">前驱节点</param>
        public override void TransferParas(IProcess PreProcessNode)
        {
            // Binds by the predecessor's ProcessType string: GenerateRoutes supplies the route
            // datasource, dataset and route ID field, and GenerateEventTable supplies the event
            // datasource, table, route ID field and all three measure fields. Any other type
            // leaves every binding unchanged.
            if (PreProcessNode.ProcessType == "GenerateRoutes")
            {
                ControlProcessGenerateRoutes Node = PreProcessNode.ControlProcess as ControlProcessGenerateRoutes;
                if (Node != null)
                {
                    //路由数据集所在数据源
                    Application.ActiveApplication.ProcessManager.AddTransferParas(m_routeDatasource.ID, Node.ResultRouteDatasource.ID);
                    //路由数据集
                    Application.ActiveApplication.ProcessManager.AddTransferParas(m_routeDataset.ID, Node.ResultRouteDataset.ID);
                    //路由表 routeID
                    Application.ActiveApplication.ProcessManager.AddTransferParas(m_sourceRouteIDField.ID, Node.ResultRouteIDFiled.ID);
                }
                else
                {
                    // When the predecessor's control is not the expected class, the matching
                    // parameters are marked GiveUpPassOn, which IsReady treats as needing a local
                    // selection.
                    m_routeDatasource.GiveUpPassOn = true;
                    m_routeDataset.GiveUpPassOn = true;
                    m_sourceRouteIDField.GiveUpPassOn = true;
                }
            }
            else if (PreProcessNode.ProcessType == "GenerateEventTable")
            {
                ControlProcessGenerateEventTable Node = PreProcessNode.ControlProcess as ControlProcessGenerateEventTable;
                if (Node != null)
                {
                    //事件表所属数据源
                    Application.ActiveApplication.ProcessManager.AddTransferParas(m_eventDatasource.ID, Node.ResultTableDatasource.ID);
                    //事件表数据集
                    Application.ActiveApplication.ProcessManager.AddTransferParas(m_eventDataset.ID, Node.ResultTableDataset.ID);
                    //事件表 routeID
                    Application.ActiveApplication.ProcessManager.AddTransferParas(m_eventRouteIDField.ID, Node.ResultRouteIDField.ID);

                    //按点分割测量字段
                    Application.ActiveApplication.ProcessManager.AddTransferParas(m_messureField.ID, Node.ResultMessureField.ID);
                    //起始测量字段
                    Application.ActiveApplication.ProcessManager.AddTransferParas(m_fromMField.ID, Node.ResultMFrom.ID);
                    //终点测量字段
                    Application.ActiveApplication.ProcessManager.AddTransferParas(m_toMField.ID, Node.ResultMTo.ID);
                }
                else
                {
                    //事件表所属数据源
                    m_eventDatasource.GiveUpPassOn = true;
                    //事件表数据集
                    m_eventDataset.GiveUpPassOn = true;
                    //事件表 routeID
                    m_eventRouteIDField.GiveUpPassOn = true;

                    //按点分割测量字段
                    m_messureField.GiveUpPassOn = true;
                    //起始测量字段
                    m_fromMField.GiveUpPassOn = true;
                    //终点测量字段
                    m_toMField.GiveUpPassOn = true;
                }
            }
        }

        /// <summary>
        /// 节点是否可以执行
        /// </summary>
        public override bool IsReady
        {
            // Reading this property has side effects: FunctionRun is reported to UserInfoManage
            // and every parameter's GiveUpPassOn is recomputed before the checks, so the flags
            // reflect the UI as it is at the moment of the read.
            get
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.GenerateSpatialData);

                // Starts true; each failing check below sets it false, and every check runs
                // regardless of earlier failures.
                bool isReady = true;

                #region // 判断绑定的前驱节点参数是数据类型

                NodeParameter eventDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_eventDatasource.ID);
                NodeParameter routeDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_routeDatasource.ID);
                // The two datasource bindings are judged together: when both are bound, both keep
                // the pass-on only if the upstream event datasource succeeded and is the
                // datasource shown in the shared combo. When either is unbound their flags stay as
                // they were.
                if (eventDatasource != null && routeDatasource != null)
                {
                    //事件表所属数据源
                    if (eventDatasource.ProcessNode.State == State.Success && m_comboBoxEventTableDatasource.SelectedDatasource == (eventDatasource.Value as Datasource))
                    {
                        m_eventDatasource.GiveUpPassOn = false;
                        m_routeDatasource.GiveUpPassOn = false;
                    }
                    else
                    {
                        m_eventDatasource.GiveUpPassOn = true;
                        m_routeDatasource.GiveUpPassOn = true;
                    }
                }

                // 路由数据集
                NodeParameter routeDataset = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_routeDataset.ID);
                // A bound dataset or field keeps its pass-on only while the upstream node
                // succeeded and the combo text still equals the upstream caption. Example:
                // upstream caption Routes with the combo showing Routes keeps it; picking Roads
                // instead sets GiveUpPassOn true and the local choice applies.
                if (routeDataset != null && routeDataset.ProcessNode.State == State.Success && m_comboBoxRouteDataset.Text == routeDataset.Caption)
                {
                    m_routeDataset.GiveUpPassOn = false;
                }
                else
                {
                    m_routeDataset.GiveUpPassOn = true;
                }


                //事件表数据集
                NodeParameter eventDataset = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_eventDataset.ID);
                // The event table uses the same caption comparison against the text of the event
                // dataset combo.
                if (eventDataset != null && eventDataset.ProcessNode.State == State.Success && m_comboBoxEventTableDataset.Text == eventDataset.Caption)
                {
                    m_eventDataset.GiveUpPassOn = false;
                }
                else
                {
                    m_eventDataset.GiveUpPassOn = true;
                }

                //事件表 routeID
                NodeParameter eventRouteFild = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_eventRouteIDField.ID);
                // The event route ID keeps its pass-on only while the event ID combo text still
                // equals the upstream caption.
                if (eventRouteFild != null && eventRouteFild.ProcessNode.State == State.Success && m_comboBoxEventTableIDField.Text == eventRouteFild.Caption)
                {
                    m_eventRouteIDField.GiveUpPassOn = false;
                }
                else
                {
                    m_eventRouteIDField.GiveUpPassOn = true;
                }

                //事件表——测量字段
                //按点分割测量字段
                //起始测量字段
                //终点测量字段
                if (m_comboBoxEventType.Text.Equals(LinearReferencingResources.String_EventType_PointEvent))
                {
                    NodeParameter messureField = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_messureField.ID);
                    if (messureField != null && messureField.ProcessNode.State == State.Success && m_comboBoxFromMField.Text == messureField.Caption)
                    {
                        m_messureField.GiveUpPassOn = false;
                        m_fromMField.GiveUpPassOn = false;
                        m_toMField.GiveUpPassOn = false;
                    }
                    else
                    {
                        m_messureField.GiveUpPassOn = true;
                    }
                }
                else if (m_comboBoxEventType.Text.Equals(LinearReferencingResources.String_EventType_LineEvent))
                {
                    // In line mode the from and to bindings are checked separately against their
                    // own combos; a match on either also clears the flag on m_messureField.
                    NodeParameter fromMField = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_fromMField.ID);
                    if (fromMField != null && fromMField.ProcessNode.State == State.Success && m_comboBoxFromMField.Text == fromMField.Caption)
                    {
                        m_messureField.GiveUpPassOn = false;
                        m_fromMField.GiveUpPassOn = false;
                    }
                    else
                    {
                        m_fromMField.GiveUpPassOn = true;
                    }

                    NodeParameter toMField = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_toMField.ID);
                    if (toMField != null && toMField.ProcessNode.State == State.Success && m_comboBoxToMField.Text == toMField.Caption)
                    {
                        m_messureField.GiveUpPassOn = false;
                        m_toMField.GiveUpPassOn = false;
                    }
                    else
                    {
                        m_toMField.GiveUpPassOn = true;
                    }
                }

                //路由表routeID
                NodeParameter sourceRouteIDField = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_sourceRouteIDField.ID);
                // The route table ID binding is compared with the text of the route ID combo.
                if (sourceRouteIDField != null && sourceRouteIDField.ProcessNode.State == State.Success && m_comboBoxRouteDataIDField.Text == sourceRouteIDField.Caption)
                {
                    m_sourceRouteIDField.GiveUpPassOn = false;
                }
                else
                {
                    m_sourceRouteIDField.GiveUpPassOn = true;
                }

                #endregion

                #region  //判断空值或者不符合条件的值

                //如果绑定的前一节点参数中至少有一个是正确的数据源和数据集
                if (m_eventDatasource.GiveUpPassOn && m_routeDatasource.GiveUpPassOn && m_comboBoxEventTableDatasource.SelectedDatasource == null)
                {
                    isReady = false;
                }

                //获取事件类型
                if (m_comboBoxEventType.Items.Count <= 0 && m_comboBoxEventType.Text.Equals(string.Empty))
                {
                    isReady = false;
                }
                else if (m_comboBoxEventType.Text.Equals(LinearReferencingResources.String_EventType_LineEvent) && m_comboBoxToMField.Text.Equals(string.Empty))
                {
                    isReady = false;
                }

                //事件表
                if (m_eventDataset.GiveUpPassOn && m_comboBoxEventTableDataset.SelectedDataset == null)
                {
                    isReady = false;
                }

                //事件表——routeID
                if (m_eventRouteIDField.GiveUpPassOn && m_comboBoxEventTableIDField.SelectedRouteIDField == null)
                {
                    isReady = false;
                }

                //事件表—— 测量字段
                if (m_comboBoxFromMField.Text.Equals(string.Empty))
                {
                    isReady = false;
                }

                //路由数据集
                if (m_routeDataset.GiveUpPassOn && m_comboBoxRouteDataset.SelectedDataset == null)
                {
                    isReady = false;
                }

                //路由表routeID
                if (m_comboBoxRouteDataIDField.Text.Equals(string.Empty))
                {
                    isReady = false;
                }

                //结果数据集
                if (m_TextBoxResultDataset.IsError)
                {
                    isReady = false;
                }

                if (!m_errorMsg.Equals(string.Empty))
                {
                    isReady = false;
                }

                #endregion

                return isReady;
            }
        }

        #endregion

        /// <summary>
        /// 重写ProceeNode的赋值
        /// </summary>
        public override IProcess Process
        {
            // Returns the node this control belongs to.
            get
            {
                return m_process;
            }
            // Each assignment creates and registers a fresh set of nine parameters with new IDs
            // through InitializeParameters, then fills the retained-field grid for whichever event
            // table is selected at that moment.
            set
            {
                m_process = value;

                InitializeParameters();

                DatasetVector pointDataset = (m_comboBoxEventTableDataset.SelectedDataset as DatasetVector);
                if (pointDataset != null)
                {
                    UpdateRetainedEventFields(m_comboBoxEventTableDataset.SelectedDataset as DatasetVector);
                }
            }
        }

        /// <summary>
        /// 生成空间数据时更新进度条
        /// </summary>
        private void LinearReferencing_Stepped(object sender, SteppedEventArgs e)
        {
            // Forwards the percentage reported by LinearReferencing to the node's progress
            // display; it is attached only while Execute runs.
            this.RefreshProgress(e.Percent);
        }

        /// <summary>
        /// 事件表与路由数据集的数据源改变
        /// </summary>
        private void m_comboBoxEventTableDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts unless the combo now shows the datasource of a successful upstream route node.
            // Otherwise both dataset combos are pointed at the new datasource with auto-selection
            // on, both datasource parameters take it as their value, and field combos lose their
            // source when no dataset ends up selected.
            NodeParameter routeDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_routeDatasource.ID);
            if (routeDatasource == null || routeDatasource.ProcessNode.State != State.Success || m_comboBoxEventTableDatasource.SelectedDatasource != (routeDatasource.Value as Datasource))
            {
                m_comboBoxRouteDataset.AutoSelectActiveDataset = true;
                m_comboBoxRouteDataset.Datasource = m_comboBoxEventTableDatasource.SelectedDatasource;
                m_routeDatasource.Value = m_comboBoxEventTableDatasource.SelectedDatasource;


                m_comboBoxEventTableDataset.AutoSelectActiveDataset = true;
                m_comboBoxEventTableDataset.Datasource = m_comboBoxEventTableDatasource.SelectedDatasource;
                // Reassigning the Datasource refills the event list, so tables that already carry
                // a dynamic segmentation are removed again.
                this.RemoveRelationEventTable();
                m_eventDatasource.Value = m_comboBoxEventTableDatasource.SelectedDatasource;


                if (m_comboBoxEventTableDataset.SelectedDataset == null)
                {
                    this.m_comboBoxEventTableIDField.SourceDataset = null;
                    this.m_comboBoxFromMField.SourceDataset = null;
                    this.m_comboBoxToMField.SourceDataset = null;
                }

                if (m_comboBoxRouteDataset.SelectedDataset == null)
                {
                    this.m_comboBoxRouteDataIDField.SourceDataset = null;
                }
            }

            // The result box always follows the selected datasource, so its name check runs
            // against the datasource where the output will be written.
            m_TextBoxResultDataset.Datasoruce = m_comboBoxEventTableDatasource.SelectedDatasource;
        }
 
        /// <summary>
        /// 事件表切换
        /// </summary>
        private void m_comboBoxEventTableDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while m_needChangeByEvent is false. Stores the chosen table in
            // m_eventDataset, rebuilds the ID, error-info and offset lists from its fields, points
            // both measure combos at it and refreshes the retained-field grid. Any exception is
            // swallowed, which can leave the lists partly rebuilt.
            try
            {
                if (m_needChangeByEvent)
                {
                    m_eventDataset.Value = m_comboBoxEventTableDataset.SelectedDataset;

                    // Both lists are cleared even when no vector dataset is selected; the else
                    // branch then restores the ID field from its binding.
                    m_comboBoxEventTableIDField.Items.Clear();
                    m_comboBoxErrorInfoField.Items.Clear();

                    DatasetVector pointDataset = (m_comboBoxEventTableDataset.SelectedDataset as DatasetVector);
                    if (pointDataset != null)
                    {
                        m_comboBoxEventTableIDField.SourceDataset = pointDataset;

                        // Error-info choices: a blank entry, then a name that
                        // GetAvailableFieldName derives from Error, then every existing WText,
                        // Text or Char field of the table.
                        m_comboBoxErrorInfoField.Items.Add("");
                        m_comboBoxErrorInfoField.Items.Add(pointDataset.GetAvailableFieldName("Error"));

                        foreach (SuperMap.Data.FieldInfo field in pointDataset.FieldInfos)
                        {
                            if (field.Type == FieldType.WText || field.Type == FieldType.Text || field.Type == FieldType.Char)
                            {
                                m_comboBoxErrorInfoField.Items.Add(field.Name);
                            }
                        }

                        DatasetVector dataset = (m_comboBoxEventTableDataset.SelectedDataset as DatasetVector);

                        m_comboBoxOffsetField.Items.Clear();
                        if (dataset != null)
                        {
                            // Offset choices: a blank entry first, so no offset is used by
                            // default, then only non-system numeric fields (16, 32 and 64-bit
                            // integers, single and double).
                            m_comboBoxOffsetField.Items.Add("");
                            foreach (SuperMap.Data.FieldInfo field in dataset.FieldInfos)
                            {
                                if (!field.IsSystemField)
                                {
                                    if (field.Type == FieldType.Int16 || field.Type == FieldType.Int32 ||
                                    field.Type == FieldType.Int64 || field.Type == FieldType.Double || field.Type == FieldType.Single)
                                    {
                                        m_comboBoxOffsetField.Items.Add(field.Name);
                                    }
                                }
                            }
                        }


                        m_comboBoxFromMField.SourceDataset = dataset;
                        m_comboBoxToMField.SourceDataset = dataset;

                        // The default measure names follow the current event type: PointM in point
                        // mode, FromM and ToM otherwise.
                        if (m_comboBoxEventType.Text.Equals(LinearReferencingResources.String_EventType_PointEvent))
                        {
                            m_comboBoxFromMField.DefaultMeasureField = "PointM";
                        }
                        else
                        {
                            m_comboBoxFromMField.DefaultMeasureField = "FromM";
                            m_comboBoxToMField.DefaultMeasureField = "ToM";
                        }
                    }
                    else
                    {
                        // With no vector table selected, the ID and measure combos are restored
                        // from upstream bindings instead of from a dataset's fields.
                        InitializeRouteIDFiled();
                        InitializeMeasureFiled();
                    }

                    if (pointDataset != null)
                    {
                        UpdateRetainedEventFields(pointDataset);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 路由切换
        /// </summary>
        private void m_comboBoxRouteDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while m_needChangeByRoute is false; otherwise stores the chosen route
            // dataset and reloads the route ID combo from it.
            if (m_needChangeByRoute)
            {
                m_routeDataset.Value = (m_comboBoxRouteDataset.SelectedDataset);

                // Clearing first keeps names from the previous route dataset out of the list
                // before the new source is set.
                m_comboBoxRouteDataIDField.Items.Clear();
                m_comboBoxRouteDataIDField.SourceDataset = m_comboBoxRouteDataset.SelectedDataset as DatasetVector;
            }
        }

        //事件类型改变
        private void m_comboBoxEventType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Point mode relabels the first measure combo as the measure field, disables and
            // blanks the to-measure combo and sets PointM as its default; line mode relabels it as
            // the start field, enables the end-field combo and sets From and To as defaults.
            // Exceptions are swallowed.
            try
            {
                if (m_comboBoxEventType.Text.Equals(LinearReferencingResources.String_EventType_PointEvent))
                {
                    this.m_LabelFromMField.Text = LinearReferencingResources.String_Label_MeasureField;
                    this.m_comboBoxToMField.Enabled = false;
                    this.m_LabelToMField.Enabled = false;

                    // Blanking the text matters because Execute and IsReady read only the combo
                    // text, and in point mode neither uses the to-measure value.
                    this.m_comboBoxToMField.Text = "";

                    m_comboBoxFromMField.DefaultMeasureField = "PointM";
                }
                else
                {
                    this.m_LabelFromMField.Text = LinearReferencingResources.String_Label_StartField;
                    this.m_comboBoxToMField.Enabled = true;
                    this.m_LabelToMField.Enabled = true;

                    m_comboBoxFromMField.DefaultMeasureField = "From";
                    m_comboBoxToMField.DefaultMeasureField = "To";
                }
            }
            catch
            { }
        }

        #region 更新保留字段相关

        /// <summary>
        /// 事件表【起始测量字段】文本改变时，设置保留字段
        /// </summary>
        private void m_comboBoxFromMField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fields chosen as measure fields are left out of the retained list, so the grid is
            // rebuilt; rows start checked again, so earlier unchecks are lost.
            try
            {
                DatasetVector pointDataset = (m_comboBoxEventTableDataset.SelectedDataset as DatasetVector);
                if (pointDataset != null)
                {
                    UpdateRetainedEventFields(pointDataset);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 事件表【结束测量字段】文本改变时，设置保留字段
        /// </summary>
        private void m_comboBoxToMField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change of the end measure field also changes which fields the retained grid leaves
            // out in line mode.
            try
            {
                DatasetVector pointDataset = (m_comboBoxEventTableDataset.SelectedDataset as DatasetVector);
                if (pointDataset != null)
                {
                    UpdateRetainedEventFields(pointDataset);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 事件表【容错信息字段】文本改变时，设置保留字段
        /// </summary>
        private void m_comboBoxErrorInfoField_TextChanged(object sender, EventArgs e)
        {
            // Runs on text change rather than selection, so typed text also rebuilds the grid; the
            // chosen error-info field is left out of the retained list.
            try
            {
                DatasetVector pointDataset = (m_comboBoxEventTableDataset.SelectedDataset as DatasetVector);
                if (pointDataset != null)
                {
                    UpdateRetainedEventFields(pointDataset);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        //TextChanged事件
        private void m_TextBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            // Only error-free text is stored. m_defaultResultName changes only while the box has
            // focus, so names set by code, such as GetAvailableDatasetName results, do not become
            // the base. Example: the user types Roads_Spatial; after a successful run the box gets
            // a free name derived from Roads_Spatial.
            try
            {
                if (!m_TextBoxResultDataset.IsError)
                {
                    m_resultDatasetName = m_TextBoxResultDataset.Text;
                }

                if (m_TextBoxResultDataset.Focused && !m_TextBoxResultDataset.IsError)
                {
                    m_defaultResultName = m_TextBoxResultDataset.Text;
                }
            }
            catch
            {
            }
        }

        //切换事件表routeID时更新保留字段
        private void m_comboBoxEventTableIDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the event route ID field for Execute, then rebuilds the grid because the ID
            // field is excluded from the retained list.
            m_eventRouteIDField.Value = m_comboBoxEventTableIDField.SelectedRouteIDField;

            DatasetVector pointDataset = (m_comboBoxEventTableDataset.SelectedDataset as DatasetVector);
            if (pointDataset != null)
            {
                UpdateRetainedEventFields(pointDataset);
            }
        }

        //切换路由数据routeID
        private void m_comboBoxRouteDataIDField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the route table ID field that Execute passes as RouteIDField.
            m_sourceRouteIDField.Value = m_comboBoxRouteDataIDField.SelectedRouteIDField;
        }

        /// <summary>
        /// 窗体load
        /// </summary>
        private void _FormGenerateSpatialData_Load(object sender, EventArgs e)
        {
            // Keeps auto-selection off on each dataset combo only while the shared combo shows the
            // datasource of a successful upstream node, so reassigning the Datasource keeps the
            // passed-on choice. Both combos are then reassigned from the shared datasource, the
            // result name is made unique, and the retained-field grid is filled.
            NodeParameter routeDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(RouteDatasource.ID);
            if (routeDatasource != null && routeDatasource.ProcessNode.State == State.Success && m_comboBoxEventTableDatasource.SelectedDatasource == (routeDatasource.Value as Datasource))
            {
                m_comboBoxRouteDataset.AutoSelectActiveDataset = false;
            }
            else
            {
                m_comboBoxRouteDataset.AutoSelectActiveDataset = true;
            }
            m_comboBoxRouteDataset.Datasource = m_comboBoxEventTableDatasource.SelectedDatasource;

            NodeParameter eventDatasource = Application.ActiveApplication.ProcessManager.GetTransferParaByID(EventDatasource.ID);
            if (eventDatasource != null && eventDatasource.ProcessNode.State == State.Success && m_comboBoxEventTableDatasource.SelectedDatasource == (eventDatasource.Value as Datasource))
            {
                m_comboBoxEventTableDataset.AutoSelectActiveDataset = false;
            }
            else
            {
                m_comboBoxEventTableDataset.AutoSelectActiveDataset = true;
            }
            m_comboBoxEventTableDataset.Datasource = m_comboBoxEventTableDatasource.SelectedDatasource;
            this.RemoveRelationEventTable();

            if (m_comboBoxEventTableDatasource.SelectedDatasource != null)
            {
                // With a datasource selected the stored name is replaced by a free variant;
                // without one the stored name is shown unchanged.
                m_TextBoxResultDataset.Text = m_comboBoxEventTableDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_resultDatasetName);
            }
            else
            {
                m_TextBoxResultDataset.Text = m_resultDatasetName;
            }

            DatasetVector pointDataset = (m_comboBoxEventTableDataset.SelectedDataset as DatasetVector);
            if (pointDataset != null)
            {
                UpdateRetainedEventFields(pointDataset);
            }
        }

        #region 初始化

        /// <summary>
        /// Runs from the constructor before any parameter exists; SetSupportedEngineTypes also
        /// picks the initial datasource here.
        /// </summary>
        private void Initialize()
        {
            // Stores the designer size in the base class field m_originalControlSize.
            m_originalControlSize = this.Size;

            this.InitializeTitleAndLabel();
            SetSupportedEngineTypes();

            m_error = new ErrorProvider();
            // Starts empty, which is the value IsReady needs to pass its last check.
            m_errorMsg = string.Empty;
        }


        /// <summary>
        /// 设置节点参数
        /// </summary>
        private void InitializeParameters()
        {
            // Each parameter gets a fresh ID from AvailableParaID, is marked as an input of
            // m_process, gets its ParameterType and is registered with AddParameter. Both
            // datasource parameters start with the datasource now selected in the shared combo;
            // dataset and measure parameters start without a value; both route ID parameters start
            // as empty strings.
            m_TextBoxResultDataset.Datasoruce = m_comboBoxEventTableDatasource.SelectedDatasource;

            //路由数据集所在数据源
            m_routeDatasource = new NodeParameter(m_processContainer.AvailableParaID);
            m_routeDatasource.IsInput = true;
            m_routeDatasource.ProcessNode = m_process;
            m_routeDatasource.Type = ParameterType.Datasource;
            m_routeDatasource.Value = m_comboBoxEventTableDatasource.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(m_routeDatasource);

            //事件表所属数据源
            m_eventDatasource = new NodeParameter(m_processContainer.AvailableParaID);
            m_eventDatasource.IsInput = true;
            m_eventDatasource.ProcessNode = m_process;
            m_eventDatasource.Type = ParameterType.Datasource;
            m_eventDatasource.Value = m_comboBoxEventTableDatasource.SelectedDatasource;
            Application.ActiveApplication.ProcessManager.AddParameter(m_eventDatasource);

            //路由数据集
            m_routeDataset = new NodeParameter(m_processContainer.AvailableParaID);
            m_routeDataset.IsInput = true;
            m_routeDataset.ProcessNode = m_process;
            m_routeDataset.Type = ParameterType.Dataset;
            Application.ActiveApplication.ProcessManager.AddParameter(m_routeDataset);

            //事件表数据集
            m_eventDataset = new NodeParameter(m_processContainer.AvailableParaID);
            m_eventDataset.IsInput = true;
            m_eventDataset.ProcessNode = m_process;
            m_eventDataset.Type = ParameterType.Dataset;
            Application.ActiveApplication.ProcessManager.AddParameter(m_eventDataset);

            //按点分割测量字段
            m_messureField = new NodeParameter(m_processContainer.AvailableParaID);
            m_messureField.IsInput = true;
            m_messureField.ProcessNode = m_process;
            m_messureField.Type = ParameterType.Field;
            Application.ActiveApplication.ProcessManager.AddParameter(m_messureField);

            //起始测量字段
            m_fromMField = new NodeParameter(m_processContainer.AvailableParaID);
            m_fromMField.IsInput = true;
            m_fromMField.ProcessNode = m_process;
            m_fromMField.Type = ParameterType.Field;
            Application.ActiveApplication.ProcessManager.AddParameter(m_fromMField);

            //终点测量字段
            m_toMField = new NodeParameter(m_processContainer.AvailableParaID);
            m_toMField.IsInput = true;
            m_toMField.ProcessNode = m_process;
            m_toMField.Type = ParameterType.Field;
            Application.ActiveApplication.ProcessManager.AddParameter(m_toMField);

            //事件表 routeID
            m_eventRouteIDField = new NodeParameter(m_processContainer.AvailableParaID);
            m_eventRouteIDField.IsInput = true;
            m_eventRouteIDField.ProcessNode = m_process;
            m_eventRouteIDField.Type = ParameterType.Field;
            // An empty string rather than null, because Execute calls ToString on the value and
            // InitializeRouteIDFiled shows it when no binding applies.
            m_eventRouteIDField.Value = "";
            Application.ActiveApplication.ProcessManager.AddParameter(m_eventRouteIDField);

            //路由表 routeID
            m_sourceRouteIDField = new NodeParameter(m_processContainer.AvailableParaID);
            m_sourceRouteIDField.IsInput = true;
            m_sourceRouteIDField.ProcessNode = m_process;
            m_sourceRouteIDField.Type = ParameterType.Field;
            m_sourceRouteIDField.Value = "";
            Application.ActiveApplication.ProcessManager.AddParameter(m_sourceRouteIDField);
        }

        /// <summary>
        /// 执行
        /// </summary>
        protected override void Execute()
        {
            // Builds a GenerateSpatialDataParameter from the parameters and combo texts, runs the
            // generation unless the event table already has a dynamic segmentation, and sets the
            // node state, output messages and next default name. The finally block always detaches
            // the progress handler and sets progress to 100.
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.GenerateSpatialData);

            string msg = string.Empty;
            GenerateSpatialDataParameter param = null;

            try
            {
                // Attached here and detached in finally with a new delegate over the same method,
                // which C# treats as equal, so progress reaches this node only while it runs.
                LinearReferencing.Stepped += new SteppedEventHandler(LinearReferencing_Stepped);

                // Route and event datasets come from the local selection or the upstream binding;
                // the result is always written to the datasource shown in the shared combo.
                DatasetVector datasetRoute = GetRouteDataset();
                Datasource resultDatasource = m_comboBoxEventTableDatasource.SelectedDatasource;
                DatasetVector datasetEvent = GetEventDataset();

                param = new GenerateSpatialDataParameter();
                param.EventTable = datasetEvent;//事件表
                // ToString needs a non-null value, which InitializeParameters ensures by seeding
                // both route ID parameters with empty strings.
                param.EventRouteIDField = m_eventRouteIDField.Value.ToString();//事件表 routeID

                param.ReferenceLineM = datasetRoute;//参考线
                param.RouteIDField = m_sourceRouteIDField.Value.ToString();//路由 routeID

                // Point mode passes one measure field; line mode passes start and end fields, both
                // read as combo text.
                if (m_comboBoxEventType.Text.Equals(LinearReferencingResources.String_EventType_PointEvent))
                {
                    param.MeasureField = m_comboBoxFromMField.Text;//按点分割测量字段
                }
                else
                {
                    param.MeasureStartField = m_comboBoxFromMField.Text;//起始测量字段
                    param.MeasureEndField = m_comboBoxToMField.Text;//结束测量字段
                }

                // Both values are taken as combo text, so the blank first entry passes an empty
                // string.
                param.ErrorInfoField = m_comboBoxErrorInfoField.Text;//容错字段

                param.MeasureOffsetField = m_comboBoxOffsetField.Text;//偏移字段
                // The name is made unique again at run time, so a dataset created since the text
                // box was last checked does not clash.
                param.OutputDatasetName = resultDatasource.Datasets.GetAvailableDatasetName(m_resultDatasetName);//结果数据集
                param.RetainedFields = GetRetainedFields();//保留字段
                DatasetVector spatialData = null;

                // When the table already has a dynamic segmentation, generation is skipped and
                // spatialData stays null, so the run is marked failed below.
                if (DynamicSegmentManager.GetDynamicSegmentInfos(param.EventTable).Length > 0)
                {
                    //如果此事件表已生成了动态分段,则不再生成
                    msg = LinearReferencingResources.String_SpatialDataExsit;
                }
                else
                {
                    if (datasetEvent.IsOpen)
                    {
                        //先关闭打开的event表，才可以进行生成动态数据的操作
                        datasetEvent.Close();
                    }
                    spatialData = LinearReferencing.GenerateSpatialData(param);
                }

                // On success the workspace tree is refreshed for the result datasource and the
                // text box gets a free name derived from m_defaultResultName for the next run.
                if (spatialData != null)
                {
                    m_process.State = State.Success;
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(resultDatasource);
                    msg = string.Format(LinearReferencingResources.String_GenerateSpatialDataSuccess, param.EventTable.Name, param.OutputDatasetName);
                    Application.ActiveApplication.Output.Output(msg, InfoType.Information);
                    //生成成功后，下一个默认名称
                    m_TextBoxResultDataset.Text = m_comboBoxEventTableDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_defaultResultName);

                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.GenerateSpatialData);
                }
                else
                {
                    // On failure the formatted message is appended to ErrorText, so messages from
                    // several failed runs accumulate.
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.GenerateSpatialData);
                    m_process.State = State.Fail;
                    msg = string.Format(LinearReferencingResources.String_GenerateSpatialDataFailed, m_comboBoxEventTableDataset.Text, param.OutputDatasetName);
                    Application.ActiveApplication.Output.Output(msg, InfoType.Information);
                    m_process.ErrorText = m_process.ErrorText + msg;
                }
            }
            catch (Exception ex)
            {
                // Exception details go to the output; the formatted failure message is appended to
                // ErrorText together with the exception text in full-width brackets.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.GenerateSpatialData);
                m_process.State = State.Fail;
                msg = string.Format(LinearReferencingResources.String_GenerateSpatialDataFailed, m_comboBoxEventTableDataset.Text, param.OutputDatasetName);
                m_process.ErrorText = m_process.ErrorText + msg + "（" + ex.Message + "）";
                Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Information);
            }
            finally
            {
                // Runs on success, failure and exception alike: the cursor is reset, the progress
                // handler removed, progress forced to 100 and the container redrawn.
                this.Cursor = Cursors.Default;
                LinearReferencing.Stepped -= new SteppedEventHandler(LinearReferencing_Stepped);
                m_process.ProgressValue = 100;
                m_processContainer.Invalidate();
            }
        }

        /// <summary>
        /// Collects the names of checked rows in grid order; the grid holds only the fields
        /// UpdateRetainedEventFields left in. Example: rows A checked, B unchecked, C checked give
        /// A and C. On an exception the error is logged and the names gathered so far are returned.
        /// </summary>
        private string[] GetRetainedFields()
        {
            List<string> retainedFields = new List<string>();
            try
            {
                if (m_dataGridViewRetainedFields.RowCount > 0)
                {
                    for (int i = 0; i < m_dataGridViewRetainedFields.RowCount; i++)
                    {
                        if ((m_dataGridViewRetainedFields[m_columnIsRetained.Index, i] as DataGridViewCheckBoxImageAndTextCell).Checked)
                        {
                            retainedFields.Add(m_dataGridViewRetainedFields[m_columnFieldName.Index, i].Value.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return retainedFields.ToArray();
        }

        /// <summary>
        /// 获取路由数据集
        /// </summary>
        private DatasetVector GetRouteDataset()
        {
            // With a route selected in the combo, the dataset is taken from m_routeDataset, which
            // the route handler keeps in step with the combo. Otherwise the upstream binding is
            // used if it is a Dataset-type parameter with a value; null is returned when neither
            // applies.
            DatasetVector originalDataset = null;
            if (m_comboBoxRouteDataset.SelectedDataset != null)
            {
                originalDataset = m_routeDataset.Value as DatasetVector;
            }
            else
            {
                NodeParameter originalDatasetPara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_routeDataset.ID);
                if (originalDatasetPara != null && originalDatasetPara.Type == ParameterType.Dataset && originalDatasetPara.Value != null)
                {
                    originalDataset = originalDatasetPara.Value as DatasetVector;
                }
            }
            return originalDataset;
        }

        /// <summary>
        /// 获取事件数据集
        /// </summary>
        private DatasetVector GetEventDataset()
        {
            // Unlike GetRouteDataset, this checks m_eventDataset.Value rather than the combo, and
            // falls back to the upstream binding only when that value is null.
            DatasetVector eventDataset = null;
            if (m_eventDataset.Value != null)
            {
                eventDataset = m_eventDataset.Value as DatasetVector;
            }
            else
            {
                NodeParameter eventDatasetPara = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_eventDataset.ID);
                if (eventDatasetPara != null && eventDatasetPara.Type == ParameterType.Dataset && eventDatasetPara.Value != null)
                {
                    eventDataset = eventDatasetPara.Value as DatasetVector;
                }
            }

            return eventDataset;
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with localized resources; the first measure
        /// label starts as the measure field, matching point mode, which InitializeEventParameter
        /// selects.
        /// </summary>
        private void InitializeTitleAndLabel()
        {
            this.Text = LinearReferencingResources.String_Form_GenerateSpatialData;
            this.m_GroupBoxEventTable.Text = LinearReferencingResources.String_GroupBox_EventTableData;
            this.m_LabelEventTableDatasource.Text = Resources.String_Label_Datasource;
            this.m_LabelEventTableDataset.Text = LinearReferencingResources.String_Lable_EventTable;
            this.m_LabelEventTableIDField.Text = LinearReferencingResources.String_Label_RouteIDField;
            this.m_GroupBoxRouteData.Text = LinearReferencingResources.String_GroupBox_RouteData;
            this.m_LabelRouteDataset.Text = LinearReferencingResources.String_Lable_RouteDataset;
            this.m_LabelRouteDataIDField.Text = LinearReferencingResources.String_Label_RouteIDField;
            this.m_LabelErrorInfoField.Text = LinearReferencingResources.String_Label_ErrorInfoField;
            this.m_LabelEventType.Text = LinearReferencingResources.String_Lable_EventType;
            this.m_LabelFromMField.Text = LinearReferencingResources.String_Label_MeasureField;
            this.m_LabelToMField.Text = LinearReferencingResources.String_Label_EndField;
            this.m_LabelOffsetField.Text = LinearReferencingResources.String_Label_OffsetField;
            this.m_GroupBoxResultData.Text = Resources.String_GroupBox_ResultData;
            this.m_LabelResultDataset.Text = Resources.String_Label_Dataset;

            this.m_labelRetainedFields.Text = LinearReferencingResources.String_EventTableRetainedField;
            this.m_columnFieldName.HeaderText = Resources.String_ColumnHeader_FieldName;
            this.m_columnFieldType.HeaderText = Resources.String_ColumnHeader_FieldType;
            // Overrides the designer setting so the retained column gets a header check box, which
            // UpdateRetainedEventFields checks whenever rows exist.
            this.m_columnIsRetained.HaveHeaderCheckBox = true;
            this.m_columnIsRetained.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// 设置控件支持的数据源类型
        /// </summary>
        private void SetSupportedEngineTypes()
        {
            // Allows every EngineType value. The change handler is detached while EnginTypes is
            // assigned so refilling the list does not run it, then reattached before the first
            // selection, so picking the first active datasource, or else the first item, does run
            // it.
            try
            {
                Array engineTypes = Enum.GetValues(typeof(EngineType));
                if (engineTypes != null)
                {
                    List<EngineType> types = new List<EngineType>();
                    foreach (object engineType in engineTypes)
                    {
                        types.Add((EngineType)engineType);
                    }

                    m_comboBoxEventTableDatasource.SelectedIndexChanged -= new EventHandler(m_comboBoxEventTableDatasource_SelectedIndexChanged);
                    m_comboBoxEventTableDatasource.EnginTypes = types.ToArray();
                    m_comboBoxEventTableDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxEventTableDatasource_SelectedIndexChanged);

                    // No selection is made when the list is empty; the shared combo then has no
                    // datasource and IsReady fails unless a binding supplies one.
                    if (m_comboBoxEventTableDatasource.Items.Count > 0)
                    {
                        if (Application.ActiveDatasources.Length > 0)
                        {
                            m_comboBoxEventTableDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                        }
                        else
                        {
                            m_comboBoxEventTableDatasource.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化事件类型参数
        /// </summary>
        private void InitializeEventParameter()
        {
            // The item order is fixed: index 0 is the point event and index 1 the line event,
            // which InitializeMeasureFiled and UpdateRetainedEventFields rely on. Selecting index
            // 0 runs the event type handler. Exceptions are swallowed.
            try
            {
                m_comboBoxEventType.Items.Clear();
                m_comboBoxEventType.Items.Add(LinearReferencingResources.String_EventType_PointEvent);
                m_comboBoxEventType.Items.Add(LinearReferencingResources.String_EventType_LineEvent);
                m_comboBoxEventType.SelectedIndex = 0;

                // At this point the event combo may not have a selection yet, in which case both
                // measure combos get a null source.
                DatasetVector mouPointDataset = (m_comboBoxEventTableDataset.SelectedDataset as DatasetVector);
                m_comboBoxFromMField.SourceDataset = mouPointDataset;
                m_comboBoxToMField.SourceDataset = mouPointDataset;
                this.m_comboBoxFromMField.DefaultMeasureField = "PointM";
                this.m_comboBoxToMField.Text = "ToM";

                // Here the offset list takes every field of the dataset; the event dataset handler
                // later rebuilds it with numeric non-system fields only.
                this.m_comboBoxOffsetField.Items.Clear();
                if (mouPointDataset != null)
                {
                    this.m_comboBoxOffsetField.Items.Add("");//添加空白
                    foreach (SuperMap.Data.FieldInfo field in mouPointDataset.FieldInfos)
                    {
                        this.m_comboBoxOffsetField.Items.Add(field.Name);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 初始化路由id
        /// </summary>
        private void InitializeRouteIDFiled(FieldType fType)
        {
            // Lists every field name of the selected route dataset in the route ID combo and
            // selects the first; if the list is empty, SelectedIndex = 0 throws
            // ArgumentOutOfRangeException, which the empty catch absorbs.
            try
            {
                this.m_comboBoxRouteDataIDField.Items.Clear();
                DatasetVector routeDataset = (m_comboBoxRouteDataset.SelectedDataset as DatasetVector);
                if (routeDataset != null)
                {
                    foreach (FieldInfo field in routeDataset.FieldInfos)
                    {
                        this.m_comboBoxRouteDataIDField.Items.Add(field.Name);
                    }
                    this.m_comboBoxRouteDataIDField.SelectedIndex = 0;
                }
            }
            catch
            { }
        }
        #endregion

        #region 更新保留字段相关

        /// <summary>
        /// 更新保留字段
        /// </summary>
        /// <param name="datasetEvent">事件表</param>
        private void UpdateRetainedEventFields(DatasetVector datasetEvent)
        {
            // Rebuilds the grid from scratch: every non-system field is listed except the event
            // route ID, from-measure, offset and error-info fields, and in line mode (type index
            // 1) also the to-measure field. Example: user fields RouteID, FromM, ToM, Name with
            // those choices in line mode give one row, Name; point mode would list ToM and Name.
            try
            {
                m_dataGridViewRetainedFields.Rows.Clear();
                // A table without fields leaves the grid empty and the header box unchanged.
                if (datasetEvent.FieldCount > 0)
                {
                    string eventIdField = m_comboBoxEventTableIDField.SelectedRouteIDField;
                    string fromMField = m_comboBoxFromMField.SelectedMeasureField;
                    string toMField = m_comboBoxToMField.SelectedMeasureField;
                    string offsetfield = this.m_comboBoxOffsetField.Text;
                    string errId = this.m_comboBoxErrorInfoField.Text;

                    bool isToM = m_comboBoxEventType.SelectedIndex == 1;
                    bool bIsRemain;

                    foreach (SuperMap.Data.FieldInfo field in datasetEvent.FieldInfos)
                    {
                        if (!field.IsSystemField && !field.Name.Equals(eventIdField) && !field.Name.Equals(fromMField) && !field.Name.Equals(offsetfield) && !field.Name.Equals(errId))
                        {
                            bIsRemain = true;
                            if (isToM && field.Name.Equals(toMField))
                            {
                                bIsRemain = false;
                            }

                            if (bIsRemain)
                            {
                                AddDataGridViewRow(field);
                            }
                        }
                    }

                    // Every added row starts checked, so the header box is checked to match
                    // whenever at least one row exists.
                    if (m_dataGridViewRetainedFields.RowCount > 0)
                    {
                        m_columnIsRetained.CheckBoxHeaderCell.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加保留字段到DataGridView
        /// </summary>
        /// <param name="field">字段</param>
        private void AddDataGridViewRow(FieldInfo field)
        {
            try
            {
                // Each new row starts checked and shows the field name plus its display type name
                // from FieldTypeWrap; a failure is logged and can leave a partly filled row.
                int rowIndex = m_dataGridViewRetainedFields.Rows.Add();
                (m_dataGridViewRetainedFields[m_columnIsRetained.Index, rowIndex] as DataGridViewCheckBoxImageAndTextCell).Checked = true;
                m_dataGridViewRetainedFields[m_columnFieldName.Index, rowIndex].Value = field.Name;
                m_dataGridViewRetainedFields[m_columnFieldType.Index, rowIndex].Value = CommonToolkit.FieldTypeWrap.GetFieldTypeName(field.Type);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据数据集判断该数据集是否已经创建了动态分段
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        private bool WithinDynamicRelation(DatasetVector dataset)
        {
            // Returns true when DynamicSegmentManager reports at least one segmentation for the
            // dataset; a failing lookup is swallowed and gives false.
            bool isWithin = false;
            try
            {
                DynamicSegmentInfo[] infos = DynamicSegmentManager.GetDynamicSegmentInfos(dataset);
                if (infos.Length > 0)
                {
                    isWithin = true;
                }
            }
            catch
            {
            }

            return isWithin;
        }
        #endregion

        #region 添加移除数据源或数据集

        /// <summary>
        /// 添加或者移除数据源
        /// </summary>
        /// <param name="datasource">数据源</param>
        /// <param name="isAdd">是否是添加数据源</param>
        protected override void AddOrRemoveDatasource(SuperMap.Data.Datasource datasource, bool isAdd)
        {
            // Added datasources join the list only when their engine type is allowed. For a
            // removal of the selected datasource, both dataset combos, both dataset parameters and
            // the result box lose their source, and a Success state drops back to Start so the
            // node has to run again; the datasource is then removed from the list.
            if (isAdd)
            {
                if (datasource != null && IsEngineTypeContained(this.m_comboBoxEventTableDatasource.EnginTypes, datasource.EngineType))
                {
                    this.m_comboBoxEventTableDatasource.Add(datasource);
                }
            }
            else
            {
                if (this.m_comboBoxEventTableDatasource.SelectedDatasource == datasource)
                {
                    this.m_comboBoxRouteDataset.Datasource = null;
                    this.m_routeDataset.Value = null;
                    this.m_comboBoxEventTableDataset.DataSource = null;
                    this.m_eventDataset.Value = null;
                    this.m_TextBoxResultDataset.Datasoruce = null;

                    this.Process.State = this.Process.State == State.Success ? State.Start : this.Process.State;
                }

                this.m_comboBoxEventTableDatasource.Remove(datasource);
            }

        }

        /// <summary>
        /// 添加或者移除数据集
        /// </summary>
        /// <param name="datasetName"></param>
        /// <param name="isAdd"></param>
        protected override void AddOrRemoveDatasets(string datasetName, bool isAdd)
        {
            // Keeps the dataset lists in step when a dataset is created or deleted in the selected
            // datasource. A route list bound to a successful upstream node is reassigned and
            // reselected; otherwise an added LineM dataset is appended or a removed one dropped by
            // name. The event list is always reassigned and its stored table reselected, then the
            // result name is recomputed.
            try
            {
                // Both flags suppress the dataset combo SelectedIndexChanged handlers while the
                // lists are rebuilt. Otherwise each refill would overwrite m_routeDataset and
                // m_eventDataset and clear the ID field lists. They are reset in the finally
                // block, so an exception does not leave them false.
                m_needChangeByRoute = false;
                m_needChangeByEvent = false;

                NodeParameter routeDataset = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_routeDataset.ID);
                // The same success and non-empty caption test as in InitializeDsAndDt decides
                // whether the route list follows the upstream node.
                if (routeDataset != null && routeDataset.ProcessNode.State == State.Success && routeDataset.Caption != string.Empty)
                {
                    m_comboBoxRouteDataset.AutoSelectActiveDataset = false;
                    m_comboBoxRouteDataset.Datasource = m_comboBoxEventTableDatasource.SelectedDatasource;
                    m_comboBoxRouteDataset.SetPassOnDataset(routeDataset.Caption, DatasetType.LineM);

                    if (m_routeDataset.Value != null)
                    {
                        m_comboBoxRouteDataset.SelectedDataset = (m_routeDataset.Value as DatasetVector);
                    }
                    else
                    {
                        m_comboBoxRouteDataset.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (isAdd)
                    {
                        Datasource datasource = m_comboBoxEventTableDatasource.SelectedDatasource;
                        if (datasource != null && datasource.Datasets.Contains(datasetName))
                        {
                            Dataset dataset = datasource.Datasets[datasetName];
                            // Only LineM datasets join the route list; a new tabular dataset
                            // reaches the event list through the reassignment below.
                            if (dataset.Type == DatasetType.LineM)
                            {
                                m_comboBoxRouteDataset.Add(dataset);
                            }
                        }
                    }
                    else
                    {
                        m_comboBoxRouteDataset.Remove(datasetName);
                    }
                }


                NodeParameter eventDataset = Application.ActiveApplication.ProcessManager.GetTransferParaByID(m_eventDataset.ID);
                if (eventDataset != null && eventDataset.ProcessNode.State == State.Success && eventDataset.Caption != string.Empty)
                {
                    m_comboBoxEventTableDataset.AutoSelectActiveDataset = false;
                    m_comboBoxEventTableDataset.Datasource = m_comboBoxEventTableDatasource.SelectedDatasource;

                    // RemoveRelationEventTable follows each reassignment so tables with a dynamic
                    // segmentation stay out of the event list.
                    this.RemoveRelationEventTable();

                    m_comboBoxEventTableDataset.SetPassOnDataset(eventDataset.Caption, DatasetType.Tabular);
                    if (m_eventDataset.Value != null)
                    {
                        m_comboBoxEventTableDataset.SelectedDataset = (m_eventDataset.Value as DatasetVector);
                    }
                    else
                    {

                        m_comboBoxEventTableDataset.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_comboBoxEventTableDataset.AutoSelectActiveDataset = false;
                    m_comboBoxEventTableDataset.Datasource = m_comboBoxEventTableDatasource.SelectedDatasource;

                    this.RemoveRelationEventTable();

                    if (m_eventDataset.Value != null)
                    {
                        m_comboBoxEventTableDataset.SelectedDataset = (m_eventDataset.Value as DatasetVector);
                    }
                    else
                    {
                        // With no stored event table, a newly added dataset of this name becomes
                        // the selection; after a removal the lookup result is not used for
                        // selection.
                        Dataset dataset = m_comboBoxEventTableDatasource.SelectedDatasource.Datasets[datasetName];
                        if (isAdd && dataset != null)
                        {
                            m_comboBoxEventTableDataset.SelectedDataset = dataset;
                        }
                    }
                }

                m_TextBoxResultDataset.Datasoruce = m_comboBoxEventTableDatasource.SelectedDatasource;
                // Only m_resultDatasetName gets the free variant here; the text box keeps its
                // current text until Load, UpdateSourceData or a successful run rewrites it.
                m_resultDatasetName = m_TextBoxResultDataset.Datasoruce.Datasets.GetAvailableDatasetName(m_TextBoxResultDataset.Text);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_needChangeByRoute = true;
                m_needChangeByEvent = true;
            }
        }

        /// <summary>
        /// 从事件表列表中移除已与路由建立了动态分段关系的数据集
        /// </summary>
        private void RemoveRelationEventTable()
        {
            // Scans every dataset of the event combo's current datasource and removes from the
            // event list each vector dataset for which DynamicSegmentManager reports a
            // segmentation, so it cannot be chosen; Execute checks the same condition again at run
            // time. Errors are logged and stop the scan.
            try
            {
                Datasource Datasource_Route = m_comboBoxEventTableDataset.Datasource;
                if (Datasource_Route != null)
                {
                    for (int i = 0; i < Datasource_Route.Datasets.Count; i++)
                    {
                        if (Datasource_Route.Datasets[i] is DatasetVector)
                        {
                            DatasetVector datasetVector = Datasource_Route.Datasets[i] as DatasetVector;
                            if (DynamicSegmentManager.GetDynamicSegmentInfos(datasetVector).Length > 0)
                            {
                                this.m_comboBoxEventTableDataset.Remove(datasetVector);
                            }
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Linear search of the allowed engine types; a null or empty array gives false, so no
        /// datasource is added.
        /// </summary>
        private bool IsEngineTypeContained(EngineType[] types, EngineType type)
        {
            bool contained = false;
            try
            {
                if (types != null && types.Length > 0)
                {
                    for (int i = 0; i < types.Length; i++)
                    {
                        if (types[i] == type)
                        {
                            contained = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return contained;
        }
        #endregion


    }
}
