/*
 * Builds a dialog that renders the assigned map into a new image dataset. The user picks an output
 * extent, a writable target datasource, a dataset name, a resolution and an encoding, and OK
 * passes them to Map.OutputMapToDatasetImage while a progress dialog follows its Stepped events.
 * The extent comes from one of three sources: the map's view bounds, its full bounds, or a
 * rectangle dragged on the map window captured at Load; while the user drags, this dialog hides,
 * and the Tracked handler brings it back. The four bound boxes and the resolution drive the
 * read-only row and column counts, and input changes re-evaluate ParameterValid to enable or
 * disable OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地図を画像データセットに出力するフォーム
    /// </summary>
    internal class _FormMapOutputToImageDT : UIForm
    {
        //地図
        Map m_map;

        // 出力先データソース
        Datasource m_relatedDatasource;
        /// <summary>
        /// Encoding passed to the export. It is set to None during initialization and changes
        /// afterwards only when the user picks another entry in the encode-type combo box.
        /// </summary>
        EncodeType m_encodeType;
        /// <summary>
        /// Output extent handed to the export. It starts as an empty rectangle, and SetParamerter
        /// overwrites it from the four bound boxes just before the export runs.
        /// </summary>
        Rectangle2D m_bounds;
        /// <summary>
        /// Resolution in map units per cell, copied from the resolution box by SetParamerter. The
        /// row and column counts are driven by the live box value, not by this field.
        /// </summary>
        double m_resolution;
        // プログレスダイアログ
        FormProgressAsyn<bool> m_progressForm;

        /// <summary>
        /// One provider serves both the dataset-name box and the resolution box, so any Clear call
        /// removes the marks on both controls at once.
        /// </summary>
        ErrorProvider m_errorProvider;

        /// <summary>
        /// Map window taken from the active form at the end of Load. Mouse tracking is switched on
        /// through its map control, and the close handler sets that control back to edit mode with
        /// pan.
        /// </summary>
        FormMap m_formMap;

        private System.ComponentModel.IContainer components = null;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UIGroupBox m_groupBoxResultData;
        private TextBoxNumeric m_textBoxColumnCount;
        private UILabel m_labelColumnCount;
        private TextBoxNumeric m_textBoxRowCount;
        private UILabel m_labelRowCount;
        private UIComboBox m_comboBoxEncodeType;
        private UILabel m_labelEncodeType;
        private TextBoxNumeric m_textBoxResolution;
        private UILabel m_labelResolution;
        private UITextBox m_textBoxResultDataset;
        private UILabel m_labelResultDataset;
        private ComboBoxDatasource m_comboBoxResultDatasource;
        private UILabel m_labelResultDatasource;
        private UIGroupBox m_groupBoxOutputBounds;
        private UILabel m_labelTopUnit;
        private UILabel m_labelRightUnit;
        private UILabel m_labelBottomUnit;
        private UILabel m_labelLeftUnit;
        private TextBoxNumeric m_textBoxBoundsRight;
        private TextBoxNumeric m_textBoxBoundsLeft;
        private TextBoxNumeric m_textBoxBoundsBottom;
        private UILabel m_labelBoundsRight;
        private UILabel m_labelBoundsLeft;
        private TextBoxNumeric m_textBoxBoundsTop;
        private UILabel m_labelBoundsBottom;
        private UILabel m_labelBoundsTop;
        private UIRadioButton m_radioButtonMouseDraw;
        private UIButton m_buttonMouseSelect;
        private UIRadioButton m_radioButtonFullMapBounds;
        private UIGroupBox m_groupBoxSelectBounds;
        private UIRadioButton m_radioButtonCurrentWindow;

        /// <summary>
        /// Must be assigned before the form loads. Load reads this map's view bounds, full bounds
        /// and name, and the radio-button handlers read it again whenever the extent source
        /// changes.
        /// </summary>
        internal Map Map
        {
            get
            {
                return m_map;
            }
            set
            {
                m_map = value;
            }
        }

        /// <summary>
        /// Checking the view-bounds option here raises its CheckedChanged handler before any Map
        /// can be assigned, so that handler fills no bounds at this point; InitializeBounds fills
        /// them during Load. The mouse-select button stays disabled until the mouse-draw option is
        /// chosen.
        /// </summary>
        public _FormMapOutputToImageDT()
        {
            InitializeComponent();
            // 「ビュー範囲」ラジオボタンを既定で選択
            this.m_radioButtonCurrentWindow.Checked = true;
            this.m_radioButtonFullMapBounds.Checked = false;
            this.m_radioButtonMouseDraw.Checked = false;
            this.m_buttonMouseSelect.Enabled = false;
            this.m_errorProvider = new ErrorProvider();
            m_bounds = new Rectangle2D(0, 0, 0, 0);

            // Initialization is deferred to Load because it needs the Map property, and any
            // property setter runs only after the constructor returns.
            this.Load += new EventHandler(_FormMapOutputToImageDT_Load);
        }

        /// <summary>
        /// Order matters here. The datasource list is filled first so that a target is selected
        /// before the bounds, resolution and counts are computed. The encode-type handler is
        /// attached before InitializeParamerter changes the selection, but it ignores that change
        /// because it reacts only while the combo box has focus.
        /// </summary>
        void _FormMapOutputToImageDT_Load(object sender, EventArgs e)
        {
            // サポート言語を設置
            this.ProcessUIString();
            // ターゲットデータソースを初期化
            this.InitializeResultDatasource();
            // エンコードタイプ変更イベントを登録
            this.m_comboBoxEncodeType.SelectedIndexChanged += new EventHandler(m_comboBoxEncodeType_SelectedIndexChanged);
            // 閉じるイベントを登録し、出力パラメータを作成
            this.FormClosed += new FormClosedEventHandler(_FormMapOutputToImageDT_FormClosed);
            // Sets the encoding, the numeric box types, the bounds, the resolution and the counts,
            // in that order; each step reads what the previous one wrote.
            this.InitializeParamerter();
            this.SetButtonOKEnable();
            // This is the only place the reference is captured. The mouse-selection and close
            // handlers dereference it, and InitializeResolution reads the same active form for its
            // pixel width.
            this.m_formMap = Application.ActiveForm as FormMap;
        }

        /// <summary>
        /// 出力パラメータの作成
        /// </summary>
        void InitializeParamerter()
        {
            try
            {
                // エンコードタイプの文字列を作成
                this.m_comboBoxEncodeType.Items.Clear();
                // The item texts must match the strings GetEncodeTypeByString compares against
                // exactly, because that mapping is case-sensitive and falls back to None.
                this.m_comboBoxEncodeType.Items.Add("None");
                this.m_comboBoxEncodeType.Items.Add("DCT");
                this.m_comboBoxEncodeType.Items.Add("LZW");
                this.m_comboBoxEncodeType.Items.Add("PNG");
                // This selection change happens without focus, so the encode-type handler does not
                // pick it up; the field is therefore set explicitly on the next line.
                this.m_comboBoxEncodeType.SelectedIndex = 0;
                this.m_encodeType = SuperMap.Data.EncodeType.None;

                // 数字入力だけを可能
                this.m_textBoxBoundsTop.ValueType = TextBoxNumeric.NumericType.Float;
                this.m_textBoxBoundsBottom.ValueType = TextBoxNumeric.NumericType.Float;
                this.m_textBoxBoundsLeft.ValueType = TextBoxNumeric.NumericType.Float;
                this.m_textBoxBoundsRight.ValueType = TextBoxNumeric.NumericType.Float;
                this.m_textBoxResolution.ValueType = TextBoxNumeric.NumericType.Float;
                this.m_textBoxRowCount.ValueType = TextBoxNumeric.NumericType.Integer;
                this.m_textBoxColumnCount.ValueType = TextBoxNumeric.NumericType.Integer;
                // Any count recalculation that runs while the resolution is still zero skips its
                // division because of the IsZero check. The real counts come from the two calls
                // after this one.
                this.InitializeBounds();
                // The default resolution makes one screen pixel of the active window equal to one
                // output cell.
                this.InitializeResolution();
                // Recomputes both counts explicitly so they reflect the final bounds and
                // resolution together.
                this.InitializeRowCountAndColumnCount();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// エンコードタイプを変わる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_comboBoxEncodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only changes the user makes are mapped. Selections made by code leave
                // m_encodeType as the code set it.
                if (this.m_comboBoxEncodeType.Focused)
                {
                    this.m_encodeType = GetEncodeTypeByString(this.m_comboBoxEncodeType.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// エンコードタイプの文字列を計算
        /// </summary>
        /// <param name="encodeType">エンコードタイプ</param>
        /// <returns></returns>
        internal static SuperMap.Data.EncodeType GetEncodeTypeByString(string encodeType)
        {
            // The comparisons are exact and case-sensitive. "DCT", "LZW" and "PNG" map to their
            // encodings, and any other text, including "None" or "png", returns None. A null
            // argument throws inside the try, is logged, and also yields None.
            SuperMap.Data.EncodeType eeEncodeType = SuperMap.Data.EncodeType.None;
            try
            {
                if (encodeType.Equals("DCT"))
                {
                    eeEncodeType = SuperMap.Data.EncodeType.DCT;
                }
                else if (encodeType.Equals("LZW"))
                {
                    eeEncodeType = SuperMap.Data.EncodeType.LZW;
                }
                else if (encodeType.Equals("PNG"))
                {
                    eeEncodeType = SuperMap.Data.EncodeType.PNG;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            return eeEncodeType;
        }

        /// <summary>
        /// サポート言語を設置
        /// </summary>
        private void ProcessUIString()
        {
            // Replaces the designer's placeholder texts with localized resource strings. If this
            // fails, the stack trace is logged and the texts not yet assigned keep their designer
            // values.
            try
            {
                this.Text = MapViewResources.String_Title_MapOutputToImageDT;

                this.m_buttonMouseSelect.Text = MapViewResources.String_SelectBounds_ButtonMouseSelect;
                this.m_groupBoxSelectBounds.Text = MapViewResources.String_SelectBounds_GroupBoxSelectBounds;
                this.m_groupBoxOutputBounds.Text = MapViewResources.String_MapOutputBounds;
                this.m_labelBoundsBottom.Text = MapViewResources.String_SelectBounds_LabelBoundsBottom;
                this.m_labelBoundsLeft.Text = MapViewResources.String_SelectBounds_LabelBoundsLeft;
                this.m_labelBoundsRight.Text = MapViewResources.String_SelectBounds_LabelBoundsRight;
                this.m_labelBoundsTop.Text = MapViewResources.String_SelectBounds_LabelBoundsTop;
                this.m_radioButtonCurrentWindow.Text = MapViewResources.String_SelectBounds_RadioButtonCurrentWindow;
                this.m_radioButtonFullMapBounds.Text = MapViewResources.String_SelectBounds_RadioButtonFullMapBounds;
                this.m_radioButtonMouseDraw.Text = MapViewResources.String_SelectBounds_RadioButtonMouseDraw;
                this.m_groupBoxResultData.Text = MapViewResources.String_ResultSetting;
                this.m_labelResultDatasource.Text = Properties.Resources.String_Label_Datasource;
                this.m_labelResultDataset.Text = Properties.Resources.String_Label_Dataset;
                this.m_labelRowCount.Text = MapViewResources.String_ResultSetting_Rows;
                this.m_labelColumnCount.Text = MapViewResources.String_ResultSetting_Columns;
                this.m_labelResolution.Text = Properties.Resources.String_Label_Resolution;
                this.m_labelEncodeType.Text = Properties.Resources.String_Label_EncodeType;
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 出力先データソースを初期化
        /// </summary>
        private void InitializeResultDatasource()
        {
            try
            {
                // Only writable datasources are offered, because the export creates a new dataset
                // in the chosen one.
                this.m_comboBoxResultDatasource.Items.Clear();

                for (int index = 0; index < Application.ActiveApplication.Workspace.Datasources.Count; index++)
                {
                    Datasource datasource = Application.ActiveApplication.Workspace.Datasources[index];

                    if (datasource.IsReadOnly != true)
                    {

                        this.m_comboBoxResultDatasource.Add(datasource);
                    }

                }
                if (this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    bool bEnable = false;
                    // Prefers the first writable datasource among the active ones and skips
                    // read-only active datasources.
                    if (Application.ActiveDatasources.Length > 0)
                    {
                        foreach (Datasource ActiveDatasource in Application.ActiveDatasources)
                        {
                            if (ActiveDatasource.IsReadOnly != true)
                            {
                                this.m_comboBoxResultDatasource.SelectedDatasource = ActiveDatasource;
                                bEnable = true;
                                break;
                            }

                        }
                    }

                    // With no writable active datasource, the first listed writable datasource is
                    // chosen. If the workspace has no writable datasource at all, the list stays
                    // empty and nothing is selected. OK then stays disabled, because
                    // ParameterValid requires a selected datasource.
                    if (!bEnable)
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }
                SetButtonOKEnable();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 出力するデータセットの名前を初期化
        /// </summary>
        private void InitializeResultDataset()
        {
            try
            {
                // Keeps any name the user already typed and falls back to the map name only when
                // the box is empty. Switching datasources therefore re-checks the current name
                // against the new datasource.
                string strDatasetName = this.m_textBoxResultDataset.Text;
                if (string.IsNullOrEmpty(strDatasetName))
                {
                    strDatasetName = this.m_map.Name;
                }
                if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
                {
                    // The selected datasource adjusts the name to one it reports as available, so
                    // the proposed name does not clash with an existing dataset there.
                    strDatasetName = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(strDatasetName);
                }
                this.m_textBoxResultDataset.Text = strDatasetName;
                // Clears every mark on the shared provider, including any resolution error.
                this.m_errorProvider.Clear();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeResolution()
        {
            try
            {
                // Treats the active form as the map window and uses its client width in pixels as
                // the divisor.
                Form wind = Application.ActiveForm as Form;
                if (wind != null)
                {
                    // Example: view bounds 1000 map units wide in a window 500 pixels wide give a
                    // resolution of 2 units per cell. Abs keeps the value positive whichever way
                    // the width is measured.
                    this.m_textBoxResolution.Value = System.Math.Abs(this.Map.ViewBounds.Width) / System.Math.Abs(wind.ClientSize.Width);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 出力するデータセットの名前の値が変化した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Error marks are shown only while the user is typing in the box, so names written
                // by InitializeResultDataset are not flagged.
                if (this.m_textBoxResultDataset.Focused)
                {
                    if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
                    {
                        // Availability is checked against the currently selected datasource, which
                        // is the same test ParameterValid uses.
                        if (!this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxResultDataset.Text))
                        {
                            this.m_errorProvider.SetError(this.m_textBoxResultDataset, MapViewResources.String_ResultDatasetName_Illegal);
                            this.m_errorProvider.SetIconAlignment(this.m_textBoxResultDataset, ErrorIconAlignment.MiddleLeft);
                        }
                        else
                        {
                            this.m_errorProvider.Clear();
                        }
                    }
                }
                // Runs on every change, focused or not, so OK follows the name even when no error
                // mark is shown.
                this.SetButtonOKEnable();
            }
            catch
            {
            }
        }

        #region    参数校验

        public bool ParameterValid
        {
            get
            {
                // OK requires four things: a positive resolution, a selected datasource that
                // accepts the typed dataset name, more than 10 columns and more than 10 rows.
                // Example: a 100-unit-wide extent at resolution 10 gives exactly 10 columns and
                // keeps OK disabled, while resolution 9 gives 11 columns.
                bool bParameterValid = m_textBoxResolution.Value > 0 && this.m_comboBoxResultDatasource.SelectedDatasource != null
                        && this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(m_textBoxResultDataset.Text)
                        && m_textBoxColumnCount.Value > 10 && m_textBoxRowCount.Value > 10;
                return bParameterValid;
            }
        }

        /// <summary>
        /// 出力ボタンを可用性と不可用性
        /// </summary>
        private void SetButtonOKEnable()
        {
            // Called after input changes so the button reflects ParameterValid. The mouse-draw
            // radio handler and the tracking handler also set Enabled directly.
            this.m_buttonOK.Enabled = this.ParameterValid;
        }

        #endregion

        /// <summary>
        /// ColumnCountフィールド値をリセット
        /// </summary>
        private void ResetColumnCount()
        {
            try
            {
                // A zero resolution would divide by zero, so the count is left unchanged until a
                // non-zero resolution is entered.
                if (!Toolkit.IsZero(m_textBoxResolution.Value))
                {
                    Rectangle2D rcBounds = new Rectangle2D(0, 0, 0, 0);
                    // Reads the extent back from the four bound boxes rather than from the map, so
                    // the count follows whichever source filled them.
                    ViewBoundsSetting(ref rcBounds, true);
                    // Convert.ToInt32 rounds to the nearest integer, with ties going to the even
                    // number. Width 1005 at resolution 10 gives 100.5 and becomes 100 columns;
                    // width 1015 gives 101.5 and becomes 102.
                    int columnCount = Convert.ToInt32(System.Math.Abs(rcBounds.Width) / m_textBoxResolution.Value);
                    m_textBoxColumnCount.Value = columnCount;
                    // The mark goes on the resolution box, since the resolution is what sets the
                    // grid size. Both counts are tested, so the mark stays while either axis has
                    // 10 cells or fewer.
                    if(columnCount <= 10 || m_textBoxRowCount.Value <= 10)
                    {
                        this.m_errorProvider.SetError(m_textBoxResolution, MapViewResources.String_textBoxResolution_IllegalOver);
                        this.m_errorProvider.SetIconAlignment(m_textBoxResolution, ErrorIconAlignment.MiddleLeft);
                    }
                    else
                    {
                        this.m_errorProvider.Clear();
                    }
                }
                SetButtonOKEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// RowCountフィールドの値をリセット
        /// </summary>
        private void ResetRowCount()
        {
            try
            {
                if (!Toolkit.IsZero(m_textBoxResolution.Value))
                {
                    Rectangle2D rcBounds = new Rectangle2D(0, 0, 0, 0);
                    ViewBoundsSetting(ref rcBounds, true);
                    // Same calculation on the height. Top 500 and bottom 100 at resolution 2 give
                    // 400 / 2 = 200 rows; Abs makes the result independent of which edge holds the
                    // larger value.
                    int nRowCount = Convert.ToInt32(System.Math.Abs(rcBounds.Height) / m_textBoxResolution.Value);
                    m_textBoxRowCount.Value = nRowCount;
                    if(nRowCount <= 10 || m_textBoxColumnCount.Value <= 10)
                    {
                        this.m_errorProvider.SetError(m_textBoxResolution, MapViewResources.String_textBoxResolution_IllegalOver);
                        this.m_errorProvider.SetIconAlignment(m_textBoxResolution, ErrorIconAlignment.MiddleLeft);
                    }
                    else
                    {
                        this.m_errorProvider.Clear();
                    }
                }
                SetButtonOKEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// bGetがtrueであると、ビュー範囲値を取得してrcBoundsに格納する
        /// bGetがfalseであると、ビュー範囲値を更新する
        /// </summary>
        /// <param name="rcBounds"></param>
        /// <param name="bGet"></param>
        /// <returns></returns>
        private bool ViewBoundsSetting(ref Rectangle2D rcBounds, bool bGet)
        {
            // Returns true only in read mode. Write mode returns false even when it succeeds, and
            // any exception is swallowed, so callers then get the value reached so far.
            bool bResult = false;

            try
            {
                if (bGet)
                {
                    double dTop = this.m_textBoxBoundsTop.Value;
                    double dBottom = this.m_textBoxBoundsBottom.Value;
                    double dLeft = this.m_textBoxBoundsLeft.Value;
                    double dRight = this.m_textBoxBoundsRight.Value;

                    bResult = true;
                    rcBounds.Top = dTop;
                    rcBounds.Bottom = dBottom;
                    rcBounds.Left = dLeft;
                    rcBounds.Right = dRight;

                }
                else
                {
                    m_textBoxBoundsTop.Value = rcBounds.Top;
                    m_textBoxBoundsBottom.Value = rcBounds.Bottom;
                    m_textBoxBoundsLeft.Value = rcBounds.Left;
                    m_textBoxBoundsRight.Value = rcBounds.Right;
                }
            }
            catch
            {
            }
            return bResult;
        }

        /// <summary>
        /// 出力ボタンを押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Registers the start of this function with UserInfoManage. FunctionSuccess or
                // FunctionFailed below closes it, depending on the export result.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Slard_Export_MapToDatasetImage);
                this.Cursor = Cursors.WaitCursor;
                // Copies the bounds, datasource and resolution into the fields
                // OutputMapToDatasetImage reads. The encoding was already stored when the user
                // chose it.
                this.SetParamerter();
                this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                // The progress form created just before this call is the one the Stepped handler
                // updates and polls for cancellation. The value DoWork returns is used as the
                // export result.
                bool result = this.m_progressForm.DoWork(this.OutputMapToDatasetImage);
                // The workspace tree is refreshed for the first active datasource whether the
                // export succeeded or not.
                if (Application.ActiveDatasources.Length > 0)
                {
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(Application.ActiveDatasources[0]);
                }
                // Only a successful export closes the dialog with OK. On failure or cancellation
                // the dialog stays open with its settings intact.
                if (result)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Slard_Export_MapToDatasetImage);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Slard_Export_MapToDatasetImage);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Slard_Export_MapToDatasetImage);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// mapから画像に出力する
        /// </summary>
        /// <returns></returns>
        private bool OutputMapToDatasetImage()
        {
            bool bResult = true;
            string strMessage = string.Empty;
            string strCostTimeResult = string.Empty;

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Start and end times are logged to the output window together with the dataset
                // name, and the duration is computed from the same two time readings.
                DateTime dateTimeBefore = DateTime.Now;
                string strBeginTime = string.Format(MapViewResources.String_MapToDatasetImage_strStartTime,
                    this.m_textBoxResultDataset.Text, DateTime.Now.ToString());
                Application.ActiveApplication.Output.Output(strBeginTime);
                // The Stepped handler is attached only around this call. It forwards progress to
                // the dialog and cancels the export when the user asks.
                m_map.Stepped += m_map_Stepped;
                // Returns the new dataset, or null when the output failed or was cancelled. The
                // progress form's cancel flag below tells those two null cases apart.
                DatasetImage assertImage = m_map.OutputMapToDatasetImage(m_relatedDatasource, this.m_textBoxResultDataset.Text, m_resolution, m_bounds, m_encodeType);
                m_map.Stepped -= m_map_Stepped;
                DateTime dateTimeAfter = DateTime.Now;

                string strEndTime = string.Format(MapViewResources.String_MapToDatasetImage_strEndTime,
                    this.m_textBoxResultDataset.Text, DateTime.Now.ToString());
                Application.ActiveApplication.Output.Output(strEndTime);
                // These are the components of the elapsed TimeSpan, not totals. For example, 75.3
                // seconds gives 1 minute, 15 seconds and 300 milliseconds, and a run longer than
                // an hour reports only the minutes past the hour.
                int costMinutes = (dateTimeAfter - dateTimeBefore).Minutes;//时间差（分钟）
                int costSeconds = (dateTimeAfter - dateTimeBefore).Seconds;//时间差（秒）
                int costMilliseconds = (dateTimeAfter - dateTimeBefore).Milliseconds;
                strMessage = this.OutputCostTime(costMinutes, costSeconds, costMilliseconds);
                if (assertImage != null)
                {
                    string sucessTipString = MapViewResources.String_MapToDatasetImage_strSuccessTip;
                    strCostTimeResult = sucessTipString + strMessage;
                    Application.ActiveApplication.Output.Output(strCostTimeResult);
                }
                else
                {
                    // A cancelled run logs only the cancel message, with no duration. Both
                    // cancellation and failure return false, so the dialog stays open.
                    if (m_progressForm.IsCancel)
                    {
                        Application.ActiveApplication.Output.Output(MapViewResources.String_MapToDatasetImage_strCancelTip);
                    }
                    else
                    {
                        string failingTipString = MapViewResources.String_MapToDatasetImage_strFailingTip;
                        strCostTimeResult = failingTipString + strMessage;
                        Application.ActiveApplication.Output.Output(strCostTimeResult);
                    }
                    bResult = false;
                }
            }
            catch (Exception ex)
            {
                bResult = false;
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            return bResult;
        }

        void m_map_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // Forwards the progress text, percent and remaining time to the dialog on each
                // step.
                if (this.m_progressForm != null)
                {
                    this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }
                // Setting Cancel asks the map to stop the output. Without a progress form, the
                // export is stopped at its first step.
                if (this.m_progressForm == null || m_progressForm.IsCancel)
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
        /// パラメータの設置
        /// </summary>
        private void SetParamerter()
        {
            try
            {
                // m_bounds is filled by reference from the four bound boxes, so the exported
                // extent is whatever the boxes show, including a tracked rectangle.
                this.ViewBoundsSetting(ref m_bounds, true);
                this.m_relatedDatasource = this.m_comboBoxResultDatasource.SelectedDatasource;
                this.m_resolution = this.m_textBoxResolution.Value;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 所要時間のメッセージを作成
        /// </summary>
        /// <param name="nCostMinutes"></param>
        /// <param name="nCostSeconds"></param>
        /// <param name="nCostMilliseconds"></param>
        private string OutputCostTime(int nCostMinutes, int nCostSeconds, int nCostMilliseconds)
        {
            string strMessage = string.Empty;

            try
            {
                // Picks the largest unit that has a non-zero part. (0, 0, 450) reports
                // milliseconds, (0, 12, 300) reports 12 seconds, and (2, 0, 10) reports 2 minutes
                // and 0 seconds; milliseconds are dropped once seconds or minutes appear.
                if (nCostMinutes == 0 && nCostSeconds == 0)
                {
                    strMessage = string.Format(MapViewResources.String_MapToDatasetImage_CostMilliseconds, nCostMilliseconds.ToString());
                }
                else if (nCostMinutes == 0 && nCostSeconds != 0)
                {
                    strMessage = string.Format(MapViewResources.String_MapToDatasetImage_CostSeconds, nCostSeconds.ToString());
                }
                else
                {
                    strMessage = string.Format(MapViewResources.String_MapToDatasetImage_CostMinutesAndSeconds, nCostMinutes.ToString(), nCostSeconds.ToString());
                }
            }
            catch
            {
            }
            return strMessage;
        }

        /// <summary>
        /// キャンセルボタンを押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer also gives this button DialogResult.Cancel and makes it the form's
                // CancelButton, so pressing Esc takes the same path.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 「ビュー範囲」ラジオボタンの値が変化した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_radioButtonCurrentWindow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CheckedChanged fires both when the button is checked and when it is unchecked,
                // so work is done only on the checked transition.
                if (this.m_radioButtonCurrentWindow.Checked)
                {
                    if (this.Map != null)
                    {
                        // Writes the current view extent into the bound boxes, then recomputes
                        // both counts with the current resolution.
                        Rectangle2D viewBounds = this.Map.ViewBounds;
                        this.ViewBoundsSetting(ref viewBounds, false);
                        this.ResetColumnCount();
                        this.ResetRowCount();
                    }
                    // Clears the map's tracking layer whenever this option becomes checked.
                    m_map.TrackingLayer.Clear();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 「マップのレイアウト範囲」ラジオボタンの値が変化した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_radioButtonFullMapBounds_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_radioButtonFullMapBounds.Checked)
                {
                    if (this.Map != null)
                    {
                        // Same flow as the view-bounds option, using the map's full bounds as the
                        // extent.
                        Rectangle2D bounds = this.Map.Bounds;
                        this.ViewBoundsSetting(ref bounds, false);
                        this.ResetColumnCount();
                        this.ResetRowCount();
                    }
                    m_map.TrackingLayer.Clear();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 「マウスによる引く」ラジオボタンの値が変化した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_radioButtonMouseDraw_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Choosing mouse drawing zeroes the four bounds and disables OK until a rectangle
                // is tracked. The select button is usable only in this mode.
                if (this.m_radioButtonMouseDraw.Checked)
                {
                    this.m_buttonMouseSelect.Enabled = true;
                    m_textBoxBoundsTop.Value = 0;
                    m_textBoxBoundsBottom.Value = 0;
                    m_textBoxBoundsLeft.Value = 0;
                    m_textBoxBoundsRight.Value = 0;
                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    this.m_buttonMouseSelect.Enabled = false;
                    // Leaving this mode disables the select button and enables OK.
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///「マウスによる引く」オプションボタンは選択される該当時，
        ///触発して、マップウインドを示して、マウスを引いて出力する範囲を選択する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonMouseSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Removing the handler first stops repeated clicks from stacking subscriptions. A
                // newly created delegate for the same method compares equal, and removing one that
                // is not attached does nothing.
                this.m_formMap.MapControl.Tracked -= new SuperMap.UI.TrackedEventHandler(MapControl_Tracked);
               
                // Track mode combined with the select-track action lets the user drag a rectangle
                // on the map. MapControl_Tracked checks for exactly this pair.
                this.m_formMap.MapControl.TrackMode = SuperMap.UI.TrackMode.Track;
                this.m_formMap.MapControl.Action = Action.SelectTrack;
                this.m_formMap.MapControl.Tracked += new SuperMap.UI.TrackedEventHandler(MapControl_Tracked);
                // Hides the dialog so the map window can receive the drag; MapControl_Tracked
                // shows it again.
                this.Hide();
            }
            catch
            {
            }
        }

        /// <summary>
        /// データソース名の値が変化した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A different datasource can make the current name unavailable, so a name is
                // proposed again for the new datasource before OK is re-evaluated.
                this.InitializeResultDataset();
                this.SetButtonOKEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// データ範囲-左側の値が変化した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxBoundsLeft_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes to the left or right edge alter the width, so only the column count is
                // recomputed.
                ResetColumnCount();
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// データ範囲-下側の値が変化した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxBoundsBottom_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes to the top or bottom edge alter the height, so only the row count is
                // recomputed.
                ResetRowCount();
            }
            catch
            {
            }
        }

        /// <summary>
        /// データ範囲-右側の値が変化した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxBoundsRight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ResetColumnCount();
            }
            catch
            {
            }
        }

        /// <summary>
        /// データ範囲-上側の値が変化した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxBoundsTop_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ResetRowCount();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 解像度テキストボックスの値が変化した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxResolution_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A positive value recomputes both counts. Those recalculations set the
                // too-small-grid mark again after this Clear if either axis still has 10 cells or
                // fewer.
                if (this.m_textBoxResolution.Value > 0)
                {
                    this.m_errorProvider.Clear();
                    ResetRowCount();
                    ResetColumnCount();
                }
                else
                {
                    // Zero or below (the box's minimum is 0) shows one message when the box is
                    // empty and a different one when a zero is typed; the counts keep their
                    // previous values.
                    string strMessage = this.m_textBoxResolution.Text.Trim();
                    if (string.IsNullOrEmpty(strMessage))
                    {
                        this.m_errorProvider.SetError(this.m_textBoxResolution, MapViewResources.String_textBoxResolution_Illegal);
                        this.m_errorProvider.SetIconAlignment(this.m_textBoxResolution, ErrorIconAlignment.MiddleLeft);
                    }
                    else
                    {
                        this.m_errorProvider.SetError(this.m_textBoxResolution, MapViewResources.String_textBoxResolution_IllegalZero);
                        this.m_errorProvider.SetIconAlignment(this.m_textBoxResolution, ErrorIconAlignment.MiddleLeft);
                    }
                }
                this.SetButtonOKEnable();
            }
            catch
            {

            }
        }

        /// <summary>
        /// データ境界を初期化する
        /// </summary>
        private void InitializeBounds()
        {

            Rectangle2D rcBounds;
            // The extent follows whichever radio button is checked. The constructor checks the
            // view-bounds option, so the first branch is the one taken at load.
            if (this.m_radioButtonCurrentWindow.Checked)
            {
                rcBounds = this.Map.ViewBounds;
                this.ViewBoundsSetting(ref rcBounds, false);
            }
            else if (this.m_radioButtonFullMapBounds.Checked)
            {
                rcBounds = this.Map.Bounds;
                this.ViewBoundsSetting(ref rcBounds, false);
            }
            Map.Refresh();
        }

        /// <summary>
        /// データ範囲行または列数を初期化
        /// </summary>
        private void InitializeRowCountAndColumnCount()
        {
            // Computes both counts in one pass and sets no error marks. For example, a 1000 by 600
            // extent at resolution 2 gives 300 rows and 500 columns.
            Rectangle2D rcBounds = new Rectangle2D(0, 0, 0, 0);
            this.ViewBoundsSetting(ref rcBounds, true);
            int nRowCount = Convert.ToInt32(System.Math.Abs(rcBounds.Height) / m_textBoxResolution.Value);
            m_textBoxRowCount.Value = nRowCount;
            int nColumnCount = Convert.ToInt32(System.Math.Abs(rcBounds.Width) / m_textBoxResolution.Value);
            m_textBoxColumnCount.Value = nColumnCount;
        }

        /// <summary>
        /// ウィンド-閉じるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _FormMapOutputToImageDT_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Sets the map control back to edit mode with pan and detaches the tracking
                // handler, so a later drag on the map no longer reopens this dialog.
                this.m_formMap.MapControl.TrackMode = SuperMap.UI.TrackMode.Edit;
                this.m_formMap.MapControl.Action = SuperMap.UI.Action.Pan;
                this.m_formMap.MapControl.Tracked -= new SuperMap.UI.TrackedEventHandler(MapControl_Tracked);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 地図コントロールがトラックに反応する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MapControl_Tracked(object sender, SuperMap.UI.TrackedEventArgs e)
        {
            try
            {
                // Ignores Tracked events raised while the map control is in any other mode or
                // action.
                if (this.m_formMap.MapControl.TrackMode == SuperMap.UI.TrackMode.Track &&
                    this.m_formMap.MapControl.Action == Action.SelectTrack)
                {
                    // The bounding rectangle of the drawn geometry becomes the output extent shown
                    // in the four boxes.
                    Rectangle2D viewBounds = e.Geometry.Bounds;
                    this.ViewBoundsSetting(ref viewBounds, false);

                    // Shows the hidden dialog again, modally, so the user can review the tracked
                    // extent.
                    this.ShowDialog();
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The bound boxes are disabled and the row and column boxes are
        /// read-only, so the extent changes only through the radio options or tracking, and the
        /// counts change only through code. OK is the form's accept button and Cancel is its cancel
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_groupBoxResultData = new UIGroupBox();
            this.m_textBoxColumnCount = new TextBoxNumeric();
            this.m_labelColumnCount = new UILabel();
            this.m_textBoxRowCount = new TextBoxNumeric();
            this.m_labelRowCount = new UILabel();
            this.m_comboBoxEncodeType = new UIComboBox();
            this.m_labelEncodeType = new UILabel();
            this.m_textBoxResolution = new TextBoxNumeric();
            this.m_labelResolution = new UILabel();
            this.m_textBoxResultDataset = new UITextBox();
            this.m_labelResultDataset = new UILabel();
            this.m_comboBoxResultDatasource = new ComboBoxDatasource();
            this.m_labelResultDatasource = new UILabel();
            this.m_groupBoxOutputBounds = new UIGroupBox();
            this.m_textBoxBoundsRight = new TextBoxNumeric();
            this.m_textBoxBoundsLeft = new TextBoxNumeric();
            this.m_textBoxBoundsBottom = new TextBoxNumeric();
            this.m_labelBoundsRight = new UILabel();
            this.m_labelBoundsLeft = new UILabel();
            this.m_textBoxBoundsTop = new TextBoxNumeric();
            this.m_labelBoundsBottom = new UILabel();
            this.m_labelBoundsTop = new UILabel();
            this.m_labelLeftUnit = new UILabel();
            this.m_labelRightUnit = new UILabel();
            this.m_labelTopUnit = new UILabel();
            this.m_labelBottomUnit = new UILabel();
            this.m_radioButtonMouseDraw = new UIRadioButton();
            this.m_buttonMouseSelect = new UIButton();
            this.m_radioButtonFullMapBounds = new UIRadioButton();
            this.m_groupBoxSelectBounds = new UIGroupBox();
            this.m_radioButtonCurrentWindow = new UIRadioButton();
            this.m_groupBoxResultData.SuspendLayout();
            this.m_groupBoxOutputBounds.SuspendLayout();
            this.m_groupBoxSelectBounds.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_buttonOK.Location = new Point(358, 271);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(70, 22);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(434, 271);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(70, 22);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_groupBoxResultData.BackColor = Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxColumnCount);
            this.m_groupBoxResultData.Controls.Add(this.m_labelColumnCount);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxRowCount);
            this.m_groupBoxResultData.Controls.Add(this.m_labelRowCount);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxEncodeType);
            this.m_groupBoxResultData.Controls.Add(this.m_labelEncodeType);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResolution);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResolution);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultData.Location = new Point(257, 12);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new Size(247, 253);
            this.m_groupBoxResultData.TabIndex = 2;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxColumnCount
            // 
            this.m_textBoxColumnCount.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_textBoxColumnCount.BackColor = SystemColors.Control;
            this.m_textBoxColumnCount.DecimalDigits = 22;
            this.m_textBoxColumnCount.Location = new Point(95, 130);
            this.m_textBoxColumnCount.Name = "m_textBoxColumnCount";
            this.m_textBoxColumnCount.NeedLimitDecimalDigits = false;
            this.m_textBoxColumnCount.ReadOnly = true;
            this.m_textBoxColumnCount.Size = new Size(142, 21);
            this.m_textBoxColumnCount.TabIndex = 9;
            this.m_textBoxColumnCount.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxColumnCount.Value = 0D;
            // 
            // m_labelColumnCount
            // 
            this.m_labelColumnCount.AutoSize = true;
            this.m_labelColumnCount.BackColor = Color.Transparent;
            this.m_labelColumnCount.Location = new Point(12, 133);
            this.m_labelColumnCount.Name = "m_labelColumnCount";
            this.m_labelColumnCount.Size = new Size(53, 12);
            this.m_labelColumnCount.TabIndex = 8;
            this.m_labelColumnCount.Text = "Columns:";
            // 
            // m_textBoxRowCount
            // 
            this.m_textBoxRowCount.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_textBoxRowCount.BackColor = SystemColors.Control;
            this.m_textBoxRowCount.DecimalDigits = 22;
            this.m_textBoxRowCount.Location = new Point(95, 103);
            this.m_textBoxRowCount.MaxValue = 2147483647D;
            this.m_textBoxRowCount.MinValue = 0D;
            this.m_textBoxRowCount.Name = "m_textBoxRowCount";
            this.m_textBoxRowCount.NeedLimitDecimalDigits = false;
            this.m_textBoxRowCount.ReadOnly = true;
            this.m_textBoxRowCount.Size = new Size(142, 21);
            this.m_textBoxRowCount.TabIndex = 7;
            this.m_textBoxRowCount.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxRowCount.Value = 0D;
            this.m_textBoxRowCount.ValueType = TextBoxNumeric.NumericType.Integer;
            // 
            // m_labelRowCount
            // 
            this.m_labelRowCount.AutoSize = true;
            this.m_labelRowCount.BackColor = Color.Transparent;
            this.m_labelRowCount.Location = new Point(12, 106);
            this.m_labelRowCount.Name = "m_labelRowCount";
            this.m_labelRowCount.Size = new Size(35, 12);
            this.m_labelRowCount.TabIndex = 6;
            this.m_labelRowCount.Text = "Rows:";
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_comboBoxEncodeType.BackColor = SystemColors.Window;
            this.m_comboBoxEncodeType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxEncodeType.FormattingEnabled = true;
            this.m_comboBoxEncodeType.Location = new Point(95, 157);
            this.m_comboBoxEncodeType.Name = "m_comboBoxEncodeType";
            this.m_comboBoxEncodeType.Size = new Size(142, 20);
            this.m_comboBoxEncodeType.TabIndex = 11;
            // 
            // m_labelEncodeType
            // 
            this.m_labelEncodeType.AutoSize = true;
            this.m_labelEncodeType.BackColor = Color.Transparent;
            this.m_labelEncodeType.Location = new Point(12, 160);
            this.m_labelEncodeType.Name = "m_labelEncodeType";
            this.m_labelEncodeType.Size = new Size(71, 12);
            this.m_labelEncodeType.TabIndex = 10;
            this.m_labelEncodeType.Text = "EncodeType:";
            // 
            // m_textBoxResolution
            // 
            this.m_textBoxResolution.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_textBoxResolution.DecimalDigits = 22;
            this.m_textBoxResolution.Location = new Point(95, 76);
            this.m_textBoxResolution.MinValue = 0D;
            this.m_textBoxResolution.Name = "m_textBoxResolution";
            this.m_textBoxResolution.Size = new Size(142, 21);
            this.m_textBoxResolution.TabIndex = 5;
            this.m_textBoxResolution.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxResolution.Value = 0D;
            this.m_textBoxResolution.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxResolution_ValueChanged);
            // 
            // m_labelResolution
            // 
            this.m_labelResolution.AutoSize = true;
            this.m_labelResolution.BackColor = Color.Transparent;
            this.m_labelResolution.Location = new Point(11, 79);
            this.m_labelResolution.Name = "m_labelResolution";
            this.m_labelResolution.Size = new Size(59, 12);
            this.m_labelResolution.TabIndex = 4;
            this.m_labelResolution.Text = "Rotation:";
            // 
            // m_textBoxResultDataset
            // 
            this.m_textBoxResultDataset.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_textBoxResultDataset.Location = new Point(95, 49);
            this.m_textBoxResultDataset.Name = "m_textBoxResultDataset";
            this.m_textBoxResultDataset.Size = new Size(142, 21);
            this.m_textBoxResultDataset.TabIndex = 3;
            this.m_textBoxResultDataset.TextChanged += new EventHandler(this.m_textBoxResultDataset_TextChanged);
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = Color.Transparent;
            this.m_labelResultDataset.Location = new Point(12, 52);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new Size(53, 12);
            this.m_labelResultDataset.TabIndex = 2;
            this.m_labelResultDataset.Text = "Dataset:";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.BackColor = SystemColors.Window;
            this.m_comboBoxResultDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.Location = new Point(95, 21);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new Size(142, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = Color.Transparent;
            this.m_labelResultDatasource.Location = new Point(12, 24);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_groupBoxOutputBounds
            // 
            this.m_groupBoxOutputBounds.BackColor = Color.Transparent;
            this.m_groupBoxOutputBounds.Controls.Add(this.m_textBoxBoundsRight);
            this.m_groupBoxOutputBounds.Controls.Add(this.m_textBoxBoundsLeft);
            this.m_groupBoxOutputBounds.Controls.Add(this.m_textBoxBoundsBottom);
            this.m_groupBoxOutputBounds.Controls.Add(this.m_labelBoundsRight);
            this.m_groupBoxOutputBounds.Controls.Add(this.m_labelBoundsLeft);
            this.m_groupBoxOutputBounds.Controls.Add(this.m_textBoxBoundsTop);
            this.m_groupBoxOutputBounds.Controls.Add(this.m_labelBoundsBottom);
            this.m_groupBoxOutputBounds.Controls.Add(this.m_labelBoundsTop);
            this.m_groupBoxOutputBounds.Controls.Add(this.m_labelLeftUnit);
            this.m_groupBoxOutputBounds.Controls.Add(this.m_labelRightUnit);
            this.m_groupBoxOutputBounds.Controls.Add(this.m_labelTopUnit);
            this.m_groupBoxOutputBounds.Controls.Add(this.m_labelBottomUnit);
            this.m_groupBoxOutputBounds.Location = new Point(12, 130);
            this.m_groupBoxOutputBounds.Name = "m_groupBoxOutputBounds";
            this.m_groupBoxOutputBounds.Size = new Size(239, 135);
            this.m_groupBoxOutputBounds.TabIndex = 1;
            this.m_groupBoxOutputBounds.TabStop = false;
            this.m_groupBoxOutputBounds.Text = "outPutBounds";
            // 
            // m_textBoxBoundsRight
            // 
            this.m_textBoxBoundsRight.DecimalDigits = 15;
            this.m_textBoxBoundsRight.Enabled = false;
            this.m_textBoxBoundsRight.Location = new Point(66, 74);
            this.m_textBoxBoundsRight.Name = "m_textBoxBoundsRight";
            this.m_textBoxBoundsRight.Size = new Size(138, 21);
            this.m_textBoxBoundsRight.TabIndex = 7;
            this.m_textBoxBoundsRight.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxBoundsRight.Value = 0D;
            this.m_textBoxBoundsRight.TextChanged += new EventHandler(this.m_textBoxBoundsRight_TextChanged);
            // 
            // m_textBoxBoundsLeft
            // 
            this.m_textBoxBoundsLeft.DecimalDigits = 15;
            this.m_textBoxBoundsLeft.Enabled = false;
            this.m_textBoxBoundsLeft.Location = new Point(66, 20);
            this.m_textBoxBoundsLeft.Name = "m_textBoxBoundsLeft";
            this.m_textBoxBoundsLeft.Size = new Size(138, 21);
            this.m_textBoxBoundsLeft.TabIndex = 1;
            this.m_textBoxBoundsLeft.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxBoundsLeft.Value = 0D;
            this.m_textBoxBoundsLeft.TextChanged += new EventHandler(this.m_textBoxBoundsLeft_TextChanged);
            // 
            // m_textBoxBoundsBottom
            // 
            this.m_textBoxBoundsBottom.DecimalDigits = 15;
            this.m_textBoxBoundsBottom.Enabled = false;
            this.m_textBoxBoundsBottom.Location = new Point(66, 101);
            this.m_textBoxBoundsBottom.Name = "m_textBoxBoundsBottom";
            this.m_textBoxBoundsBottom.Size = new Size(138, 21);
            this.m_textBoxBoundsBottom.TabIndex = 10;
            this.m_textBoxBoundsBottom.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxBoundsBottom.Value = 0D;
            this.m_textBoxBoundsBottom.TextChanged += new EventHandler(this.m_textBoxBoundsBottom_TextChanged);
            // 
            // m_labelBoundsRight
            // 
            this.m_labelBoundsRight.AutoSize = true;
            this.m_labelBoundsRight.BackColor = Color.Transparent;
            this.m_labelBoundsRight.Cursor = Cursors.Default;
            this.m_labelBoundsRight.Location = new Point(13, 77);
            this.m_labelBoundsRight.Name = "m_labelBoundsRight";
            this.m_labelBoundsRight.Size = new Size(41, 12);
            this.m_labelBoundsRight.TabIndex = 6;
            this.m_labelBoundsRight.Text = "right:";
            // 
            // m_labelBoundsLeft
            // 
            this.m_labelBoundsLeft.AutoSize = true;
            this.m_labelBoundsLeft.BackColor = Color.Transparent;
            this.m_labelBoundsLeft.Location = new Point(13, 24);
            this.m_labelBoundsLeft.Name = "m_labelBoundsLeft";
            this.m_labelBoundsLeft.Size = new Size(35, 12);
            this.m_labelBoundsLeft.TabIndex = 0;
            this.m_labelBoundsLeft.Text = "left:";
            // 
            // m_textBoxBoundsTop
            // 
            this.m_textBoxBoundsTop.DecimalDigits = 15;
            this.m_textBoxBoundsTop.Enabled = false;
            this.m_textBoxBoundsTop.Location = new Point(66, 47);
            this.m_textBoxBoundsTop.Name = "m_textBoxBoundsTop";
            this.m_textBoxBoundsTop.Size = new Size(138, 21);
            this.m_textBoxBoundsTop.TabIndex = 4;
            this.m_textBoxBoundsTop.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxBoundsTop.Value = 0D;
            this.m_textBoxBoundsTop.TextChanged += new EventHandler(this.m_textBoxBoundsTop_TextChanged);
            // 
            // m_labelBoundsBottom
            // 
            this.m_labelBoundsBottom.AutoSize = true;
            this.m_labelBoundsBottom.BackColor = Color.Transparent;
            this.m_labelBoundsBottom.Location = new Point(13, 104);
            this.m_labelBoundsBottom.Name = "m_labelBoundsBottom";
            this.m_labelBoundsBottom.Size = new Size(47, 12);
            this.m_labelBoundsBottom.TabIndex = 9;
            this.m_labelBoundsBottom.Text = "bottom:";
            // 
            // m_labelBoundsTop
            // 
            this.m_labelBoundsTop.AutoSize = true;
            this.m_labelBoundsTop.BackColor = Color.Transparent;
            this.m_labelBoundsTop.Location = new Point(13, 50);
            this.m_labelBoundsTop.Name = "m_labelBoundsTop";
            this.m_labelBoundsTop.Size = new Size(29, 12);
            this.m_labelBoundsTop.TabIndex = 3;
            this.m_labelBoundsTop.Text = "top:";
            // 
            // m_labelLeftUnit
            // 
            this.m_labelLeftUnit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.m_labelLeftUnit.AutoSize = true;
            this.m_labelLeftUnit.BackColor = Color.Transparent;
            this.m_labelLeftUnit.Location = new Point(198, 24);
            this.m_labelLeftUnit.Name = "m_labelLeftUnit";
            this.m_labelLeftUnit.Size = new Size(0, 12);
            this.m_labelLeftUnit.TabIndex = 2;
            // 
            // m_labelRightUnit
            // 
            this.m_labelRightUnit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.m_labelRightUnit.AutoSize = true;
            this.m_labelRightUnit.BackColor = Color.Transparent;
            this.m_labelRightUnit.Location = new Point(198, 77);
            this.m_labelRightUnit.Name = "m_labelRightUnit";
            this.m_labelRightUnit.Size = new Size(0, 12);
            this.m_labelRightUnit.TabIndex = 8;
            // 
            // m_labelTopUnit
            // 
            this.m_labelTopUnit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.m_labelTopUnit.AutoSize = true;
            this.m_labelTopUnit.BackColor = Color.Transparent;
            this.m_labelTopUnit.Location = new Point(198, 50);
            this.m_labelTopUnit.Name = "m_labelTopUnit";
            this.m_labelTopUnit.Size = new Size(0, 12);
            this.m_labelTopUnit.TabIndex = 5;
            // 
            // m_labelBottomUnit
            // 
            this.m_labelBottomUnit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.m_labelBottomUnit.AutoSize = true;
            this.m_labelBottomUnit.BackColor = Color.Transparent;
            this.m_labelBottomUnit.Location = new Point(198, 104);
            this.m_labelBottomUnit.Name = "m_labelBottomUnit";
            this.m_labelBottomUnit.Size = new Size(0, 12);
            this.m_labelBottomUnit.TabIndex = 11;
            // 
            // m_radioButtonMouseDraw
            // 
            this.m_radioButtonMouseDraw.AutoSize = true;
            this.m_radioButtonMouseDraw.BackColor = Color.Transparent;
            this.m_radioButtonMouseDraw.Location = new Point(13, 78);
            this.m_radioButtonMouseDraw.Name = "m_radioButtonMouseDraw";
            this.m_radioButtonMouseDraw.Size = new Size(77, 16);
            this.m_radioButtonMouseDraw.TabIndex = 2;
            this.m_radioButtonMouseDraw.TabStop = true;
            this.m_radioButtonMouseDraw.Text = "MouseDraw";
            this.m_radioButtonMouseDraw.UseVisualStyleBackColor = false;
            this.m_radioButtonMouseDraw.CheckedChanged += new EventHandler(this.m_radioButtonMouseDraw_CheckedChanged);
            // 
            // m_buttonMouseSelect
            // 
            this.m_buttonMouseSelect.Location = new Point(132, 75);
            this.m_buttonMouseSelect.Name = "m_buttonMouseSelect";
            this.m_buttonMouseSelect.Size = new Size(95, 23);
            this.m_buttonMouseSelect.TabIndex = 3;
            this.m_buttonMouseSelect.Text = "MouseSelect";
            this.m_buttonMouseSelect.UseVisualStyleBackColor = true;
            this.m_buttonMouseSelect.Click += new EventHandler(this.m_buttonMouseSelect_Click);
            // 
            // m_radioButtonFullMapBounds
            // 
            this.m_radioButtonFullMapBounds.AutoSize = true;
            this.m_radioButtonFullMapBounds.BackColor = Color.Transparent;
            this.m_radioButtonFullMapBounds.Location = new Point(13, 51);
            this.m_radioButtonFullMapBounds.Name = "m_radioButtonFullMapBounds";
            this.m_radioButtonFullMapBounds.Size = new Size(113, 16);
            this.m_radioButtonFullMapBounds.TabIndex = 1;
            this.m_radioButtonFullMapBounds.TabStop = true;
            this.m_radioButtonFullMapBounds.Text = "MapLayoutBounds";
            this.m_radioButtonFullMapBounds.UseVisualStyleBackColor = false;
            this.m_radioButtonFullMapBounds.CheckedChanged += new EventHandler(this.m_radioButtonFullMapBounds_CheckedChanged);
            // 
            // m_groupBoxSelectBounds
            // 
            this.m_groupBoxSelectBounds.BackColor = Color.Transparent;
            this.m_groupBoxSelectBounds.Controls.Add(this.m_buttonMouseSelect);
            this.m_groupBoxSelectBounds.Controls.Add(this.m_radioButtonMouseDraw);
            this.m_groupBoxSelectBounds.Controls.Add(this.m_radioButtonFullMapBounds);
            this.m_groupBoxSelectBounds.Controls.Add(this.m_radioButtonCurrentWindow);
            this.m_groupBoxSelectBounds.Location = new Point(12, 12);
            this.m_groupBoxSelectBounds.Name = "m_groupBoxSelectBounds";
            this.m_groupBoxSelectBounds.Size = new Size(239, 112);
            this.m_groupBoxSelectBounds.TabIndex = 0;
            this.m_groupBoxSelectBounds.TabStop = false;
            this.m_groupBoxSelectBounds.Text = "SelectBounds";
            this.m_groupBoxSelectBounds.UseCompatibleTextRendering = true;
            // 
            // m_radioButtonCurrentWindow
            // 
            this.m_radioButtonCurrentWindow.AutoSize = true;
            this.m_radioButtonCurrentWindow.BackColor = Color.Transparent;
            this.m_radioButtonCurrentWindow.Location = new Point(13, 24);
            this.m_radioButtonCurrentWindow.Name = "m_radioButtonCurrentWindow";
            this.m_radioButtonCurrentWindow.Size = new Size(83, 16);
            this.m_radioButtonCurrentWindow.TabIndex = 0;
            this.m_radioButtonCurrentWindow.TabStop = true;
            this.m_radioButtonCurrentWindow.Text = "ViewBounds";
            this.m_radioButtonCurrentWindow.UseVisualStyleBackColor = false;
            this.m_radioButtonCurrentWindow.CheckedChanged += new EventHandler(this.m_radioButtonCurrentWindow_CheckedChanged);
            // 
            // _FormMapOutputToImageDT
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(514, 300);
            this.Controls.Add(this.m_groupBoxOutputBounds);
            this.Controls.Add(this.m_groupBoxSelectBounds);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormMapOutputToImageDT";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "_FormMapOutputToImageDT";
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.m_groupBoxOutputBounds.ResumeLayout(false);
            this.m_groupBoxOutputBounds.PerformLayout();
            this.m_groupBoxSelectBounds.ResumeLayout(false);
            this.m_groupBoxSelectBounds.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
