/*
 * Collects the settings for a new grid dataset and creates it in the chosen datasource. The Load
 * handler sets localized text, the target datasource, the encode type and block size lists and the
 * default values, and only then attaches the change handlers, so that setting the defaults does
 * not fire recalculation. Bounds, resolution and row/column counts are linked: editing a bound or
 * a resolution recomputes the pixel count as extent divided by resolution. After each edit,
 * CheckButtonEnabled re-evaluates whether OK is allowed. OK builds a DatasetGridInfo, asks the
 * datasource to create the grid, logs the outcome and closes the dialog.
 */
using System;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Mapping;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    public partial class _FormNewDatasetGrid : SuperMap.Desktop.UI.UIForm
    {
        public _FormNewDatasetGrid()
        {
            InitializeComponent();

            // Sets the pixel format combo box's dataset type to Grid; this must follow
            // InitializeComponent, which creates the control.
            m_comboBoxPixelFormat.DatasetType = DatasetType.Grid;        
        }

        /// <summary>
        /// Replaces the designer's English captions with strings from two resource classes; if any
        /// lookup throws, the stack trace goes to the output window and the remaining captions keep
        /// their design-time text.
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                this.Text = DataEditorResources.String_NewDatasetGrid;
                this.m_groupBoxBaseInfo.Text = DataEditorResources.String_NewDatasetBase;
                this.m_labelName.Text = DataEditorResources.String_NewDatasetName;
                this.m_labelDatasource.Text = Resources.String_Label_TargetDatasource;
                this.m_labelEndodeType.Text = Resources.String_Label_EncodeType;
                this.m_labelPixelFormat.Text = Resources.String_Label_PixelFormat;
                this.m_groupBoxGridProperty.Text = DataEditorResources.String_NewDatasetProperty;
                this.m_labelRatio.Text = DataEditorResources.String_NewDatasetBlockSizeOption;
                this.m_labelHeight.Text = Resources.String_Label_RowNum;
                this.m_labelWidth.Text = Resources.String_Label_ColumnNum;
                this.m_labelRatioX.Text = Resources.String_Label_ResolutionX;
                this.m_labelRatioY.Text = Resources.String_Label_ResolutionY;
                this.m_groupBoxBounds.Text = DataEditorResources.String_NewDatasetBounds;
                this.m_labelTop.Text = DataEditorResources.String_NewDatasetTop;
                this.m_labelLeft.Text = DataEditorResources.String_NewDatasetLeft;
                this.m_labelRight.Text = DataEditorResources.String_NewDatasetRight;
                this.m_labelBottom.Text = DataEditorResources.String_NewDatasetBottom;
                this.m_groupBoxValueInfo.Text = DataEditorResources.String_NewDatasetValueInfo;
                this.m_labelMaxValue.Text = Resources.String_Label_MaxValue;
                this.m_labelMinValue.Text = Resources.String_Label_MinValue;
                this.m_label1NoValue.Text = DataEditorResources.String_NewDatasetNoValue;

                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void FillControl()
        {
            try
            {
                // Links the name box to the datasource combo box before the default name is
                // assigned.
                this.m_textBoxName.ComboboxDatasource = this.m_comboBoxDatasource;
                
                this.m_textBoxName.Text = "New_Grid";
                this.m_textBoxLeft.Value = -250;
                this.m_textBoxRight.Value = 250;
                this.m_textBoxtTop.Value = 250;
                this.m_textBoxBottom.Value = -250;

                // Cross-links the limits so that Left stays at or below Right and Bottom at or
                // below Top; m_TextBox_ValueChanged keeps these limits current after later edits.
                this.m_textBoxLeft.MaxValue = this.m_textBoxRight.Value;
                this.m_textBoxRight.MinValue = this.m_textBoxLeft.Value;
                this.m_textBoxtTop.MinValue = this.m_textBoxBottom.Value;
                this.m_textBoxBottom.MaxValue = this.m_textBoxtTop.Value;

                this.m_textBoxWidth.Value = 500;
                this.m_textBoxHeight.Value = 500;

                m_textBoxHeight.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Positive;
                m_textBoxWidth.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Positive;

                // Both resolutions get 0 as an open lower bound, which keeps zero itself out of
                // the accepted range.
                this.m_textBoxRatioX.MinValue = 0;
                this.m_textBoxRatioX.RangeType = RangeType.Open;
                this.m_textBoxRatioY.MinValue = 0;
                this.m_textBoxRatioY.RangeType = RangeType.Open;

                // The argument order passes the integer extent as pixelCount and the column count
                // as bounds, so GetRatio returns the column count divided by the extent: 500 /
                // (250 - (-250)) = 500 / 500 = 1. The same defaults give RatioY = 1.
                this.m_textBoxRatioX.Value = GetRatio(Convert.ToInt32(m_textBoxRight.Value - m_textBoxLeft.Value), m_textBoxWidth.Value);
                this.m_textBoxRatioY.Value = GetRatio(Convert.ToInt32(m_textBoxtTop.Value - m_textBoxBottom.Value), m_textBoxHeight.Value);

                // Row and column minimums are set after the ratios are computed from the default
                // counts of 500.
                this.m_textBoxWidth.MinValue = 1;
                this.m_textBoxHeight.MinValue = 1;

                // Max and Min both start at 0, and NoValue starts at -9999; the cross-linked
                // limits that follow keep Min at or below Max.
                this.m_textBoxMaxValue.Value = 0;
                this.m_textBoxMinValue.Value = 0;
                this.m_textBoxNoValue.Value = -9999;

                this.m_textBoxMinValue.MaxValue = this.m_textBoxMaxValue.Value;
                this.m_textBoxMaxValue.MinValue = this.m_textBoxMinValue.Value;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Each item stores the EncodeType enum in Data, which m_buttonOK_Click casts back; index 0
        /// makes None the default.
        /// </summary>
        private void InitializeEncodeType()
        {
            try
            {
                this.m_comboBoxEncodeType.Items.Clear();

                this.m_comboBoxEncodeType.Items.Add(new UI.ComboBoxItem() { Data = EncodeType.None, Name = Resources.String_EncodeType_None });
                this.m_comboBoxEncodeType.Items.Add(new UI.ComboBoxItem() { Data = EncodeType.SGL, Name = Resources.String_EncodeType_SGL });
                this.m_comboBoxEncodeType.Items.Add(new UI.ComboBoxItem() { Data = EncodeType.LZW, Name = Resources.String_EncodeType_LZW });

                this.m_comboBoxEncodeType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Acts only when the combo box already has a selection and at least one active datasource
        /// exists. In that case it selects the first active datasource unless that datasource is
        /// read-only. Otherwise the combo box keeps its own selection.
        /// </summary>
        private void InitializeDatasource()
        {
            try
            {
                if (this.m_comboBoxDatasource.SelectedIndex != -1 && Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
                {
                    Datasource datasource = Application.ActiveDatasources[0];
                    if (!datasource.IsReadOnly)
                    {
                        this.m_comboBoxDatasource.SelectedDatasource = datasource;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Each item carries a BlockSizeOption in Data for the OK handler to cast back.
        /// </summary>
        private void InitializeBlockSize()
        {
            try
            {
                this.m_comboBoxRatio.Items.Clear();

                this.m_comboBoxRatio.Items.Add(new UI.ComboBoxItem() { Data = BlockSizeOption.BS_64, Name = DataEditorResources.String_BlockSizeOption_BS_64 });
                this.m_comboBoxRatio.Items.Add(new UI.ComboBoxItem() { Data = BlockSizeOption.BS_128, Name = DataEditorResources.String_BlockSizeOption_BS_128 });
                this.m_comboBoxRatio.Items.Add(new UI.ComboBoxItem() { Data = BlockSizeOption.BS_256, Name = DataEditorResources.String_BlockSizeOption_BS_256 });
                this.m_comboBoxRatio.Items.Add(new UI.ComboBoxItem() { Data = BlockSizeOption.BS_512, Name = DataEditorResources.String_BlockSizeOption_BS_512 });
                this.m_comboBoxRatio.Items.Add(new UI.ComboBoxItem() { Data = BlockSizeOption.BS_1024, Name = DataEditorResources.String_BlockSizeOption_BS_1024 });
              

                // Index 2 is the third item added, so BS_256 is the default block size.
                this.m_comboBoxRatio.SelectedIndex = 2;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Called last during Load so that the values assigned in FillControl do not trigger these
        /// handlers. The four bounds and Max/Min share one dispatching handler, each resolution has
        /// its own, and name edits only re-run the OK check.
        /// </summary>
        private void RegistEvent()
        {
            try
            {
                m_textBoxMaxValue.ValueChanged += new UI.TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
                m_textBoxMinValue.ValueChanged += new UI.TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
                m_textBoxRatioX.ValueChanged += new UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxRatioX_ValueChanged);
                m_textBoxRatioY.ValueChanged += new UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxRatioY_ValueChanged);
                m_textBoxBottom.ValueChanged += new UI.TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
                m_textBoxtTop.ValueChanged += new UI.TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
                m_textBoxLeft.ValueChanged += new UI.TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
                m_textBoxRight.ValueChanged += new UI.TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
                m_textBoxName.TextChanged += new EventHandler(m_textBoxName_TextChanged);

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Detaches the value and name handlers; in .NET, removing a delegate that was never
        /// attached is a no-op rather than an error.
        /// </summary>
        private void UnRegistEvent()
        {
            try
            {
                m_textBoxMaxValue.ValueChanged -= new UI.TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
                m_textBoxMinValue.ValueChanged -= new UI.TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
                m_textBoxBottom.ValueChanged -= new UI.TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
                m_textBoxtTop.ValueChanged -= new UI.TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
                m_textBoxLeft.ValueChanged -= new UI.TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
                m_textBoxRight.ValueChanged -= new UI.TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
                m_textBoxWidth.ValueChanged -= new UI.TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
                m_textBoxHeight.ValueChanged -= new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(m_TextBox_ValueChanged);
                m_textBoxName.TextChanged -= new EventHandler(m_textBoxName_TextChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// OK is enabled only if all ten numeric boxes, the bounds, row/column counts, resolutions,
        /// Max and Min, report ErrorType.None and the name box reports no error. NoValue is not
        /// part of this check.
        /// </summary>
        private void CheckButtonEnabled()
        {
            try
            {
                if (m_textBoxBottom.CurrentErrorType != UI.TextBoxNumeric.ErrorType.None ||
                    m_textBoxtTop.CurrentErrorType != UI.TextBoxNumeric.ErrorType.None ||
                    m_textBoxRight.CurrentErrorType != UI.TextBoxNumeric.ErrorType.None ||
                    m_textBoxLeft.CurrentErrorType != UI.TextBoxNumeric.ErrorType.None ||
                    m_textBoxWidth.CurrentErrorType != UI.TextBoxNumeric.ErrorType.None ||
                    m_textBoxHeight.CurrentErrorType != UI.TextBoxNumeric.ErrorType.None ||
                    m_textBoxRatioX.CurrentErrorType != UI.TextBoxNumeric.ErrorType.None ||
                    m_textBoxRatioY.CurrentErrorType != UI.TextBoxNumeric.ErrorType.None ||
                    m_textBoxMaxValue.CurrentErrorType != UI.TextBoxNumeric.ErrorType.None ||
                    m_textBoxMinValue.CurrentErrorType != UI.TextBoxNumeric.ErrorType.None ||
                    m_textBoxName.IsError
                    )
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
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns bounds divided by pixelCount, or 0 when pixelCount is 0 so the division is never
        /// attempted. For example, (400, 500) gives 1.25. Multiplying by 1 leaves the value
        /// unchanged.
        /// </summary>
        private double GetRatio(int pixelCount, double bounds)
        {
            double ratio = 0;
            try
            {
                if (pixelCount != 0)
                {
                    ratio = bounds * 1 / pixelCount;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return ratio;
        }

        /// <summary>
        /// Divides the extent by the resolution and rounds with Convert.ToInt32, which rounds to
        /// nearest and sends ties to the even integer. For example, 500 / 0.3 = 1666.67 becomes
        /// 1667. A zero ratio skips the division and returns 500. A quotient beyond the int range
        /// makes Convert.ToInt32 throw OverflowException; that exception is logged and 500 is
        /// returned.
        /// </summary>
        private int GetPixelCount(double bounds, double ratio)
        {
            int pixelCount = 500;
            try
            {
                if (ratio != 0)
                {
                    pixelCount = Convert.ToInt32(bounds / ratio);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return pixelCount;
        }

        /// <summary>
        /// The name box reports its own error state, so re-checking OK is all that is needed here.
        /// </summary>
        void m_textBoxName_TextChanged(object sender, EventArgs e)
        {
            CheckButtonEnabled();
        }

        /// <summary>
        /// Dispatches on which box changed. Max and Min only move each other's limits. A bound
        /// change first moves the opposite bound's limit, then recomputes the pixel count only if
        /// that opposite box still reports no error, so a crossed pair never produces a count.
        /// </summary>
        void m_TextBox_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender.Equals(m_textBoxMaxValue))
                {
                    m_textBoxMinValue.MaxValue = m_textBoxMaxValue.Value;
                }
                else if (sender.Equals(m_textBoxMinValue))
                {
                    m_textBoxMaxValue.MinValue = m_textBoxMinValue.Value;
                }
                else if (sender.Equals(m_textBoxLeft))
                {
                    // Example: with Right 250 and RatioX 1, changing Left to -100 sets Right's
                    // minimum to -100 and Width to GetPixelCount(350, 1) = 350.
                    m_textBoxRight.MinValue = m_textBoxLeft.Value;
                    if (m_textBoxRight.CurrentErrorType == UI.TextBoxNumeric.ErrorType.None)
                    {
                        this.m_textBoxWidth.Value = GetPixelCount(m_textBoxRight.Value - m_textBoxLeft.Value, m_textBoxRatioX.Value);
                    }

                }
                else if (sender.Equals(m_textBoxRight))
                {
                    m_textBoxLeft.MaxValue = m_textBoxRight.Value;
                    if (m_textBoxLeft.CurrentErrorType == UI.TextBoxNumeric.ErrorType.None)
                    {
                        m_textBoxWidth.Value = GetPixelCount(m_textBoxRight.Value - m_textBoxLeft.Value, m_textBoxRatioX.Value);
                    }

                }
                else if (sender.Equals(m_textBoxtTop))
                {
                    // Top and Bottom mirror the Left/Right case for Height, using RatioY.
                    m_textBoxBottom.MaxValue = m_textBoxtTop.Value;
                    if (m_textBoxBottom.CurrentErrorType == UI.TextBoxNumeric.ErrorType.None)
                    {
                        m_textBoxHeight.Value = GetPixelCount(m_textBoxtTop.Value - m_textBoxBottom.Value, m_textBoxRatioY.Value);
                    }
                }
                else if (sender.Equals(m_textBoxBottom))
                {
                    m_textBoxtTop.MinValue = m_textBoxBottom.Value;
                    if (m_textBoxtTop.CurrentErrorType == UI.TextBoxNumeric.ErrorType.None)
                    {
                        m_textBoxHeight.Value = GetPixelCount(m_textBoxtTop.Value - m_textBoxBottom.Value, m_textBoxRatioY.Value);
                    }

                }

                // Runs for every sender, including Max and Min, so their limit changes are
                // reflected in the OK state.
                CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A new RatioY recomputes Height from the current Top/Bottom extent. For example, an
        /// extent of 500 with RatioY 2 gives 250 rows. Unlike the bound handler, this does not
        /// first check the bounds' error state.
        /// </summary>
        void m_textBoxRatioY_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                m_textBoxHeight.Value = GetPixelCount(m_textBoxtTop.Value - m_textBoxBottom.Value, m_textBoxRatioY.Value);
                CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same as the RatioY handler, for columns: an extent of 500 with RatioX 0.5 gives 1000
        /// columns.
        /// </summary>
        void m_textBoxRatioX_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                m_textBoxWidth.Value = GetPixelCount(m_textBoxRight.Value - m_textBoxLeft.Value, m_textBoxRatioX.Value);
                CheckButtonEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// The order matters: the list and combo setup must run before FillControl, and RegistEvent
        /// must run last so that no handler fires while defaults are being written.
        /// </summary>
        private void _FormNewGridSetting_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeResource();
                InitializeDatasource();
                InitializeEncodeType();
                InitializeBlockSize();
                FillControl();
                RegistEvent();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Reads every setting, creates the grid and reports the result. Any exception, such as a
        /// null SelectedItem making a cast fail, is logged with the function ID instead of
        /// propagating.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Marks the start of this function in the usage tracker; exactly one of
                // FunctionSuccess or FunctionFailed follows when Create returns, but neither is
                // called if an exception is thrown.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DatasetNewGrid);
                this.Cursor = Cursors.WaitCursor;
                Datasource ds = m_comboBoxDatasource.SelectedDatasource;
                string name = m_textBoxName.Text;
                // The Data cast works only because the list builders above store the matching enum
                // type in each item.
                EncodeType encodeType = (EncodeType)((m_comboBoxEncodeType.SelectedItem as UI.ComboBoxItem).Data);
                PixelFormat pixelFormat = (PixelFormat)((m_comboBoxPixelFormat.SelectedItem as UI.ComboBoxItem).Data);

                BlockSizeOption blockSize = (BlockSizeOption)((this.m_comboBoxRatio.SelectedItem as UI.ComboBoxItem).Data);
                // Rectangle2D takes left, bottom, right, top in that order, so the Top box's value
                // goes last.
                Rectangle2D range = new Rectangle2D(this.m_textBoxLeft.Value, this.m_textBoxBottom.Value, this.m_textBoxRight.Value, this.m_textBoxtTop.Value);
                // The explicit int cast truncates toward zero; row and column counts hold whole
                // numbers here because they are set from GetPixelCount.
                int height = (int)this.m_textBoxHeight.Value;
                int width = (int)this.m_textBoxWidth.Value;
                double maxValue = this.m_textBoxMaxValue.Value;
                double minValue = this.m_textBoxMinValue.Value;
                double noValue = this.m_textBoxNoValue.Value;

                //新建数据集的信息类
                DatasetGridInfo datasetGridInfo = new DatasetGridInfo { BlockSizeOption = blockSize, Bounds = range, EncodeType = encodeType, PixelFormat = pixelFormat, Name = name, Width = width, Height = height, MinValue = minValue, MaxValue = maxValue, NoValue = noValue };
                //创建dataset
                DatasetGrid createDataset = ds.Datasets.Create(datasetGridInfo);

                // A null return from Create is treated as failure and reported with the dataset
                // name.
                if (createDataset != null)
                {
                    Application.ActiveApplication.Output.Output(string.Format(DataEditorResources.String_NewDatasetSuccess, name));
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DatasetNewGrid);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(String.Format(DataEditorResources.String_NewDatasetFaild, name));
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DatasetNewGrid);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DatasetNewGrid);
            }
            finally
            {
                // The finally block restores the cursor and sets DialogResult to OK whether
                // creation succeeded, failed or threw, which closes the modal dialog in every
                // case.
                this.Cursor = Cursors.Default;
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
