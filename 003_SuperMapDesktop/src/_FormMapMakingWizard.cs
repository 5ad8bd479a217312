/*
 * Drives a map-making wizard whose three data pages share one MappingWizardData object and sit in
 * a panel in page order. m_currentWizardIndex is compared with WizardIndex values and also indexes
 * the panel's controls. Next saves the page being left and loads the page being entered, while
 * Back only switches visibility. On the last data page, Next runs DoMake under a progress form.
 * DoMake may save the matching page and then builds an AutoMap through the render page, passing
 * their Stepped progress and cancellation to that form. A produced map is added to the workspace,
 * opened, and handed to a label field manager window.
 */
using System;
using System.Collections.Generic;
using SuperMap.Desktop.UI;
using System.Diagnostics;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using Thread = System.Threading.Thread;

namespace SuperMap.Desktop
{
	#region 地图制图引导窗体
	/// <summary>
	/// 地图制图引导窗体
	/// </summary>
	internal partial class _FormMapMakingWizard : UIForm
	{
        /// <summary>
        /// 统一地图制图引导窗体的参数接口
        /// </summary>
        private MappingWizardData m_param;
        //键为比例尺表G，值为Key为图库名，值为显示符号库集合
        private Dictionary<int, Dictionary<string, DisplayGBStandard>> m_displayStandard = new Dictionary<int, Dictionary<string, DisplayGBStandard>>();

        /// <summary>
        /// Returns the same MappingWizardData instance that the three data pages were constructed
        /// with.
        /// </summary>
        internal MappingWizardData Param
        {
            get { return this.m_param; }
        }

        public _FormMapMakingWizard()
		{
			InitializeComponent();
			// Initialize must follow InitializeComponent because it adds the pages to
			// m_panelWizard, which InitializeComponent creates.
			Initialize();
		}

        /// <summary>
        /// 公共初始化方法
        /// </summary>
        private void Initialize()
        {
            this.m_param = new MappingWizardData();

            // Adds one MappingDatasource for each scale, ordered from S1000000 down to S500. Each
            // starts with no datasource and empty dataset lists.
            this.m_param.AllDatasources.Add(new MappingDatasource(MappingDataScale.S1000000));
            this.m_param.AllDatasources.Add(new MappingDatasource(MappingDataScale.S250000));
            this.m_param.AllDatasources.Add(new MappingDatasource(MappingDataScale.S50000));
            this.m_param.AllDatasources.Add(new MappingDatasource(MappingDataScale.S10000));
            this.m_param.AllDatasources.Add(new MappingDatasource(MappingDataScale.S5000));
            this.m_param.AllDatasources.Add(new MappingDatasource(MappingDataScale.S2000));
            this.m_param.AllDatasources.Add(new MappingDatasource(MappingDataScale.S500));
            // Pages report validation through this event, which sets the enabled state of all
            // three buttons. EnabledForward is applied to the Back button.
            this.m_param.MappingDataValidated += new MappingDataValidatedEventHandler(m_param_MappingDataValidated);

            // Pages are added to the panel in wizard order, so m_currentWizardIndex can index
            // m_panelWizard.Controls directly. Only the first page starts visible. The render page
            // receives the form instead of the shared data.
            this.m_setScaleAndSelectData = new _ControlWizardSetScaleAndSelectData(this.m_param);
            this.m_setScaleAndSelectData.Visible = true;

            this.m_dataPreProcess = new _ControlWizardDataPreProcess(this.m_param);
            this.m_dataPreProcess.Visible = false;

            this.m_dataMatchingAndCheck = new _ControlWizardDataMatchingAndCheck(this.m_param);
            this.m_dataMatchingAndCheck.Visible = false;

            this.m_randerMap = new _ControlWizardRanderMap(this);
            this.m_randerMap.Visible = false;

            this.m_panelWizard.Controls.Add(this.m_setScaleAndSelectData);
            this.m_panelWizard.Controls.Add(this.m_dataPreProcess);
            this.m_panelWizard.Controls.Add(this.m_dataMatchingAndCheck);
            this.m_panelWizard.Controls.Add(this.m_randerMap);
        }

        private void m_param_MappingDataValidated(object sender, MappingDataValidatedArgs e)
        {
            this.m_buttonBack.Enabled = e.EnabledForward;
            this.m_buttonNext.Enabled = e.EnabledNext;
            this.m_buttonCancel.Enabled = e.EnabledExit;
        }

        private _ControlWizardSetScaleAndSelectData m_setScaleAndSelectData;
        private _ControlWizardDataPreProcess m_dataPreProcess;
        private _ControlWizardDataMatchingAndCheck m_dataMatchingAndCheck;
        private _ControlWizardRanderMap m_randerMap;
        /// <summary>
        /// Holds the position of the visible page, which serves both as a WizardIndex value and as
        /// an index into m_panelWizard.Controls. It starts at the first page.
        /// </summary>
        private int m_currentWizardIndex = 0;
        /// <summary>
        /// Kept in a field so the Stepped handlers can send progress to the form running DoMake and
        /// read its cancellation.
        /// </summary>
        FormProgressAsyn<AutoMap> m_progressForm;

