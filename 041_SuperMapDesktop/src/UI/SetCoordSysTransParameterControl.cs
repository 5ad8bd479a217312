/*
 * Collects the settings for a coordinate system transformation in one WinForms control: the
 * method, the scale difference, three rotations and three translations, an optional target
 * projected coordinate system, and a result datasource and dataset name. The constructor builds
 * the child controls, localizes their text and fills the method list. The Load handler uses
 * SourceDatasets to decide whether the result settings apply, then wires the datasource and name
 * handlers and fills the datasource list. Filling that list runs the name validation, which raises
 * TargetDataValidStateChanged. Parameter values move in and out through GetCoordSysSenvenParameter
 * and SetCoordSysSenvenParameter, and the import and export buttons store them as XML files.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Controls;


namespace SuperMap.Desktop.UI
{
    internal class SetCoordSysTransParameterControl : UIUserControl
    {
        private ErrorProvider m_errorProviderTargetDataset;
        /// <summary>
        /// Read only by the Load handler, so it must be set before the control first loads;
        /// assigning it later does not re-run the enabling logic.
        /// </summary>
        private Dataset[] m_sourceDatasets;
        /// <summary>
        /// Last datasource seen by the datasource selection handler, used to tell a real switch of
        /// datasource from a re-selection of the same one.
        /// </summary>
        private Datasource m_targetDataSource;
        /// <summary>
        /// Kept in step with the method combo both by the PrjTransMethod setter and by the combo's
        /// selection handler.
        /// </summary>
        private CoordSysTransMethod m_CoordSysTransMethod;
        /// <summary>
        /// Stays null until the user confirms the coordinate system dialog.
        /// </summary>
        private PrjCoordSys m_prjCoordSys;
        /// <summary>
        /// Base name for the result dataset, seeded from the source dataset in Load; it stays empty
        /// unless there is exactly one non-vector source dataset.
        /// </summary>
        private string m_targetDatasetName = string.Empty;
        public delegate void TargetDataValidEventHander(object sender, TargetDataValidEventArgs e);

        private IContainer components;
        private UIGroupBox m_groupBoxBasic;
        private UIComboBox m_comboBoxMethods;
        private UILabel m_labelMethod;
        private UITextBox m_textBoxScaleDifference;
        private UILabel m_labelScaleDifference;
        private UIGroupBox m_groupBoxRotation;
        private TextBoxNumeric m_textBoxRotationZ;
        private TextBoxNumeric m_textBoxRotationY;
        private TextBoxNumeric m_textBoxRotationX;
        private UILabel m_labelRotationZ;
        private UILabel m_labelRotationY;
        private UILabel m_labelRotationX;
        private UIGroupBox m_groupBoxTranslation;
        private TextBoxNumeric m_textBoxTranslationZ;
        private TextBoxNumeric m_textBoxTranslationY;
        private TextBoxNumeric m_textBoxTranslationX;
        private UILabel m_labelTranslationZ;
        private UILabel m_labelTranslationY;
        private UILabel m_labelTranslationX;
        private UIButton m_buttonImport;
        private UIButton m_buttonExport;
        private UIButton m_buttonSetDesPrjCoorsys;
        private UITextBox m_textBoxTargetDataset;
        private UILabel m_labelTargetDataset;
        private ComboBoxDatasource m_comboBoxTargetDatasource;
        private UILabel m_labelTargetDatasource;
        private UIGroupBox m_groupBoxResultSetting;

        /// <summary>
        /// 目标数据集可用状态改变事件
        /// </summary>
        public event TargetDataValidEventHander TargetDataValidStateChanged;

        public SetCoordSysTransParameterControl()
        {
            // InitializeComponent must run first because the two calls after it write to the child
            // controls it creates.
            InitializeComponent();

            InitializeControlsText();
            
            // The method list is filled after InitializeComponent has wired the combo's selection
            // handler, so its initial selection already sets m_CoordSysTransMethod and the
            // parameter box states.
            InitializationTransMethods();
            m_errorProviderTargetDataset = new ErrorProvider();
            // Result-setting logic waits for Load so that a SourceDatasets value assigned after
            // construction is taken into account.
            this.Load += new System.EventHandler(this.SetCoordSysTransParameterControl_Load);
        }

        private void SetCoordSysTransParameterControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Result settings are enabled only for exactly one non-null source dataset that is
                // not a DatasetVector; null, an empty array, two rasters or one vector all disable
                // them.
                if (m_sourceDatasets == null)
                {
                    m_groupBoxResultSetting.Enabled = false;
                    m_comboBoxTargetDatasource.Enabled = false;
                    m_textBoxTargetDataset.Enabled = false;
                }
                else if (m_sourceDatasets.Length != 1)
                {
                    m_groupBoxResultSetting.Enabled = false;
                    m_comboBoxTargetDatasource.Enabled = false;
                    m_textBoxTargetDataset.Enabled = false;
                }
                else if (m_sourceDatasets[0] != null)
                {
                    if (m_sourceDatasets[0] is DatasetVector)
                    {
                        m_groupBoxResultSetting.Enabled = false;
                        m_comboBoxTargetDatasource.Enabled = false;
                        m_textBoxTargetDataset.Enabled = false;
                    }                        
                    else
                    {
                        m_groupBoxResultSetting.Enabled = true;
                        m_comboBoxTargetDatasource.Enabled = true;
                        m_textBoxTargetDataset.Enabled = true;
                        // The single source dataset's name becomes the seed for the suggested
                        // result name.
                        m_targetDatasetName = m_sourceDatasets[0].Name;
                    }                    
                }
                else
                {
                    m_groupBoxResultSetting.Enabled = false;
                    m_comboBoxTargetDatasource.Enabled = false;
                    m_textBoxTargetDataset.Enabled = false;
                }
                // Handlers are attached before InitialzeTargetData so that its datasource
                // selection fires the handler, which fills in a name and validates it.
                m_comboBoxTargetDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxTargetDatasource_SelectedIndexChanged);
                m_textBoxTargetDataset.TextChanged += new EventHandler(m_textBoxTargetDataset_TextChanged);
                InitialzeTargetData();

            }
            catch (Exception ex)
            {
                // Failures are written only as a stack trace to the application output; the
                // control stays usable with whatever state was reached.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化菜单的文本资源
        /// </summary>
        private void InitializeControlsText()
        {
            // An exception here stops the remaining assignments, so those controls keep their
            // designer text.
            try
            {
                m_groupBoxBasic.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_BasicParameters;
                m_labelScaleDifference.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_ScaleDifference;
                m_labelMethod.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_TransMethod;
                m_groupBoxRotation.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Rotation;
                m_groupBoxTranslation.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Translation;
                m_buttonImport.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Import;
                m_buttonExport.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Export;
                m_buttonSetDesPrjCoorsys.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_SetDesPrjCoordSys;
                m_groupBoxResultSetting.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Label_ResultDataSetting;
                m_labelTargetDataset.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Label_ResultDataSet;
                m_labelTargetDatasource.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Label_ResultDatasource;
            }
            catch
            { }
        }

        /// <summary>
        /// Fills the combo with only the writable datasources in the workspace, then prefers the
        /// first active datasource and otherwise falls back to the first list entry.
        /// </summary>
        private void InitialzeTargetData()
        {
            Workspace workspace = Application.ActiveApplication.Workspace;
            m_comboBoxTargetDatasource.Items.Clear();
            foreach (Datasource datasource in workspace.Datasources)
            {
                if (datasource.IsReadOnly == false)
                {
                    m_comboBoxTargetDatasource.Add(datasource);
                    
                }
            }
            if (Application.ActiveDatasources.Length > 0)
            {
                m_comboBoxTargetDatasource.SelectedDatasource = Application.ActiveDatasources[0];
            }
            else
            {
                // Index 0 assumes that at least one writable datasource was added above.
                m_comboBoxTargetDatasource.SelectedIndex = 0;
            }

        }


        #region 公开属性
        /// <summary>
        /// 设置目标坐标系按钮的可见性
        /// </summary>
        public bool TarPrjCoordSysButtonVisible
        {
            get
            {
                return m_buttonSetDesPrjCoorsys.Visible;
            }
            set
            {
                m_buttonSetDesPrjCoorsys.Visible = value;
            }
        }

        /// <summary>
        /// 原数据集数组
        /// </summary>
        public Dataset[] SourceDatasets
        {
            get
            {
                return this.m_sourceDatasets;
            }
            // Only stores the array; the enabling logic in Load is what reads it.
            set
            {
                this.m_sourceDatasets = value;
            }
        }

        /// <summary>
        /// 目标数据源
        /// </summary>
        public Datasource TargetDatasource
        {
            // Reads the combo directly, so it can differ from m_targetDataSource until the
            // selection handler runs.
            get
            {
                return m_comboBoxTargetDatasource.SelectedDatasource;
            }
            set
            {
                m_comboBoxTargetDatasource.SelectedDatasource = value;
            }
        }

        /// <summary>
        /// 目标数据集名称
        /// </summary>
        public string TargetDatasetName
        {
            // Returns the text as typed, even when validation has flagged it;
            // TargetDataValidStateChanged reports whether it is usable.
            get
            {
                return m_textBoxTargetDataset.Text;
            }
            set
            {
                m_textBoxTargetDataset.Text = value;
            }
        }

        /// <summary>
        /// 坐标系转换方法
        /// </summary>
        public CoordSysTransMethod PrjTransMethod
        {
            get
            {
                return this.m_CoordSysTransMethod;
            }
            // Stores the value first, then selects the matching item, which fires the combo
            // handler; that handler assigns the same value again and updates the parameter box
            // states. If no item matches, the field changes but the combo keeps its old selection.
            set
            {
                this.m_CoordSysTransMethod = value;
                foreach (ComboBoxItem item in m_comboBoxMethods.Items)
                {
                    if (item.Data.Equals(m_CoordSysTransMethod))
                    {
                        m_comboBoxMethods.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 目标投影坐标系
        /// </summary>
        public PrjCoordSys PrjCoordSysObj
        {
            // Has no setter; it is assigned only by the set target coordinate system button.
            get
            {
                return m_prjCoordSys;
            }
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// 初始化坐标系转换方法
        /// </summary>
        private void InitializationTransMethods()
        {
            try
            {
                // Enum.GetValues returns the values in ascending order of their underlying
                // numbers, and each one becomes an item labelled by GetCoordSysTransMethodName.
                Array methods = Enum.GetValues(typeof(CoordSysTransMethod));
                ComboBoxItem item = null;
                for (int i = 0; i < methods.Length; i++)
                {
                    CoordSysTransMethod transMethod = (CoordSysTransMethod)methods.GetValue(i);
                    item = new ComboBoxItem(transMethod, GetCoordSysTransMethodName(transMethod));
                    if (item != null)
                    {
                        m_comboBoxMethods.Items.Add(item);
                    }
                }
                // Selects the fourth value in that order and fires the selection handler; if the
                // enum had fewer than four values, the exception would be swallowed and nothing
                // would be selected.
                m_comboBoxMethods.SelectedIndex = 3;

            }
            catch
            { }
        }

        /// <summary>
        /// Builds an English method name plus a localized three-parameter or seven-parameter
        /// suffix; an enum value not listed in the switch gets an empty label.
        /// </summary>
        private string GetCoordSysTransMethodName(CoordSysTransMethod method)
        {
            string name = string.Empty;
            try
            {

                switch (method)
                {
                    case CoordSysTransMethod.GeocentricTranslation://地心
                        name = "Geocentric Translation " + SuperMap.Desktop.UI.Properties.ControlsResources.String_ThreeParam;
                        break;
                    case CoordSysTransMethod.Molodensky://莫洛金斯基
                        name = "Molodensky " + SuperMap.Desktop.UI.Properties.ControlsResources.String_ThreeParam;
                        break;
                    case CoordSysTransMethod.MolodenskyAbridged:
                        name = "Abridged Molodensky " + SuperMap.Desktop.UI.Properties.ControlsResources.String_ThreeParam;
                        break;
                    case CoordSysTransMethod.PositionVector:
                        name = "Position Vector " + SuperMap.Desktop.UI.Properties.ControlsResources.String_SevenParam;
                        break;
                    case CoordSysTransMethod.CoordinateFrame:
                        name = "Coordinate Frame " + SuperMap.Desktop.UI.Properties.ControlsResources.String_SevenParam;
                        break;
                    case CoordSysTransMethod.BursaWolf:
                        name = "Bursa-Wolf " + SuperMap.Desktop.UI.Properties.ControlsResources.String_SevenParam;
                        break;

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return name;
        }

        /// <summary>
        /// 参数控件可用状态
        /// </summary>
        /// <param name="bEnable"></param>
        private void EnableParamControl(bool bEnable)
        {
            // Only the scale and rotation boxes are toggled; the translation boxes stay enabled
            // for every method.
            try
            {
                m_textBoxScaleDifference.Enabled = bEnable;
                m_textBoxRotationX.Enabled = bEnable;
                m_textBoxRotationY.Enabled = bEnable;
                m_textBoxRotationZ.Enabled = bEnable;
            }
            catch
            { }
        }
        #endregion

        #region 数据集

        /// <summary>
        /// When the datasource really changes, any name the user typed is dropped and a fresh
        /// available name is derived from the seed. On a re-selection of the same datasource, the
        /// current name is replaced only if that datasource no longer accepts it.
        /// </summary>
        private void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string name = m_textBoxTargetDataset.Text;
                if (!ReferenceEquals(m_targetDataSource, m_comboBoxTargetDatasource.SelectedDatasource))
                {
                    m_targetDataSource = m_comboBoxTargetDatasource.SelectedDatasource;
                    name = m_targetDatasetName;
                    // Assigning Text fires the TextChanged handler, so validation runs there and
                    // again at the end of this method.
                    m_textBoxTargetDataset.Text = m_comboBoxTargetDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(name);
                }
                else
                {
                    if (!m_comboBoxTargetDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(name))
                    {
                         m_textBoxTargetDataset.Text = m_comboBoxTargetDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_targetDatasetName);
                    }
                }
                // Validation runs on every path so that listeners always hear about the current
                // datasource and name pair.
                CheckTargetData();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void m_textBoxTargetDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CheckTargetData();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 验证数据集是否合法
        /// </summary>
        private void CheckTargetData()
        {
            // Flags the name when the selected datasource already contains it or rejects it as a
            // dataset name. The event is raised on every call, even if the error state has not
            // changed. A null selected datasource throws here, so the exception is logged and no
            // event is raised.
            try
            {
                string name = m_textBoxTargetDataset.Text;
                if (m_comboBoxTargetDatasource.SelectedDatasource.Datasets.Contains(name) || !m_comboBoxTargetDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(name))
                {

                    m_errorProviderTargetDataset.SetError(this.m_textBoxTargetDataset, SuperMap.Desktop.UI.Properties.ControlsResources.String_DatasetName_Illegal);
                    m_errorProviderTargetDataset.SetIconAlignment(this.m_textBoxTargetDataset, ErrorIconAlignment.MiddleLeft);

                }
                else
                {
                    // Clear removes all errors held by this provider, which is only ever used for
                    // the dataset name box.
                    m_errorProviderTargetDataset.Clear();
                }
                bool isWrong = false;
                // GetError returns an empty string when no error is set, so any other text means
                // the name is invalid.
                if (m_errorProviderTargetDataset.GetError(this.m_textBoxTargetDataset).Equals(string.Empty))
                {
                    isWrong = false;
                }
                else
                {
                    isWrong = true;
                }
                if (TargetDataValidStateChanged != null)
                {
                    TargetDataValidStateChanged(this, new TargetDataValidEventArgs() { HasError = isWrong });

                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 事件

        /// <summary>
        /// 转换方法发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxMethods_SelectedIndexChanged(object sender, EventArgs e)
        {
            // GeocentricTranslation, Molodensky and MolodenskyAbridged disable the scale and
            // rotation boxes; every other method enables them.
            try
            {
                ComboBoxItem selectItem = m_comboBoxMethods.SelectedItem as ComboBoxItem;
                if (selectItem != null)
                {
                    m_CoordSysTransMethod = (CoordSysTransMethod)selectItem.Data;
                    if (m_CoordSysTransMethod == CoordSysTransMethod.GeocentricTranslation || m_CoordSysTransMethod == CoordSysTransMethod.MolodenskyAbridged || m_CoordSysTransMethod == CoordSysTransMethod.Molodensky)//三参数方法
                    {
                        EnableParamControl(false);
                    }
                    else
                    {
                        EnableParamControl(true);
                    }
                }
            }
            catch
            { }

        }
        #endregion

        #region 七参数
        /// <summary>
        /// 通过界面获取转换参数
        /// </summary>
        /// <returns></returns>
        public CoordSysTransParameter GetCoordSysSenvenParameter()
        {
            // The scale is assigned only for non-blank text and otherwise keeps the object's
            // default. Any parse failure makes the whole result null rather than partly filled.
            CoordSysTransParameter coordSysTransParameter = new CoordSysTransParameter();
            try
            {
                if (m_textBoxScaleDifference.Text.Trim().Length != 0)
                {
                    coordSysTransParameter.ScaleDifference = Convert.ToDouble(m_textBoxScaleDifference.Text);
                }
                // Rotations are entered in arc seconds and stored in radians: 1 arc second becomes
                // 1 / 60 / 60 / 180 × π ≈ 4.848e-6.
                coordSysTransParameter.RotateX = m_textBoxRotationX.Value / 60.0 / 60.0 / 180.0 * Math.PI;
                coordSysTransParameter.RotateY = m_textBoxRotationY.Value / 60.0 / 60.0 / 180.0 * Math.PI;
                coordSysTransParameter.RotateZ = m_textBoxRotationZ.Value / 60.0 / 60.0 / 180.0 * Math.PI;
                // Translations are copied unchanged, with no unit conversion.
                coordSysTransParameter.TranslateX = m_textBoxTranslationX.Value;
                coordSysTransParameter.TranslateY = m_textBoxTranslationY.Value;
                coordSysTransParameter.TranslateZ = m_textBoxTranslationZ.Value;

            }
            catch
            {
                // Callers such as the export handler test for null before using the result.
                coordSysTransParameter = null;
            }
            return coordSysTransParameter;
        }

        /// <summary>
        /// 设置7参数值
        /// </summary>
        /// <param name="coordSysTransParameter"></param>
        public void SetCoordSysSenvenParameter(CoordSysTransParameter coordSysTransParameter)
        {
            // Performs the inverse of GetCoordSysSenvenParameter, turning radians back into arc
            // seconds (4.848e-6 gives about 1.0). A null argument or a failure midway is
            // swallowed, and any fields already written keep their new values.
            try
            {
                m_textBoxScaleDifference.Text = coordSysTransParameter.ScaleDifference.ToString();
                m_textBoxRotationX.Value = coordSysTransParameter.RotateX / Math.PI * 180.0 * 60.0 * 60.0;
                m_textBoxRotationY.Value = coordSysTransParameter.RotateY / Math.PI * 180.0 * 60.0 * 60.0;
                m_textBoxRotationZ.Value = coordSysTransParameter.RotateZ / Math.PI * 180.0 * 60.0 * 60.0;
                m_textBoxTranslationX.Value = coordSysTransParameter.TranslateX;
                m_textBoxTranslationY.Value = coordSysTransParameter.TranslateY;
                m_textBoxTranslationZ.Value = coordSysTransParameter.TranslateZ;
            }
            catch
            { }
        }

        #endregion

        #region 按钮事件
        /// <summary>
        /// The file's lines are joined with no separator before FromXML parses them. When parsing
        /// fails, the controls are left unchanged, and I/O errors are swallowed without any
        /// message.
        /// </summary>
        private void m_buttonImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = SuperMap.Desktop.UI.Properties.ControlsResources.String_TransParamFile;
                openFileDialog.Multiselect = false;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string[] strs = File.ReadAllLines(openFileDialog.FileName);
                    string st = string.Empty;
                    foreach (var item in strs)
                    {
                        st += item;
                    }
                    CoordSysTransParameter parameter = new CoordSysTransParameter();
                    // Only a successful parse reaches SetCoordSysSenvenParameter.
                    if (parameter.FromXML(st))
                    {
                        SetCoordSysSenvenParameter(parameter);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes the XML of the values currently shown; when they cannot be parsed,
        /// GetCoordSysSenvenParameter returns null and no file is written.
        /// </summary>
        private void m_buttonExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = SuperMap.Desktop.UI.Properties.ControlsResources.String_TransParamFile;
                saveFileDialog.FileName = "CoordSysTransPatameter";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    CoordSysTransParameter parameter = GetCoordSysSenvenParameter();
                    if (parameter != null)
                    {

                        string strInfo = parameter.ToXML();
                        File.WriteAllText(saveFileDialog.FileName, strInfo);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 设置目标坐标系
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonSetDesPrjCoorsys_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog keeps the previously chosen coordinate system, which may still
            // be null.
            try
            {
                FormCoordSysSetting frmCoroSysSetting = new FormCoordSysSetting();
                if (frmCoroSysSetting.ShowDialog() == DialogResult.OK)
                {
                    m_prjCoordSys = frmCoroSysSetting.CurrentPrjCoordSys;
                }

            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Follows the designer disposal pattern: the component container is released when
        /// disposing, then the base control's disposal runs.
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
        /// Creates and lays out the child controls and wires the method combo and the three
        /// buttons. The datasource and dataset name handlers are attached in Load instead. The
        /// English texts set here are replaced by InitializeControlsText, and all numeric boxes
        /// start at 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxBasic = new UIGroupBox();
            this.m_buttonSetDesPrjCoorsys = new UIButton();
            this.m_textBoxScaleDifference = new UITextBox();
            this.m_labelScaleDifference = new UILabel();
            this.m_comboBoxMethods = new UIComboBox();
            this.m_labelMethod = new UILabel();
            this.m_textBoxTargetDataset = new UITextBox();
            this.m_labelTargetDataset = new UILabel();
            this.m_comboBoxTargetDatasource = new ComboBoxDatasource();
            this.m_labelTargetDatasource = new UILabel();
            this.m_groupBoxRotation = new UIGroupBox();
            this.m_textBoxRotationZ = new TextBoxNumeric();
            this.m_textBoxRotationY = new TextBoxNumeric();
            this.m_textBoxRotationX = new TextBoxNumeric();
            this.m_labelRotationZ = new UILabel();
            this.m_labelRotationY = new UILabel();
            this.m_labelRotationX = new UILabel();
            this.m_groupBoxTranslation = new UIGroupBox();
            this.m_textBoxTranslationZ = new TextBoxNumeric();
            this.m_textBoxTranslationY = new TextBoxNumeric();
            this.m_textBoxTranslationX = new TextBoxNumeric();
            this.m_labelTranslationZ = new UILabel();
            this.m_labelTranslationY = new UILabel();
            this.m_labelTranslationX = new UILabel();
            this.m_buttonImport = new UIButton();
            this.m_buttonExport = new UIButton();
            this.m_groupBoxResultSetting = new UIGroupBox();
            this.m_groupBoxBasic.SuspendLayout();
            this.m_groupBoxRotation.SuspendLayout();
            this.m_groupBoxTranslation.SuspendLayout();
            this.m_groupBoxResultSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxBasic
            // 
            this.m_groupBoxBasic.BackColor = Color.Transparent;
            this.m_groupBoxBasic.Controls.Add(this.m_buttonSetDesPrjCoorsys);
            this.m_groupBoxBasic.Controls.Add(this.m_textBoxScaleDifference);
            this.m_groupBoxBasic.Controls.Add(this.m_labelScaleDifference);
            this.m_groupBoxBasic.Controls.Add(this.m_comboBoxMethods);
            this.m_groupBoxBasic.Controls.Add(this.m_labelMethod);
            this.m_groupBoxBasic.Location = new Point(9, 3);
            this.m_groupBoxBasic.Name = "m_groupBoxBasic";
            this.m_groupBoxBasic.Size = new Size(442, 75);
            this.m_groupBoxBasic.TabIndex = 0;
            this.m_groupBoxBasic.TabStop = false;
            this.m_groupBoxBasic.Text = "BasicParams";
            // 
            // m_buttonSetDesPrjCoorsys
            // 
            this.m_buttonSetDesPrjCoorsys.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_buttonSetDesPrjCoorsys.Location = new Point(295, 19);
            this.m_buttonSetDesPrjCoorsys.Name = "m_buttonSetDesPrjCoorsys";
            this.m_buttonSetDesPrjCoorsys.Size = new Size(141, 23);
            this.m_buttonSetDesPrjCoorsys.TabIndex = 2;
            this.m_buttonSetDesPrjCoorsys.Text = "SetDesPrjCoordSys...";
            this.m_buttonSetDesPrjCoorsys.UseVisualStyleBackColor = true;
            this.m_buttonSetDesPrjCoorsys.Click += new System.EventHandler(this.m_buttonSetDesPrjCoorsys_Click);
            // 
            // m_textBoxScaleDifference
            // 
            this.m_textBoxScaleDifference.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_textBoxScaleDifference.Location = new Point(113, 45);
            this.m_textBoxScaleDifference.Name = "m_textBoxScaleDifference";
            this.m_textBoxScaleDifference.Size = new Size(176, 21);
            this.m_textBoxScaleDifference.TabIndex = 4;
            // 
            // m_labelScaleDifference
            // 
            this.m_labelScaleDifference.AutoSize = true;
            this.m_labelScaleDifference.BackColor = Color.Transparent;
            this.m_labelScaleDifference.Location = new Point(6, 50);
            this.m_labelScaleDifference.Name = "m_labelScaleDifference";
            this.m_labelScaleDifference.Size = new Size(101, 12);
            this.m_labelScaleDifference.TabIndex = 3;
            this.m_labelScaleDifference.Text = "ScaleDifference:";
            // 
            // m_comboBoxMethods
            // 
            this.m_comboBoxMethods.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_comboBoxMethods.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.m_comboBoxMethods.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.m_comboBoxMethods.BackColor = SystemColors.Control;
            this.m_comboBoxMethods.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxMethods.FormattingEnabled = true;
            this.m_comboBoxMethods.Location = new Point(113, 19);
            this.m_comboBoxMethods.Name = "m_comboBoxMethods";
            this.m_comboBoxMethods.Size = new Size(176, 20);
            this.m_comboBoxMethods.TabIndex = 1;
            this.m_comboBoxMethods.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxMethods_SelectedIndexChanged);
            // 
            // m_labelMethod
            // 
            this.m_labelMethod.AutoSize = true;
            this.m_labelMethod.BackColor = Color.Transparent;
            this.m_labelMethod.Location = new Point(6, 22);
            this.m_labelMethod.Name = "m_labelMethod";
            this.m_labelMethod.Size = new Size(83, 12);
            this.m_labelMethod.TabIndex = 0;
            this.m_labelMethod.Text = "TransMethods:";
            // 
            // m_textBoxTargetDataset
            // 
            this.m_textBoxTargetDataset.Location = new Point(295, 20);
            this.m_textBoxTargetDataset.Name = "m_textBoxTargetDataset";
            this.m_textBoxTargetDataset.Size = new Size(141, 21);
            this.m_textBoxTargetDataset.TabIndex = 8;
            // 
            // m_labelTargetDataset
            // 
            this.m_labelTargetDataset.AutoSize = true;
            this.m_labelTargetDataset.BackColor = Color.Transparent;
            this.m_labelTargetDataset.Location = new Point(237, 23);
            this.m_labelTargetDataset.Name = "m_labelTargetDataset";
            this.m_labelTargetDataset.Size = new Size(53, 12);
            this.m_labelTargetDataset.TabIndex = 7;
            this.m_labelTargetDataset.Text = "Dataset:";
            // 
            // m_comboBoxTargetDatasource
            // 
            this.m_comboBoxTargetDatasource.BackColor = SystemColors.Window;
            this.m_comboBoxTargetDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxTargetDatasource.Location = new Point(78, 20);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.Size = new Size(141, 22);
            this.m_comboBoxTargetDatasource.TabIndex = 6;
            // 
            // m_labelTargetDatasource
            // 
            this.m_labelTargetDatasource.AutoSize = true;
            this.m_labelTargetDatasource.BackColor = Color.Transparent;
            this.m_labelTargetDatasource.Location = new Point(6, 23);
            this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
            this.m_labelTargetDatasource.Size = new Size(71, 12);
            this.m_labelTargetDatasource.TabIndex = 5;
            this.m_labelTargetDatasource.Text = "Datasource:";
            // 
            // m_groupBoxRotation
            // 
            this.m_groupBoxRotation.BackColor = Color.Transparent;
            this.m_groupBoxRotation.Controls.Add(this.m_textBoxRotationZ);
            this.m_groupBoxRotation.Controls.Add(this.m_textBoxRotationY);
            this.m_groupBoxRotation.Controls.Add(this.m_textBoxRotationX);
            this.m_groupBoxRotation.Controls.Add(this.m_labelRotationZ);
            this.m_groupBoxRotation.Controls.Add(this.m_labelRotationY);
            this.m_groupBoxRotation.Controls.Add(this.m_labelRotationX);
            this.m_groupBoxRotation.Location = new Point(9, 84);
            this.m_groupBoxRotation.Name = "m_groupBoxRotation";
            this.m_groupBoxRotation.Size = new Size(225, 107);
            this.m_groupBoxRotation.TabIndex = 1;
            this.m_groupBoxRotation.TabStop = false;
            this.m_groupBoxRotation.Text = "Rotation";
            // 
            // m_textBoxRotationZ
            // 
            this.m_textBoxRotationZ.DecimalDigits = 22;
            this.m_textBoxRotationZ.Location = new Point(78, 74);
            this.m_textBoxRotationZ.Name = "m_textBoxRotationZ";
            this.m_textBoxRotationZ.Size = new Size(141, 21);
            this.m_textBoxRotationZ.TabIndex = 2;
            this.m_textBoxRotationZ.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxRotationZ.Value = 0D;
            // 
            // m_textBoxRotationY
            // 
            this.m_textBoxRotationY.DecimalDigits = 22;
            this.m_textBoxRotationY.Location = new Point(78, 47);
            this.m_textBoxRotationY.Name = "m_textBoxRotationY";
            this.m_textBoxRotationY.Size = new Size(141, 21);
            this.m_textBoxRotationY.TabIndex = 1;
            this.m_textBoxRotationY.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxRotationY.Value = 0D;
            // 
            // m_textBoxRotationX
            // 
            this.m_textBoxRotationX.DecimalDigits = 22;
            this.m_textBoxRotationX.Location = new Point(78, 20);
            this.m_textBoxRotationX.Name = "m_textBoxRotationX";
            this.m_textBoxRotationX.Size = new Size(141, 21);
            this.m_textBoxRotationX.TabIndex = 0;
            this.m_textBoxRotationX.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxRotationX.Value = 0D;
            // 
            // m_labelRotationZ
            // 
            this.m_labelRotationZ.AutoSize = true;
            this.m_labelRotationZ.BackColor = Color.Transparent;
            this.m_labelRotationZ.Location = new Point(6, 77);
            this.m_labelRotationZ.Name = "m_labelRotationZ";
            this.m_labelRotationZ.Size = new Size(17, 12);
            this.m_labelRotationZ.TabIndex = 0;
            this.m_labelRotationZ.Text = "Z:";
            // 
            // m_labelRotationY
            // 
            this.m_labelRotationY.AutoSize = true;
            this.m_labelRotationY.BackColor = Color.Transparent;
            this.m_labelRotationY.Location = new Point(6, 52);
            this.m_labelRotationY.Name = "m_labelRotationY";
            this.m_labelRotationY.Size = new Size(17, 12);
            this.m_labelRotationY.TabIndex = 0;
            this.m_labelRotationY.Text = "Y:";
            // 
            // m_labelRotationX
            // 
            this.m_labelRotationX.AutoSize = true;
            this.m_labelRotationX.BackColor = Color.Transparent;
            this.m_labelRotationX.Location = new Point(6, 25);
            this.m_labelRotationX.Name = "m_labelRotationX";
            this.m_labelRotationX.Size = new Size(17, 12);
            this.m_labelRotationX.TabIndex = 0;
            this.m_labelRotationX.Text = "X:";
            // 
            // m_groupBoxTranslation
            // 
            this.m_groupBoxTranslation.BackColor = Color.Transparent;
            this.m_groupBoxTranslation.Controls.Add(this.m_textBoxTranslationZ);
            this.m_groupBoxTranslation.Controls.Add(this.m_textBoxTranslationY);
            this.m_groupBoxTranslation.Controls.Add(this.m_textBoxTranslationX);
            this.m_groupBoxTranslation.Controls.Add(this.m_labelTranslationZ);
            this.m_groupBoxTranslation.Controls.Add(this.m_labelTranslationY);
            this.m_groupBoxTranslation.Controls.Add(this.m_labelTranslationX);
            this.m_groupBoxTranslation.Location = new Point(240, 84);
            this.m_groupBoxTranslation.Name = "m_groupBoxTranslation";
            this.m_groupBoxTranslation.Size = new Size(211, 107);
            this.m_groupBoxTranslation.TabIndex = 2;
            this.m_groupBoxTranslation.TabStop = false;
            this.m_groupBoxTranslation.Text = "Translation";
            // 
            // m_textBoxTranslationZ
            // 
            this.m_textBoxTranslationZ.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_textBoxTranslationZ.DecimalDigits = 22;
            this.m_textBoxTranslationZ.Location = new Point(64, 74);
            this.m_textBoxTranslationZ.Name = "m_textBoxTranslationZ";
            this.m_textBoxTranslationZ.Size = new Size(141, 21);
            this.m_textBoxTranslationZ.TabIndex = 2;
            this.m_textBoxTranslationZ.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxTranslationZ.Value = 0D;
            // 
            // m_textBoxTranslationY
            // 
            this.m_textBoxTranslationY.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_textBoxTranslationY.DecimalDigits = 22;
            this.m_textBoxTranslationY.Location = new Point(64, 47);
            this.m_textBoxTranslationY.Name = "m_textBoxTranslationY";
            this.m_textBoxTranslationY.Size = new Size(141, 21);
            this.m_textBoxTranslationY.TabIndex = 1;
            this.m_textBoxTranslationY.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxTranslationY.Value = 0D;
            // 
            // m_textBoxTranslationX
            // 
            this.m_textBoxTranslationX.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_textBoxTranslationX.DecimalDigits = 22;
            this.m_textBoxTranslationX.Location = new Point(64, 20);
            this.m_textBoxTranslationX.Name = "m_textBoxTranslationX";
            this.m_textBoxTranslationX.Size = new Size(141, 21);
            this.m_textBoxTranslationX.TabIndex = 0;
            this.m_textBoxTranslationX.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxTranslationX.Value = 0D;
            // 
            // m_labelTranslationZ
            // 
            this.m_labelTranslationZ.AutoSize = true;
            this.m_labelTranslationZ.BackColor = Color.Transparent;
            this.m_labelTranslationZ.Location = new Point(6, 77);
            this.m_labelTranslationZ.Name = "m_labelTranslationZ";
            this.m_labelTranslationZ.Size = new Size(17, 12);
            this.m_labelTranslationZ.TabIndex = 0;
            this.m_labelTranslationZ.Text = "Z:";
            // 
            // m_labelTranslationY
            // 
            this.m_labelTranslationY.AutoSize = true;
            this.m_labelTranslationY.BackColor = Color.Transparent;
            this.m_labelTranslationY.Location = new Point(6, 50);
            this.m_labelTranslationY.Name = "m_labelTranslationY";
            this.m_labelTranslationY.Size = new Size(17, 12);
            this.m_labelTranslationY.TabIndex = 0;
            this.m_labelTranslationY.Text = "Y:";
            // 
            // m_labelTranslationX
            // 
            this.m_labelTranslationX.AutoSize = true;
            this.m_labelTranslationX.BackColor = Color.Transparent;
            this.m_labelTranslationX.Location = new Point(6, 23);
            this.m_labelTranslationX.Name = "m_labelTranslationX";
            this.m_labelTranslationX.Size = new Size(17, 12);
            this.m_labelTranslationX.TabIndex = 0;
            this.m_labelTranslationX.Text = "X:";
            // 
            // m_buttonImport
            // 
            this.m_buttonImport.Location = new Point(11, 255);
            this.m_buttonImport.Name = "m_buttonImport";
            this.m_buttonImport.Size = new Size(75, 26);
            this.m_buttonImport.TabIndex = 3;
            this.m_buttonImport.Text = "Import...";
            this.m_buttonImport.UseVisualStyleBackColor = true;
            this.m_buttonImport.Click += new System.EventHandler(this.m_buttonImport_Click);
            // 
            // m_buttonExport
            // 
            this.m_buttonExport.Location = new Point(92, 255);
            this.m_buttonExport.Name = "m_buttonExport";
            this.m_buttonExport.Size = new Size(75, 26);
            this.m_buttonExport.TabIndex = 4;
            this.m_buttonExport.Text = "Export...";
            this.m_buttonExport.UseVisualStyleBackColor = true;
            this.m_buttonExport.Click += new System.EventHandler(this.m_buttonExport_Click);
            // 
            // m_groupBoxResultSetting
            // 
            this.m_groupBoxResultSetting.BackColor = Color.Transparent;
            this.m_groupBoxResultSetting.Controls.Add(this.m_textBoxTargetDataset);
            this.m_groupBoxResultSetting.Controls.Add(this.m_comboBoxTargetDatasource);
            this.m_groupBoxResultSetting.Controls.Add(this.m_labelTargetDataset);
            this.m_groupBoxResultSetting.Controls.Add(this.m_labelTargetDatasource);
            this.m_groupBoxResultSetting.Location = new Point(9, 197);
            this.m_groupBoxResultSetting.Name = "m_groupBoxResultSetting";
            this.m_groupBoxResultSetting.Size = new Size(442, 52);
            this.m_groupBoxResultSetting.TabIndex = 5;
            this.m_groupBoxResultSetting.TabStop = false;
            this.m_groupBoxResultSetting.Text = "ResultSetting";
            // 
            // SetCoordSysTransParameterControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxResultSetting);
            this.Controls.Add(this.m_buttonExport);
            this.Controls.Add(this.m_buttonImport);
            this.Controls.Add(this.m_groupBoxTranslation);
            this.Controls.Add(this.m_groupBoxRotation);
            this.Controls.Add(this.m_groupBoxBasic);
            this.Name = "SetCoordSysTransParameterControl";
            this.Size = new Size(461, 289);
            this.m_groupBoxBasic.ResumeLayout(false);
            this.m_groupBoxBasic.PerformLayout();
            this.m_groupBoxRotation.ResumeLayout(false);
            this.m_groupBoxRotation.PerformLayout();
            this.m_groupBoxTranslation.ResumeLayout(false);
            this.m_groupBoxTranslation.PerformLayout();
            this.m_groupBoxResultSetting.ResumeLayout(false);
            this.m_groupBoxResultSetting.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
