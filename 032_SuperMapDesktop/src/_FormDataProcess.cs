/*
 * Provides the data-processing commands of the desktop plugin, along with a dialog for naming a
 * raster attribute table and a combo box listing terrain interpolation types. Each CtrlAction
 * gates itself in Enable by inspecting the active workspace's datasources. Its Run opens a modal
 * dialog, and the lake command first checks the license bits. The plugin class refuses to load
 * outside a desktop application and pairs a MainForm.Loaded subscription with its removal in
 * ExitInstance. The dialog and the combo box fill themselves from the workspace or from an enum
 * when they are created.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using System.Collections.Generic;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.UI;
using System.Drawing;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using System.ComponentModel;
using SuperMap.UI.Controls;
using SuperMap.Analyst.SpatialAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Keeps the center-line dialog in a field between runs, and its FormClosed handler resets the
    /// field to null, so a closed dialog is replaced by a new one on the next Run.
    /// </summary>
    internal class _CtrlActionTrunkCenterLine : CtrlAction
    {
        private _FormRegionToCenterLine m_formRegionToCenterLine;

        public _CtrlActionTrunkCenterLine()
        {

        }

        public _CtrlActionTrunkCenterLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                if (m_formRegionToCenterLine == null)
                {
                    m_formRegionToCenterLine = new _FormRegionToCenterLine();
                    m_formRegionToCenterLine.FormClosed += m_formRegionToCenterLine_FormClosed;
                }
                else
                {
                    // Reached only when the previous instance is still referenced, meaning
                    // FormClosed has not yet cleared the field. UnregistMapConrolEvent is called
                    // on that instance before it is shown again.
                    m_formRegionToCenterLine.UnregistMapConrolEvent();
                }

                // ShowDialog blocks until the user closes the dialog. Closing raises FormClosed,
                // which clears m_formRegionToCenterLine.
                m_formRegionToCenterLine.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        void m_formRegionToCenterLine_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_formRegionToCenterLine = null;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns true as soon as any datasource holds a dataset of type Region. For example, if
        /// the first datasource has only point datasets and the second has a region dataset, the
        /// scan ends inside the second. Any exception leaves the result false.
        /// </summary>
        public override bool Enable()
        {
            bool result = false;
            try
            {
                if (Application.ActiveApplication.Workspace.Datasources != null)
                {
                    if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
                    {
                        Datasources dss = Application.ActiveApplication.Workspace.Datasources;
                        for (int i = 0; i < dss.Count; i++)
                        {
                            if (dss[i].Datasets != null && dss[i].Datasets.Count > 0)
                            {
                                Datasets ds = dss[i].Datasets;
                                for (int j = 0; j < ds.Count; j++)
                                {
                                    if (ds[j].Type == DatasetType.Region)
                                    {
                                        result = true;
                                        break;
                                    }
                                }
                            }


                            // The inner break leaves only the dataset loop, so this check is what
                            // stops the scan of further datasources.
                            if (result)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Always reports Unchecked, so the command never shows a checked state.
        /// </summary>
        public override CheckState Check()
        {
            CheckState result = CheckState.Unchecked;

            return result;
        }
    }

    internal class _CtrlActionRasterUpdate : CtrlAction
    {
        public _CtrlActionRasterUpdate()
        {
        }

        /// <summary>
        /// Records the function use first, then creates and shows a new modal dialog on every run;
        /// no instance is kept between runs.
        /// </summary>
        public override void Run()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RasterUpdate);

            _FormRasterUpdate formrasterupdate = new _FormRasterUpdate();
            formrasterupdate.ShowDialog();
        }

        /// <summary>
        /// Enabled whenever the workspace has at least one datasource. An exception is written to
        /// the output and leaves the command disabled.
        /// </summary>
        public override bool Enable()
        {
            bool result = false;
            try
            {
                result = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message);
            }
            return result;
        }
    }

    internal class _CtrlActionBuildLake : CtrlAction
    {
        public _CtrlActionBuildLake()
        {

        }

        public override void Run()
        {
            try
            {
                // The three flags test single bits of the DesktopType bitmask, while
                // uniqueLicenseType masks out the ThreeDExtension bits.
                bool server = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Server) == LicenseType.Server;
                bool plot = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Plot) == LicenseType.Plot;
                bool desktop = (CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.Desktop) == LicenseType.Desktop;
                LicenseType uniqueLicenseType = CommonToolkit.ApplicationInfoWrap.DesktopType & LicenseType.ThreeDExtension;
                // Proceeds only when at least one of Server, Plot or Desktop is set and all
                // ThreeDExtension bits are set. For example, Desktop | ThreeDExtension passes.
                // Desktop alone fails because masking leaves no ThreeDExtension bits, so the error
                // box is shown and Run returns.
                if ((!server && !plot && !desktop) || uniqueLicenseType != LicenseType.ThreeDExtension)
                {
                    MessageBox.Show(CoreResources.String_LicenseError,
                      CoreResources.String_LicenseErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Function use is recorded only after the license check has passed.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.BuildLake);

                _FormBuildLake formBuildLake = new _FormBuildLake();
                formBuildLake.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        /// <summary>
        /// 使能
        /// </summary>
        public override bool Enable()
        {
            bool result = false;
            try
            {

                result = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }
            return result;
        }
    }

	internal class _PluginDataProcess : Plugin
	{
        /// <summary>
        /// Throws LicenseException when the application is not a desktop build, so the plugin is
        /// never constructed there. Otherwise it subscribes to MainForm.Loaded, and ExitInstance
        /// removes that subscription.
        /// </summary>
        public _PluginDataProcess(PluginInfo pluginInfo)
            : base(pluginInfo)
		{
		    if (!CommonToolkit.ApplicationInfoWrap.IsDesktop())
		    {
		        throw new LicenseException(typeof (Application));
		    }
            Application.ActiveApplication.MainForm.Loaded += MainForm_Loaded;
        }

        public override bool Initialize()
		{
		    bool result = true;

		    return result;
		}
		
		/// <summary>
		/// Removes the handler added in the constructor, ignoring any error, and always reports
		/// success.
		/// </summary>
		public override bool ExitInstance()
		{
		    try
		    {
                Application.ActiveApplication.MainForm.Loaded -= MainForm_Loaded;
		    }
		    catch
		    {
		    }
		    return true;
		}

        /// <summary>
        /// 获取当前插件的设计器配置的默认值
        /// </summary>
        public override string GetDefaultConfigString()
        {
            // The designer's default configuration comes from a resource string rather than being
            // built in code.
            return Properties.DataProcessResources.SuperMap_Desktop_DataProcess;
        }

        void MainForm_Loaded(object sender, EventArgs e)
        {
        }
	}

    /// <summary>
    /// 栅格数据集另存为属性表
    /// </summary>
    internal class _FormReCreateSaveAsGridTabular : Form
    {
        private DatasetGrid m_datasetGrid;

        private IContainer components;
        private CheckBox m_checkBoxReCreate;
        private Button m_buttonCancel;
        private Button m_buttonOk;
        private ComboBoxDatasource m_comboBoxDatasource;
        private Label m_labelDataset;
        private Label m_labelDatasource;
        private TextBox m_textBoxDataset;

        /// <summary>
        /// Setting a non-null grid proposes "&lt;grid name&gt;_VAT" as the output name. For a grid
        /// named DEM the proposal is DEM_VAT, which FillDatasetName then adjusts to a name still
        /// available in the selected datasource.
        /// </summary>
        public DatasetGrid DatasetGrid
        {
            get
            {
                return this.m_datasetGrid;
            }
            set
            {
                this.m_datasetGrid = value;
                if (this.m_datasetGrid != null)
                {
                    string name = this.m_datasetGrid.Name;
                    name += "_VAT";
                    this.FillDatasetName(name);
                }
            }
        }
        
        /// <summary>
        /// Fills the combo box with the writable datasources and moves the active ones to the top.
        /// Any exception is written to the output, leaving the dialog partly filled.
        /// </summary>
        public _FormReCreateSaveAsGridTabular()
        {
            try
            {
                InitializeComponent();

                Datasources ds = Application.ActiveApplication.Workspace.Datasources;
                this.m_comboBoxDatasource.Items.Clear();

                foreach (Datasource item in ds)
                {
                    if (!item.IsReadOnly)
                    {
                        m_comboBoxDatasource.Add(item);
                    }
                }

                Datasource[] activeDatasources = Application.ActiveDatasources;
                // Walking backwards with Insert(0) keeps the active datasources in their original
                // order. With active [A, B], B is inserted first and then A, giving A, B at the
                // top. An active datasource with no matching combo item is skipped.
                for (int i = activeDatasources.Length - 1; i >= 0; i--)
                {
                    ComboBoxItem cbItem = m_comboBoxDatasource.DatasourceToItemObject(activeDatasources[i]);
                    if (cbItem == null)
                    {
                        continue;
                    }

                    this.m_comboBoxDatasource.Items.Remove(cbItem);
                    this.m_comboBoxDatasource.Items.Insert(0, cbItem);
                }
                // Selecting the first item raises SelectedIndexChanged, which runs FillDatasetName
                // against that datasource.
                if (this.m_comboBoxDatasource.Items.Count > 0)
                {
                    this.m_comboBoxDatasource.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// With a datasource selected, the name is replaced by one that datasource reports as
        /// available; with none selected, the name is kept as given. Either way the result is
        /// written to the text box.
        /// </summary>
        private void FillDatasetName(string datasetName)
        {
            try
            {
                Datasource ds = this.m_comboBoxDatasource.SelectedDatasource;
                if (ds != null)
                {
                    datasetName = ds.Datasets.GetAvailableDatasetName(datasetName);
                }

                this.m_textBoxDataset.Text = datasetName;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// A name that was free in the previous datasource may already be taken in the new one, so
        /// the current text is checked again.
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.FillDatasetName(this.m_textBoxDataset.Text);
        }

        private void m_buttonOk_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Cancel button's DialogResult together with CancelButton lets Esc or Cancel close the
        /// dialog with Cancel. AcceptButton makes Enter click OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxReCreate = new System.Windows.Forms.CheckBox();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_buttonOk = new System.Windows.Forms.Button();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDataset = new System.Windows.Forms.Label();
            this.m_labelDatasource = new System.Windows.Forms.Label();
            this.m_textBoxDataset = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_checkBoxReCreate
            // 
            this.m_checkBoxReCreate.AutoSize = true;
            this.m_checkBoxReCreate.Location = new System.Drawing.Point(12, 12);
            this.m_checkBoxReCreate.Name = "m_checkBoxReCreate";
            this.m_checkBoxReCreate.Size = new System.Drawing.Size(168, 16);
            this.m_checkBoxReCreate.TabIndex = 0;
            this.m_checkBoxReCreate.Text = "重新创建栅格属性表数据集";
            this.m_checkBoxReCreate.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(170, 86);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Text = "取消";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Location = new System.Drawing.Point(89, 86);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 9;
            this.m_buttonOk.Text = "确定";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(81, 34);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(164, 20);
            this.m_comboBoxDatasource.TabIndex = 6;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new System.Drawing.Point(10, 63);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelDataset.TabIndex = 4;
            this.m_labelDataset.Text = "数据集:";
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.Location = new System.Drawing.Point(10, 37);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(47, 12);
            this.m_labelDatasource.TabIndex = 5;
            this.m_labelDatasource.Text = "数据源:";
            // 
            // m_textBoxDataset
            // 
            this.m_textBoxDataset.Location = new System.Drawing.Point(81, 60);
            this.m_textBoxDataset.Name = "m_textBoxDataset";
            this.m_textBoxDataset.Size = new System.Drawing.Size(164, 21);
            this.m_textBoxDataset.TabIndex = 10;
            // 
            // _FormReCreateSaveAsGridTabular
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(259, 121);
            this.Controls.Add(this.m_textBoxDataset);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_labelDatasource);
            this.Controls.Add(this.m_checkBoxReCreate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormReCreateSaveAsGridTabular";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "另存栅格属性表数据集";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    /// <summary>
    /// Lists every TerrainInterpolateType value with localized text and exposes the selection as
    /// the enum itself.
    /// </summary>
    internal class ComboBoxInterpolateType : UIComboBox
    {
        public ComboBoxInterpolateType()
        {
        }

        /// <summary>
        /// Filling happens when the control is created, not in the constructor. The
        /// SelectedTerrainInterpolateType setter can also trigger it earlier.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.Initialize();
        }

        private void Initialize()
        {
            try
            {
                this.DropDownStyle = ComboBoxStyle.DropDownList;

                // Skipped in the designer and when items already exist, so repeated calls from the
                // setter or control re-creation do not add duplicates.
                if (!this.DesignMode && this.Items.Count <= 0)
                {
                    Array values = Enum.GetValues(typeof(TerrainInterpolateType));
                    List<ComboBoxItem> items = new List<ComboBoxItem>(values.Length);
                    foreach (TerrainInterpolateType item in values)
                    {
                        // Values other than IDW, Kriging and TIN get empty display text from
                        // GetTerrainInterpolateTypeName.
                        items.Add(new ComboBoxItem(item, GetTerrainInterpolateTypeName(item)));
                    }

                    this.Items.AddRange(items.ToArray());
                    if (this.Items.Count > 0)
                    {
                        this.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
            }

            // Sorted is set on every call, including design mode, after any filling has happened.
            this.Sorted = true;
        }
        /// <summary>
        /// Maps IDW, Kriging and TIN to resource strings and returns an empty string for any other
        /// value.
        /// </summary>
        private string GetTerrainInterpolateTypeName(TerrainInterpolateType value)
        {
            string result = string.Empty;
            try
            {
                if (value == TerrainInterpolateType.IDW)
                {
                    result = Resources.String_TerrainInterpolateType_IDW;
                }
                else if (value == TerrainInterpolateType.Kriging)
                {
                    result = Resources.String_TerrainInterpolateType_Kriging;
                }
                else if (value == TerrainInterpolateType.TIN)
                {
                    result = Resources.String_TerrainInterpolateType_TIN;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        public TerrainInterpolateType SelectedTerrainInterpolateType
        {
            // Falls back to IDW when nothing is selected or the cast fails; the resulting
            // exception is swallowed.
            get
            {
                TerrainInterpolateType result = TerrainInterpolateType.IDW;
                try
                {
                    result = (TerrainInterpolateType)((this.SelectedItem as ComboBoxItem).Data);
                }
                catch
                {
                }
                return result;
            }
            // Fills the list first if it is empty, so the value can be set before the control is
            // created. For example, setting Kriging on a new combo box fills the items and then
            // selects Kriging.
            set
            {
                bool existed = false;
                try
                {
                    if (this.Items.Count == 0)
                    {
                        Initialize();
                    }

                    foreach (ComboBoxItem item in this.Items)
                    {
                        if ((TerrainInterpolateType)(item.Data) == value)
                        {
                            existed = true;
                            this.SelectedItem = item;
                            break;
                        }
                    }
                }
                catch
                {
                }

                // A value with no matching item, or an error during the search, clears the
                // selection instead of keeping the previous one.
                if (!existed)
                {
                    this.SelectedItem = null;
                }
            }
        }
    }
}