        #region 向导按钮相关操作及方法
        /// <summary>
        /// 向导的下一步及完成按钮的点击事件 
        /// </summary>
        private void m_buttonNext_Click(object sender, EventArgs e)
        {
            //如果当前索引没有到最后的向导页，则把当前显示的向导页跳转到下一页
            if (this.m_currentWizardIndex < (int)WizardIndex.MatchAndCheck)
            {
                // Hides the current page, advances, and shows the next one. The render page is
                // never reached this way because advancing stops at MatchAndCheck.
                this.m_panelWizard.Controls[m_currentWizardIndex].Visible = false;
                m_currentWizardIndex++;
                this.m_panelWizard.Controls[m_currentWizardIndex].Visible = true;

                this.m_buttonBack.Enabled = true;

                if (m_currentWizardIndex == (int)WizardIndex.PreProcess)
                {
                    // The page being left saves before the entered page loads, and both pages work
                    // on the same m_param.
                    this.m_setScaleAndSelectData.SaveData();
                    this.m_dataPreProcess.LoadData();
                }
                else if (m_currentWizardIndex == (int)WizardIndex.MatchAndCheck)
                {
                    this.m_dataPreProcess.SaveData();
                    this.m_dataMatchingAndCheck.LoadData();

                    // Reaching the last data page turns Next into Finish, and Back restores the
                    // original text.
                    this.m_buttonNext.Text = AutoMapMakingResources.String_Button_Finish;

                    //这两个面板有个共同点就是数据集的选择，所以在此判断
                    if (this.m_param.Datasources != null && this.m_param.Datasources.Count > 0)
                    {
                        // Finish is enabled only if the chosen datasources hold at least one
                        // non-text dataset. For example, one datasource with a single TEXT dataset
                        // plus one with none counts 0, so Finish is disabled. With no datasources,
                        // the button state is left as it was.
                        int selectedDatasets = 0;
                        for (int i = 0; i < this.m_param.Datasources.Count; i++)
                        {
                            if (this.m_param.Datasources[i].Datasets.Count > 0)
                            {
                                for (int j = 0; j < this.m_param.Datasources[i].Datasets.Count; j++)
                                {
                                    if (this.m_param.Datasources[i].Datasets[j].FeatureType != FeatureType.TEXT)
                                    {
                                        selectedDatasets++;
                                    }
                                }
                            }
                        }

                        this.m_buttonNext.Enabled = selectedDatasets > 0;
                    }           
                }
            }
            else
            {
                //当向导到达最后一页时，进行的操作，可能是数据的保存，也可能是对制图的处理
                this.Cursor = Cursors.WaitCursor;
                // The render page is shown for the run, so its Load gives the map its name and style.
                this.m_panelWizard.Controls[m_currentWizardIndex].Visible = false;
                this.m_randerMap.Visible = true;
                AutoMap autoMap = null;
                try
                {
                    // The function is recorded as started here and later as succeeded or failed,
                    // depending on whether a map came back. An exception is only logged.
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.AUTOMAP);
                    m_progressForm = UI.CommonToolkit.CreateProgressForm<AutoMap>(AutoMapMakingResources.String_Form_MapMakingWizard, true);
                    // autoMap is what DoWork yields for DoMake, and a null value takes the failure
                    // branch below.
                    autoMap = m_progressForm.DoWork(DoMake);

                    if (autoMap != null)
                    {
                        // The map is stored in the workspace as XML and then opened by name in a
                        // new FormMap.
                        Application.ActiveApplication.Workspace.Maps.Add(autoMap.Map.Name, autoMap.Map.ToXML());
                        FormMap formMap = new FormMap(autoMap.Map.Name);
                        // Rebinding autoMap to the map the window displays lets the label field
                        // manager act on the shown map rather than on the one just serialized.
                        autoMap.Map = formMap.MapControl.Map;
                        autoMap.ThemeLabelLayers = autoMap.ThemeLabelLayers;
                        formMap.Show();

                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.AUTOMAP);
                        
                        // 显示字段管理窗体，其所有者为主窗口
                        _FormLabelFieldManager formLabelFieldManager = new _FormLabelFieldManager();
                        // The manager is owned by the main form, not by this wizard, which closes
                        // right after.
                        formLabelFieldManager.Owner = Application.ActiveApplication.MainForm as Form;
                        formLabelFieldManager.AutoMap = autoMap;
                        formLabelFieldManager.Show();
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.AUTOMAP);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.AUTOMAP);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    // Set on every path, so a run ends a modal wizard whether or not a map was
                    // made. Closing still passes through OnClosing.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Unless IgnoreClissifyErrorGBs is set, the matching page's SaveData runs first, and a
        /// false result stops before rendering and returns null. Otherwise, the render page builds
        /// the map from m_param.Datasources. An exception is logged and also yields null.
        /// </summary>
        private AutoMap DoMake()
        {
            AutoMap autoMap = null;

            bool carryon = true;

            try
            {
                if (!this.m_param.IgnoreClissifyErrorGBs)
                {
                    this.m_dataMatchingAndCheck.Stepped += new _ControlWizardDataMatchingAndCheck.SteppedHandler(m_dataMatchingAndCheck_Stepped);
                    carryon = this.m_dataMatchingAndCheck.SaveData();
                }
                if (carryon)
                {
                    this.m_randerMap.Stepped += new _ControlWizardRanderMap.SteppedHandler(m_randerMap_Stepped);
                    autoMap = this.m_randerMap.MapMaking(this.m_param.Datasources);
                }          
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.AUTOMAP);
            }
            finally
            {
                // Both handlers are removed on every exit, and removing one that was never added
                // does nothing. This keeps repeated runs from stacking handlers and reporting each
                // step twice.
                this.m_dataMatchingAndCheck.Stepped -= new _ControlWizardDataMatchingAndCheck.SteppedHandler(m_dataMatchingAndCheck_Stepped);
                this.m_randerMap.Stepped -= new _ControlWizardRanderMap.SteppedHandler(m_randerMap_Stepped);
            }

