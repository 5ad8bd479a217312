/*
 * Holds the settings for overlaying two route event tables and runs the linear-referencing overlay
 * as one process step. The input and overlay tabs each supply a RouteEventsParameter, and their
 * change events, along with the overlay type box, feed GetResultEventType. That result tells the
 * result panel whether the output holds point or line events and sets whether the zero-length
 * option can be used. IsReady blocks a run while any input shows a validation error. Execute then
 * checks for clashing field names, may ask the user whether to go on, calls OverlayRouteEvents
 * with progress passed to the base class, and records the outcome on m_process.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;
namespace SuperMap.Desktop
{
    partial class ControlProcessOverlayRouteEvents : ControlProcessBase
    {
        public ControlProcessOverlayRouteEvents()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it subscribes to and fills controls that the
            // designer code creates.
            Initialize();
        }

        public override bool IsReady
        {
            get
            {
                // Reports the function as run on every read of IsReady, before any validation.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.OverlayRouteEvents);
                bool isReady = true;
                // && binds tighter than ||, so a dataset-name error counts only while that box is
                // enabled. An error in any of the three parameter panels, or any tolerance error
                // type other than None, always makes the control not ready.
                if (m_TextBoxResultDataset.Enabled && m_TextBoxResultDataset.IsError
                    || (m_InputEventsParameter.IsError || m_OverlayEventsParameter.IsError || m_ResultEventsParameter.IsError
                    || m_TextBoxTolerance.CurrentErrorType != TextBoxNumeric.ErrorType.None))
                {
                    isReady = false;
                }
                return isReady;
            }
        }

        private void m_ComboBoxOverlayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Recomputes the result event type whenever the overlay type changes, since
                // intersect and union can give different result types for the same inputs.
                m_ResultEventsParameter.ResultEventType = GetResultEventType();
                m_CheckBoxRemoveZoreLengthEvents.Enabled = true;
                if (m_ResultEventsParameter.ResultEventType == EventType.PointEvent)
                {
                    // The zero-length option can be used only when the result is not a point
                    // event.
                    m_CheckBoxRemoveZoreLengthEvents.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the output window as a stack trace and not rethrown, so a
                // failed recompute leaves the previous result type in place.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void Execute()
        {
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.OverlayRouteEvents);
            string message = string.Empty;
            // Both names start empty so the failure messages below can still be formatted if an
            // exception is thrown before the datasets are read.
            string inputDatasetName = "";
            string overlayDatasetName = "";
            try
            {
                try
                {
                    RouteEventsParameter inputParameter = m_InputEventsParameter.Parameter;
                    inputDatasetName = inputParameter.EventDataset.Name;
                    RouteEventsParameter overlayParameter = m_OverlayEventsParameter.Parameter;
                    overlayDatasetName = overlayParameter.EventDataset.Name;
                    RouteEventsParameter resultParameter = m_ResultEventsParameter.Parameter;
                    Datasource resultDatasource = m_ComboBoxResultDatasource.SelectedDatasource;
                    // The typed name is turned into one that is free in the chosen datasource, so
                    // the dataset that gets created may be named differently from the text shown.
                    string resultDatasetName = resultDatasource.Datasets.GetAvailableDatasetName(m_TextBoxResultDataset.Text);
                    EventOverlayType overlayType = GetEventOverlayTypeByName(m_ComboBoxOverlayType.Text);

                    string warning = string.Empty;
                    // The else-if chain reports only the first table with repeated field names,
                    // checked in the order input, overlay, result.
                    if (IsFieldNameRepeated(inputParameter))
                    {
                        warning = string.Format(LinearReferencingResources.String_Warning_FieldNameRepeated, LinearReferencingResources.String_InputEventTable);
                    }
                    else if (IsFieldNameRepeated(overlayParameter))
                    {
                        warning = string.Format(LinearReferencingResources.String_Warning_FieldNameRepeated, LinearReferencingResources.String_OverlayEventTable);
                    }
                    else if (IsFieldNameRepeated(resultParameter))
                    {
                        warning = string.Format(LinearReferencingResources.String_Warning_FieldNameRepeated, LinearReferencingResources.String_ResultEventTable);
                    }

                    bool isContinue = true;
                    if (warning != string.Empty)
                    {
                        _FormMessageBox messageBox = new _FormMessageBox();
                        messageBox.IsCheckBoxVisible = false;
                        messageBox.Text = UI.CommonToolkit.GetMessageBoxTitle();
                        messageBox.Information = warning;
                        // Only a No answer cancels the run; closing the box or any other result
                        // lets the overlay go ahead.
                        if (messageBox.ShowDialog() == DialogResult.No)
                        {
                            isContinue = false;
                        }
                    }

                    if (isContinue)
                    {
                        // The Stepped event is accessed through the type name, so it is static.
                        // The finally block removes the handler again so it does not build up
                        // across runs; removing it when it was never added, as after a No answer,
                        // has no effect.
                        SuperMap.Analyst.SpatialAnalyst.LinearReferencing.Stepped += new SteppedEventHandler(LinearReferencing_Stepped);
                        DatasetVector result = SuperMap.Analyst.SpatialAnalyst.LinearReferencing.OverlayRouteEvents(inputParameter, overlayParameter, overlayType,
                            resultDatasource, resultDatasetName, resultParameter, m_TextBoxTolerance.Value,
                            m_CheckBoxKeepField.Checked, !m_CheckBoxRemoveZoreLengthEvents.Checked);
                        if (result != null)
                        {
                            m_process.State = State.Completed;
                            UI.CommonToolkit.InvokeRefreshWorkspaceTree(resultDatasource);
                            message = string.Format(LinearReferencingResources.String_OverlayEventTable_Success, inputDatasetName, overlayDatasetName);
                            Application.ActiveApplication.Output.Output(message, InfoType.Information);
                            // Proposes a new free name straight away, since the dataset just
                            // created now holds the old one.
                            m_TextBoxResultDataset.Text = m_ComboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_TextBoxResultDataset.Text);
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.OverlayRouteEvents);
                        }
                        else
                        {
                            m_process.State = State.Failed;
                            message = string.Format(LinearReferencingResources.String_OverlayEventTable_Failed, inputDatasetName, overlayDatasetName);
                            Application.ActiveApplication.Output.Output(message, InfoType.Information);
                            // Failure text is appended, so ErrorText builds up across failed runs
                            // until something else clears it.
                            m_process.ErrorText += message;
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.OverlayRouteEvents);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.OverlayRouteEvents);
                    m_process.State = State.Failed;
                    message = string.Format(LinearReferencingResources.String_OverlayEventTable_Failed, inputDatasetName, overlayDatasetName);
                    // The library's exception message follows the failure text inside full-width
                    // parentheses.
                    m_process.ErrorText = m_process.ErrorText + message + "（" + ex.Message + "）";
                    Application.ActiveApplication.Output.Output(m_process.ErrorText, InfoType.Information);
                }
            }
            finally
            {
                SuperMap.Analyst.SpatialAnalyst.LinearReferencing.Stepped -= new SteppedEventHandler(LinearReferencing_Stepped);
                // Progress is forced to 100 and the container redrawn whether the run succeeded,
                // failed, threw or was cancelled.
                m_process.ProgressValue = 100;
                m_processContainer.Draw();
            }
        }

        private void LinearReferencing_Stepped(object sender, SteppedEventArgs e)
        {
            // Passes the library's percentage straight to the base class progress display.
            base.RefreshProgress(e.Percent);
        }

        public override void UpdateSourceData()
        {
            try
            {
                // Only the input event panel is refreshed here, and any exception is swallowed
                // silently.
                m_InputEventsParameter.UpdataSOurceData();
            }
            catch
            {
            }
        }

        private void _FormOverlayRouteEvents_Load(object sender, EventArgs e)
        {
            // Repeats the constructor's Initialize on load, which resets the captions, the result
            // datasource and name, and the overlay type selection.
            Initialize();
        }

        private void m_InputEventsParameter_ParameterChanged(object sender, RouteEventsParameterEventArgs e)
        {
            // The overlay panel is reset only when the input dataset or datasource changes; other
            // parameter changes only recompute the result type.
            if (e.ParameterType == RouteEventsParameterType.EventDataset || e.ParameterType == RouteEventsParameterType.EventDatasource)
            {
                m_OverlayEventsParameter.ResetDataset(m_InputEventsParameter.Parameter.EventDataset);
            }
            m_ResultEventsParameter.ResultEventType = GetResultEventType();
            if (m_ResultEventsParameter.ResultEventType == EventType.PointEvent)
            {
                m_CheckBoxRemoveZoreLengthEvents.Enabled = false;
                return;
            }
            m_CheckBoxRemoveZoreLengthEvents.Enabled = true;
        }

        private void m_OverlayEventsParameter_ParameterChanged(object sender, RouteEventsParameterEventArgs e)
        {
            // Only a change of the overlay datasource is checked against the input table.
            if (e.ParameterType == RouteEventsParameterType.EventDatasource)
            {
                Datasource overlayDatasource = e.ParameterValue as Datasource;
                Datasource inputDatasource = null;
                if (m_InputEventsParameter.Parameter.EventDataset != null)
                {
                    inputDatasource = m_InputEventsParameter.Parameter.EventDataset.Datasource;
                }
                // The input dataset is removed from the overlay panel only when the new overlay
                // datasource is non-null and == the input dataset's datasource. With no input
                // dataset, inputDatasource stays null and nothing is removed.
                if (overlayDatasource != null && overlayDatasource == inputDatasource)
                {
                    m_OverlayEventsParameter.RemoveDataset(m_InputEventsParameter.Parameter.EventDataset);
                }
            }
            m_ResultEventsParameter.ResultEventType = GetResultEventType();
            if (m_ResultEventsParameter.ResultEventType == EventType.PointEvent)
            {
                m_CheckBoxRemoveZoreLengthEvents.Enabled = false;
                return;
            }
            m_CheckBoxRemoveZoreLengthEvents.Enabled = true;
        }

        private void m_ComboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The datasource is set first, so the following Text assignment takes place with the
            // new datasource already on the name box.
            m_TextBoxResultDataset.Datasoruce = m_ComboBoxResultDatasource.SelectedDatasource;
            m_TextBoxResultDataset.Text = m_TextBoxResultDataset.Text;
        }

        private void m_CheckBoxRemoveZoreLengthEvents_CheckedChanged(object sender, EventArgs e)
        {
            // Tolerance can be edited only while the zero-length option is checked.
            if (m_CheckBoxRemoveZoreLengthEvents.Checked)
            {
                m_TextBoxTolerance.Enabled = true;
                return;
            }
            m_TextBoxTolerance.Enabled = false;
        }

        private void m_CheckBoxRemoveZoreLengthEvents_EnabledChanged(object sender, EventArgs e)
        {
            // Both states are needed. A point result disables the checkbox, so tolerance is
            // disabled even if the box is still checked.
            if (m_CheckBoxRemoveZoreLengthEvents.Enabled && m_CheckBoxRemoveZoreLengthEvents.Checked)
            {
                m_TextBoxTolerance.Enabled = true;
                return;
            }
            m_TextBoxTolerance.Enabled = false;
        }

        private void Initialize()
        {
            // Records the control's size at setup time in a base-class field.
            m_originalControlSize = base.Size;
            m_InputEventsParameter.ParameterChanged += new RouteEventsParameterChangedHandler(m_InputEventsParameter_ParameterChanged);
            m_OverlayEventsParameter.ParameterChanged += new RouteEventsParameterChangedHandler(m_OverlayEventsParameter_ParameterChanged);
            m_ComboBoxOverlayType.SelectedIndexChanged += new EventHandler(m_ComboBoxOverlayType_SelectedIndexChanged);

            this.Text = LinearReferencingResources.String_EventTableOverlay;
            m_groupBoxOverLaySetting.Text = LinearReferencingResources.String_OverlaySetting;
            m_tabPageInputEvent.Text = LinearReferencingResources.String_InputEventTable;
            m_tabPageOverlayEvent.Text = LinearReferencingResources.String_OverlayEventTable;
            m_GroupBoxResultData.Text = Resources.String_GroupBox_ResultData;
            m_LabelReslutDatasource.Text = Resources.String_Label_Datasource;
            m_LabelResultDataset.Text = Resources.String_Label_Dataset;
            m_LabelOverlayType.Text = LinearReferencingResources.String_OverlayType;
            m_LabelTolerance.Text = LinearReferencingResources.String_EventTolerance;
            m_CheckBoxKeepField.Text = LinearReferencingResources.String_KeepField;
            m_CheckBoxRemoveZoreLengthEvents.Text = LinearReferencingResources.String_KeepZeroLengthEvents;

            // Makes the overlay panel start from the input panel's current dataset before any
            // change events fire.
            m_OverlayEventsParameter.ResetDataset(m_InputEventsParameter.Parameter.EventDataset);

            // The result datasource defaults to the first active datasource, otherwise the first
            // datasource in the workspace, otherwise none. With none selected, no default result
            // name is set.
            if (Application.ActiveDatasources.Length > 0)
            {
                m_ComboBoxResultDatasource.SelectedDatasource = Application.ActiveDatasources[0];
            }
            else if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
            {
                m_ComboBoxResultDatasource.SelectedDatasource = Application.ActiveApplication.Workspace.Datasources[0];
            }
            if (m_ComboBoxResultDatasource.SelectedDatasource != null)
            {
                m_TextBoxResultDataset.Text = m_ComboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName("OverlayEventTable");
            }

            // Clearing first keeps repeated Initialize calls from adding the two entries twice.
            m_ComboBoxOverlayType.Items.Clear();
            m_ComboBoxOverlayType.Items.Add(LinearReferencingResources.String_EventIntersect);
            m_ComboBoxOverlayType.Items.Add(LinearReferencingResources.String_EventUnion);
            // The designer has already wired SelectedIndexChanged, so this selection runs the
            // handler and sets the first result type and checkbox state.
            m_ComboBoxOverlayType.SelectedItem = LinearReferencingResources.String_EventIntersect;
        }

        private EventOverlayType GetEventOverlayTypeByName(string name)
        {
            // Any text other than the union caption, including an empty string, maps to Intersect.
            EventOverlayType overlayType = EventOverlayType.Intersect;
            if (name.Equals(LinearReferencingResources.String_EventUnion))
            {
                overlayType = EventOverlayType.Union;
            }
            return overlayType;
        }

        private EventType GetResultEventType()
        {
            // The result is a point event unless a rule below makes it a line event. Any exception
            // also leaves it as a point event.
            EventType eventType = EventType.PointEvent;
            try
            {
                if (GetEventOverlayTypeByName(m_ComboBoxOverlayType.Text) == EventOverlayType.Intersect)
                {
                    // With intersect, the result is a line event only if both inputs are line
                    // events. For example, line with point gives point.
                    if (m_InputEventsParameter.Parameter.Type == EventType.LineEvent && m_OverlayEventsParameter.Parameter.Type == EventType.LineEvent)
                    {
                        eventType = EventType.LineEvent;
                    }
                }
                else if (GetEventOverlayTypeByName(m_ComboBoxOverlayType.Text) == EventOverlayType.Union)
                {
                    // With union, one line input is enough. For example, line with point gives
                    // line, and only point with point stays point.
                    if (m_InputEventsParameter.Parameter.Type != EventType.PointEvent || m_OverlayEventsParameter.Parameter.Type != EventType.PointEvent)
                    {
                        eventType = EventType.LineEvent;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return eventType;
        }

        private bool IsFieldNameRepeated(RouteEventsParameter parameter)
        {
            bool isRepeated = false;
            // Names are compared case-insensitively in the current culture. For line events, any
            // equal pair among route ID, start measure and end measure counts as repeated.
            if (parameter.Type == EventType.LineEvent)
            {
                if (string.Equals(parameter.RouteIDField, parameter.MeasureStartField, StringComparison.CurrentCultureIgnoreCase)
                    || string.Equals(parameter.RouteIDField, parameter.MeasureEndField, StringComparison.CurrentCultureIgnoreCase)
                    || string.Equals(parameter.MeasureStartField, parameter.MeasureEndField, StringComparison.CurrentCultureIgnoreCase))
                {
                    isRepeated = true;
                }
            }
            // For point events, only route ID against the single measure field is checked. Two
            // null names also compare equal. Other event types never count as repeated.
            if (parameter.Type == EventType.PointEvent && string.Equals(parameter.RouteIDField, parameter.MeasureField, StringComparison.CurrentCultureIgnoreCase))
            {
                isRepeated = true;
            }
            return isRepeated;
        }

        /// <summary>
        /// Datasource additions and removals are not acted on by this control.
        /// </summary>
        protected override void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
        {
        }

        protected override void AddOrRemoveDatasets(string datasetName, bool isAdd)
        {
            // Whatever dataset was added or removed, the name box is simply given the current
            // result datasource again. Both arguments are ignored.
            m_TextBoxResultDataset.Datasoruce = m_ComboBoxResultDatasource.SelectedDatasource;
        }
    }
}
