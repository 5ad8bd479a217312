/*
 * Runs neighbourhood statistics on a grid dataset from a dialog. The user picks a source grid, a
 * target datasource and result name, a neighbourhood shape with its size or angle values, a unit
 * type and a statistics mode. Load fills the combo boxes and picks defaults, then the shape
 * handler relabels, shows or hides, and resets the three numeric boxes; each input change re-runs
 * EnableOkButton, which gates the OK button. The OK click packs the inputs into the shape's
 * parameter subclass in m_param and runs DoAnalyse through a progress form, which reads m_param
 * and relays progress and cancel requests through m_progressForm. Handlers catch exceptions and
 * write them to the application output instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal partial class _FormStatisticNeighbour : UIForm
    {
        /// <summary>
        /// Built fresh by each OK click and read by DoAnalyse, which takes no arguments because the
        /// progress form's DoWork calls it as a parameterless delegate.
        /// </summary>
        NeighbourStatisticsParameter m_param = null;
        /// <summary>
        /// Shared between the OK click, which creates it and reads IsCancel afterwards, and
        /// StatisticsAnalyst_Stepped, which pushes progress into it and turns its cancel state into
        /// a stop request.
        /// </summary>
        FormProgressAsyn<DatasetGrid> m_progressForm;
        /// <summary>
        /// Last shape the parameter boxes were configured for. It starts as Annulus so that the
        /// first selection made in Load, Rectangle, differs from it and runs the full box setup.
        /// </summary>
        NeighbourShapeType m_currentNeighbourShapeType = NeighbourShapeType.Annulus;

        /// <summary>
        /// Any exception from building the controls is only logged with its stack trace, so the
        /// form can still be constructed in a partly built state.
        /// </summary>
        public _FormStatisticNeighbour()
        {
            try
            {
                InitializeComponent();
                this.Load += new EventHandler(_FormStatisticNeighbour_Load);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Sets up defaults when the form first shows. The order matters: the dataset type filter
        /// comes before the datasource selection that fills the dataset list, and
        /// InitializeResources comes before the shape handler so shape-specific labels override the
        /// generic ones.
        /// </summary>
        private void _FormStatisticNeighbour_Load(object sender, EventArgs e)
        {
            try
            {
                //源数据、结果数据初始化
                this.m_comboBoxSourceDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
                this.m_textBoxResultDatasetName.Text = "Neighbour";

                Datasource defaultDatasource = null;
                Datasource defaultDatasource2 = null;

                // defaultDatasource takes every datasource up to and including the first writable
                // one, and defaultDatasource2 takes only that writable one. For example, with A
                // read-only and B writable, both end up as B; with A and B both read-only, the
                // source gets B and the result combo falls back to index 0.
                foreach (Datasource datasource in Application.ActiveDatasources)
                {
                    defaultDatasource = datasource;
                    if (!datasource.IsReadOnly)
                    {
                        defaultDatasource2 = datasource;
                        break;
                    }
                }

                // Both combo boxes may be empty when no datasource is open, in which case nothing
                // is selected and EnableOkButton keeps OK disabled.
                if (this.m_comboBoxSourceDatasource.Items.Count > 0)
                {
                    if (defaultDatasource != null)
                    {
                        this.m_comboBoxSourceDatasource.SelectedDatasource = defaultDatasource;
                    }
                    else
                    {
                        this.m_comboBoxSourceDatasource.SelectedIndex = 0;
                    }
                    // Called directly so the dataset list is filled and a default dataset chosen
                    // even if setting the selection raised no change event.
                    m_comboBoxSourceDatasource_SelectedIndexChanged(null, null);
                }

                // The designer sets IncludeReadOnly to false on this combo, which is why the
                // writable defaultDatasource2 is preferred for it.
                if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    if (defaultDatasource2 != null)
                    {
                        this.m_comboBoxResultDatasource.SelectedDatasource = defaultDatasource2;
                    }
                    else
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                    m_comboBoxResultDatasource_SelectedIndexChanged(null, null);
                }

                // Sets the generic Radius, StartAngle and EndAngle labels; the shape handler below
                // replaces those that the chosen shape uses differently.
                InitializeResources();

                //邻域要素类型
                ComboBoxItem item = new ComboBoxItem(NeighbourShapeType.Rectangle, SpatialAnalystResources.String_Rectangle);
                this.m_comboBoxShapeType.Items.Add(item);
                item = new ComboBoxItem(NeighbourShapeType.Circle, SpatialAnalystResources.String_Circle);
                this.m_comboBoxShapeType.Items.Add(item);
                item = new ComboBoxItem(NeighbourShapeType.Annulus, SpatialAnalystResources.String_Annulus);
                this.m_comboBoxShapeType.Items.Add(item);
                item = new ComboBoxItem(NeighbourShapeType.Wedge, SpatialAnalystResources.String_Wedge);
                this.m_comboBoxShapeType.Items.Add(item);

                // Index 0 is Rectangle, so the dialog opens with Width and Height boxes and the
                // third box hidden. On a repeat run of the handler the shape matches the stored
                // one, so only EnableOkButton runs again.
                this.m_comboBoxShapeType.SelectedIndex = 0;
                m_comboBoxShapeType_SelectedIndexChanged(null, null);

                //领域单元类型
                item = new ComboBoxItem(NeighbourUnitType.CellUnit, SpatialAnalystResources.String_NeighbourUnitType_Cell);
                this.m_comboBoxUnitType.Items.Add(item);
                item = new ComboBoxItem(NeighbourUnitType.MapUnit, SpatialAnalystResources.String_NeighbourUnitType_Map);
                this.m_comboBoxUnitType.Items.Add(item);

                // Index 0 is CellUnit. The handler call only refreshes the OK button state.
                this.m_comboBoxUnitType.SelectedIndex = 0;
                m_comboBoxUnitType_SelectedIndexChanged(null, null);

                // Matches the Rectangle defaults of 3 by 3. The hidden third box gets 360 ready
                // for a later switch to Wedge.
                this.m_textBoxParm1.Value = 3;
                this.m_textBoxParm2.Value = 3;
                this.m_textBoxParm3.Value = 360;
                this.m_checkBoxIsIgnoreNoValue.Checked = true;
                EnableOkButton();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with localized strings from the two resource
        /// classes.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = SpatialAnalystResources.String_StatisticNeighbour;
                this.m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
                this.m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelSourceDataset.Text = Resources.String_Label_Dataset;
                this.m_groupBoxResultSetting.Text = Resources.String_GroupBox_ResultSetting;
                this.m_labelResultDatasoure.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelResultDataset.Text = Resources.String_Label_Dataset;
                this.m_checkBoxIsIgnoreNoValue.Text = SpatialAnalystResources.String_IgnoreNoValue;
                this.m_groupBoxParamSetting.Text = Resources.String_GroupBox_ParamSetting;
                this.m_labelStatisticsMode.Text = SpatialAnalystResources.String_Label_StatisticType;
                this.m_labelShapeType.Text = SpatialAnalystResources.String_Label_NeighbourShapeType;
                this.m_labelUnitType.Text = SpatialAnalystResources.String_Label_NeighbourUnitType;
                this.m_labelParm1.Text = SpatialAnalystResources.String_Label_Radius;
                this.m_labelParm2.Text = SpatialAnalystResources.String_Label_StartAngle;
                this.m_labelParm3.Text = SpatialAnalystResources.String_Label_EndAngle;
                this.m_buttonOk.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Points the dataset combo at the chosen datasource, then selects a default grid: the
        /// first grid-typed dataset among the application's active datasets if any, otherwise the
        /// first entry.
        /// </summary>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_comboBoxSourceDataset.Datasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
                // 设置默认数据集，
                List<DatasetType> datasetTypes = new List<DatasetType> { DatasetType.Grid };
                // An empty list, such as a datasource with no grids, leaves no selection, and
                // EnableOkButton then disables OK.
                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    Dataset defaultDataset = null;
                    foreach (Dataset dataset in Application.ActiveDatasets)
                    {
                        if (datasetTypes.Contains(dataset.Type))
                        {
                            defaultDataset = dataset;
                            break;
                        }
                    }

                    if (defaultDataset != null)
                    {
                        this.m_comboBoxSourceDataset.SelectedDataset = defaultDataset;
                    }
                    else
                    {
                        this.m_comboBoxSourceDataset.SelectedIndex = 0;
                    }
                }

                EnableOkButton();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Passes the chosen target datasource to the result name box, whose IsError flag
        /// EnableOkButton reads, then re-checks the OK state.
        /// </summary>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxResultDatasetName.Datasoruce = m_comboBoxResultDatasource.SelectedDatasource;
                EnableOkButton();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Reconfigures the three numeric boxes only when the shape actually changes. Reselecting
        /// the same shape keeps the user's values and just re-checks the OK state.
        /// </summary>
        private void m_comboBoxShapeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // If nothing is selected, the cast target is null and the resulting exception is
                // caught and logged below.
                NeighbourShapeType currentNeighbourShapeType = (NeighbourShapeType)((this.m_comboBoxShapeType.SelectedItem as ComboBoxItem).Data);
                if (currentNeighbourShapeType != this.m_currentNeighbourShapeType)
                {
                    this.m_currentNeighbourShapeType = currentNeighbourShapeType;
                    // Resets the second box to a plain minimum of 0 before the switch. Without
                    // this, leaving Wedge would keep its 0 to 360 cap when the box is reused as
                    // Height or OuterRadius.
                    this.m_textBoxParm2.RangeType = RangeType.Minimum;
                    this.m_textBoxParm2.MinValue = 0;
                    this.m_textBoxParm2.MaxValue = double.MaxValue;
                    switch (currentNeighbourShapeType)
                    {
                        case NeighbourShapeType.Rectangle:
                            this.m_labelParm1.Text = SpatialAnalystResources.String_Label_Width;
                            this.m_labelParm2.Visible = true;
                            this.m_textBoxParm2.Visible = true;
                            this.m_labelParm2.Text = SpatialAnalystResources.String_Label_Height;
                            this.m_labelParm3.Visible = false;
                            this.m_textBoxParm3.Visible = false;
                            this.m_textBoxParm1.Value = 3;
                            this.m_textBoxParm2.Value = 3;
                            break;
                        case NeighbourShapeType.Circle:
                            this.m_labelParm1.Text = SpatialAnalystResources.String_Label_Radius;
                            this.m_labelParm2.Visible = false;
                            this.m_textBoxParm2.Visible = false;
                            this.m_labelParm3.Visible = false;
                            this.m_textBoxParm3.Visible = false;
                            this.m_textBoxParm1.Value = 3;
                            break;
                        // Defaults give inner radius 3 and outer radius 6, so the ring starts
                        // wider than it is thick.
                        case NeighbourShapeType.Annulus:
                            this.m_labelParm1.Text = SpatialAnalystResources.String_Label_InnerRadius;
                            this.m_labelParm2.Visible = true;
                            this.m_textBoxParm2.Visible = true;
                            this.m_labelParm2.Text = SpatialAnalystResources.String_Label_OuterRadius;
                            this.m_labelParm3.Visible = false;
                            this.m_textBoxParm3.Visible = false;
                            this.m_textBoxParm1.Value = 3;
                            this.m_textBoxParm2.Value = 6;
                            break;
                        case NeighbourShapeType.Wedge:
                            this.m_labelParm1.Text = SpatialAnalystResources.String_Label_Radius;
                            this.m_labelParm2.Visible = true;
                            this.m_textBoxParm2.Visible = true;
                            this.m_labelParm2.Text = SpatialAnalystResources.String_Label_StartAngle;
                            this.m_labelParm3.Visible = true;
                            this.m_textBoxParm3.Visible = true;
                            this.m_labelParm3.Text = SpatialAnalystResources.String_Label_EndAngle;
                            // For Wedge the second box holds an angle, so it is limited to 0 to
                            // 360, the same range the designer gives the third box.
                            this.m_textBoxParm2.RangeType = RangeType.MinimumAndMaximum;
                            this.m_textBoxParm2.MinValue = 0;
                            this.m_textBoxParm2.MaxValue = 360;
                            this.m_textBoxParm1.Value = 3;
                            this.m_textBoxParm2.Value = 0;
                            this.m_textBoxParm3.Value = 360;
                            break;
                        default:
                            break;
                    }
                }

                EnableOkButton();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Reads the selected unit type, but neither case changes any control, so the only effect
        /// is to re-evaluate the OK button.
        /// </summary>
        private void m_comboBoxUnitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                NeighbourUnitType currentNeighbourUnitType = (NeighbourUnitType)((this.m_comboBoxUnitType.SelectedItem as ComboBoxItem).Data);

                switch (currentNeighbourUnitType)
                {
                    case NeighbourUnitType.CellUnit:
                        break;
                    case NeighbourUnitType.MapUnit:
                        break;
                    default:
                        break;
                }
                EnableOkButton();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Each of the three numeric boxes re-checks the OK state as text is typed, so range errors
        /// disable OK at once.
        /// </summary>
        private void m_textBoxParm1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                EnableOkButton();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxParm2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                EnableOkButton();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxParm3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                EnableOkButton();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Records the function start before the try, so it is logged even when building the
        /// parameters throws.
        /// </summary>
        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.StatisticsNeighbour);
            try
            {
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_StatisticNeighbour_Start);
                // Clears the previous run's parameters before the shape switch creates the
                // subclass that matches the chosen shape.
                m_param = null;
                NeighbourShapeType currentNeighbourShapeType = (NeighbourShapeType)((this.m_comboBoxShapeType.SelectedItem as ComboBoxItem).Data);
                switch (currentNeighbourShapeType)
                {
                    case NeighbourShapeType.Rectangle:
                        this.m_param = new NeighbourStatisticsRectangleParameter();
                        (this.m_param as NeighbourStatisticsRectangleParameter).Width = this.m_textBoxParm1.Value;
                        (this.m_param as NeighbourStatisticsRectangleParameter).Height = this.m_textBoxParm2.Value;
                        break;
                    case NeighbourShapeType.Circle:
                        this.m_param = new NeighbourStatisticsCircleParameter();
                        (this.m_param as NeighbourStatisticsCircleParameter).Radius = this.m_textBoxParm1.Value;
                        break;
                    case NeighbourShapeType.Annulus:
                        this.m_param = new NeighbourStatisticsAnnulusParameter();
                        (this.m_param as NeighbourStatisticsAnnulusParameter).InnerRadius = this.m_textBoxParm1.Value;
                        (this.m_param as NeighbourStatisticsAnnulusParameter).OuterRadius = this.m_textBoxParm2.Value;
                        break;
                    case NeighbourShapeType.Wedge:
                        this.m_param = new NeighbourStatisticsWedgeParameter();
                        (this.m_param as NeighbourStatisticsWedgeParameter).Radius = this.m_textBoxParm1.Value;
                        (this.m_param as NeighbourStatisticsWedgeParameter).StartAngle = this.m_textBoxParm2.Value;
                        (this.m_param as NeighbourStatisticsWedgeParameter).EndAngle = this.m_textBoxParm3.Value;
                        break;
                    default:
                        break;
                }
                // Settings common to all shapes go on the base parameter after the shape-specific
                // values. The unit type is read from the combo again rather than from any stored
                // field.
                this.m_param.SourceDataset = this.m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
                this.m_param.TargetDatasource = this.m_comboBoxResultDatasource.SelectedDatasource;
                this.m_param.TargetDatasetName = this.m_textBoxResultDatasetName.Text;
                this.m_param.StatisticsMode = this.m_comboBoxStatisticMode.SelectedStatisticsMode;
                this.m_param.IsIgnoreNoValue = this.m_checkBoxIsIgnoreNoValue.Checked;
                this.m_param.UnitType = (NeighbourUnitType)((this.m_comboBoxUnitType.SelectedItem as ComboBoxItem).Data);

                this.Cursor = Cursors.WaitCursor;

                // The progress form is kept in a field so StatisticsAnalyst_Stepped can update it
                // and read its cancel state while DoAnalyse runs.
                this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<DatasetGrid>(this.Text, true);
                DatasetGrid dataset = this.m_progressForm.DoWork(DoAnalyse);

                // A non-null grid means success. A null result is treated as a cancel when the
                // progress form reports one, and as a failure otherwise, so a cancel records
                // neither success nor failure.
                if (dataset != null)
                {
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxResultDatasource.SelectedDatasource);
                    // Setting DialogResult closes the dialog when it was shown modally; the cancel
                    // and failure branches leave it open for another try.
                    this.DialogResult = DialogResult.OK;
                    string protocol = String.Format(SpatialAnalystResources.String_StatisticNeighbour_Successed, this.m_param.SourceDataset.Name);
                    Application.ActiveApplication.Output.Output(protocol);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.StatisticsNeighbour);
                }
                else if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    Application.ActiveApplication.Output.Output(ControlsResources.String_Progress_Canceled);
                }
                else
                {
                    // The failure message names the source grid. It is reached, for example, when
                    // DoAnalyse caught an exception and returned null.
                    string protocol = String.Format(SpatialAnalystResources.String_StatisticNeighbour_Failed, this.m_param.SourceDataset.Name);
                    Application.ActiveApplication.Output.Output(protocol);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.StatisticsNeighbour);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.StatisticsNeighbourException);
            }
            finally
            {
                // Runs on every path, so the wait cursor never stays set after success, cancel,
                // failure or an exception.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Progress callback from the analysis. It forwards message, percent and remaining time to
        /// the progress form, and sets e.Cancel when that form is gone or reports a cancel, which
        /// asks the running analysis to stop.
        /// </summary>
        void StatisticsAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }
                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns null when m_param is missing or the analysis throws; the OK click then uses
        /// IsCancel to tell a cancel from a failure.
        /// </summary>
        private DatasetGrid DoAnalyse()
        {
            DatasetGrid dataset = null;
            try
            {
                if (this.m_param != null)
                {
                    // The Stepped event is static, so the handler is attached only for the length
                    // of this call.
                    StatisticsAnalyst.Stepped += new SteppedEventHandler(StatisticsAnalyst_Stepped);
                    dataset = StatisticsAnalyst.NeighbourStatistics(m_param);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.StatisticsNeighbourException);
            }
            finally
            {
                // Removing a new delegate instance works because delegates with the same target
                // and method compare equal. Without this removal, the static event would keep this
                // form reachable and call its handler during later runs.
                StatisticsAnalyst.Stepped -= new SteppedEventHandler(StatisticsAnalyst_Stepped);
            }
            return dataset;
        }

        /// <summary>
        /// OK is enabled only when a source grid and a target datasource are chosen and none of the
        /// checked inputs reports an error.
        /// </summary>
        private void EnableOkButton()
        {
            try
            {
                bool enable = true;
                if (this.m_comboBoxSourceDataset.SelectedDataset == null ||
                    this.m_comboBoxResultDatasource.SelectedDatasource == null)
                {
                    enable = false;
                }
                if (enable)
                {
                    // Because && binds tighter than ||, the second and third boxes count only
                    // while visible. For Circle, both are hidden, so a leftover out-of-range angle
                    // cannot block OK, while the first box and the name box are always checked.
                    if (this.m_textBoxResultDatasetName.IsError || this.m_textBoxParm1.CurrentErrorType != TextBoxNumeric.ErrorType.None ||
                        (this.m_textBoxParm2.Visible && this.m_textBoxParm2.CurrentErrorType != TextBoxNumeric.ErrorType.None || this.m_textBoxParm3.Visible && this.m_textBoxParm3.CurrentErrorType != TextBoxNumeric.ErrorType.None))
                    {
                        enable = false;
                    }
                }
                this.m_buttonOk.Enabled = enable;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