            return autoMap; 
        }

        /// <summary>
        /// Forwards the matching step's progress to the progress form. It cancels the step when
        /// that form is missing or the user has cancelled. Errors here are logged by stack trace
        /// and not rethrown.
        /// </summary>
        void m_dataMatchingAndCheck_Stepped(object sender, SuperMap.Data.SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(e.Title, e.Message, e.Percent, e.RemainTime);
                }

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
        /// Does the same forwarding and cancellation as the matching handler, but for the rendering
        /// step.
        /// </summary>
        void m_randerMap_Stepped(object sender, SuperMap.Data.SteppedEventArgs e)
        {
            try
            {
                if (this.m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(e.Title, e.Message, e.Percent, e.RemainTime);
                }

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
        /// Back only swaps page visibility and resets Next's text. It calls no SaveData or
        /// LoadData.
        /// </summary>
        private void m_buttonBack_Click(object sender, EventArgs e)
        {
            if (this.m_currentWizardIndex > 0)
            {
                this.m_panelWizard.Controls[m_currentWizardIndex].Visible = false;
                m_currentWizardIndex--;
                this.m_panelWizard.Controls[m_currentWizardIndex].Visible = true;
                this.m_buttonNext.Text = AutoMapMakingResources.String_Button_Next;
                // On the first page Back is disabled. On PreProcess both buttons are enabled,
                // which also restores Next if the non-text dataset check had disabled Finish.
                if (m_currentWizardIndex == (int)WizardIndex.SetScaleAndSelectData)
                {
                    this.m_buttonBack.Enabled = false;
                    this.m_buttonNext.Enabled = true;
                }
                else if (m_currentWizardIndex == (int)WizardIndex.PreProcess)
                {
                    this.m_buttonBack.Enabled = true;
                    this.m_buttonNext.Enabled = true;
                }
            }
        }
        #endregion

        #region 窗体事件
        private void MapMakingWizard_Load(object sender, EventArgs e)
		{
            // Resource strings replace the designer's fixed English texts. Back starts disabled
            // because the wizard opens on its first page.
            this.Text = AutoMapMakingResources.String_Form_MapMakingWizard;
            this.m_buttonBack.Text = AutoMapMakingResources.String_Button_Prev;
            this.m_buttonNext.Text = AutoMapMakingResources.String_Button_Next;
            this.m_buttonCancel.Text = AutoMapMakingResources.String_Button_Cancel;
            this.m_buttonBack.Enabled = false;
		}

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // InvokeExitting can veto the close. When it does, base.OnClosing is skipped, so
            // Closing subscribers are not notified.
            if (this.m_param.InvokeExitting())
            {
                base.OnClosing(e);
            }
            else
            {
                e.Cancel = true;
            }
        }
        #endregion

        internal delegate void SteppedHandler(object sender, SteppedEventArgs e);
        internal event SteppedHandler Stepped;

        /// <summary>
        /// Raises Stepped for any subscribers and does nothing when none are attached.
        /// </summary>
        internal void OnStepped(object sender, SteppedEventArgs e)
        {
            if (this.Stepped != null)
            {
                this.Stepped(sender, e);
            }
        }
	}
	#endregion
}
