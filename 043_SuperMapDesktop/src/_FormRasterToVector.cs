/*
 * Shows a modal dialog that converts a grid dataset or a single-band image dataset into a point,
 * line or region vector dataset through ConversionAnalyst.RasterToVector. The constructor fills
 * the source and target combo boxes, preselects an active raster dataset, and wires handlers that
 * keep m_param, the error providers and the OK button state in step with the controls. An optional
 * pick mode hides the dialog and hooks the active map control's mouse and key events to read the
 * grid cell value under the cursor. It reopens the dialog after a click, Escape or the map form
 * closing. On OK, UpdateParameters copies the controls into m_param, then DoConvert runs under a
 * progress form whose cancel flag is fed back through the Stepped event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{

    /// <summary>
    /// Holds one shared ConversionAnalystParameter, m_param, for the dialog's whole lifetime, so
    /// values set by earlier validations or earlier runs stay in it until something overwrites
    /// them.
    /// </summary>
    public class _FormRasterToVector : SuperMap.Desktop.UI.UIForm
    {
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UIGroupBox m_groupBoxTargetData;
        private UITextBox m_textBoxTargetDatasetName;
        private UILabel m_labelTargetDatasetName;
        private UILabel m_labelTargetDatasource;
        private ComboBoxDatasource m_comboBoxTargetDatasource;
        private UIGroupBox m_groupBoxSourceData;
        private UILabel m_labelSourceDataset;
        private ComboBoxDataset m_comboBoxSourceDataset;
        private UILabel m_labelSourceDatasource;
        private ComboBoxDatasource m_comboBoxSourceDatasource;
        private UIComboBox m_comboBoxTargetDatasetType;
        private UILabel m_labelTargetDatasetType;
        private UICheckBox m_checkBoxChooseSpecifiedValue;
        private TextBoxNumeric m_numericTextBoxNoValue;
        private UILabel m_labelNoValue;
        private UILabel m_labelSmoothMethod;
        private UIComboBox m_comboBoxSmoothMethod;
        private TextBoxNumeric m_numericTextBoxSmoothDegree;
        private UILabel m_labelSmoothDegree;
        private ColorButton m_buttonBackColor;
        private UIGroupBox m_groupBoxGridDatasetSetting;
        private UILabel m_labelSpecifiedValueTolerance;
        private TextBoxNumeric m_numericTextBoxSpecifiedValueTolerance;
        private TextBoxNumeric m_numericTextBoxSpecifiedValue;
        private UIGroupBox m_groupBoxVertorizeLineSetting;
        private UIGroupBox m_groupBoxImageDatasetSetting;
        private UILabel m_labelBackColor;
        private UILabel m_labelBackColorTolerance;
        private TextBoxNumeric m_numericTextBoxBackColorTolerance;
        private UICheckBox m_checkBoxIsThinRaster;
        private UILabel m_labelNoValueTolerance;
        private TextBoxNumeric m_numericTextBoxNoValueTolerance;
        private ButtonWithTip m_buttonPickSpecifiedValue;
        private UILabel m_labelSpecifiedValue;
        private UIPanel m_panelPickSpecifiedValue;

        /// <summary>
        /// Fallback no-value used only as a local default in the no-value validator; the text box
        /// itself starts at -9999 from its designer settings.
        /// </summary>
        private int m_defaultNoValue = -9999;
        /// <summary>
        /// Replaced in the constructor by m_param.SpecifiedValue, and written back into the
        /// parameter whenever the specified-value check box is cleared.
        /// </summary>
        private int m_defaultSpecifiedValue = -999999;
        /// <summary>
        /// Last grid cell value read under the cursor in pick mode, truncated to int; copied into
        /// the specified-value box on a left click only while m_isPickSpecifiedValueAvailable is
        /// true.
        /// </summary>
        private int m_pickSpecifiedValue = -999999;
        
        /// <summary>
        /// Single parameter object reused for every conversion run; validators update
        /// TargetDatasetName and ValueFieldName as the user edits, and UpdateParameters overwrites
        /// the rest just before converting.
        /// </summary>
        private ConversionAnalystParameter m_param;
        /// <summary>
        /// Set once in the constructor by CheckRasterLayerOpened; it decides whether the pick
        /// button gets its Click handler and whether it can be enabled at all.
        /// </summary>
        private bool m_isRasterLayerOpened;
        /// <summary>
        /// Remembers the source datasource whose datasets are listed, so the selection handler
        /// refills the dataset list only when the selection really changes.
        /// </summary>
        private Datasource m_preSelectedSourceDatasource;
        /// <summary>
        /// Value restored into the smooth degree box when its text does not parse to a positive
        /// integer.
        /// </summary>
        private int m_defaultSmoothDegree;
        /// <summary>
        /// Copied from the fresh m_param in the constructor and used as the tolerance when no
        /// specified value is chosen.
        /// </summary>
        private double m_defaultSpecifiedValueTolerance;
        /// <summary>
        /// Tooltip shown over the map control during pick mode; a new one is created per pick and
        /// closed in CloseGridInfo.
        /// </summary>
        private UserTipsControl m_userTips;
        /// <summary>
        /// Guards against attaching the map control handlers twice when the pick button is clicked
        /// again before CloseGridInfo has run.
        /// </summary>
        private bool m_isFormMapEventRegist;
        private bool m_isPickSpecifiedValueAvailable;
        /// <summary>
        /// Map control track mode and action saved before pick mode changes them; CloseGridInfo
        /// puts both back.
        /// </summary>
        private SuperMap.UI.TrackMode m_preFormMapTrackMode;
        private SuperMap.UI.Action m_preFormMapAction;
        /// <summary>
        /// Grid under the cursor as found by UpdateDatasetRaster; null when the point lies over no
        /// visible grid layer.
        /// </summary>
        private DatasetGrid m_datasetGrid;
        private UITextBox m_textBoxValueFieldName;
        private UILabel m_labelValueFieldName;
        /// <summary>
        /// Each error provider serves one text box; CheckButtonOKEnabled reads their error strings,
        /// so any non-empty error keeps OK disabled.
        /// </summary>
        private ErrorProvider m_targetDatasetNameErrorProvider;
        private ErrorProvider m_fieldNameErrorProvider;
        /// <summary>
        /// Created per OK click and read by ConversionAnalyst_Stepped to report progress and to
        /// pass on cancellation.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;

        /// <summary>
        /// Builds the dialog state in a fixed order: controls first, then handlers, then data, so
        /// the programmatic selections below go through the same handlers the user triggers.
        /// </summary>
        public _FormRasterToVector()
        {
            InitializeComponent();
            m_param = new ConversionAnalystParameter();
            m_targetDatasetNameErrorProvider = new ErrorProvider();
            m_fieldNameErrorProvider = new ErrorProvider();
            // The analyst's own defaults are captured before any control writes into m_param, so
            // an unchecked specified-value option can restore them later.
            m_defaultSpecifiedValue = m_param.SpecifiedValue;
            m_defaultSpecifiedValueTolerance = m_param.SpecifiedValueTolerance;

            // Handlers are attached before the combo boxes are filled, so selecting items below
            // already updates the dependent controls.
            m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            m_comboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDataset_SelectedIndexChanged);
            m_comboBoxTargetDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTargetDatasource_SelectedIndexChanged);
            m_comboBoxTargetDatasetType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTargetDatasetType_SelectedIndexChanged);
            m_textBoxTargetDatasetName.TextChanged += new System.EventHandler(this.m_textBoxTargetDatasetName_TextChanged);
            m_textBoxTargetDatasetName.Validating += new System.ComponentModel.CancelEventHandler(this.m_textBoxTargetDatasetName_Validating);
            m_numericTextBoxSmoothDegree.Validating += new System.ComponentModel.CancelEventHandler(this.m_numericTextBoxSmoothDegree_Validating);
            m_numericTextBoxSmoothDegree.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_numericTextBoxSmoothDegree_ValueChanged);
            m_comboBoxSmoothMethod.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSmoothMethod_SelectedIndexChanged);
            m_numericTextBoxNoValue.Validating += new System.ComponentModel.CancelEventHandler(this.m_numericTextBoxNoValue_Validating);
            m_checkBoxChooseSpecifiedValue.CheckedChanged += new System.EventHandler(this.m_checkBoxChooseSpecifiedValue_CheckedChanged);
            m_numericTextBoxSpecifiedValue.Validating += new System.ComponentModel.CancelEventHandler(this.m_numericTextBoxSpecifiedValue_Validating);
            m_textBoxValueFieldName.TextChanged += new System.EventHandler(this.m_textBoxValueFieldName_TextChanged);
            m_textBoxValueFieldName.Validating += new System.ComponentModel.CancelEventHandler(m_textBoxValueFieldName_Validating);
            m_numericTextBoxBackColorTolerance.Validating += new System.ComponentModel.CancelEventHandler(this.m_numericTextBoxBackColorTolerance_Validating);
            
            //初始化资源文件
            InitializeResource();
            //检查是否有栅格图层打开
            CheckRasterLayerOpened();
            // 初始化 GroupBox“源数据”中数据源下拉框。
            InitializeDatasourceComboBox(m_comboBoxSourceDatasource);
            // 初始化 GroupBox“目标数据”中数据源下拉框
            InitializeDatasourceComboBox(m_comboBoxTargetDatasource);

            // A grid or image dataset among the application's active datasets, if any, decides the
            // initial source and target datasource.
            Dataset preSelectedDataset = GetActiveDatasetType();
            if (preSelectedDataset != null)
            {
                m_comboBoxSourceDatasource.SelectedDatasource = preSelectedDataset.Datasource;
                m_comboBoxTargetDatasource.SelectedDatasource = preSelectedDataset.Datasource;
                // Fills the dataset list directly instead of through FillDatasetComboBox, because
                // the wanted dataset is selected on the next line rather than the first item.
                InitializeDatasetComboBox(preSelectedDataset.Datasource, m_comboBoxSourceDataset);
                m_comboBoxSourceDataset.SelectedDataset = preSelectedDataset;
            }
            else
            {
                // Without such a dataset the first active datasource is used, else the first
                // workspace datasource; with none at all both combo boxes stay unselected and the
                // dataset list ends up empty.
                if (Application.ActiveDatasources.Length > 0)
                {
                    m_comboBoxSourceDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                    m_comboBoxTargetDatasource.SelectedDatasource = Application.ActiveDatasources[0];
                }
                else if (m_comboBoxSourceDatasource.Items.Count > 0)
                {
                    m_comboBoxSourceDatasource.SelectedIndex = 0;
                    m_comboBoxTargetDatasource.SelectedIndex = 0;
                }
                FillDatasetComboBox(m_comboBoxSourceDatasource.SelectedDatasource, m_comboBoxSourceDataset);
            }
            CheckButtonOKEnabled();
            // Recorded only after the initial selection, so the first later change in the source
            // datasource combo box refills the dataset list.
            m_preSelectedSourceDatasource = m_comboBoxSourceDatasource.SelectedDatasource;
            // 设置 groupBoxSourceDatasetSetting 的状态
            SetStatusGroupBoxSourceDatasetSetting(m_comboBoxSourceDataset.SelectedDataset);
            // 设置 groupBoxTargetData中的源数据
            Datasource targetDatasource = m_comboBoxTargetDatasource.SelectedDatasource;
            // 填充目标数据集中的数据集类型ComboBox 
            FillTargetDatasetTypeComboBox();
            // With no target datasource the name box stays empty, which leaves TargetDatasetName
            // unset in m_param until the user types a name.
            if (targetDatasource != null)
            {
                string datasetName = "VectorizeResult";
                // GetAvailableDatasetName turns the base name into one not yet used in the target
                // datasource, and the result is also stored as the last accepted name.
                m_textBoxTargetDatasetName.Text = targetDatasource.Datasets.GetAvailableDatasetName(datasetName);
                m_param.TargetDatasetName = m_textBoxTargetDatasetName.Text;
            }
            // Default value field name, also stored as the last accepted name that the field
            // validator falls back to.
            m_textBoxValueFieldName.Text = "value";
            m_param.ValueFieldName = m_textBoxValueFieldName.Text;
            SetStatusSpecifiedValueSetting();

            // 填充“生成折线”设置中的平滑方法下拉框
            FillSmoothMethodComboBox();
            // 设置目标数据GroupBox的状态
            SetStatusGroupBoxTargetLine((DatasetType)(m_comboBoxTargetDatasetType.SelectedItem as ComboBoxItem).Data);
            // 初始化背景色
            m_buttonBackColor.Color = Color.White;
            //选择性质值的时候使地图可以交互
            if (m_isRasterLayerOpened)
            {
                //点“选择特定值” 的小方块的时候，现将属性窗口设置为隐藏状态，这样使得地图可以交互，然后在通过点击地图获取想要的特定值
                m_buttonPickSpecifiedValue.Click += new System.EventHandler(m_buttonPickSpecifiedValue_Click);
            }

            m_buttonPickSpecifiedValue.TipText = SpatialAnalystResources.String_Tip_PickUpGridCell;
            m_buttonPickSpecifiedValue.IsShowTip = true;
        }

        /// <summary>
        /// Re-evaluates OK whenever the smooth degree changes, since CheckButtonOKEnabled checks
        /// this box's error state.
        /// </summary>
        private void m_numericTextBoxSmoothDegree_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                m_buttonOK.Enabled = this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericTextBoxBackColorTolerance_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Values from 0 to 255 are rewritten in normalized form; anything else, such as
                // 300 or -5, resets the text to 0. The handler never sets e.Cancel, so focus
                // always leaves the box.
                if (m_numericTextBoxBackColorTolerance.Value >= 0 && m_numericTextBoxBackColorTolerance.Value <= 255)
                {
                    this.m_numericTextBoxBackColorTolerance.Text = this.m_numericTextBoxBackColorTolerance.Value.ToString();
                }
                else
                {
                    this.m_numericTextBoxBackColorTolerance.Text = "0";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 窗口关闭后执行函数：重新显示本对话框
        /// </summary>
        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Runs when the map form used for picking closes: the pick session ends, the pick
                // button is disabled because its map is gone, and this dialog is shown again over
                // the main form.
                CloseGridInfo();
                m_buttonPickSpecifiedValue.Enabled = false;
                ShowDialog(Application.ActiveApplication.MainForm as FormBase);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Datasource sourceDatasource = m_comboBoxSourceDatasource.SelectedDatasource;
                // Refills the dataset list only for a different datasource object; reselecting the
                // same one keeps the current dataset choice.
                if (!ReferenceEquals(m_preSelectedSourceDatasource, sourceDatasource))
                {
                    FillDatasetComboBox(sourceDatasource, m_comboBoxSourceDataset);
                    m_preSelectedSourceDatasource = sourceDatasource;
                }
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //如果其选中是栅格数据集时更改NoValue
                if (m_comboBoxSourceDataset.SelectedDataset != null && m_comboBoxSourceDataset.SelectedDataset.Type == DatasetType.Grid)
                {
                    // The value is read from the dataset on every selection change, replacing
                    // whatever was typed earlier; image sources leave the box as it is.
                    m_numericTextBoxNoValue.Value = (m_comboBoxSourceDataset.SelectedDataset as DatasetGrid).NoValue;
                }
                // 设置 groupBoxSourceDatasetSetting 的状态
                SetStatusGroupBoxSourceDatasetSetting(m_comboBoxSourceDataset.SelectedDataset);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Datasource targetDatasource = m_comboBoxTargetDatasource.SelectedDatasource;
                if (targetDatasource != null)
                {
                    // Keeps the current name when it is free in the newly chosen datasource,
                    // otherwise derives an unused one from it; any change of text raises
                    // TextChanged, which re-checks it.
                    m_textBoxTargetDatasetName.Text = targetDatasource.Datasets.GetAvailableDatasetName(m_textBoxTargetDatasetName.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// The selected item's Data is the DatasetType stored by FillTargetDatasetTypeComboBox, so
        /// the cast holds for every entry offered.
        /// </summary>
        private void m_comboBoxTargetDatasetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // 设置 groupBox“目标数据”的状态
                SetStatusGroupBoxTargetLine((DatasetType)(m_comboBoxTargetDatasetType.SelectedItem as ComboBoxItem).Data);
                m_buttonOK.Enabled = this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_textBoxTargetDatasetName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string datasetName = m_textBoxTargetDatasetName.Text.Trim();
                Datasource datasource = m_comboBoxTargetDatasource.SelectedDatasource;
                // Without a target datasource no check happens and any earlier error stays in
                // place.
                if (datasource != null)
                {
                    // IsAvailableDatasetName checks the trimmed name against the target
                    // datasource; an unusable name sets the error text that CheckButtonOKEnabled
                    // reads.
                    if (!datasource.Datasets.IsAvailableDatasetName(datasetName))
                    {
                        this.m_targetDatasetNameErrorProvider.SetError(m_textBoxTargetDatasetName, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                        this.m_targetDatasetNameErrorProvider.SetIconAlignment(m_textBoxTargetDatasetName, ErrorIconAlignment.MiddleLeft);
                    }
                    else
                    {
                        // Clear removes every error this provider holds, which is only this text
                        // box's error since the provider serves no other control.
                        this.m_targetDatasetNameErrorProvider.Clear();
                    }
                }
                m_buttonOK.Enabled = this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_textBoxTargetDatasetName_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                string datasetName = m_textBoxTargetDatasetName.Text.Trim();
                Datasource datasource = m_comboBoxTargetDatasource.SelectedDatasource;
                if (datasource != null)
                {
                    // Only a name that passes the check becomes m_param.TargetDatasetName;
                    // otherwise the box reverts to the last accepted name.
                    if (datasource.Datasets.IsAvailableDatasetName(datasetName))
                    {
                        m_param.TargetDatasetName = m_textBoxTargetDatasetName.Text;
                    }
                    else
                    {
                        // Reverting changes the text, which fires TextChanged again and clears the
                        // error if the old name is still free.
                        m_textBoxTargetDatasetName.Text = m_param.TargetDatasetName;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_comboBoxSmoothMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The degree only matters when a smoothing method is chosen, so the box is
                // disabled while the combo text equals the None label.
                m_numericTextBoxSmoothDegree.Enabled = !m_comboBoxSmoothMethod.Text.Equals(SpatialAnalystResources.String_SmoothMethod_None);
                m_buttonOK.Enabled = this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_numericTextBoxSmoothDegree_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int smoothDegree = m_defaultSmoothDegree;
                bool flags = true;
                // Accepts only text that parses as an integer above zero; for example "3" is kept,
                // while "0", "-1" or "abc" is replaced by m_defaultSmoothDegree.
                if (int.TryParse(m_numericTextBoxSmoothDegree.Text, out smoothDegree) && smoothDegree > 0)
                {
                    flags = false;
                }
                if (flags)
                {
                    smoothDegree = m_defaultSmoothDegree;
                    m_numericTextBoxSmoothDegree.Text = smoothDegree.ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_numericTextBoxNoValue_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int nodatavalue = m_defaultNoValue;
                bool flags = true;
                // Any integer is kept as typed; unparsable text falls back to the selected grid's
                // own no-value, while for image sources the text is left untouched.
                if (int.TryParse(m_numericTextBoxNoValue.Text, out nodatavalue))
                {
                    flags = false;
                }
                if (flags)
                {
                    nodatavalue = m_defaultNoValue;
                    // The Items.Count check avoids reading a selection from an empty dataset list.
                    if ((m_comboBoxSourceDataset != null) && m_comboBoxSourceDataset.Items.Count > 0 && m_comboBoxSourceDataset.SelectedDataset.Type == DatasetType.Grid)
                    {
                        m_numericTextBoxNoValue.Value = (m_comboBoxSourceDataset.SelectedDataset as DatasetGrid).NoValue;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_checkBoxChooseSpecifiedValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Enables the specified value, its tolerance and the pick button together from the
                // check box state.
                SetStatusSpecifiedValueSetting();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        
        private void m_numericTextBoxSpecifiedValue_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int specifiedvalue = 0;
                // On a parse failure TryParse sets specifiedvalue to 0, so text such as "12a"
                // becomes "0".
                if (!int.TryParse(m_numericTextBoxSpecifiedValue.Text,out specifiedvalue))
                {
                    m_numericTextBoxSpecifiedValue.Text = specifiedvalue.ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_buttonPickSpecifiedValue_Click(object sender, EventArgs e)
        {
            try
            {
                //选择性质值没有完成之前状态保存 而后总体状态会解放出来
                Form activeForm = Application.ActiveForm as Form;
                // Hooks the active form's FormClosed so that closing the map during picking still
                // ends the session and reopens this dialog.
                activeForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(form_FormClosed);
                // When the active form is not a map, nothing beyond the FormClosed hook happens
                // and the dialog stays visible.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    // The current map interaction is saved first so CloseGridInfo can restore it
                    // exactly.
                    m_preFormMapTrackMode = formMap.MapControl.TrackMode;
                    m_preFormMapAction = formMap.MapControl.Action;
                    formMap.MapControl.TrackMode = SuperMap.UI.TrackMode.Track;
                    formMap.MapControl.Action = SuperMap.UI.Action.SelectByRectangle;
                    if (!m_isFormMapEventRegist)
                    {
                        // Clicks choose the value, moves refresh it and Escape cancels; all three
                        // handlers are removed again in CloseGridInfo.
                        formMap.MapControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MapControl_MouseClick);
                        formMap.MapControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MapControl_MouseMove);
                        formMap.MapControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MapControl_KeyDown);                        
                        m_isFormMapEventRegist = true;
                    }
                    // Hiding lets the map window receive input; the map handlers later call
                    // ShowDialog to bring the dialog back.
                    this.Hide();
                    // A new tip control is created per pick session and closed by CloseGridInfo.
                    m_userTips = new UserTipsControl(formMap.MapControl);
                    m_userTips.Text = SpatialAnalystResources.String_SurfaceAnalyst_MouseTip_ExtractByPoint;
                    m_userTips.Show();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }


        private void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only left clicks count; the value used is the one MouseMove read last, so a
                // click outside every grid just logs a message and pick mode continues.
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    if (m_isPickSpecifiedValueAvailable)
                    {
                        this.m_numericTextBoxSpecifiedValue.Text = m_pickSpecifiedValue.ToString();
                        // Pick mode is torn down before ShowDialog, because ShowDialog does not
                        // return until the dialog closes again.
                        this.CloseGridInfo();
                        this.ShowDialog(Application.ActiveApplication.MainForm as FormBase);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_PickSpecifiedValueUnavailable);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                //先取到formmap
                IFormMap activeFormMap = Application.ActiveForm as IFormMap;
                //点的位置
                Point2D location = activeFormMap.MapControl.Map.PixelToMap(e.Location);
                //获取当前此点的栅格数据集
                this.UpdateDatasetRaster(location);

                StringBuilder sbInfo = new StringBuilder();
                //和行列数值都赋值后，获取到x，y位置的grid值 并且提示要打印到userTips 上
                if (m_datasetGrid != null && m_datasetGrid.Bounds.Contains(location))
                {
                    Point gridPoint = Point.Empty;
                    gridPoint = m_datasetGrid.XYToGrid(location);
                    // GetValue returns a double that the cast truncates toward zero, so 12.7
                    // becomes 12 and -3.9 becomes -3.
                    this.m_pickSpecifiedValue = (int)m_datasetGrid.GetValue(gridPoint.X, gridPoint.Y);
                    m_isPickSpecifiedValueAvailable = true;
                    // The newline is appended to the value itself, so it lands wherever the
                    // resource format places its argument.
                    sbInfo.AppendFormat(SpatialAnalystResources.String_QueryGridValue_GridValue, m_pickSpecifiedValue + "\n");
                }
                else
                {
                    // Outside every grid the flag is cleared, which makes the next left click only
                    // log that no value is available.
                    m_isPickSpecifiedValueAvailable = false;
                }
                // The usage hint is always shown, below the value line when there is one.
                sbInfo.AppendFormat(SpatialAnalystResources.String_RasterToVector_MouseTip + "\n");
                this.m_userTips.Text = sbInfo.ToString();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void MapControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape cancels picking without changing the specified value, then reopens the
                // dialog.
                if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    this.CloseGridInfo();
                    this.ShowDialog(Application.ActiveApplication.MainForm as FormBase);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_textBoxValueFieldName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string fieldName = m_textBoxValueFieldName.Text.Trim();
                // Marks the field name box with an error while IsFieldNameAvailable rejects the
                // trimmed text, which keeps OK disabled; m_param is updated only on Validating.
                if (!IsFieldNameAvailable(fieldName))
                {
                    this.m_fieldNameErrorProvider.SetError(m_textBoxValueFieldName, SpatialAnalystResources.String_FieldName_Illegal);
                    this.m_fieldNameErrorProvider.SetIconAlignment(m_textBoxValueFieldName, ErrorIconAlignment.MiddleLeft);
                }
                else
                {
                    this.m_fieldNameErrorProvider.Clear();
                }
                m_buttonOK.Enabled = this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

        }

        private void m_textBoxValueFieldName_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                    string fieldName = this.m_textBoxValueFieldName.Text.Trim();
                    string lowerName = fieldName.ToLower();
                    // Reserved type names and names starting with sm are rescued with a T_ prefix
                    // instead of being rejected, e.g. "int" becomes "T_int" and "SmValue" becomes
                    // "T_SmValue".
                    if (lowerName.Equals("long") || lowerName.Equals("float") || lowerName.Equals("double") || lowerName.Equals("int") || lowerName.Equals("char") || lowerName.Equals("string") || lowerName.StartsWith("sm"))
                    {
                        fieldName = "T_" + fieldName;
                        this.m_textBoxValueFieldName.Text = fieldName;
                        m_param.ValueFieldName = fieldName;
                    }
                    else if (IsFieldNameAvailable(fieldName))
                    {
                        this.m_textBoxValueFieldName.Text = fieldName;
                        m_param.ValueFieldName = fieldName;
                    }
                    else
                    {
                        this.m_textBoxValueFieldName.Text = m_param.ValueFieldName;
                    }
            }
            catch (Exception)
            {
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The progress form is created before the parameters are built and stays in
                // m_progressForm, where ConversionAnalyst_Stepped reads it.
                m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(Text, true);
                // Parameters are rebuilt from the controls on every click, so edits made since the
                // last run are used.
                UpdateParameters(m_param);
                // DoWork runs DoConvert and returns its result; true means RasterToVector returned
                // a dataset.
                if (m_progressForm.DoWork(DoConvert))
                {
                    // The workspace tree is refreshed for the target datasource so the new dataset
                    // appears there.
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_comboBoxTargetDatasource.SelectedDatasource);
                    //若操作成功，则窗体返回ok，系统的datasources也发生了变化，因此需要可做刷新数据源操作
                    DialogResult = DialogResult.OK;

                    // Both the success and the failure message name the source dataset and the
                    // target name taken from m_param.
                    string strMessage = string.Format(SpatialAnalystResources.String_RasterToVector_Result_Success,
                                m_param.SourceDataset.Name, m_param.TargetDatasetName);
                    Application.ActiveApplication.Output.Output(strMessage);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FunctionID_PluginSpatialAnalyst_ConvertRasterToVector);
                }
                else
                {
                    string strMessage = string.Format(SpatialAnalystResources.String_RasterToVector_Result_Failure,
                                m_param.SourceDataset.Name, m_param.TargetDatasetName);
                    Application.ActiveApplication.Output.Output(strMessage);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FunctionID_PluginSpatialAnalyst_ConvertRasterToVector);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // The cursor is restored even when building the parameters or converting throws.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            
        }

        /// <summary>
        /// Cancel also closes the form explicitly; the designer already gives the button
        /// DialogResult Cancel and makes it the form's CancelButton.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 初始化本地化资源文件，包括报错信息、异常信息、消息提示、对话框标题等
        /// </summary>
        private void InitializeResource()
        {
            m_buttonPickSpecifiedValue.Image = SpatialAnalystResources.Image_QueryValueByMouse;
            // Replaces the designer's English placeholder texts with localized resources; it runs
            // before any data is loaded.
            Text = SpatialAnalystResources.String_Form_RasterToVector;
            // GroupBox
            m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
            m_groupBoxTargetData.Text = Resources.String_GroupBox_ResultData;
            m_groupBoxVertorizeLineSetting.Text = SpatialAnalystResources.String_GroupBox_VertorizeLineSetting;

            m_groupBoxGridDatasetSetting.Text = SpatialAnalystResources.String_GroupBox_GridDatasetSetting;
            m_groupBoxImageDatasetSetting.Text = SpatialAnalystResources.String_GroupBox_ImageDatasetSetting;

            // Labels
            m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            m_labelSourceDataset.Text = Resources.String_Label_Dataset;
            m_labelTargetDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            m_labelTargetDatasetType.Text = SpatialAnalystResources.String_Label_DatasetType;
            m_labelTargetDatasetName.Text = SpatialAnalystResources.String_Label_DatasetName;
            m_labelSmoothMethod.Text = SpatialAnalystResources.String_Label_SmoothMethod;
            m_labelSmoothDegree.Text = SpatialAnalystResources.String_Label_SmoothDegree;
            m_checkBoxIsThinRaster.Text = SpatialAnalystResources.String_CheckBox_IsThinRaster;
            m_labelNoValue.Text = Resources.String_Label_NoValue;
            m_labelNoValueTolerance.Text = SpatialAnalystResources.String_Label_NoValueTolerance;
            m_checkBoxChooseSpecifiedValue.Text = SpatialAnalystResources.String_CheckBox_ChooseSpecifiedValue;
            m_labelSpecifiedValue.Text = SpatialAnalystResources.String_Label_GridValue;
            m_labelSpecifiedValueTolerance.Text = SpatialAnalystResources.String_Label_GridValueTolerance;
            m_labelValueFieldName.Text = SpatialAnalystResources.String_m_labelGridValueFieldText;
            m_labelBackColor.Text = SpatialAnalystResources.String_Label_BackColor;
            m_labelBackColorTolerance.Text = SpatialAnalystResources.String_Label_BackColoTolerance;

            // Buttons
            m_buttonOK.Text = Resources.String_Button_OK;
            m_buttonCancel.Text = Resources.String_Button_Cancel;
        }

        /// <summary>
        /// 查看是否有栅格图层打开
        /// </summary>
        private void CheckRasterLayerOpened()
        {
            try
            {
                // Reset first, then set by the first layer of the active map whose dataset is a
                // grid; a non-map active form leaves it false.
                m_isRasterLayerOpened = false;
                IFormMap activeForm = Application.ActiveForm as IFormMap;
                if (activeForm != null)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(activeForm.MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        if (layer.Dataset.Type == DatasetType.Grid)
                        {
                            m_isRasterLayerOpened = true;
                           break;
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
        /// 初始化数据源下拉框中的条目。
        /// </summary>
        private void InitializeDatasourceComboBox(ComboBoxDatasource comboBox)
        {
            try
            {
                Datasource datasource = null;
                // Clearing first means repeated calls do not duplicate entries; datasources are
                // added in workspace order, so index 0 is the first workspace datasource.
                comboBox.Items.Clear();
                for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                {
                    datasource = Application.ActiveApplication.Workspace.Datasources[i];
                    comboBox.Add(datasource);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充数据源下拉框中的条目。
        /// </summary>
        /// <param name="comboBox"></param>
        private void FillDatasourceComboBox(ComboBoxDatasource comboBox)
        {
            try
            {
                // Same as InitializeDatasourceComboBox plus selecting the first entry when any
                // exist.
                InitializeDatasourceComboBox(comboBox);
                if (comboBox.Items.Count > 0)
                {
                    comboBox.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
       
        /// <summary>
        /// 根据选择的数据源，初始化数据集下拉框中的条目（栅格数据集及单波段影像数据集）。
        /// </summary>
        private void InitializeDatasetComboBox(Datasource datasource, ComboBoxDataset comboBox)
        {
            try
            {
                comboBox.Items.Clear();
                // A null datasource leaves the list empty.
                if (datasource != null)
                {
                    // Grids are always listed, images only with exactly one band; vector and
                    // multi-band datasets are skipped, so a source picked from this list is a grid
                    // or a single-band image.
                    foreach (Dataset dataset in datasource.Datasets)
                    {
                        if (dataset.Type == DatasetType.Grid)
                        {
                            comboBox.Add(dataset);
                        }
                        else if (dataset.Type == DatasetType.Image)
                        {
                            if ((dataset as DatasetImage).BandCount == 1)
                            {
                                comboBox.Add(dataset);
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
        /// 填充源数据数据集列表框
        /// </summary>
        private void FillDatasetComboBox(Datasource sourceDatasource, ComboBoxDataset comboBox)
        {
            try
            {
                InitializeDatasetComboBox(sourceDatasource, comboBox);
                if (comboBox.Items.Count > 0)
                {
                    // Picks the first listed dataset; for a grid the no-value box takes its
                    // NoValue straight away.
                    comboBox.SelectedIndex = 0;
                    //如果其选定的是格网数据集  则 需设置NoValue的值
                    if (comboBox.SelectedDataset.Type == DatasetType.Grid)
                    {
                        m_numericTextBoxNoValue.Value = (comboBox.SelectedDataset as DatasetGrid).NoValue;
                    }
                }
                else
                {
                    // An empty list gets index -1, so no dataset is selected and
                    // SetStatusGroupBoxSourceDatasetSetting disables both settings groups.
                    comboBox.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充目标数据集中的数据集类型ComboBox
        /// </summary>
        private void FillTargetDatasetTypeComboBox()
        {
            try
            {
                m_comboBoxTargetDatasetType.Items.Clear();
                // Each item carries its DatasetType in Data and a display name from
                // DatasetTypeWrap; point, line and region are the only targets offered.
                m_comboBoxTargetDatasetType.Items.Add(new ComboBoxItem(DatasetType.Point, CommonToolkit.DatasetTypeWrap.FindName(DatasetType.Point)));
                m_comboBoxTargetDatasetType.Items.Add(new ComboBoxItem(DatasetType.Line, CommonToolkit.DatasetTypeWrap.FindName(DatasetType.Line)));
                m_comboBoxTargetDatasetType.Items.Add(new ComboBoxItem(DatasetType.Region, CommonToolkit.DatasetTypeWrap.FindName(DatasetType.Region)));
                // Region, the last of the three, is the default.
                m_comboBoxTargetDatasetType.SelectedIndex = m_comboBoxTargetDatasetType.Items.Count - 1;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充平滑方法ComboBox
        /// </summary>
        private void FillSmoothMethodComboBox()
        {
            try
            {
                m_comboBoxSmoothMethod.Items.Clear();
                // Index 0, no smoothing, is the default; the method handler compares the combo
                // text with this same None label.
                m_comboBoxSmoothMethod.Items.Add(new ComboBoxItem(SmoothMethod.NONE, SpatialAnalystResources.String_SmoothMethod_None));
                m_comboBoxSmoothMethod.Items.Add(new ComboBoxItem(SmoothMethod.BSPLINE, SpatialAnalystResources.String_SmoothMethod_BSpline));
                m_comboBoxSmoothMethod.Items.Add(new ComboBoxItem(SmoothMethod.POLISH, SpatialAnalystResources.String_SmoothMethod_Polish));
                m_comboBoxSmoothMethod.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置groupBox“结果数据”中控件的可用状态。
        /// </summary>
        private void SetStatusGroupBoxTargetLine( DatasetType targetDatasetType)
        {
            try
            {
                // Smoothing and thinning apply only to line output; for point and region targets
                // the group is disabled and UpdateParameters skips its values.
                m_groupBoxVertorizeLineSetting.Enabled = targetDatasetType == DatasetType.Line;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 根据源数据集类型设置栅格数据集设置与影像数据集设置中控件的可用状态。
        /// </summary>
        private void SetStatusGroupBoxSourceDatasetSetting( Dataset sourceDataset)
        {
            try
            {
                // At most one group ends up enabled: grid settings for a grid, image settings for
                // an image, neither for null; with neither enabled CheckButtonOKEnabled returns
                // false.
                bool isGridDataset = false;
                bool isImageDataset = false;
                if (sourceDataset != null)
                {
                    if (sourceDataset.Type == DatasetType.Grid)
                    {
                        isGridDataset = true;
                    }
                    else if (sourceDataset.Type == DatasetType.Image)
                    {
                        isImageDataset = true;
                    }
                }
                m_groupBoxGridDatasetSetting.Enabled = isGridDataset;
                m_groupBoxImageDatasetSetting.Enabled = isImageDataset;
                m_buttonOK.Enabled = this.CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 设置选择特定值时控件的可用状态
        /// </summary>
        private void SetStatusSpecifiedValueSetting()
        {
            try
            {
                m_numericTextBoxSpecifiedValue.Enabled = m_checkBoxChooseSpecifiedValue.Checked;
                // The pick button also needs a grid layer open at construction, since picking
                // reads values from the map.
                m_buttonPickSpecifiedValue.Enabled = m_checkBoxChooseSpecifiedValue.Checked && m_isRasterLayerOpened;
                m_numericTextBoxSpecifiedValueTolerance.Enabled = m_checkBoxChooseSpecifiedValue.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 获取地图当前使用的数据集
        /// </summary>
        /// <returns></returns>
        private Dataset GetActiveDatasetType()
        {

            Dataset activeDateset = null;
            try
            {
                // Returns the first grid or image among the active datasets, or null when there is
                // none.
                foreach (Dataset dataset in Application.ActiveDatasets)
                {
                    if (dataset.Type.Equals(DatasetType.Grid) || dataset.Type.Equals(DatasetType.Image))
                    {
                        activeDateset = dataset;
                        break;
                    }                    
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return activeDateset;
        }
        /// <summary>
        /// 根据栅格转矢量界面所作设置，重新设置栅格矢量化参数
        /// </summary>
        /// <param name="param"></param>
        private void UpdateParameters(ConversionAnalystParameter param)
        {
            try
            {
                //切记重新设置一遍ProgressBar,要不然ProgressBar不起作用！下同
                ConversionAnalyst.AnalystSetting = _PluginSpatialAnalyst.FormGridAnalystSetting.GridAnalystSetting;
                // Progress reporting is switched on for every run, since the Stepped handler feeds
                // the progress form.
                ConversionAnalyst.AnalystSetting.IsShowProgress = true;

                if (param != null)
                {
                    // TargetDatasetName and ValueFieldName are taken from the boxes here,
                    // overriding whatever the validators stored.
                    param.SourceDataset = m_comboBoxSourceDataset.SelectedDataset;
                    param.TargetDatasource =  m_comboBoxTargetDatasource.SelectedDatasource;
                    param.TargetDatasetType = (DatasetType)(m_comboBoxTargetDatasetType.SelectedItem as ComboBoxItem).Data;
                    param.TargetDatasetName = m_textBoxTargetDatasetName.Text;
                    // The clip region comes from the plugin's shared grid analyst settings, not
                    // from this dialog.
                    param.ClipRegion = _PluginSpatialAnalyst.FormGridAnalystSetting.ClipRegion;
                    param.ValueFieldName = m_textBoxValueFieldName.Text;
                    // When the line group is disabled, the smoothing values from a previous run,
                    // or the parameter defaults, remain in m_param.
                    if (m_groupBoxVertorizeLineSetting.Enabled)
                    {
                        param.SmoothMethod = (SmoothMethod)(m_comboBoxSmoothMethod.SelectedItem as ComboBoxItem).Data;
                        param.SmoothDegree = (int)m_numericTextBoxSmoothDegree.Value;
                        param.IsThinRaster = m_checkBoxIsThinRaster.Checked;
                    }
                    
                    if (m_groupBoxGridDatasetSetting.Enabled)
                    {
                        // For grids, BackOrNoValue is the no-value box cast to int and its
                        // tolerance comes from the separate tolerance box.
                        param.BackOrNoValue = (int)m_numericTextBoxNoValue.Value;
                        param.BackOrNoValueTolerance = m_numericTextBoxNoValueTolerance.Value;

                        if (m_checkBoxChooseSpecifiedValue.Checked)
                        {
                            param.SpecifiedValue = (int)m_numericTextBoxSpecifiedValue.Value;
                            param.SpecifiedValueTolerance = m_numericTextBoxSpecifiedValueTolerance.Value;
                        }
                        else
                        {
                            // Unchecked means the defaults captured in the constructor are written
                            // back, undoing any value left from an earlier checked run.
                            param.SpecifiedValue = m_defaultSpecifiedValue;
                            param.SpecifiedValueTolerance = m_defaultSpecifiedValueTolerance;
                        }
                    }
                    else if (m_groupBoxImageDatasetSetting.Enabled)
                    {
                        // For images, BackOrNoValue holds the background color as an OLE integer,
                        // white giving 0xFFFFFF, and the tolerance is a gray OLE color built by
                        // GetColorTolerance.
                        param.BackOrNoValue = ColorTranslator.ToOle(m_buttonBackColor.Color);
                        param.BackOrNoValueTolerance = (double)GetColorTolerance((int)m_numericTextBoxBackColorTolerance.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 栅格数据库判断：在鼠标所在的坐标点判断是否可以获得该点所对应的栅格值
        /// 
        /// </summary>
        private void UpdateDatasetRaster(Point2D location)
        {
            try
            {
                // Cleared first so a point outside all grids leaves no stale dataset from the
                // previous mouse move.
                m_datasetGrid = null;
                IFormMap activeForm = Application.ActiveForm as IFormMap;
                if (activeForm != null)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(activeForm.MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        // Layers are scanned in GetLayers order and the first visible grid whose
                        // bounds contain the point wins, so overlapping grids yield the earlier
                        // layer's value.
                        if (layer.Dataset.Type == DatasetType.Grid && layer.IsVisible)
                        {
                            //但因为这里我不会区分浮点型和整形
                            if (layer.Dataset.Bounds.Contains(location) && layer.Dataset.Type == DatasetType.Grid)
                            {
                                m_datasetGrid = layer.Dataset as DatasetGrid;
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
        }

        /// <summary>
        /// 关闭格网信息
        /// </summary>
        public void CloseGridInfo()
        {
            try
            {
                Form activeForm = Application.ActiveForm as Form;
                if (activeForm != null)
                {
                    // Removing with a new delegate works because delegates compare by target and
                    // method; the map handler removals below rely on the same rule.
                    activeForm.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(form_FormClosed);
                }
                // The tip control is closed and disposed only when the active form is a map.
                UserTipsControl tipsControl = m_userTips;
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    if (tipsControl != null)
                    {
                        tipsControl.Close();
                        tipsControl.Dispose();
                        tipsControl = null;
                    }
                    // Restores the interaction saved in m_buttonPickSpecifiedValue_Click.
                    formMap.MapControl.TrackMode = m_preFormMapTrackMode;
                    formMap.MapControl.Action = m_preFormMapAction;
                    formMap.MapControl.MouseClick -= new System.Windows.Forms.MouseEventHandler(this.MapControl_MouseClick);
                    formMap.MapControl.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.MapControl_MouseMove);
                    formMap.MapControl.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.MapControl_KeyDown);
                }
                // Reset even when the active form is not a map, so the next pick attaches the map
                // handlers again.
                m_isFormMapEventRegist = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 检查ok按钮是否可用
        /// </summary>
        /// <returns></returns>
        public bool CheckButtonOKEnabled()
        {
            bool IsOKenabled = false;
            try
            {
                string datasetNameError = m_targetDatasetNameErrorProvider.GetError(m_textBoxTargetDatasetName);
                string fieldNameError = m_fieldNameErrorProvider.GetError(m_textBoxValueFieldName);
                // OK needs a grid or image source, a smooth degree box without error, and no error
                // on the dataset name or field name; an image source whose name box shows an error
                // gives false. Any exception also yields false.
                IsOKenabled = ((m_groupBoxGridDatasetSetting.Enabled || m_groupBoxImageDatasetSetting.Enabled) &&
                                          m_numericTextBoxSmoothDegree.CurrentErrorType == TextBoxNumeric.ErrorType.None 
                                          && datasetNameError.Equals(string.Empty) && fieldNameError.Equals(string.Empty));
            }
            catch { }
            return IsOKenabled;
        }

        /// <summary>
        /// 异步方法执行转换工作
        /// </summary>
        private bool DoConvert()
        {
            bool success = false;
            try
            {
                // Marks the function start in UserInfoManage; the OK handler reports success or
                // failure under the same function ID.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FunctionID_PluginSpatialAnalyst_ConvertRasterToVector);
                //切记最后要删除这个事件:否则的话再一次运行窗口时这个事件会因为之后的transform对象还记录形式参数而有问题
                ConversionAnalyst.Stepped += new SuperMap.Data.SteppedEventHandler(ConversionAnalyst_Stepped);
                // A null result counts as failure, as does any exception, which is logged together
                // with the function ID.
                SuperMap.Data.DatasetVector datasetVector = ConversionAnalyst.RasterToVector(m_param);
                success = datasetVector != null;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_PluginSpatialAnalyst_ConvertRasterToVector);
            }
            finally
            {
                ConversionAnalyst.Stepped -= new SuperMap.Data.SteppedEventHandler(ConversionAnalyst_Stepped);
            }
            return success;
        }

        /// <summary>
        /// 数据转换进度条更新方法
        /// </summary>
        private void ConversionAnalyst_Stepped(object sender, SuperMap.Data.SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }

                // Setting e.Cancel asks the analyst to stop; this happens when the user cancels
                // the progress form or when no progress form exists.
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 处理背景色容差
        /// </summary>
        private int GetColorTolerance(int value)
        {
            int colorToler = 0;
            try
            {
                // Builds a gray color with all three channels equal to value and returns its OLE
                // integer R + G*256 + B*65536; for example 10 gives 10 + 2560 + 655360 = 657930.
                // Values outside 0 to 255 give 0.
                if (value >= 0 && value <= 255)
                {
                    Color backColor = Color.FromArgb(value, value, value);
                    colorToler = ColorTranslator.ToOle(backColor);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return colorToler;
        }

        /// <summary>
        /// 字段名验证方法，验证规则为：
        /// 1、字段名必须以字母开头
        /// 2、字段名不能含有除字母数字以及下划线之外的其他字符
        /// 3、字段名最长不能超过30
        /// 4、字段名不能为Long、Float、Double、Int、Char、String等系统保留单词
        /// 5、字段名不能以_、sm开头
        /// 6、字段名不区分大小写
        /// </summary>
        /// <returns>通过验证：true，未通过：false</returns>
        private bool IsFieldNameAvailable(string fieldName)
        {
            bool isAvailable = false;
            // The checks run on the trimmed lower-case form, so "SMID" and "smid" are both
            // rejected.
            string tempFieldName = fieldName.Trim().ToLower();
            // The leading-digit test is applied to the raw text passed in.
            Regex regexStartWithNum = new Regex(@"^[\d]");
            if (tempFieldName.StartsWith("_") || tempFieldName.StartsWith("sm") || tempFieldName.Equals("long")
                   || tempFieldName.Equals("float") || tempFieldName.Equals("double") || tempFieldName.Equals("int")
                       || tempFieldName.Equals("char") || tempFieldName.Equals("string") || regexStartWithNum.IsMatch(fieldName))
            {
                isAvailable = false;
            }
            else
            {
               // Every character must be a regex word character (letters, digits or underscore,
               // non-ASCII letters included) and at least one is needed, so an empty name fails;
               // "value_1" passes, "a-b" fails.
               Regex regexFiledName = new Regex(@"^[\w][\w\d_]{0,}[\w\d]{0,}$");
               // Length is counted after trimming, so 30 characters pass and 31 fail.
               if (regexFiledName.IsMatch(tempFieldName) && tempFieldName.Length <= 30)
               {
                   isAvailable = true;
               }
            }
            return isAvailable;
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Disposes the designer components container when one exists, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        /// <summary>
        /// Designer layout: OK starts disabled and is the AcceptButton, Cancel returns
        /// DialogResult.Cancel and is the CancelButton. Numeric boxes carry ranges: smooth degree 2
        /// to 10 defaulting to 2, no-value and specified value across the int range, background
        /// tolerance 0 to 255. The thin-raster option starts checked and the source dataset list
        /// has no empty first item.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonBackColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_numericTextBoxSmoothDegree = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelSmoothDegree = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSmoothMethod = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSmoothMethod = new SuperMap.Desktop.UI.UIComboBox();
            this.m_numericTextBoxNoValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelNoValue = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTargetData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxTargetDatasetType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelTargetDatasetType = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTargetDatasetName = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelTargetDatasetName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTargetDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_checkBoxChooseSpecifiedValue = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxGridDatasetSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_panelPickSpecifiedValue = new SuperMap.Desktop.UI.UIPanel();
            this.m_buttonPickSpecifiedValue = new SuperMap.Desktop.UI.ButtonWithTip();
            this.m_numericTextBoxSpecifiedValueTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_numericTextBoxNoValueTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelSpecifiedValue = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxValueFieldName = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelNoValueTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_labelValueFieldName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSpecifiedValueTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_numericTextBoxSpecifiedValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_groupBoxVertorizeLineSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxIsThinRaster = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxImageDatasetSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_numericTextBoxBackColorTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelBackColor = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBackColorTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTargetData.SuspendLayout();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxGridDatasetSetting.SuspendLayout();
            this.m_panelPickSpecifiedValue.SuspendLayout();
            this.m_groupBoxVertorizeLineSetting.SuspendLayout();
            this.m_groupBoxImageDatasetSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(377, 312);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(458, 312);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonBackColor
            // 
            this.m_buttonBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonBackColor.Color = System.Drawing.Color.Transparent;
            this.m_buttonBackColor.Location = new System.Drawing.Point(111, 21);
            this.m_buttonBackColor.Name = "m_buttonBackColor";
            this.m_buttonBackColor.Size = new System.Drawing.Size(141, 21);
            this.m_buttonBackColor.TabIndex = 1;
            this.m_buttonBackColor.UseVisualStyleBackColor = true;
            // 
            // m_numericTextBoxSmoothDegree
            // 
            this.m_numericTextBoxSmoothDegree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxSmoothDegree.DecimalDigits = 22;
            this.m_numericTextBoxSmoothDegree.DefaultText = "2";
            this.m_numericTextBoxSmoothDegree.Location = new System.Drawing.Point(105, 46);
            this.m_numericTextBoxSmoothDegree.MaxValue = 10D;
            this.m_numericTextBoxSmoothDegree.MinValue = 2D;
            this.m_numericTextBoxSmoothDegree.Name = "m_numericTextBoxSmoothDegree";
            this.m_numericTextBoxSmoothDegree.Size = new System.Drawing.Size(141, 21);
            this.m_numericTextBoxSmoothDegree.TabIndex = 3;
            this.m_numericTextBoxSmoothDegree.Text = "2";
            this.m_numericTextBoxSmoothDegree.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxSmoothDegree.Value = 2D;
            this.m_numericTextBoxSmoothDegree.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Int;
            // 
            // m_labelSmoothDegree
            // 
            this.m_labelSmoothDegree.AutoSize = true;
            this.m_labelSmoothDegree.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSmoothDegree.Location = new System.Drawing.Point(11, 49);
            this.m_labelSmoothDegree.Name = "m_labelSmoothDegree";
            this.m_labelSmoothDegree.Size = new System.Drawing.Size(83, 12);
            this.m_labelSmoothDegree.TabIndex = 2;
            this.m_labelSmoothDegree.Text = "SmoothDegree:";
            // 
            // m_labelSmoothMethod
            // 
            this.m_labelSmoothMethod.AutoSize = true;
            this.m_labelSmoothMethod.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSmoothMethod.Location = new System.Drawing.Point(11, 23);
            this.m_labelSmoothMethod.Name = "m_labelSmoothMethod";
            this.m_labelSmoothMethod.Size = new System.Drawing.Size(83, 12);
            this.m_labelSmoothMethod.TabIndex = 0;
            this.m_labelSmoothMethod.Text = "SmoothMethod:";
            // 
            // m_comboBoxSmoothMethod
            // 
            this.m_comboBoxSmoothMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSmoothMethod.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSmoothMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSmoothMethod.FormattingEnabled = true;
            this.m_comboBoxSmoothMethod.Location = new System.Drawing.Point(105, 20);
            this.m_comboBoxSmoothMethod.Name = "m_comboBoxSmoothMethod";
            this.m_comboBoxSmoothMethod.Size = new System.Drawing.Size(141, 20);
            this.m_comboBoxSmoothMethod.TabIndex = 1;
            // 
            // m_numericTextBoxNoValue
            // 
            this.m_numericTextBoxNoValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxNoValue.DecimalDigits = 22;
            this.m_numericTextBoxNoValue.DefaultText = "-9999";
            this.m_numericTextBoxNoValue.Location = new System.Drawing.Point(111, 20);
            this.m_numericTextBoxNoValue.MaxValue = 2147483647D;
            this.m_numericTextBoxNoValue.MinValue = -2147483648D;
            this.m_numericTextBoxNoValue.Name = "m_numericTextBoxNoValue";
            this.m_numericTextBoxNoValue.Size = new System.Drawing.Size(141, 21);
            this.m_numericTextBoxNoValue.TabIndex = 1;
            this.m_numericTextBoxNoValue.Text = "-9999";
            this.m_numericTextBoxNoValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxNoValue.Value = -9999D;
            this.m_numericTextBoxNoValue.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Int;
            // 
            // m_labelNoValue
            // 
            this.m_labelNoValue.AutoSize = true;
            this.m_labelNoValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNoValue.Location = new System.Drawing.Point(11, 23);
            this.m_labelNoValue.Name = "m_labelNoValue";
            this.m_labelNoValue.Size = new System.Drawing.Size(53, 12);
            this.m_labelNoValue.TabIndex = 0;
            this.m_labelNoValue.Text = "NoValue:";
            // 
            // m_groupBoxTargetData
            // 
            this.m_groupBoxTargetData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTargetData.Controls.Add(this.m_comboBoxTargetDatasetType);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDatasetType);
            this.m_groupBoxTargetData.Controls.Add(this.m_textBoxTargetDatasetName);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDatasetName);
            this.m_groupBoxTargetData.Controls.Add(this.m_labelTargetDatasource);
            this.m_groupBoxTargetData.Controls.Add(this.m_comboBoxTargetDatasource);
            this.m_groupBoxTargetData.Location = new System.Drawing.Point(12, 97);
            this.m_groupBoxTargetData.Name = "m_groupBoxTargetData";
            this.m_groupBoxTargetData.Size = new System.Drawing.Size(252, 102);
            this.m_groupBoxTargetData.TabIndex = 1;
            this.m_groupBoxTargetData.TabStop = false;
            this.m_groupBoxTargetData.Text = "TargetData";
            // 
            // m_comboBoxTargetDatasetType
            // 
            this.m_comboBoxTargetDatasetType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTargetDatasetType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDatasetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasetType.FormattingEnabled = true;
            this.m_comboBoxTargetDatasetType.Location = new System.Drawing.Point(105, 48);
            this.m_comboBoxTargetDatasetType.Name = "m_comboBoxTargetDatasetType";
            this.m_comboBoxTargetDatasetType.Size = new System.Drawing.Size(141, 20);
            this.m_comboBoxTargetDatasetType.TabIndex = 3;
            // 
            // m_labelTargetDatasetType
            // 
            this.m_labelTargetDatasetType.AutoSize = true;
            this.m_labelTargetDatasetType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasetType.Location = new System.Drawing.Point(11, 50);
            this.m_labelTargetDatasetType.Name = "m_labelTargetDatasetType";
            this.m_labelTargetDatasetType.Size = new System.Drawing.Size(77, 12);
            this.m_labelTargetDatasetType.TabIndex = 2;
            this.m_labelTargetDatasetType.Text = "DatasetType:";
            // 
            // m_textBoxTargetDatasetName
            // 
            this.m_textBoxTargetDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTargetDatasetName.Location = new System.Drawing.Point(105, 74);
            this.m_textBoxTargetDatasetName.Name = "m_textBoxTargetDatasetName";
            this.m_textBoxTargetDatasetName.Size = new System.Drawing.Size(141, 21);
            this.m_textBoxTargetDatasetName.TabIndex = 5;
            // 
            // m_labelTargetDatasetName
            // 
            this.m_labelTargetDatasetName.AutoSize = true;
            this.m_labelTargetDatasetName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasetName.Location = new System.Drawing.Point(11, 77);
            this.m_labelTargetDatasetName.Name = "m_labelTargetDatasetName";
            this.m_labelTargetDatasetName.Size = new System.Drawing.Size(77, 12);
            this.m_labelTargetDatasetName.TabIndex = 4;
            this.m_labelTargetDatasetName.Text = "DatasetName:";
            // 
            // m_labelTargetDatasource
            // 
            this.m_labelTargetDatasource.AutoSize = true;
            this.m_labelTargetDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasource.Location = new System.Drawing.Point(11, 23);
            this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
            this.m_labelTargetDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelTargetDatasource.TabIndex = 0;
            this.m_labelTargetDatasource.Text = "Datasource:";
            // 
            // m_comboBoxTargetDatasource
            // 
            this.m_comboBoxTargetDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTargetDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxTargetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxTargetDatasource.IncludeReadOnly = false;
            this.m_comboBoxTargetDatasource.Location = new System.Drawing.Point(105, 20);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.Size = new System.Drawing.Size(141, 22);
            this.m_comboBoxTargetDatasource.TabIndex = 1;
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(252, 79);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(11, 52);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset.TabIndex = 2;
            this.m_labelSourceDataset.Text = "Dataset:";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(105, 49);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.SelectedDataset = null;
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(141, 22);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(11, 24);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "Datasource:";
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(105, 20);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(141, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            // 
            // m_checkBoxChooseSpecifiedValue
            // 
            this.m_checkBoxChooseSpecifiedValue.AutoSize = true;
            this.m_checkBoxChooseSpecifiedValue.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxChooseSpecifiedValue.Location = new System.Drawing.Point(13, 110);
            this.m_checkBoxChooseSpecifiedValue.Name = "m_checkBoxChooseSpecifiedValue";
            this.m_checkBoxChooseSpecifiedValue.Size = new System.Drawing.Size(144, 16);
            this.m_checkBoxChooseSpecifiedValue.TabIndex = 6;
            this.m_checkBoxChooseSpecifiedValue.Text = "ChooseSpecifiedValue";
            this.m_checkBoxChooseSpecifiedValue.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxGridDatasetSetting
            // 
            this.m_groupBoxGridDatasetSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxGridDatasetSetting.Controls.Add(this.m_panelPickSpecifiedValue);
            this.m_groupBoxGridDatasetSetting.Controls.Add(this.m_numericTextBoxSpecifiedValueTolerance);
            this.m_groupBoxGridDatasetSetting.Controls.Add(this.m_numericTextBoxNoValueTolerance);
            this.m_groupBoxGridDatasetSetting.Controls.Add(this.m_labelSpecifiedValue);
            this.m_groupBoxGridDatasetSetting.Controls.Add(this.m_textBoxValueFieldName);
            this.m_groupBoxGridDatasetSetting.Controls.Add(this.m_labelNoValueTolerance);
            this.m_groupBoxGridDatasetSetting.Controls.Add(this.m_labelValueFieldName);
            this.m_groupBoxGridDatasetSetting.Controls.Add(this.m_labelSpecifiedValueTolerance);
            this.m_groupBoxGridDatasetSetting.Controls.Add(this.m_numericTextBoxSpecifiedValue);
            this.m_groupBoxGridDatasetSetting.Controls.Add(this.m_numericTextBoxNoValue);
            this.m_groupBoxGridDatasetSetting.Controls.Add(this.m_labelNoValue);
            this.m_groupBoxGridDatasetSetting.Controls.Add(this.m_checkBoxChooseSpecifiedValue);
            this.m_groupBoxGridDatasetSetting.Location = new System.Drawing.Point(275, 12);
            this.m_groupBoxGridDatasetSetting.Name = "m_groupBoxGridDatasetSetting";
            this.m_groupBoxGridDatasetSetting.Size = new System.Drawing.Size(258, 196);
            this.m_groupBoxGridDatasetSetting.TabIndex = 3;
            this.m_groupBoxGridDatasetSetting.TabStop = false;
            this.m_groupBoxGridDatasetSetting.Text = "GridDatasetSetting";
            // 
            // m_panelPickSpecifiedValue
            // 
            this.m_panelPickSpecifiedValue.BackColor = System.Drawing.Color.Transparent;
            this.m_panelPickSpecifiedValue.Controls.Add(this.m_buttonPickSpecifiedValue);
            this.m_panelPickSpecifiedValue.Location = new System.Drawing.Point(229, 135);
            this.m_panelPickSpecifiedValue.Name = "m_panelPickSpecifiedValue";
            this.m_panelPickSpecifiedValue.Size = new System.Drawing.Size(21, 21);
            this.m_panelPickSpecifiedValue.TabIndex = 13;
            // 
            // m_buttonPickSpecifiedValue
            // 
            this.m_buttonPickSpecifiedValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_buttonPickSpecifiedValue.Duration = 2000;
            this.m_buttonPickSpecifiedValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_buttonPickSpecifiedValue.IsShowTip = true;
            this.m_buttonPickSpecifiedValue.Location = new System.Drawing.Point(0, 0);
            this.m_buttonPickSpecifiedValue.Name = "m_buttonPickSpecifiedValue";
            this.m_buttonPickSpecifiedValue.Offset = new System.Drawing.Point(15, 15);
            this.m_buttonPickSpecifiedValue.Size = new System.Drawing.Size(22, 22);
            this.m_buttonPickSpecifiedValue.TabIndex = 9;
            this.m_buttonPickSpecifiedValue.TipText = "";
            this.m_buttonPickSpecifiedValue.UseVisualStyleBackColor = true;
            // 
            // m_numericTextBoxSpecifiedValueTolerance
            // 
            this.m_numericTextBoxSpecifiedValueTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxSpecifiedValueTolerance.DecimalDigits = 22;
            this.m_numericTextBoxSpecifiedValueTolerance.Location = new System.Drawing.Point(111, 166);
            this.m_numericTextBoxSpecifiedValueTolerance.MinValue = 0D;
            this.m_numericTextBoxSpecifiedValueTolerance.Name = "m_numericTextBoxSpecifiedValueTolerance";
            this.m_numericTextBoxSpecifiedValueTolerance.Size = new System.Drawing.Size(141, 21);
            this.m_numericTextBoxSpecifiedValueTolerance.TabIndex = 11;
            this.m_numericTextBoxSpecifiedValueTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxSpecifiedValueTolerance.Value = 0D;
            // 
            // m_numericTextBoxNoValueTolerance
            // 
            this.m_numericTextBoxNoValueTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxNoValueTolerance.DecimalDigits = 22;
            this.m_numericTextBoxNoValueTolerance.Location = new System.Drawing.Point(111, 49);
            this.m_numericTextBoxNoValueTolerance.MinValue = 0D;
            this.m_numericTextBoxNoValueTolerance.Name = "m_numericTextBoxNoValueTolerance";
            this.m_numericTextBoxNoValueTolerance.Size = new System.Drawing.Size(141, 21);
            this.m_numericTextBoxNoValueTolerance.TabIndex = 3;
            this.m_numericTextBoxNoValueTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxNoValueTolerance.Value = 0D;
            // 
            // m_labelSpecifiedValue
            // 
            this.m_labelSpecifiedValue.AutoSize = true;
            this.m_labelSpecifiedValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSpecifiedValue.Location = new System.Drawing.Point(11, 138);
            this.m_labelSpecifiedValue.Name = "m_labelSpecifiedValue";
            this.m_labelSpecifiedValue.Size = new System.Drawing.Size(95, 12);
            this.m_labelSpecifiedValue.TabIndex = 7;
            this.m_labelSpecifiedValue.Text = "SpecifiedValue:";
            // 
            // m_textBoxValueFieldName
            // 
            this.m_textBoxValueFieldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxValueFieldName.Location = new System.Drawing.Point(111, 79);
            this.m_textBoxValueFieldName.Name = "m_textBoxValueFieldName";
            this.m_textBoxValueFieldName.Size = new System.Drawing.Size(141, 21);
            this.m_textBoxValueFieldName.TabIndex = 5;
            // 
            // m_labelNoValueTolerance
            // 
            this.m_labelNoValueTolerance.AutoSize = true;
            this.m_labelNoValueTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNoValueTolerance.Location = new System.Drawing.Point(11, 52);
            this.m_labelNoValueTolerance.Name = "m_labelNoValueTolerance";
            this.m_labelNoValueTolerance.Size = new System.Drawing.Size(107, 12);
            this.m_labelNoValueTolerance.TabIndex = 2;
            this.m_labelNoValueTolerance.Text = "NoValueTolerance:";
            // 
            // m_labelValueFieldName
            // 
            this.m_labelValueFieldName.AutoSize = true;
            this.m_labelValueFieldName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelValueFieldName.Location = new System.Drawing.Point(11, 83);
            this.m_labelValueFieldName.Name = "m_labelValueFieldName";
            this.m_labelValueFieldName.Size = new System.Drawing.Size(95, 12);
            this.m_labelValueFieldName.TabIndex = 4;
            this.m_labelValueFieldName.Text = "ValueFieldName:";
            // 
            // m_labelSpecifiedValueTolerance
            // 
            this.m_labelSpecifiedValueTolerance.AutoSize = true;
            this.m_labelSpecifiedValueTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSpecifiedValueTolerance.Location = new System.Drawing.Point(11, 169);
            this.m_labelSpecifiedValueTolerance.Name = "m_labelSpecifiedValueTolerance";
            this.m_labelSpecifiedValueTolerance.Size = new System.Drawing.Size(149, 12);
            this.m_labelSpecifiedValueTolerance.TabIndex = 10;
            this.m_labelSpecifiedValueTolerance.Text = "SpecifiedValueTolerance:";
            // 
            // m_numericTextBoxSpecifiedValue
            // 
            this.m_numericTextBoxSpecifiedValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxSpecifiedValue.DecimalDigits = 22;
            this.m_numericTextBoxSpecifiedValue.Location = new System.Drawing.Point(111, 135);
            this.m_numericTextBoxSpecifiedValue.MaxValue = 2147483647D;
            this.m_numericTextBoxSpecifiedValue.MinValue = -2147483648D;
            this.m_numericTextBoxSpecifiedValue.Name = "m_numericTextBoxSpecifiedValue";
            this.m_numericTextBoxSpecifiedValue.Size = new System.Drawing.Size(114, 21);
            this.m_numericTextBoxSpecifiedValue.TabIndex = 8;
            this.m_numericTextBoxSpecifiedValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxSpecifiedValue.Value = 0D;
            this.m_numericTextBoxSpecifiedValue.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Int;
            // 
            // m_groupBoxVertorizeLineSetting
            // 
            this.m_groupBoxVertorizeLineSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxVertorizeLineSetting.Controls.Add(this.m_numericTextBoxSmoothDegree);
            this.m_groupBoxVertorizeLineSetting.Controls.Add(this.m_labelSmoothDegree);
            this.m_groupBoxVertorizeLineSetting.Controls.Add(this.m_comboBoxSmoothMethod);
            this.m_groupBoxVertorizeLineSetting.Controls.Add(this.m_checkBoxIsThinRaster);
            this.m_groupBoxVertorizeLineSetting.Controls.Add(this.m_labelSmoothMethod);
            this.m_groupBoxVertorizeLineSetting.Location = new System.Drawing.Point(12, 205);
            this.m_groupBoxVertorizeLineSetting.Name = "m_groupBoxVertorizeLineSetting";
            this.m_groupBoxVertorizeLineSetting.Size = new System.Drawing.Size(252, 98);
            this.m_groupBoxVertorizeLineSetting.TabIndex = 2;
            this.m_groupBoxVertorizeLineSetting.TabStop = false;
            this.m_groupBoxVertorizeLineSetting.Text = "VertorizeLineSetting";
            // 
            // m_checkBoxIsThinRaster
            // 
            this.m_checkBoxIsThinRaster.AutoSize = true;
            this.m_checkBoxIsThinRaster.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsThinRaster.Checked = true;
            this.m_checkBoxIsThinRaster.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxIsThinRaster.Location = new System.Drawing.Point(13, 73);
            this.m_checkBoxIsThinRaster.Name = "m_checkBoxIsThinRaster";
            this.m_checkBoxIsThinRaster.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxIsThinRaster.TabIndex = 4;
            this.m_checkBoxIsThinRaster.Text = "IsThinRaster";
            this.m_checkBoxIsThinRaster.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxImageDatasetSetting
            // 
            this.m_groupBoxImageDatasetSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxImageDatasetSetting.Controls.Add(this.m_numericTextBoxBackColorTolerance);
            this.m_groupBoxImageDatasetSetting.Controls.Add(this.m_labelBackColor);
            this.m_groupBoxImageDatasetSetting.Controls.Add(this.m_labelBackColorTolerance);
            this.m_groupBoxImageDatasetSetting.Controls.Add(this.m_buttonBackColor);
            this.m_groupBoxImageDatasetSetting.Location = new System.Drawing.Point(275, 214);
            this.m_groupBoxImageDatasetSetting.Name = "m_groupBoxImageDatasetSetting";
            this.m_groupBoxImageDatasetSetting.Size = new System.Drawing.Size(258, 89);
            this.m_groupBoxImageDatasetSetting.TabIndex = 4;
            this.m_groupBoxImageDatasetSetting.TabStop = false;
            this.m_groupBoxImageDatasetSetting.Text = "ImageDatasetSetting";
            // 
            // m_numericTextBoxBackColorTolerance
            // 
            this.m_numericTextBoxBackColorTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxBackColorTolerance.DecimalDigits = 22;
            this.m_numericTextBoxBackColorTolerance.Location = new System.Drawing.Point(110, 55);
            this.m_numericTextBoxBackColorTolerance.MaxValue = 255D;
            this.m_numericTextBoxBackColorTolerance.MinValue = 0D;
            this.m_numericTextBoxBackColorTolerance.Name = "m_numericTextBoxBackColorTolerance";
            this.m_numericTextBoxBackColorTolerance.Size = new System.Drawing.Size(142, 21);
            this.m_numericTextBoxBackColorTolerance.TabIndex = 3;
            this.m_numericTextBoxBackColorTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxBackColorTolerance.Value = 0D;
            this.m_numericTextBoxBackColorTolerance.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Int;
            // 
            // m_labelBackColor
            // 
            this.m_labelBackColor.AutoSize = true;
            this.m_labelBackColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBackColor.Location = new System.Drawing.Point(11, 28);
            this.m_labelBackColor.Name = "m_labelBackColor";
            this.m_labelBackColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelBackColor.TabIndex = 0;
            this.m_labelBackColor.Text = "BackColor:";
            // 
            // m_labelBackColorTolerance
            // 
            this.m_labelBackColorTolerance.AutoSize = true;
            this.m_labelBackColorTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBackColorTolerance.Location = new System.Drawing.Point(11, 58);
            this.m_labelBackColorTolerance.Name = "m_labelBackColorTolerance";
            this.m_labelBackColorTolerance.Size = new System.Drawing.Size(119, 12);
            this.m_labelBackColorTolerance.TabIndex = 2;
            this.m_labelBackColorTolerance.Text = "BackColorTolerance:";
            // 
            // _FormRasterToVector
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(545, 345);
            this.Controls.Add(this.m_groupBoxGridDatasetSetting);
            this.Controls.Add(this.m_groupBoxImageDatasetSetting);
            this.Controls.Add(this.m_groupBoxVertorizeLineSetting);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxTargetData);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormRasterToVector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RasterToVector";
            this.m_groupBoxTargetData.ResumeLayout(false);
            this.m_groupBoxTargetData.PerformLayout();
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxGridDatasetSetting.ResumeLayout(false);
            this.m_groupBoxGridDatasetSetting.PerformLayout();
            this.m_panelPickSpecifiedValue.ResumeLayout(false);
            this.m_groupBoxVertorizeLineSetting.ResumeLayout(false);
            this.m_groupBoxVertorizeLineSetting.PerformLayout();
            this.m_groupBoxImageDatasetSetting.ResumeLayout(false);
            this.m_groupBoxImageDatasetSetting.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion


    }
}
