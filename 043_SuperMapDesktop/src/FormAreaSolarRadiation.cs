/*
 * Collects inputs for an area solar radiation analysis on a grid dataset and runs it behind a
 * progress form. The constructor fills the source and writable result datasource combos, then
 * applies localized text and the default multi-day mode. After that, change handlers keep the
 * latitude, result dataset names and error icons current, and each of them calls
 * CheckButtonOKEnabed to decide whether OK is available. On OK, the control values are copied into
 * the shared SolarRadiationParameter and the name fields. DoAnalyst then reads those fields while
 * SolarRadiation_Stepped relays progress and cancellation, and the dialog closes with OK only when
 * a result comes back.
 */
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    public partial class FormAreaSolarRadiation : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Created anew on each OK click. DoAnalyst and SolarRadiation_Stepped read it to report
        /// progress and to tell a canceled run from a failed one.
        /// </summary>
        private FormProgressAsyn<SolarRadiationResult> m_formProgress;
        /// <summary>
        /// Each result name box has its own ErrorProvider, because ErrorProvider.Clear removes
        /// every error on that provider. Clearing one box therefore leaves the other boxes' icons
        /// in place, and CheckButtonOKEnabed reads each provider's error text back.
        /// </summary>
        private ErrorProvider m_errorProviderTotalDataset;
        private ErrorProvider m_errorProviderDiffuseDataset;
        private ErrorProvider m_errorProviderDurationDataset;
        private ErrorProvider m_errorProviderDirectDataset;
        /// <summary>
        /// Marks the start or end picker in within-day mode when the start hour lies after the end
        /// hour.
        /// </summary>
        private ErrorProvider m_errorProviderTimeofHour;
        /// <summary>
        /// Set by m_ButtonOk_Click just before the run, so DoAnalyst works with the choices made at
        /// that moment.
        /// </summary>
        private DatasetGrid m_sourceDatasetGrid;
        /// <summary>
        /// Also serves as the last datasource seen by the result combo handler, which compares
        /// references to skip events that do not change the selection.
        /// </summary>
        private Datasource m_resultDataSource;
        /// <summary>
        /// Both are read from the current culture in InitResources: the month-day pattern for
        /// multi-day mode and the short-time pattern for within-day mode.
        /// </summary>
        private string m_dateTimeFormat;
        private string m_dateDayTimeFormat;

        /// <summary>
        /// Base names for the four result grids. The result combo handler falls back to them, and
        /// OK overwrites them with the final names, using null for each unchecked optional output;
        /// DoAnalyst passes these values on.
        /// </summary>
        private string m_diffuseDatasetName = "DiffuseDatasetGrid";
        private string m_directDatasetName = "DirectDatasetGrid";
        private string m_durationDatasetName = "DurationDatasetGrid";
        private string m_totalDatasetName = "TotalDatasetGrid";
        /// <summary>
        /// Used when the source dataset has no geographic coordinate system, when its derived
        /// latitude falls outside -90..90, or when the source datasource holds no grid dataset.
        /// </summary>
        private double m_defaultLatitude = 45;
        /// <summary>
        /// Lives for the whole dialog. Its initial values seed the time pickers, intervals,
        /// transmittance and z-factor, and OK writes the user's choices back into it before
        /// DoAnalyst passes it to the analysis.
        /// </summary>
        private SolarRadiationParameter m_solarRadiationParmeter = new SolarRadiationParameter();
        /// <summary>
        /// Written into the day and hour interval boxes every time multi-day mode is entered,
        /// replacing whatever the user typed.
        /// </summary>
        private int m_DefaultDayIntervalInYear = 14;
        private int m_DefaultHourIntervalInYear = 1;

        public FormAreaSolarRadiation()
        {
            this.InitializeComponent();
            // The providers must exist before RegistryEvent and InitDatasource run, because the
            // selection handlers fired by the first combo selections call CheckButtonOKEnabed,
            // which reads them.
            this.m_errorProviderTotalDataset = new ErrorProvider();
            this.m_errorProviderDiffuseDataset = new ErrorProvider();
            this.m_errorProviderDurationDataset = new ErrorProvider();
            this.m_errorProviderDirectDataset = new ErrorProvider();
            this.m_errorProviderTimeofHour = new ErrorProvider();

            RegistryEvent();
            // Handlers are already wired at this point, so selecting the initial datasources also
            // fills the source dataset list, the latitude and the result names. InitResources runs
            // afterwards to set up the default mode on top of that state.
            this.InitDatasource();
            this.InitResources();
        }

        /// <summary>
        /// The start and end pickers share one handler, and the day interval and latitude boxes
        /// share another. All wiring must happen before InitDatasource so that its initial
        /// selections reach the handlers.
        /// </summary>
        private void RegistryEvent()
        {
            this.m_comboBoxSourceDataset.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDataset_SelectedIndexChanged);
            this.m_radioButtonWithInDay.CheckedChanged += new EventHandler(m_radioButtonWithInDay_CheckedChanged);
            this.m_radioButtonMultiDays.CheckedChanged += new EventHandler(m_radioButtonMultiDays_CheckedChanged);
            this.m_ButtonOk.Click += new EventHandler(m_ButtonOk_Click);
            this.m_ButtonCancel.Click += new EventHandler(m_ButtonCancel_Click);
            this.m_CheckBoxDirectDataset.CheckedChanged += new EventHandler(m_CheckBoxDirectDataset_CheckedChanged);
            this.m_CheckBoxDiffuseDataset.CheckedChanged += new EventHandler(m_CheckBoxDiffuseDataset_CheckedChanged);
            this.m_CheckBoxDurationDataset.CheckedChanged += new EventHandler(m_CheckBoxDurationDataset_CheckedChanged);
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDatasource_SelectedIndexChanged);
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxResultDatasource_SelectedIndexChanged);
            this.m_textBoxNumericDayInterval.TextChanged += new EventHandler(m_textBoxNumeric_TextChanged);
            this.m_textBoxNumericLatitude.TextChanged += new EventHandler(m_textBoxNumeric_TextChanged);
            this.m_TextBoxTotalDataset.TextChanged += new EventHandler(m_TextBoxTotalDataset_TextChanged);
            this.m_TextBoxDirectDataset.TextChanged += new EventHandler(m_TextBoxDirectDataset_TextChanged);
            this.m_TextBoxDiffuseDataset.TextChanged += new EventHandler(m_TextBoxDiffuseDataset_TextChanged);
            this.m_TextBoxDurationDataset.TextChanged += new EventHandler(m_TextBoxDurationDataset_TextChanged);
            this.m_textBoxNumericTransmittance.TextChanged += new EventHandler(m_textBoxNumericTransmittance_TextChanged);
            this.m_dateTimePickerStart.ValueChanged += new EventHandler(m_dateTimePicker_ValueChanged);
            this.m_dateTimePickerEnd.ValueChanged += new EventHandler(m_dateTimePicker_ValueChanged);
        }

        /// <summary>
        /// When checked, enables the duration name box and fills it with a name the selected result
        /// datasource reports as available, starting from the default base. Assigning Text fires
        /// m_TextBoxDurationDataset_TextChanged, which validates the name. When unchecked, disables
        /// the box and clears its error so a stale icon no longer keeps OK disabled.
        /// </summary>
        private void m_CheckBoxDurationDataset_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_CheckBoxDurationDataset.Checked)
                {
                    Datasource resultDataSource = this.m_comboBoxResultDatasource.SelectedDatasource;
                    this.m_TextBoxDurationDataset.Enabled = true;
                    this.m_TextBoxDurationDataset.Text = resultDataSource.Datasets.GetAvailableDatasetName(this.m_durationDatasetName);
                }
                else
                {
                    this.m_TextBoxDurationDataset.Enabled = false;
                    this.m_errorProviderDurationDataset.Clear();
                }
                CheckButtonOKEnabed();
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Follows the same pattern as the duration checkbox. A checked box gets an available name
        /// built from the diffuse base, and an unchecked box has its error cleared before OK is
        /// rechecked.
        /// </summary>
        private void m_CheckBoxDiffuseDataset_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_CheckBoxDiffuseDataset.Checked)
                {
                    Datasource resultDataSource = this.m_comboBoxResultDatasource.SelectedDatasource;
                    this.m_TextBoxDiffuseDataset.Enabled = true;
                    this.m_TextBoxDiffuseDataset.Text = resultDataSource.Datasets.GetAvailableDatasetName(this.m_diffuseDatasetName);
                }
                else
                {
                    this.m_TextBoxDiffuseDataset.Enabled = false;
                    this.m_errorProviderDiffuseDataset.Clear();
                }
                CheckButtonOKEnabed();
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Acts only in within-day mode, where the pickers show times. Both values are turned into
        /// fractional hours. For example, a start of 14:30 gives 14.5 and an end of 13:00 gives
        /// 13.0, so the start is later than the end. In that case the picker just edited gets the
        /// matching message and OK is disabled directly. Equal times pass this check.
        /// </summary>
        private void m_dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_radioButtonWithInDay.Checked)
                {
                    Control control = (Control)sender;
                    double hourOfStartDateTime = this.HourOfDay(this.m_dateTimePickerStart.Value);
                    double hourOfEndDateTime = this.HourOfDay(this.m_dateTimePickerEnd.Value);
                    if (hourOfStartDateTime > hourOfEndDateTime)
                    {
                        this.m_errorProviderTimeofHour.SetIconAlignment((Control)sender, ErrorIconAlignment.MiddleLeft);
                        // The edited picker is identified by comparing control names, so the
                        // start-time and end-time messages go to the correct picker.
                        if (control.Name == this.m_dateTimePickerStart.Name)
                        {
                            this.m_errorProviderTimeofHour.SetError((Control)sender, SpatialAnalystResources.String_AreaSolarRadiation_StartTimeError);
                        }
                        else if (control.Name == this.m_dateTimePickerEnd.Name)
                        {
                            this.m_errorProviderTimeofHour.SetError((Control)sender, SpatialAnalystResources.String_AreaSolarRadiation_EndTimeError);
                        }
                        this.m_ButtonOk.Enabled = false;
                    }
                    else
                    {
                        // A valid order clears the icon, but OK is re-evaluated by
                        // CheckButtonOKEnabed rather than switched on, so other errors still keep
                        // it disabled.
                        this.m_errorProviderTimeofHour.Clear();
                        this.CheckButtonOKEnabed();
                    }
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The numeric box enforces its own 0..1 range and reports violations through
        /// CurrentErrorType, which CheckButtonOKEnabed reads.
        /// </summary>
        private void m_textBoxNumericTransmittance_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CheckButtonOKEnabed();
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Rebuilds the result names only when the selection refers to a different datasource
        /// object than before. A name the user typed is kept, but an empty box, or one containing
        /// its base name followed by an underscore, falls back to the base. For example,
        /// "TotalDatasetGrid_1" becomes "TotalDatasetGrid". Each name is then passed through the
        /// new datasource's GetAvailableDatasetName.
        /// </summary>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    if (!object.ReferenceEquals(this.m_resultDataSource, this.m_comboBoxResultDatasource.SelectedDatasource))
                    {
                        this.m_resultDataSource = this.m_comboBoxResultDatasource.SelectedDatasource;

                        string totalDatasetName = this.m_TextBoxTotalDataset.Text;
                        string directDatasetName = this.m_TextBoxDirectDataset.Text;
                        string diffuseDatasetName = this.m_TextBoxDiffuseDataset.Text;
                        string durationDatasetName = this.m_TextBoxDurationDataset.Text;

                        // Contains matches anywhere in the text, so a name such as
                        // "MyTotalDatasetGrid_a" also falls back to the base name.
                        if (string.IsNullOrEmpty(totalDatasetName) || this.m_TextBoxTotalDataset.Text.Contains(this.m_totalDatasetName + "_"))
                        {
                            totalDatasetName = this.m_totalDatasetName;
                        }
                        if (string.IsNullOrEmpty(directDatasetName) || this.m_TextBoxDirectDataset.Text.Contains(this.m_directDatasetName + "_"))
                        {
                            directDatasetName = this.m_directDatasetName;
                        }
                        if (string.IsNullOrEmpty(diffuseDatasetName) || this.m_TextBoxDiffuseDataset.Text.Contains(this.m_diffuseDatasetName + "_"))
                        {
                            diffuseDatasetName = this.m_diffuseDatasetName;
                        }
                        if (string.IsNullOrEmpty(durationDatasetName) || this.m_TextBoxDurationDataset.Text.Contains(this.m_durationDatasetName + "_"))
                        {
                            durationDatasetName = this.m_durationDatasetName;
                        }
                        // With nothing selected the boxes keep their text. CheckButtonOKEnabed
                        // then disables OK because it requires a selected datasource.
                        if (this.m_resultDataSource != null)
                        {
                            this.m_TextBoxTotalDataset.Text = this.m_resultDataSource.Datasets.GetAvailableDatasetName(totalDatasetName);
                            this.m_TextBoxDirectDataset.Text = this.m_resultDataSource.Datasets.GetAvailableDatasetName(directDatasetName);
                            this.m_TextBoxDiffuseDataset.Text = this.m_resultDataSource.Datasets.GetAvailableDatasetName(diffuseDatasetName);
                            this.m_TextBoxDurationDataset.Text = this.m_resultDataSource.Datasets.GetAvailableDatasetName(durationDatasetName);
                        }
                    }
                    // Runs even when the datasource did not change, so OK still reflects the
                    // current state.
                    CheckButtonOKEnabed();
                }
                catch (System.Exception ex)
                {
                    SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Validates only while the duration output is checked. The name is rejected when the
        /// result datasource reports it unavailable, or when it equals the text of any other name
        /// box, whether that output is checked or not.
        /// </summary>
        private void m_TextBoxDurationDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_CheckBoxDurationDataset.Checked)
                {
                    string datasetName = this.m_TextBoxDurationDataset.Text;
                    if (!this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(datasetName)
                        || datasetName.Equals(this.m_TextBoxDiffuseDataset.Text) || datasetName.Equals(this.m_TextBoxDirectDataset.Text) || datasetName.Equals(this.m_TextBoxTotalDataset.Text))
                    {
                        this.m_errorProviderDurationDataset.SetError(this.m_TextBoxDurationDataset, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                        this.m_errorProviderDurationDataset.SetIconAlignment(this.m_TextBoxDurationDataset, ErrorIconAlignment.MiddleLeft);
                    }
                    else
                    {
                        this.m_errorProviderDurationDataset.Clear();
                    }
                    CheckButtonOKEnabed();
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the same rule to the direct name: it must be available in the result datasource
        /// and must differ from the text of the duration, diffuse and total boxes.
        /// </summary>
        private void m_TextBoxDirectDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_CheckBoxDirectDataset.Checked)
                {
                    string datasetName = this.m_TextBoxDirectDataset.Text;

                    if (!this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(datasetName) || 
                        datasetName.Equals(this.m_TextBoxDurationDataset.Text) || datasetName.Equals(this.m_TextBoxDiffuseDataset.Text) || datasetName.Equals(this.m_TextBoxTotalDataset.Text))
                    {
                        this.m_errorProviderDirectDataset.SetError(this.m_TextBoxDirectDataset, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                        this.m_errorProviderDirectDataset.SetIconAlignment(this.m_TextBoxDirectDataset, ErrorIconAlignment.MiddleLeft);
                    }
                    else
                    {
                        this.m_errorProviderDirectDataset.Clear();
                    }
                    CheckButtonOKEnabed();
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the same rule to the diffuse name, comparing it against the direct, duration and
        /// total boxes.
        /// </summary>
        private void m_TextBoxDiffuseDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_CheckBoxDiffuseDataset.Checked)
                {
                    string datasetName = this.m_TextBoxDiffuseDataset.Text;
                    if (!this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(datasetName) ||
                        datasetName.Equals(this.m_TextBoxDirectDataset.Text) || datasetName.Equals(this.m_TextBoxDurationDataset.Text) || datasetName.Equals(this.m_TextBoxTotalDataset.Text))
                    {
                        this.m_errorProviderDiffuseDataset.SetError(this.m_TextBoxDiffuseDataset, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                        this.m_errorProviderDiffuseDataset.SetIconAlignment(this.m_TextBoxDiffuseDataset, ErrorIconAlignment.MiddleLeft);
                    }
                    else
                    {
                        this.m_errorProviderDiffuseDataset.Clear();
                    }
                    CheckButtonOKEnabed();
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The total output has no checkbox, so it is validated whenever the result combo has
        /// items. Unlike the optional boxes, it clashes with another name only when that output is
        /// checked. For example, total "A" and direct "A" is accepted while the direct checkbox is
        /// unchecked. Operator precedence groups each checkbox test with its own comparison.
        /// </summary>
        private void m_TextBoxTotalDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    string datasetName = this.m_TextBoxTotalDataset.Text;
                    if (!this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(datasetName) || 
                        (this.m_CheckBoxDirectDataset.Checked && datasetName.Equals(this.m_TextBoxDirectDataset.Text) || 
                        this.m_CheckBoxDiffuseDataset.Checked && datasetName.Equals(this.m_TextBoxDiffuseDataset.Text) ||
                        this.m_CheckBoxDurationDataset.Checked && datasetName.Equals(this.m_TextBoxDurationDataset.Text)))
                    {
                        this.m_errorProviderTotalDataset.SetError(this.m_TextBoxTotalDataset, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                        this.m_errorProviderTotalDataset.SetIconAlignment(this.m_TextBoxTotalDataset, ErrorIconAlignment.MiddleLeft);
                    }
                    else
                    {
                        this.m_errorProviderTotalDataset.Clear();
                    }
                    CheckButtonOKEnabed();
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Shared by the day interval and latitude boxes. Their range errors surface through
        /// CurrentErrorType in CheckButtonOKEnabed.
        /// </summary>
        private void m_textBoxNumeric_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CheckButtonOKEnabed();
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Derives the latitude from the center of the dataset's bounds. If the coordinate system
        /// type is not Earth, the center is converted back to geographic coordinates with
        /// CoordSysTranslator.Inverse and its Y is used. Otherwise the center's Y is taken directly
        /// as degrees. A derived latitude locks the box.
        /// </summary>
        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Dataset dataset = this.m_comboBoxSourceDataset.SelectedDataset;
                if (dataset != null && dataset.PrjCoordSys.GeoCoordSys != null)
                {
                    if (dataset.PrjCoordSys.Type != PrjCoordSysType.Earth)
                    {
                        Point2Ds point2Ds = new Point2Ds();
                        point2Ds.Add(dataset.Bounds.Center);
                        CoordSysTranslator.Inverse(point2Ds, dataset.PrjCoordSys);
                        this.m_textBoxNumericLatitude.Text = point2Ds[0].Y.ToString();
                        this.m_textBoxNumericLatitude.Value = point2Ds[0].Y;
                    }
                    else
                    {
                        this.m_textBoxNumericLatitude.Text = dataset.Bounds.Center.Y.ToString();
                        this.m_textBoxNumericLatitude.Value = dataset.Bounds.Center.Y;
                    }
                    this.m_textBoxNumericLatitude.Enabled = false;

                    // A center Y of 120, for example, lies outside the valid range, so the box is
                    // unlocked and 45 is put in instead.
                    if (this.m_textBoxNumericLatitude.Value < -90 || this.m_textBoxNumericLatitude.Value > 90)
                    {
                        this.m_textBoxNumericLatitude.Enabled = true;
                        this.m_textBoxNumericLatitude.Value = this.m_defaultLatitude;
                    }
                }
                else
                {
                    // Without a dataset or a geographic system there is nothing to derive, so the
                    // user must type the latitude, starting from 45.
                    this.m_textBoxNumericLatitude.Enabled = true;
                    this.m_textBoxNumericLatitude.Value = this.m_defaultLatitude;
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// For a modal dialog, setting DialogResult closes the form. The designer also gives this
        /// button DialogResult.Cancel.
        /// </summary>
        private void m_ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons when the selection flips. Acting only on the
        /// newly checked button applies the mode layout once.
        /// </summary>
        private void m_radioButtonMultiDays_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_radioButtonMultiDays.Checked)
                {
                    this.MultiDaysSolarRadiation();
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Mirrors the multi-day handler, so the within-day layout runs only when this button
        /// becomes checked.
        /// </summary>
        private void m_radioButtonWithInDay_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_radioButtonWithInDay.Checked)
                {
                    this.WithInDaySolarRadiation();
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Switches the start and end pickers to short-time spinners, enables the day picker and
        /// the hour interval, and disables the day interval. Both times count from the start
        /// picker's current value. For example, with that value at midnight, HourStart 7 and
        /// HourEnd 17 give 07:00 and 16:59.
        /// </summary>
        private void WithInDaySolarRadiation()
        {
            this.m_textBoxNumericDayInterval.Enabled = false;
            this.m_textBoxNumericHourInterval.Enabled = true;
            this.m_dateTimePickerDay.Enabled = true;
            this.m_dateTimePickerStart.ShowUpDown = true;
            this.m_dateTimePickerEnd.ShowUpDown = true;
            this.m_dateTimePickerStart.CustomFormat = this.m_dateDayTimeFormat;
            this.m_dateTimePickerEnd.CustomFormat = this.m_dateDayTimeFormat;
            this.m_textBoxNumericHourInterval.Value = (double)this.m_solarRadiationParmeter.HourInterval;
            // Captured before the start picker moves, so the end time is computed from the same
            // base and not from the shifted start.
            DateTime dt = this.m_dateTimePickerStart.Value;
            this.m_dateTimePickerStart.Value = dt.AddHours(this.m_solarRadiationParmeter.HourStart);  
            dt = dt.AddHours(this.m_solarRadiationParmeter.HourEnd - 1);//这样结束时间是从0时开始加的,所以还要加上分钟数
            this.m_dateTimePickerEnd.Value = dt.AddMinutes(59);
        }

        /// <summary>
        /// Switches the pickers to the culture's month-day calendar format, disables the day
        /// picker, and resets the intervals to 14 days and 1 hour. DayStart and DayEnd are then
        /// mapped onto dates in the start picker's year, with day 1 being January 1. For example,
        /// DayStart 32 lands on February 1 at midnight.
        /// </summary>
        private void MultiDaysSolarRadiation()
        {
            this.m_dateTimePickerDay.Enabled = false;
            this.m_textBoxNumericDayInterval.Enabled = true;
            this.m_textBoxNumericHourInterval.Enabled = true;
            this.m_dateTimePickerStart.ShowUpDown = false;
            this.m_dateTimePickerEnd.ShowUpDown = false;
            this.m_dateTimePickerStart.CustomFormat = this.m_dateTimeFormat;
            this.m_dateTimePickerEnd.CustomFormat = this.m_dateTimeFormat;
            this.m_textBoxNumericDayInterval.Value = (double)this.m_DefaultDayIntervalInYear;
            this.m_textBoxNumericHourInterval.Value = (double)this.m_DefaultHourIntervalInYear;

            // The year comes from the start picker, so the mapping follows that year's calendar;
            // in a leap year day 60 lands on February 29.
            int currentYear = this.m_dateTimePickerStart.Value.Year;
            DateTime dtOfYearBegin = new DateTime(currentYear, 1, 1);

            this.m_dateTimePickerStart.Value = dtOfYearBegin.AddDays(this.m_solarRadiationParmeter.DayStart - 1);
            this.m_dateTimePickerEnd.Value = dtOfYearBegin.AddDays(this.m_solarRadiationParmeter.DayEnd - 1);
        }

        /// <summary>
        /// Copies the controls into the parameter object and the name fields, runs the analysis
        /// behind a progress form, and closes with OK only on a non-null result. Otherwise the
        /// dialog stays open so the user can adjust settings and try again.
        /// </summary>
        private void m_ButtonOk_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_solarRadiationParmeter.ZFactor = this.m_textBoxNumericZFactor.Value;
                this.m_solarRadiationParmeter.HourInterval = this.m_textBoxNumericHourInterval.Value;
                // The cast truncates toward zero. The box is set up to accept only non-negative
                // integers, so a value such as 14.0 becomes 14.
                this.m_solarRadiationParmeter.DayInterval = (int)this.m_textBoxNumericDayInterval.Value;
                if (this.m_radioButtonMultiDays.Checked)
                {
                    // DayOfYear is 1-based. For example, March 1 gives 60 in a common year and 61
                    // in a leap year.
                    this.m_solarRadiationParmeter.DayStart = this.m_dateTimePickerStart.Value.DayOfYear;
                    this.m_solarRadiationParmeter.DayEnd = this.m_dateTimePickerEnd.Value.DayOfYear;
                    this.m_solarRadiationParmeter.TimeMode = SolarTimeMode.EntireYear;
                }
                else
                {
                    // Within-day mode sends fractional hours from the pickers, for example 16:59
                    // becomes about 16.983, plus the single day taken from the day picker. DayEnd
                    // keeps its earlier value.
                    this.m_solarRadiationParmeter.HourStart = this.HourOfDay(this.m_dateTimePickerStart.Value);
                    this.m_solarRadiationParmeter.HourEnd = this.HourOfDay(this.m_dateTimePickerEnd.Value);
                    this.m_solarRadiationParmeter.DayStart = this.m_dateTimePickerDay.Value.DayOfYear;
                    this.m_solarRadiationParmeter.TimeMode = SolarTimeMode.SingleDay;
                }
                this.m_solarRadiationParmeter.Latitude = this.m_textBoxNumericLatitude.Value;
                this.m_solarRadiationParmeter.Transmittance = this.m_textBoxNumericTransmittance.Value;
                // The source combo holds only grid datasets, so the cast yields the selected grid.
                this.m_sourceDatasetGrid = this.m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
                this.m_resultDataSource = this.m_comboBoxResultDatasource.SelectedDatasource;
                // The total name is used exactly as typed, because CheckButtonOKEnabed has already
                // required it to be available.
                this.m_totalDatasetName = this.m_TextBoxTotalDataset.Text;
                if (this.m_CheckBoxDirectDataset.Checked)
                {
                    // Each checked optional name is passed through GetAvailableDatasetName again,
                    // so the name handed on is one the datasource accepts at this moment. An
                    // unchecked output gets null.
                    this.m_directDatasetName = this.m_resultDataSource.Datasets.GetAvailableDatasetName(this.m_TextBoxDirectDataset.Text);
                }
                else
                {
                    this.m_directDatasetName = null;
                }
                if (this.m_CheckBoxDiffuseDataset.Checked)
                {
                    this.m_diffuseDatasetName = this.m_resultDataSource.Datasets.GetAvailableDatasetName(this.m_TextBoxDiffuseDataset.Text);
                }
                else
                {
                    this.m_diffuseDatasetName = null;
                }
                if (this.m_CheckBoxDurationDataset.Checked)
                {
                    this.m_durationDatasetName = this.m_resultDataSource.Datasets.GetAvailableDatasetName(this.m_TextBoxDurationDataset.Text);
                }
                else
                {
                    this.m_durationDatasetName = null;
                }
                // Stored in the field before DoWork, so that SolarRadiation_Stepped and DoAnalyst
                // can reach the form while the analysis runs.
                this.m_formProgress = Desktop.UI.CommonToolkit.CreateProgressForm<SolarRadiationResult>(Text, true);
                SolarRadiationResult solarRadiationResult = m_formProgress.DoWork(DoAnalyst);
                if (solarRadiationResult != null)
                {
                    // Refreshes the workspace tree for the datasource that holds the new total
                    // grid, so the created datasets appear in it.
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(solarRadiationResult.TotalDatasetGrid.Datasource);
                    DialogResult = DialogResult.OK;
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Follows the same pattern as the other optional outputs, taking the suggested name from
        /// the current value of m_directDatasetName.
        /// </summary>
        private void m_CheckBoxDirectDataset_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_CheckBoxDirectDataset.Checked)
                {
                    Datasource resultDataSource = this.m_comboBoxResultDatasource.SelectedDatasource;
                    this.m_TextBoxDirectDataset.Enabled = true;
                    this.m_TextBoxDirectDataset.Text = resultDataSource.Datasets.GetAvailableDatasetName(this.m_directDatasetName);
                }
                else
                {
                    this.m_TextBoxDirectDataset.Enabled = false;
                    this.m_errorProviderDirectDataset.Clear();
                }
                CheckButtonOKEnabed();
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Fills the source dataset combo with only the grid datasets of the chosen datasource. The
        /// first active dataset that the combo can map to an item is preferred, and otherwise the
        /// first grid is chosen. Each selection fires m_comboBoxSourceDataset_SelectedIndexChanged,
        /// which sets the latitude.
        /// </summary>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Datasource selectedDatasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
                this.m_comboBoxSourceDataset.Items.Clear();
                foreach (Dataset current in selectedDatasource.Datasets)
                {
                    if (current.Type == DatasetType.Grid)
                    {
                        this.m_comboBoxSourceDataset.Add(current);
                    }
                }
                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    Dataset[] activeDatasets = SuperMap.Desktop.Application.ActiveDatasets;
                    int i = 0;
                    ComboBoxItem item = null;
                    while (i < activeDatasets.Length)
                    {
                        item = this.m_comboBoxSourceDataset.DatasetToItemObject(activeDatasets[i]);
                        if (item != null)
                        {
                            this.m_comboBoxSourceDataset.SelectedDataset = activeDatasets[i];
                            break;
                        }
                        i++;
                    }
                    // The index reaches the array length only when the loop found no match, which
                    // includes the case of no active datasets.
                    if (i >= activeDatasets.Length)
                    {
                        this.m_comboBoxSourceDataset.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With no grid dataset, the latitude is locked at 45. OK stays disabled
                    // because no source dataset is selected.
                    this.m_textBoxNumericLatitude.Enabled = false;
                    this.m_textBoxNumericLatitude.Value = this.m_defaultLatitude;
                }
                this.CheckButtonOKEnabed();
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with localized resources and sets up formats,
        /// interval ranges and the default multi-day mode. It runs after InitDatasource, so the
        /// mode setup and checkbox changes already have a selected result datasource to work with.
        /// </summary>
        private void InitResources()
        {
            this.Text = SpatialAnalystResources.String_AreaSolarRadiation_FormTitle;
            this.m_LabelZFactor.Text = SpatialAnalystResources.String_CalculateSlope_ZFactor;
            this.m_GroupBoxResourceDataset.Text = SpatialAnalystResources.String_AreaSolarRadiation_GroupBoxResourceDataset;
            this.m_GroupBoxRadiationSetting.Text = SpatialAnalystResources.String_AreaSolarRadiation_GroupBoxRadiationSetting;
            this.m_GroupBoxRadiationType.Text = SpatialAnalystResources.String_AreaSolarRadiation_GroupBoxRadiationType;
            this.m_GroupBoxResultDataset.Text = SpatialAnalystResources.String_AreaSolarRadiation_GroupBoxResultDataset;
            this.m_LabelSourceDatasource.Text = SpatialAnalystResources.String_AreaSolarRadiation_LabelSourceDatasource;
            this.m_LabelSourceDataset.Text = SpatialAnalystResources.String_AreaSolarRadiation_LabelSourceDataset;
            this.m_LabelLatitude.Text = SpatialAnalystResources.String_AreaSolarRadiation_LabelLatitude;
            this.m_LabelTransmittance.Text = SpatialAnalystResources.String_AreaSolarRadiation_LabelTransmittance;
            this.m_LabelTimeStart.Text = SpatialAnalystResources.String_AreaSolarRadiation_LabelTimeStart;
            this.m_LabelTimeEnd.Text = SpatialAnalystResources.String_AreaSolarRadiation_LabelTimeEnd;
            this.m_LabelDayInterval.Text = SpatialAnalystResources.String_AreaSolarRadiation_LabelDayInterval;
            this.m_LabelHourInterval.Text = SpatialAnalystResources.String_AreaSolarRadiation_LabelHourInterval;
            this.m_LabelResultDataSource.Text = SpatialAnalystResources.String_AreaSolarRadiation_LabelResultDataSource;
            this.m_LabelTotalDataset.Text = SpatialAnalystResources.String_AreaSolarRadiation_TotalDataset;
            this.m_radioButtonMultiDays.Text = SpatialAnalystResources.String_AreaSolarRadiation_radioButtonMultiDays;
            this.m_radioButtonWithInDay.Text = SpatialAnalystResources.String_AreaSolarRadiation_radioButtonWithInDay;
            this.m_ButtonOk.Text = SpatialAnalystResources.String_AreaSolarRadiation_ButtonOK;
            this.m_ButtonCancel.Text = SpatialAnalystResources.String_AreaSolarRadiation_ButtonCancel;
            this.m_CheckBoxDirectDataset.Text = SpatialAnalystResources.String_AreaSolarRadiation_CheckBoxResultDatasets;
            this.m_CheckBoxDiffuseDataset.Text = SpatialAnalystResources.String_AreaSolarRadiation_LabelDiffuseDatasetName;
            this.m_CheckBoxDirectDataset.Text = SpatialAnalystResources.String_AreaSolarRadiation_LabelDirectDataset;
            this.m_CheckBoxDurationDataset.Text = SpatialAnalystResources.String_AreaSolarRadiation_LabelDurationDataset;

            // Under en-US, for example, these are "MMMM d" and "h:mm tt".
            this.m_dateTimeFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.MonthDayPattern;
            this.m_dateDayTimeFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern;

            // A DateTimePicker uses CustomFormat only when Format is Custom.
            this.m_dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerStart.CustomFormat = this.m_dateTimeFormat;
            this.m_dateTimePickerEnd.CustomFormat = this.m_dateTimeFormat;

            // The day interval becomes a non-negative integer between 0 and 365. The hour interval
            // keeps 0..24 limits with RangeType.Min and accepts non-negative fractional values.
            this.m_textBoxNumericDayInterval.ValueType = TextBoxNumeric.NumericType.Positive_plus_zero_Int;
            this.m_textBoxNumericDayInterval.MaxValue = 365;
            this.m_textBoxNumericDayInterval.MinValue = 0;
            this.m_textBoxNumericDayInterval.RangeType = RangeType.Min_Max;
            this.m_textBoxNumericHourInterval.MaxValue = 24;
            this.m_textBoxNumericHourInterval.MinValue = 0;
            this.m_textBoxNumericHourInterval.ValueType = TextBoxNumeric.NumericType.Positive_plus_zero;
            this.m_textBoxNumericHourInterval.RangeType = RangeType.Min;

            // The designer already checks MultiDays, so setting Checked to true raises no
            // CheckedChanged. That is why MultiDaysSolarRadiation is called directly to apply the
            // mode.
            this.m_radioButtonWithInDay.Checked = false;
            this.m_radioButtonMultiDays.Checked = true;
            this.MultiDaysSolarRadiation();
            this.m_CheckBoxDirectDataset.Checked = false;
            this.m_TextBoxDirectDataset.Enabled = false;
            this.m_TextBoxDurationDataset.Enabled = false;
            this.m_TextBoxDiffuseDataset.Enabled = false;
            this.m_dateTimePickerDay.Enabled = false;
            // The single-day picker uses the same month-day format as the multi-day pickers.
            this.m_dateTimePickerDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerDay.CustomFormat = this.m_dateTimeFormat;

            // Transmittance and z-factor start from the defaults of the freshly built
            // SolarRadiationParameter.
            this.m_textBoxNumericTransmittance.Value = this.m_solarRadiationParmeter.Transmittance;
            this.m_textBoxNumericZFactor.Value = this.m_solarRadiationParmeter.ZFactor;
        }

        /// <summary>
        /// Lists every workspace datasource as a source but only writable ones as result targets.
        /// The source combo prefers the first active datasource and otherwise index 0. The result
        /// combo prefers the first writable active datasource and otherwise index 0. With no
        /// writable datasource nothing is selected there and OK stays disabled.
        /// </summary>
        private void InitDatasource()
        {
            try
            {
                Workspace workspace = SuperMap.Desktop.Application.ActiveApplication.Workspace;
                this.m_comboBoxSourceDatasource.Items.Clear();
                this.m_comboBoxResultDatasource.Items.Clear();
                foreach (Datasource current in workspace.Datasources)
                {
                    this.m_comboBoxSourceDatasource.Add(current);
                    if (!current.IsReadOnly)
                    {
                        this.m_comboBoxResultDatasource.Add(current);
                    }
                }
                if (SuperMap.Desktop.Application.ActiveDatasources.Length > 0)
                {
                    this.m_comboBoxSourceDatasource.SelectedDatasource = SuperMap.Desktop.Application.ActiveDatasources[0];
                }
                else
                {
                    this.m_comboBoxSourceDatasource.SelectedIndex = 0;
                }
                if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    bool selected = false;
                    if (SuperMap.Desktop.Application.ActiveDatasources.Length > 0)
                    {
                        Datasource[] activeDatasources = SuperMap.Desktop.Application.ActiveDatasources;
                        for (int i = 0; i < activeDatasources.Length; i++)
                        {
                            Datasource datasource = activeDatasources[i];
                            if (!datasource.IsReadOnly)
                            {
                                this.m_comboBoxResultDatasource.SelectedDatasource = datasource;
                                selected = true;
                                break;
                            }
                        }
                    }
                    if (!selected)
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs the analysis with the values captured by OK and logs the outcome. Success is logged
        /// with the source datasource alias, dataset name and elapsed time. A null result counts as
        /// canceled when the progress form is missing or reports IsCancel, and as failed otherwise.
        /// On an exception the stack trace is logged and null is returned.
        /// </summary>
        private SolarRadiationResult DoAnalyst()
        {
            SolarRadiationResult results = null;

            try
            {
                DateTime datetimeStart = DateTime.Now;
                // Stepped is reached through the type, so it is a static event. The handler is
                // attached only for this call and detached afterwards so this form stops receiving
                // progress once the run ends.
                SuperMap.Analyst.SpatialAnalyst.SolarRadiation.Stepped += new SteppedEventHandler(SolarRadiation_Stepped);
                results = SuperMap.Analyst.SpatialAnalyst.SolarRadiation.AreaSolarRadiation(this.m_sourceDatasetGrid, this.m_solarRadiationParmeter, this.m_resultDataSource, this.m_totalDatasetName, this.m_directDatasetName, this.m_diffuseDatasetName, this.m_durationDatasetName);
                // Removal works because delegates to the same method on the same instance compare
                // equal.
                SuperMap.Analyst.SpatialAnalyst.SolarRadiation.Stepped -= new SteppedEventHandler(SolarRadiation_Stepped);
                if (results != null)
                {
                    string timeCost = _Toolkit.FormatTimeSpan(DateTime.Now - datetimeStart);
                    SuperMap.Desktop.Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_AreaSolarRadiation_Successed, this.m_sourceDatasetGrid.Datasource.Alias, this.m_sourceDatasetGrid.Name, timeCost));
                }
                else if (this.m_formProgress == null || this.m_formProgress.IsCancel)
                {
                    SuperMap.Desktop.Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_Progress_Canceled);
                }
                else
                {
                    SuperMap.Desktop.Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_AreaSolarRadiation_Failed, this.m_sourceDatasetGrid.Datasource.Alias, this.m_sourceDatasetGrid.Name));
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return results;
        }

        /// <summary>
        /// OK requires all of the following: a selected source dataset, no range errors on the day
        /// interval, latitude and transmittance boxes, a selected result datasource in which the
        /// total name is available, and empty error text on all four result providers.
        /// ErrorProvider.GetError returns an empty string for a control with no error.
        /// </summary>
        private void CheckButtonOKEnabed()
        {
            try
            {
                bool enabled = this.m_comboBoxSourceDataset.SelectedDataset != null &&
                    this.m_textBoxNumericDayInterval.CurrentErrorType == TextBoxNumeric.ErrorType.None &&
                    this.m_textBoxNumericLatitude.CurrentErrorType == TextBoxNumeric.ErrorType.None &&
                    this.m_textBoxNumericTransmittance.CurrentErrorType == TextBoxNumeric.ErrorType.None &&
                    this.m_comboBoxResultDatasource.SelectedDatasource != null &&
                    this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_TextBoxTotalDataset.Text) &&
                   this.m_errorProviderTotalDataset.GetError(this.m_TextBoxTotalDataset).Equals(string.Empty) &&
                   this.m_errorProviderDiffuseDataset.GetError(this.m_TextBoxDiffuseDataset).Equals(string.Empty) &&
                   this.m_errorProviderDurationDataset.GetError(this.m_TextBoxDurationDataset).Equals(string.Empty) &&
                   this.m_errorProviderDirectDataset.GetError(this.m_TextBoxDirectDataset).Equals(string.Empty);
                // Each checked optional output must also have an available name. Unchecked outputs
                // are skipped, and their errors were cleared when they were unchecked.
                if (this.m_CheckBoxDirectDataset.Checked)
                {
                    enabled = (enabled && this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_TextBoxDirectDataset.Text));
                }
                if (this.m_CheckBoxDurationDataset.Checked)
                {
                    enabled = (enabled && this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_TextBoxDurationDataset.Text));
                }
                if (this.m_CheckBoxDiffuseDataset.Checked)
                {
                    enabled = (enabled && this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_TextBoxDiffuseDataset.Text));
                }
                this.m_ButtonOk.Enabled = enabled;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns the hour as a fraction and ignores seconds. For example, 09:45:50 gives 9 +
        /// 45/60 = 9.75.
        /// </summary>
        private double HourOfDay(DateTime time)
        {
            double result = double.Epsilon;
            try
            {
                double fractionOfHour = time.Minute / 60.0;
                result = (double)time.Hour + fractionOfHour;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Forwards the message, percent and remaining time to the progress form. It sets e.Cancel
        /// to ask the analysis to stop when there is no progress form or the user canceled, and
        /// DoAnalyst then logs the null result as canceled.
        /// </summary>
        private void SolarRadiation_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (this.m_formProgress != null)
                {
                    this.m_formProgress.UpdateProgress(Text, e.Message, e.Percent, e.RemainTime);
                }
                if (this.m_formProgress == null || this.m_formProgress.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
