/*
 * Runs a dialog that converts a line or region dataset into a center-line dataset with
 * Generalization.DualLineToCenterLine, then can add the result to a map. The caller sets
 * CurrentOriginDataType before the form loads. Load then sets localized texts, fills the combos
 * and width boxes, and registers the remaining handlers. While the user edits, the handlers keep
 * the min and max width bounds tied together and call CheckButtonEnabled to gate the OK button. OK
 * runs DoWork through a progress form whose Stepped callback reports progress and passes
 * cancellation back. The dialog then refreshes the workspace tree and optionally opens the result
 * on a map. Exceptions are written to the application output as stack traces, not rethrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 双线/面转中心线窗口
    /// </summary>
    public class _FormDualLineToCenterLine : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// 转换结果数据集名称
        /// </summary>
        private string m_resultName = "CenterLineResult";

        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormDualLineToCenterLine()
        {
            InitializeComponent();
            // Runs after InitializeComponent, where the designer code sets no Checked value, so
            // the show-in-map box starts checked.
            this.m_checkBoxAddToMap.Checked = true;
        }

        /// <summary>
        /// 记录打开该窗口时选择的数据
        /// </summary>
        internal OriginConvertDataType CurrentOriginDataType
        {
            set
            {
                // Write-only, and it must be set before the form loads: InitializeResource and
                // FillControl read m_currentOriginDataType during Load to choose the title and the
                // source dataset type filter. If the value is neither Line nor Region, the
                // designer title stays and no type filter is set.
                m_currentOriginDataType = value;
            }
        }

        /// <summary>
        /// 进度条窗口
        /// </summary>
        private FormProgressAsyn<DatasetVector> m_progressForm;

        /// <summary>
        /// 窗体注册事件
        /// </summary>
        private void RegistEvent()
        {
            // Only these five handlers are attached here. The target datasource combo and the
            // TextChanged events of both width boxes are wired in InitializeComponent, so those
            // already fire while FillControl assigns values.
            this.m_comboBoxSrcDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxSrcDatasource_SelectedIndexChanged);
            this.m_textboxMin.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textboxMin_ValueChanged);
            this.m_textboxMax.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textboxMax_ValueChanged);
            this.m_textboxDatasetName.TextChanged += new EventHandler(m_textboxDatasetName_TextChanged);
            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
        }

        /// <summary>
        /// 检查各种输入的条件，来确定OK按钮是否可用，如果各种条件设置合理，则方法OK按钮可用，否则不可用
        /// </summary>
        private void CheckButtonEnabled()
        {
            try
            {
                // OK is enabled only when every condition holds: the name box reports no error,
                // both width boxes are in the Normal error state and not empty, a source dataset
                // is selected and a target datasource is selected. For example, clearing the max
                // box gives an empty Text and disables OK even though Value may still hold a
                // number.
                if (this.m_textboxDatasetName.IsError || this.m_textboxMax.CurrentErrorType != TextBoxNumeric.ErrorType.Normal || this.m_textboxMin.CurrentErrorType != TextBoxNumeric.ErrorType.Normal
                    || this.m_comboBoxSrcDataset.SelectedDataset == null || this.m_comboBoxTarDatasource.SelectedDatasource == null
                    || this.m_textboxMax.Text == string.Empty || this.m_textboxMin.Text == string.Empty)
                {
                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Failures here only reach the output window, so the button keeps its previous
                // Enabled state.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeResource()
        {
            try
            {
                // The two checks are independent; the title comes from the resource string for the
                // chosen origin type.
                if (this.m_currentOriginDataType == OriginConvertDataType.Line)
                {
                    this.Text = SuperMap.Desktop.Properties.DataProcessResources.String_DuaLineToCenterLine;
                }
                if (this.m_currentOriginDataType == OriginConvertDataType.Region)
                {
                    this.Text = SuperMap.Desktop.Properties.DataProcessResources.String_RegionToCenterLine;
                }
                this.m_groupBoxSourceData.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_SourceData;
                this.m_labelSrcDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
                this.m_labelSrcDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                this.m_groupBoxResultData.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_ResultData;
                this.m_labelTarDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
                this.m_labelTarDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                this.m_labelMaxWidth.Text = SuperMap.Desktop.Properties.DataProcessResources.String_Label_MaxWidth;
                this.m_labelMinWidth.Text = SuperMap.Desktop.Properties.DataProcessResources.String_Label_MinWidth;
                this.m_groupBoxParamSetting.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_ParamSetting;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                this.m_checkBoxAddToMap.Text = SuperMap.Desktop.Properties.DataProcessResources.String_CheckBox_ShowInMap;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充控件
        /// </summary>
        private void FillControl()
        {
            try
            {
                this.m_comboBoxSrcDatasource.AutoSelectActiveDatasource = true;
                this.m_comboBoxSrcDatasource.AutoDropDownWidth = true;
                // The dataset combo is bound to whatever the source combo auto-selected, and then
                // restricted to Line or Region datasets to match the origin type.
                this.m_comboBoxSrcDataset.Datasource = this.m_comboBoxSrcDatasource.SelectedDatasource;
                if (this.m_currentOriginDataType == OriginConvertDataType.Line)
                {
                    this.m_comboBoxSrcDataset.DatasetTypes = new DatasetType[] { DatasetType.Line };
                }
                if (this.m_currentOriginDataType == OriginConvertDataType.Region)
                {
                    this.m_comboBoxSrcDataset.DatasetTypes = new DatasetType[] { DatasetType.Region };
                }
                this.m_comboBoxSrcDataset.AutoSelectActiveDataset = true;
                this.m_comboBoxSrcDataset.AutoDropDownWidth = true;

                this.m_comboBoxTarDatasource.AutoSelectActiveDatasource = true;
                this.m_comboBoxTarDatasource.AutoDropDownWidth = true;
                // The target list leaves out read-only datasources, since the result dataset is
                // written there; the source combo keeps its own setting.
                this.m_comboBoxTarDatasource.IncludeReadOnly = false;
                // The name box's IsError is what CheckButtonEnabled reads. Here it is tied to the
                // target combo and seeded with m_resultName.
                this.m_textboxDatasetName.ComboboxDatasource = this.m_comboBoxTarDatasource;
                this.m_textboxDatasetName.Text = this.m_resultName;

                // The defaults are min 0 and max 30, and the bounds are cross-linked: min is
                // capped at max's value and max is floored at min's value. With these defaults,
                // min accepts up to 30 and max accepts from 0.
                this.m_textboxMin.Value = 0;
                this.m_textboxMax.Value = 30;
                this.m_textboxMax.RangeType = RangeType.Greater;
                this.m_textboxMin.RangeType = RangeType.Less;
                this.m_textboxMin.MinValue = 0;
                this.m_textboxMax.MinValue = this.m_textboxMin.Value;
                this.m_textboxMin.MaxValue = this.m_textboxMax.Value;
                // Called directly because the ValueChanged handlers are not registered yet at this
                // point in Load.
                this.CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// work线程中的内容
        /// </summary>
        /// <returns>返回结果数据集</returns>
        private DatasetVector DoWork()
        {
            // Runs the conversion and returns the new dataset. It returns null when the analysis
            // returns null or when any step throws.
            DatasetVector result = null;
            Recordset recordsetSrc = null;
            try
            {
                // The selected dataset is cast with as. If it is not a DatasetVector, GetRecordset
                // throws, the catch logs it, and null is returned.
                DatasetVector datasetVector = this.m_comboBoxSrcDataset.SelectedDataset as DatasetVector;
                // The recordset opened here is released in the finally block on every path,
                // whether the conversion succeeds or throws.
                recordsetSrc = datasetVector.GetRecordset(false, CursorType.Static);
                // Both widths are read from the boxes at run time. Note that maxWidth comes before
                // minWidth in the DualLineToCenterLine argument list.
                double maxWidth = this.m_textboxMax.Value;
                double minWidth = this.m_textboxMin.Value;
                Datasource resultDatasource = this.m_comboBoxTarDatasource.SelectedDatasource;
                string strName = this.m_textboxDatasetName.Text;
                // Stepped is a static event, so the handler is attached only for this run and
                // detached in finally. Without that, each run would add another subscription.
                Generalization.Stepped += new SteppedEventHandler(Generalization_Stepped);
                // Wall-clock timing around the single analysis call; for example, a call lasting
                // 2.5 seconds reports "2.5" in the message.
                DateTime startTime = DateTime.Now;
                result = Generalization.DualLineToCenterLine(recordsetSrc, maxWidth, minWidth, resultDatasource, strName);
                double dTime = (DateTime.Now - startTime).TotalSeconds;
                string message = string.Empty;
                // The message is picked from four resource strings by outcome and origin type. For
                // example, a Region run that returns null uses String_Region_Centerline_Failed.
                if (result != null)
                {
                    if (this.m_currentOriginDataType == OriginConvertDataType.Region)
                    {
                        // Each format receives, in order, the source dataset name, the source
                        // datasource alias and the elapsed seconds as text.
                        message = string.Format(SuperMap.Desktop.Properties.DataProcessResources.String_Region_Centerline_Succeed, this.m_comboBoxSrcDataset.SelectedDataset.Name, this.m_comboBoxSrcDatasource.SelectedDatasource.Alias, dTime.ToString());
                    }
                    else
                    {
                        message = string.Format(SuperMap.Desktop.Properties.DataProcessResources.String_DuaLineToCenterLineSuccess, this.m_comboBoxSrcDataset.SelectedDataset.Name, this.m_comboBoxSrcDatasource.SelectedDatasource.Alias, dTime.ToString());
                    }
                }
                else
                {
                    if (this.m_currentOriginDataType == OriginConvertDataType.Region)
                    {
                        message = string.Format(SuperMap.Desktop.Properties.DataProcessResources.String_Region_Centerline_Failed, this.m_comboBoxSrcDataset.SelectedDataset.Name, this.m_comboBoxSrcDatasource.SelectedDatasource.Alias, dTime.ToString());
                    }
                    else
                    {
                        message = string.Format(SuperMap.Desktop.Properties.DataProcessResources.String_DuaLineToCenterLineFailed, this.m_comboBoxSrcDataset.SelectedDataset.Name, this.m_comboBoxSrcDatasource.SelectedDatasource.Alias, dTime.ToString());
                    }
                }
                Application.ActiveApplication.Output.Output(message);
            }
            catch (Exception ex)
            {
                // If the analysis call itself throws, result is still null and no success or
                // failure message is written.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordsetSrc);
                // A new delegate for the same instance method compares equal to the one added
                // above, so this removes that subscription.
                Generalization.Stepped -= new SteppedEventHandler((Generalization_Stepped));
            }
            return result;
        }

        /// <summary>
        /// 在地图窗口中展示结果数据集
        /// </summary>
        /// <param name="resultDataset">结果数据集</param>
        private void ShowResultInMap(DatasetVector resultDataset)
        {
            try
            {
                // Map window lookup order: the active form if it is a map, else the first map form
                // in FormManager, else a newly created map window.
                IFormMap activeChildFormMap = Application.ActiveForm as IFormMap;
                if (activeChildFormMap == null)
                {
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        if (Application.ActiveApplication.MainForm.FormManager[i] is IFormMap)
                        {
                            activeChildFormMap = Application.ActiveApplication.MainForm.FormManager[i] as IFormMap;
                            break;
                        }
                    }
                }
                if (activeChildFormMap == null)
                {
                    // Reached only when no open map window exists.
                    activeChildFormMap = Application.ActiveApplication.CreateMapWindow();
                }
                // The window title is replaced with an available map name built as
                // "dataset@alias", even when an existing map window is reused.
                if (activeChildFormMap != null)
                {
                    (activeChildFormMap as Form).Text = CommonToolkit.MapWrap.GetAvailableMapName(string.Format("{0}@{1}", resultDataset.Name, resultDataset.Datasource.Alias), true);
                    // The layer gets a light-blue line style (RGB 153, 217, 234) with width 1
                    // before the map zooms to it and redraws.
                    Layer layer = activeChildFormMap.MapControl.Map.Layers.Add(resultDataset, new SuperMap.Mapping.LayerSettingVector()
                    {
                        Style = new GeoStyle()
                        {
                            LineColor = Color.FromArgb(153, 217, 234),
                            LineWidth = 1
                        }
                    }, true);
                    activeChildFormMap.MapControl.Map.EnsureVisible(layer);
                    activeChildFormMap.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化源数据源
        /// </summary>
        private void InitializeSourceDatasourceAndDataset()
        {
            try
            {
                this.m_comboBoxSrcDatasource.IncludeReadOnly = true;
                Datasource datasourceHeader = null;
                Datasource datasourceTarget = null;
                if (Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
                {
                    datasourceHeader = Application.ActiveDatasources[0];
                    for (int i = 0; i < Application.ActiveDatasources.Length; i++)
                    {
                        if (!Application.ActiveDatasources[i].IsReadOnly)
                        {
                            datasourceTarget = Application.ActiveDatasources[i];
                            break;
                        }
                    }
                }
                if (this.m_comboBoxSrcDatasource.Items != null && this.m_comboBoxSrcDatasource.Items.Count > 0)
                {
                    if (datasourceHeader != null)
                    {
                        this.m_comboBoxSrcDatasource.SelectedDatasource = datasourceHeader;
                    }
                    else
                    {
                        this.m_comboBoxSrcDatasource.SelectedIndex = 0;
                    }
                }
                else
                {
                    this.m_comboBoxSrcDatasource.SelectedIndex = -1;
                }

                if (this.m_comboBoxTarDatasource.Items != null && this.m_comboBoxTarDatasource.Items.Count > 0)
                {
                    if (datasourceTarget != null)
                    {
                        this.m_comboBoxTarDatasource.SelectedDatasource = datasourceTarget;
                    }
                    else
                    {
                        this.m_comboBoxTarDatasource.SelectedIndex = 0;
                    }
                }
                else
                {
                    this.m_comboBoxTarDatasource.SelectedIndex = -1;
                }

                this.m_comboBoxSrcDataset.Datasource = this.m_comboBoxSrcDatasource.SelectedDatasource;
                Dataset datasetHeader = null;
                if (Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0)
                {
                    datasetHeader = Application.ActiveDatasets[0];
                }
                if (this.m_comboBoxSrcDataset.Items != null && this.m_comboBoxSrcDataset.Items.Count > 0)
                {
                    if (datasetHeader != null)
                    {
                        this.m_comboBoxSrcDataset.SelectedDataset = datasetHeader;
                    }
                    else
                    {
                        this.m_comboBoxSrcDataset.SelectedIndex = 0;
                    }
                }
                else
                {
                    this.m_comboBoxSrcDataset.SelectedIndex = -1;
                }                

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Backing field for CurrentOriginDataType; read during Load and inside DoWork to choose
        /// texts and the dataset filter.
        /// </summary>
        private OriginConvertDataType m_currentOriginDataType;

        private void m_textboxDatasetName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-evaluates the OK button on every edit of the result name.
                this.CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textboxMax_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The bound is updated only while the max box has focus and holds a valid value,
                // so programmatic changes do not move it. For example, typing 50 into max lets min
                // accept values up to 50.
                if (this.m_textboxMax.Focused && this.m_textboxMax.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                {
                    // Keeps the invariant set in FillControl: min's MaxValue tracks max's current
                    // value.
                    this.m_textboxMin.MaxValue = this.m_textboxMax.Value;
                    this.m_textboxMin.RangeType = RangeType.Less;
                }
                this.CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textboxMin_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs only for user edits of a valid min value, like the max handler.
                if (this.m_textboxMin.Focused && this.m_textboxMin.CurrentErrorType == TextBoxNumeric.ErrorType.Normal)
                {
                    if (this.m_textboxMin.Value == 0)
                    {
                        this.m_textboxMax.RangeType = RangeType.Greater;
                    }
                    else
                    {
                        this.m_textboxMax.RangeType = RangeType.Less;
                    }
                    // Max's floor follows min. For example, entering 5 in min sets max's MinValue
                    // to 5, and RangeType ends as Range whichever branch ran above.
                    this.m_textboxMax.MinValue = this.m_textboxMin.Value;
                    this.m_textboxMax.RangeType = RangeType.Range;
                }
                this.CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The order matters: texts and controls are filled first, and the handlers are attached
        /// last, so the initial values and selections do not trigger them.
        /// </summary>
        private void _FormDualLineToCenterLine_Load(object sender, EventArgs e)
        {
            try
            {
                this.InitializeResource();
                this.FillControl();
                this.RegistEvent();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The Cancel button also has DialogResult.Cancel and is the form's CancelButton, so
            // Esc closes the dialog the same way.
            this.Close();
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A new progress form is created for each click and stored in the field so that
                // Generalization_Stepped can report to it and read its cancel flag.
                m_progressForm = UI.CommonToolkit.CreateProgressForm<DatasetVector>(this.Text, true);
                // DoWork is passed as a delegate; its return value, possibly null, becomes
                // datasetResult.
                DatasetVector datasetResult = m_progressForm.DoWork(this.DoWork);
                if (datasetResult != null)
                {
                    // The workspace tree is refreshed for the target datasource, and the map step
                    // is considered, only when a dataset was actually produced.
                    UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxTarDatasource.SelectedDatasource);
                    if (this.m_checkBoxAddToMap.Checked)
                    {
                        this.ShowResultInMap(datasetResult);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // DialogResult is set to OK in every case, including failure, a null result or an
                // exception, so the dialog closes after any OK run.
                this.DialogResult = DialogResult.OK;
            }
        }


        private void Generalization_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    // Forwards the analysis's message, percent and remaining time to the progress
                    // form, using the dialog title as its caption.
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }
                // Cancellation is requested when there is no progress form or when the user
                // cancelled it, by setting e.Cancel on the event arguments.
                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxSrcDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Datasource datasource = this.m_comboBoxSrcDatasource.SelectedDatasource;
                // Changing the source datasource rebinds the dataset combo, which keeps the Line
                // or Region filter set in FillControl.
                this.m_comboBoxSrcDataset.Datasource = datasource;
                if (this.m_comboBoxSrcDataset.Items != null && this.m_comboBoxSrcDataset.Items.Count > 0)
                {
                    // Selects the first dataset of the new datasource by reading the Data object
                    // of its first ComboBoxItem. An empty list clears the selection, which
                    // disables OK.
                    this.m_comboBoxSrcDataset.SelectedDataset = (this.m_comboBoxSrcDataset.Items[0] as ComboBoxItem).Data as Dataset;
                }
                else
                {
                    this.m_comboBoxSrcDataset.SelectedIndex = -1;
                }
                this.CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxTarDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler is wired in InitializeComponent, so it also runs while the combo
                // auto-selects during setup.
                string strDatasetName = this.m_textboxDatasetName.Text;
                // Any name containing m_resultName is reset to the base name before a free name is
                // requested. For example, "CenterLineResult_1" becomes "CenterLineResult" again,
                // while a custom name such as "Roads" is kept.
                if (strDatasetName.Contains(m_resultName))
                {
                    strDatasetName = m_resultName;
                }
                // Asks the newly selected datasource's Datasets for an available name built from
                // the chosen base name.
                strDatasetName = this.m_comboBoxTarDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(strDatasetName);
                this.m_textboxDatasetName.Datasoruce = this.m_comboBoxTarDatasource.SelectedDatasource;
                this.m_textboxDatasetName.Text = strDatasetName;
                this.CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textboxMax_TextChanged(object sender, EventArgs e)
        {
            // Wired in InitializeComponent, so this already runs during construction and Load,
            // before RegistEvent attaches the ValueChanged handler.
            this.CheckButtonEnabled();
        }

        private void m_textboxMin_TextChanged(object sender, EventArgs e)
        {
            this.CheckButtonEnabled();
        }

        #region 控件定义
        /// <summary>
        /// Designer container, disposed in Dispose only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 源数据
        /// </summary>
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;

        /// <summary>
        /// 数据集标签
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelSrcDataset;

        /// <summary>
        /// 数据源标签
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelSrcDatasource;

        /// <summary>
        /// 结果数据
        /// </summary>
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultData;

        /// <summary>
        /// 数据集文本框
        /// </summary>
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textboxDatasetName;

        /// <summary>
        /// 数据集标签
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelTarDataset;

        /// <summary>
        /// 数据源标签
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelTarDatasource;

        /// <summary>
        /// 参数设置
        /// </summary>
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxParamSetting;

        /// <summary>
        /// 最大宽度
        /// </summary>
        private SuperMap.Desktop.UI.TextBoxNumeric m_textboxMax;

        /// <summary>
        /// 最大宽度标签
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelMaxWidth;

        /// <summary>
        /// 最小宽度
        /// </summary>
        private SuperMap.Desktop.UI.TextBoxNumeric m_textboxMin;

        /// <summary>
        /// 最小宽度标签
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelMinWidth;

        /// <summary>
        /// 确认
        /// </summary>
        private SuperMap.Desktop.UI.UIButton m_buttonOK;

        /// <summary>
        /// 取消
        /// </summary>
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;

        /// <summary>
        /// 源数据源
        /// </summary>
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSrcDatasource;

        /// <summary>
        /// 源数据集
        /// </summary>
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSrcDataset;

        /// <summary>
        /// 结果数据源
        /// </summary>
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxTarDatasource;

        /// <summary>
        /// 在地图窗口中显示
        /// </summary>
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAddToMap;

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the base class handles the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxSrcDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxSrcDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSrcDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSrcDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxTarDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_textboxDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelTarDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTarDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxParamSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textboxMax = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMaxWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_textboxMin = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMinWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxAddToMap = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxResultData.SuspendLayout();
            this.m_groupBoxParamSetting.SuspendLayout();
            this.SuspendLayout();
            //
            // m_groupBoxSourceData
            //
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSrcDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSrcDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSrcDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSrcDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(292, 81);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            //
            // m_comboBoxSrcDataset
            //
            this.m_comboBoxSrcDataset.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxSrcDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSrcDataset.FormattingEnabled = true;
            this.m_comboBoxSrcDataset.Location = new System.Drawing.Point(103, 47);
            this.m_comboBoxSrcDataset.Name = "m_comboBoxSrcDataset";
            this.m_comboBoxSrcDataset.Size = new System.Drawing.Size(183, 22);
            this.m_comboBoxSrcDataset.TabIndex = 3;
            //
            // m_comboBoxSrcDatasource
            //
            this.m_comboBoxSrcDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxSrcDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSrcDatasource.FormattingEnabled = true;
            this.m_comboBoxSrcDatasource.Location = new System.Drawing.Point(103, 20);
            this.m_comboBoxSrcDatasource.Name = "m_comboBoxSrcDatasource";
            this.m_comboBoxSrcDatasource.Size = new System.Drawing.Size(183, 22);
            this.m_comboBoxSrcDatasource.TabIndex = 1;
            //
            // m_labelSrcDataset
            //
            this.m_labelSrcDataset.AutoSize = true;
            this.m_labelSrcDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSrcDataset.Location = new System.Drawing.Point(10, 50);
            this.m_labelSrcDataset.Name = "m_labelSrcDataset";
            this.m_labelSrcDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSrcDataset.TabIndex = 2;
            this.m_labelSrcDataset.Text = "Dataset:";
            //
            // m_labelSrcDatasource
            //
            this.m_labelSrcDatasource.AutoSize = true;
            this.m_labelSrcDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSrcDatasource.Location = new System.Drawing.Point(10, 23);
            this.m_labelSrcDatasource.Name = "m_labelSrcDatasource";
            this.m_labelSrcDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSrcDatasource.TabIndex = 0;
            this.m_labelSrcDatasource.Text = "Datasource:";
            //
            // m_groupBoxResultData
            //
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_checkBoxAddToMap);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxTarDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_textboxDatasetName);
            this.m_groupBoxResultData.Controls.Add(this.m_labelTarDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_labelTarDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(12, 99);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(292, 96);
            this.m_groupBoxResultData.TabIndex = 1;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            //
            // m_comboBoxTarDatasource
            //
            this.m_comboBoxTarDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxTarDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTarDatasource.FormattingEnabled = true;
            this.m_comboBoxTarDatasource.Location = new System.Drawing.Point(103, 20);
            this.m_comboBoxTarDatasource.Name = "m_comboBoxTarDatasource";
            this.m_comboBoxTarDatasource.Size = new System.Drawing.Size(183, 22);
            this.m_comboBoxTarDatasource.TabIndex = 1;
            this.m_comboBoxTarDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTarDatasource_SelectedIndexChanged);
            //
            // m_textboxDatasetName
            //
            this.m_textboxDatasetName.ComboboxDatasource = null;
            this.m_textboxDatasetName.Datasoruce = null;
            this.m_textboxDatasetName.Location = new System.Drawing.Point(103, 46);
            this.m_textboxDatasetName.Name = "m_textboxDatasetName";
            this.m_textboxDatasetName.Size = new System.Drawing.Size(183, 21);
            this.m_textboxDatasetName.TabIndex = 3;
            //
            // m_labelTarDataset
            //
            this.m_labelTarDataset.AutoEllipsis = true;
            this.m_labelTarDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTarDataset.Location = new System.Drawing.Point(10, 49);
            this.m_labelTarDataset.Name = "m_labelTarDataset";
            this.m_labelTarDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelTarDataset.TabIndex = 2;
            this.m_labelTarDataset.Text = "Dataset:";
            //
            // m_labelTarDatasource
            //
            this.m_labelTarDatasource.AutoSize = true;
            this.m_labelTarDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTarDatasource.Location = new System.Drawing.Point(10, 23);
            this.m_labelTarDatasource.Name = "m_labelTarDatasource";
            this.m_labelTarDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelTarDatasource.TabIndex = 0;
            this.m_labelTarDatasource.Text = "Datasource:";
            //
            // m_groupBoxParamSetting
            //
            this.m_groupBoxParamSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxParamSetting.Controls.Add(this.m_textboxMax);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelMaxWidth);
            this.m_groupBoxParamSetting.Controls.Add(this.m_textboxMin);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelMinWidth);
            this.m_groupBoxParamSetting.Location = new System.Drawing.Point(12, 201);
            this.m_groupBoxParamSetting.Name = "m_groupBoxParamSetting";
            this.m_groupBoxParamSetting.Size = new System.Drawing.Size(292, 80);
            this.m_groupBoxParamSetting.TabIndex = 2;
            this.m_groupBoxParamSetting.TabStop = false;
            this.m_groupBoxParamSetting.Text = "ParamSetting";
            //
            // m_textboxMax
            //
            this.m_textboxMax.DecimalDigits = 22;
            this.m_textboxMax.Location = new System.Drawing.Point(103, 20);
            this.m_textboxMax.MinValue = 0D;
            this.m_textboxMax.Name = "m_textboxMax";
            this.m_textboxMax.Size = new System.Drawing.Size(183, 21);
            this.m_textboxMax.TabIndex = 1;
            this.m_textboxMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textboxMax.Value = 0D;
            this.m_textboxMax.TextChanged += new System.EventHandler(this.m_textboxMax_TextChanged);
            //
            // m_labelMaxWidth
            //
            this.m_labelMaxWidth.AutoSize = true;
            this.m_labelMaxWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxWidth.Location = new System.Drawing.Point(10, 23);
            this.m_labelMaxWidth.Name = "m_labelMaxWidth";
            this.m_labelMaxWidth.Size = new System.Drawing.Size(59, 12);
            this.m_labelMaxWidth.TabIndex = 0;
            this.m_labelMaxWidth.Text = "MaxWidth:";
            //
            // m_textboxMin
            //
            this.m_textboxMin.DecimalDigits = 22;
            this.m_textboxMin.Location = new System.Drawing.Point(103, 49);
            this.m_textboxMin.Name = "m_textboxMin";
            this.m_textboxMin.Size = new System.Drawing.Size(183, 21);
            this.m_textboxMin.TabIndex = 3;
            this.m_textboxMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textboxMin.Value = 0D;
            this.m_textboxMin.TextChanged += new System.EventHandler(this.m_textboxMin_TextChanged);
            //
            // m_labelMinWidth
            //
            this.m_labelMinWidth.AutoSize = true;
            this.m_labelMinWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinWidth.Location = new System.Drawing.Point(10, 52);
            this.m_labelMinWidth.Name = "m_labelMinWidth";
            this.m_labelMinWidth.Size = new System.Drawing.Size(59, 12);
            this.m_labelMinWidth.TabIndex = 2;
            this.m_labelMinWidth.Text = "MinWidth:";
            //
            // m_buttonOK
            //
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(145, 287);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            //
            // m_buttonCancel
            //
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(229, 287);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            //
            // m_checkBoxAddToMap
            //
            this.m_checkBoxAddToMap.AutoSize = true;
            this.m_checkBoxAddToMap.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAddToMap.Location = new System.Drawing.Point(12, 73);
            this.m_checkBoxAddToMap.Name = "m_checkBoxAddToMap";
            this.m_checkBoxAddToMap.Size = new System.Drawing.Size(84,16);
            this.m_checkBoxAddToMap.TabIndex = 4;
            this.m_checkBoxAddToMap.Text = "isAddTOMap";
            this.m_checkBoxAddToMap.UseVisualStyleBackColor = false;
            //
            // _FormDualLineToCenterLine
            //
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(316, 322);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxParamSetting);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormDualLineToCenterLine";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DualLineToCenterLine";
            this.Load += new System.EventHandler(this._FormDualLineToCenterLine_Load);
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.m_groupBoxParamSetting.ResumeLayout(false);
            this.m_groupBoxParamSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
