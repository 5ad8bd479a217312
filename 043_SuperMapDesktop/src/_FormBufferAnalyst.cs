/*
 * Implements the single buffer analysis dialog, which builds buffers around selected point,
 * region, line or network features and displays the result. On Load it copies the current map or
 * scene selections into two recordset lists and chooses which of two settings controls fills the
 * panel; those recordsets are released when the window handle is destroyed. OK runs DoAnalyst
 * inside a progress form, and the static BufferAnalyst.Stepped event feeds that form and carries
 * cancellation back through m_isCancel. A failed result has its dataset deleted, while a
 * successful one is added to a scene and/or map window, and the windows that received it are bound
 * together through _Toolkit.BindForms when there are two or more.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal class _FormBufferAnalyst : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Settings control for line and network sources; created in Load with this form as owner
        /// and swapped into m_panelSetting by UpdateSettingPanel.
        /// </summary>
        private _LineBufferUserControl m_lineBufferUserControl;
        /// <summary>
        /// Settings control for point and region sources; the radio buttons decide which of the two
        /// controls DoAnalyst asks to create the buffer.
        /// </summary>
        private _PointAndRegionBufferUserControl m_pointAndRegionBufferUserControl;
        private List<Recordset> m_pointAndRegions;//点面记录集集合
        private List<Recordset> m_lines;//线记录集集合
        /// <summary>
        /// Created anew on each OK click; BufferAnalyst_Stepped reads it to report progress and to
        /// detect a user cancel.
        /// </summary>
        private FormProgressAsyn<BufferAnalystResult> m_progressForm; //进度条窗体
        /// <summary>
        /// Set by BufferAnalyst_Stepped when the progress form is cancelled or missing, reset to
        /// false at the start of each DoAnalyst run.
        /// </summary>
        private bool m_isCancel; //用户是否取消缓冲区分析
        /// <summary>
        /// Windows that received the result dataset during one OK click; RelatingBrowse binds them
        /// when it holds at least two.
        /// </summary>
        private List<IForm> m_formList;

        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataType;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonPointOrRegion;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonLine;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox groupBox1;
        private SuperMap.Desktop.UI.UIPanel m_panelSetting;

        //点面缓冲区创建时数据源的记录集集合
        public List<Recordset> PointAndRegionRecordsets
        {
            get
            {
                return m_pointAndRegions;
            }
        }

        //线缓冲区创建时数据源的记录集集合
        public List<Recordset> LineRecordsets
        {
            get
            {
                return m_lines;
            }
        }

        /// <summary>
        /// Write-only switch for the OK button, set from the active settings control's
        /// CheckButtonOKEnabled each time the panel is swapped.
        /// </summary>
        public bool ButtonOKEnabled
        {
            set { m_buttonOK.Enabled = value; }
        }
        #region 初始化
        /// <summary>
        /// The recordset lists are created here, before Load runs, so the HandleDestroyed handler
        /// always finds them allocated even if Load throws early.
        /// </summary>
        public _FormBufferAnalyst()
        {
            InitializeComponent();

            m_isCancel = false;
            
            try
            {
                m_pointAndRegions = new List<Recordset>();
                m_lines = new List<Recordset>();
                m_formList = new List<IForm>();
                HandleDestroyed += new EventHandler(_FormBufferAnalyst_HandleDestroyed);
                this.Load += new EventHandler(_FormBufferAnalyst_Load);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Load order matters: resources are applied and both settings controls are created before
        /// any panel swap, because UpdateSettingPanel adds those controls to the panel.
        /// </summary>
        private void _FormBufferAnalyst_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeResources();
                m_lineBufferUserControl = new _LineBufferUserControl(this);
                m_pointAndRegionBufferUserControl = new _PointAndRegionBufferUserControl(this);
                List<DatasetType> typesOrder = new List<DatasetType>() { DatasetType.Point, DatasetType.Region };
                List<DatasetType> typesOrder2 = new List<DatasetType>() { DatasetType.Line, DatasetType.Network };
                // Only a map or scene window supplies selections; with any other active form both
                // lists stay empty and the fallback at the end picks the panel.
                if (Application.ActiveForm is IFormMap)
                {
                    Selection[] activeSelections = ((Application.ActiveForm as IFormMap).MapControl.Map.FindSelection(true));
                    //添加点面记录集
                    if (activeSelections != null)
                    {
                        foreach (Selection selection in activeSelections)
                        {
                            // Point and region selections go to one list, line and network
                            // selections to the other; selections of any other dataset type are
                            // ignored.
                            if (typesOrder.Contains(selection.Dataset.Type))
                            {
                                m_pointAndRegions.Add(selection.ToRecordset());
                            }
                            else if (typesOrder2.Contains(selection.Dataset.Type))
                            {
                                m_lines.Add(selection.ToRecordset());
                            }
                        }
                    }
                }
                else if (Application.ActiveForm is IFormScene)
                {
                    //若为三维场景窗口,利用Selection3D.ToRecordset()得到记录集
                    Selection3D[] activeSelections = ((Application.ActiveForm as IFormScene).SceneControl.Scene.FindSelection(true));
                    if (activeSelections != null)
                    {
                        foreach (Selection3D selection in activeSelections)
                        {
                            // This recordset is used to read the selection's dataset type and
                            // guard against null; the list receives the result of a further
                            // ToRecordset call.
                            Recordset recordset = selection.ToRecordset();
                            if (recordset != null && typesOrder.Contains(recordset.Dataset.Type))
                            {
                                m_pointAndRegions.Add(selection.ToRecordset());
                            }
                            if (recordset != null && typesOrder2.Contains(recordset.Dataset.Type))
                            {
                                m_lines.Add(selection.ToRecordset());
                            }
                        }
                    }
                }

                if (m_pointAndRegions.Count > 0)
                {
                    // The designer starts with the Line radio checked, so checking this one
                    // unchecks Line, fires m_radioButtonLine_CheckedChanged and shows the
                    // point/region panel through UpdateSettingPanel(false).
                    m_radioButtonPointOrRegion.Checked = true;
                }
                else if (m_lines.Count > 0)
                {
                    // Line is already checked, so no CheckedChanged event fires; the line panel
                    // has to be shown explicitly.
                    UpdateSettingPanel(true);
                }
                else
                {
                    // With no usable selection, an active point or region dataset chooses the
                    // point/region panel; any other case, including no active dataset, falls to
                    // the line panel.
                    if (Application.ActiveDatasets.Length > 0)
                    {
                        if (Application.ActiveDatasets[0].Type == DatasetType.Point || Application.ActiveDatasets[0].Type == DatasetType.Region)
                        {
                            //活动数据集为点或面数据集时默认点面数据集
                            m_radioButtonPointOrRegion.Checked = true;
                            return;
                        }
                    }
                    UpdateSettingPanel(true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Each recordset taken in Load is released here when the window handle goes away.
        /// </summary>
        private void _FormBufferAnalyst_HandleDestroyed(object sender, EventArgs e)
        {
            try
            {
                // Walks backwards so RemoveAt(i) never shifts an entry that has not yet been
                // released.
                for (int i = m_pointAndRegions.Count - 1; i >= 0; i--)
                {
                    Recordset source = m_pointAndRegions[i];
                    // The ref argument is a local copy, so the list slot itself is not cleared by
                    // the release; RemoveAt takes the entry out of the list.
                    CommonToolkit.ReleaseRecordset(ref source);
                    m_pointAndRegions.RemoveAt(i);
                }
                for (int i = m_lines.Count - 1; i >= 0; i--)
                {
                    Recordset source = m_lines[i];
                    CommonToolkit.ReleaseRecordset(ref source);
                    m_lines.RemoveAt(i);
                }
            }
            catch
            {
            }
        }

        //在选择线类型单选框时更改数据源的来源
        private void m_radioButtonLine_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Also fires when Line becomes unchecked, in which case false shows the
                // point/region panel, so one handler covers both radio buttons.
                UpdateSettingPanel(m_radioButtonLine.Checked);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #region OK & Cancel
        //点击OK按钮开始缓冲区分析
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                //缓冲区分析、结果浏览
                m_progressForm = UI.CommonToolkit.CreateProgressForm<BufferAnalystResult>(Text, true);
                BufferAnalystResult analystResult = m_progressForm.DoWork(DoAnalyst);

                if (analystResult != null)
                {
                    // On a failed or cancelled run, a result dataset that was already created is
                    // deleted by name from its datasource.
                    if (!analystResult.Result)
                    {
                        //删除结果数据集
                        if (analystResult.Dataset != null)
                        {
                            analystResult.Dataset.Datasource.Datasets.Delete(analystResult.Dataset.Name);
                        }
                    }
                    else
                    {
                        // Setting DialogResult closes a modal dialog once this handler returns;
                        // the workspace tree is refreshed so the new dataset appears under its
                        // datasource.
                        DialogResult = DialogResult.OK;
                        UI.CommonToolkit.InvokeRefreshWorkspaceTree(analystResult.Dataset.Datasource);

                        FunctionID funID = FunctionID.bufferAnalyst;

                        if (analystResult.ShowInScene)
                        {
                            // The scene is filled before the map; each call adds its window to
                            // m_formList, so showing both gives two forms to bind in
                            // RelatingBrowse.
                            ShowResultInScene(analystResult.Dataset, funID);
                        }
                        if (analystResult.ShowInMap)
                        {
                            ShowResultInMap(analystResult.Dataset, funID);
                        }
                        RelatingBrowse();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            
        }

        //缓冲区分析进度
        private void BufferAnalyst_Stepped(object sender, SuperMap.Data.SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    // Forwards the analysis message, percent and remaining time to the progress
                    // form.
                    m_progressForm.UpdateProgress(Text, e.Message, e.Percent, e.RemainTime);
                }
                // A missing or cancelled progress form asks the analysis to stop through e.Cancel
                // and records the cancel in m_isCancel for DoAnalyst's failure branch.
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                    m_isCancel = true;
                }  
            }
             catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }       
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Closing with DialogResult.Cancel leaves the result handling in the OK path
            // untouched.
            DialogResult = DialogResult.Cancel;
            Close();
        }


        #endregion

        //初始化资源文件
        private void InitializeResources()
        {
            try
            {
                // Replaces the designer's default texts with localized resource strings; called at
                // the start of Load.
                Text = SpatialAnalystResources.String_SingleBufferAnalysis_Capital;
                m_labelSourceDataType.Text = SpatialAnalystResources.String_BufferAnalysis_DataType;
                m_radioButtonPointOrRegion.Text = SpatialAnalystResources.String_BufferAnalysis_PointAndRegion;
                m_radioButtonLine.Text = SpatialAnalystResources.String_BufferAnalysis_Line;
                m_buttonOK.Text = Resources.String_Button_OK;
                m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        //根据bLine决定窗口的更改
        private void UpdateSettingPanel(bool bLine)
        {
            try
            {               
                // Swaps the requested settings control into the panel, then grows or shrinks the
                // form by the height difference. Example: a 250-pixel control in the 198-pixel
                // panel gives 52, so the form becomes 52 pixels taller, and the panel, anchored
                // top and bottom, stretches with it.
                if (bLine)
                {
                    m_panelSetting.Controls.Clear();
                    m_panelSetting.Controls.Add(m_lineBufferUserControl);
                    int nDrthWindow = m_lineBufferUserControl.Size.Height - m_panelSetting.Size.Height;
                    Size = new Size(Size.Width, Size.Height + nDrthWindow);
                    // The OK button follows the newly shown control's own readiness check, so
                    // switching source type can enable or disable it.
                    ButtonOKEnabled = m_lineBufferUserControl.CheckButtonOKEnabled();
                }
                else
                {
                    m_panelSetting.Controls.Clear();
                    m_panelSetting.Controls.Add(m_pointAndRegionBufferUserControl);
                    int nDrthWindow = m_pointAndRegionBufferUserControl.Size.Height - m_panelSetting.Size.Height;
                    Size = new Size(Size.Width, Size.Height + nDrthWindow);
                    ButtonOKEnabled = m_pointAndRegionBufferUserControl.CheckButtonOKEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //特定类型数据集是否存在
        private bool HasSpecifiedTypeSelections(Selection[] selections, List<DatasetType> types)
        {
            bool rBool = false;
            try
            {
                if (selections != null && types != null)
                {
                    foreach (Selection selection in selections)
                    {
                        foreach (DatasetType type in types)
                        {
                            if (selection.Dataset.Type == type)
                            {
                                rBool = true;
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
            return rBool;
        }

        //执行缓冲区分析
        private BufferAnalystResult DoAnalyst()
        {
            // Stays null if the function start or the subscription throws; the caller only acts on
            // a non-null result.
            BufferAnalystResult analystResult = null;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.bufferAnalyst);
                m_isCancel = false;
                // BufferAnalyst.Stepped is static, so the handler is attached only for this run
                // and detached in finally. Removing a new delegate instance works because
                // delegates compare equal by target and method.
                BufferAnalyst.Stepped += new SteppedEventHandler(BufferAnalyst_Stepped);
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_BufferCreating);
                // The checked radio button, not the list contents, decides which settings control
                // builds the buffer.
                if (m_radioButtonLine.Checked)
                {
                    analystResult = m_lineBufferUserControl.CreateBuffer(FunctionID.bufferAnalyst);
                }
                else
                {
                    analystResult = m_pointAndRegionBufferUserControl.CreateBuffer(FunctionID.bufferAnalyst);
                }
                if (analystResult.Result)
                {//缓冲区建立成功
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_BufferCreatedSuccess);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.bufferAnalyst);
                }
                else
                {//缓冲区建立失败
                    // Cancellation and plain failure report the same failure message and
                    // FunctionFailed.
                    if (m_isCancel)
                    {//用户选择取消
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_BufferCreatedFailed);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.bufferAnalyst);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_BufferCreatedFailed);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.bufferAnalyst);
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.bufferAnalyst);
            }
            finally
            {
                BufferAnalyst.Stepped -= new SteppedEventHandler(BufferAnalyst_Stepped);
            }
            return analystResult;
        }
        //将结果数据浏览到当前二维地图中
        private void ShowResultInMap(DatasetVector resultDataset, FunctionID funID)
        {
            try
            {
                // Prefers the active map window, then the first map window in the form manager,
                // and only creates a new map window when neither exists.
                IFormMap ifmap = Application.ActiveForm as IFormMap;
                if (ifmap == null)
                {
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        if (Application.ActiveApplication.MainForm.FormManager[i] is IFormMap)
                        {
                            ifmap = Application.ActiveApplication.MainForm.FormManager[i] as IFormMap;
                            break;
                        }
                    }
                }
                //如果IFormMap仍为空的话，则新建地图窗口
                if (ifmap == null)
                {
                    ifmap = Application.ActiveApplication.CreateMapWindow();
                }
                if (ifmap != null)
                {
                    (ifmap as Form).Text = CommonToolkit.MapWrap.GetAvailableMapName(string.Format("{0}@{1}", resultDataset.Name, resultDataset.Datasource.Alias), true);
                    m_formList.Add(ifmap);
                    // The layer returned by AddDatasetToMap is zoomed to with EnsureVisible before
                    // the map is redrawn.
                    Layer layer = CommonToolkit.MapWrap.AddDatasetToMap(ifmap.MapControl.Map, resultDataset, true);
                    ifmap.MapControl.Map.EnsureVisible(layer);
                    ifmap.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }

        //将结果数据浏览到当前三维场景中
        private void ShowResultInScene(DatasetVector resultDataset, FunctionID funID)
        {
            try
            {
                // Same window choice as ShowResultInMap: active scene, then the first scene window
                // in the form manager, then a new scene window.
                IFormScene ifscene = Application.ActiveForm as IFormScene;
                if (ifscene == null)
                {
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        if (Application.ActiveApplication.MainForm.FormManager[i] is IFormScene)
                        {
                            ifscene = Application.ActiveApplication.MainForm.FormManager[i] as IFormScene;
                            break;
                        }
                    }
                }
                //如果IFormScene仍为空的话，则新建场景窗口
                if (ifscene == null)
                {
                    ifscene = Application.ActiveApplication.CreateSceneWindow();
                }
                if (ifscene != null)
                {
                    (ifscene as Form).Text = CommonToolkit.SceneWrap.GetAvailableSceneName(string.Format("{0}@{1}", resultDataset.Name, resultDataset.Datasource.Alias), true);
                    m_formList.Add(ifscene);
                    Layer3DSettingVector layer3DSettingVector = new Layer3DSettingVector();
                    // The result layer is drawn with the 3D style built by NewLayerStyle.
                    layer3DSettingVector.Style = NewLayerStyle();
                    Layer3DDataset layer3DDataset = ifscene.SceneControl.Scene.Layers.Add(resultDataset, layer3DSettingVector, true);
                    ifscene.SceneControl.Scene.EnsureVisible(layer3DDataset);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }

        //生成并返回矢量数据集的三维风格
        internal GeoStyle3D NewLayerStyle()
        {
            // Builds a 3D style that draws both outline and fill, using the shared fill and line
            // colors, a line width of 1 and green markers of size 6; if a setter throws, the
            // partly set style is still returned.
            GeoStyle3D geostyle = new GeoStyle3D();
            try
            {
                geostyle.FillMode = FillMode3D.LineAndFill;
                geostyle.FillForeColor = CommonToolkit.GeoStyleWrap.FillColor;
                geostyle.LineColor = CommonToolkit.GeoStyleWrap.LineColor;
                geostyle.LineWidth = 1;
                geostyle.MarkerColor = Color.MediumSeaGreen;
                geostyle.MarkerSize = 6;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }

            return geostyle;
        }

        //关联浏览所有拥有缓冲区分析结果的地图窗口和场景窗口
        private void RelatingBrowse()
        {
            try
            {
                // Binding needs at least two windows; a result shown only in a map or only in a
                // scene leaves a single entry and nothing is bound.
                if (m_formList.Count >= 2)
                {
                    _Toolkit.BindForms(m_formList.ToArray(), true, true, true);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }        	
        }

        /// <summary>
        /// Disposes the designer component container, then the base form.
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
        /// Designer layout: the Line radio starts checked and OK starts disabled; Load and
        /// UpdateSettingPanel later choose the panel and the OK state.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelSourceDataType = new SuperMap.Desktop.UI.UILabel();
            this.m_radioButtonPointOrRegion = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonLine = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_panelSetting = new SuperMap.Desktop.UI.UIPanel();
            this.SuspendLayout();
            // 
            // m_labelSourceDataType
            // 
            this.m_labelSourceDataType.AutoSize = true;
            this.m_labelSourceDataType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataType.Location = new System.Drawing.Point(18, 14);
            this.m_labelSourceDataType.Name = "m_labelSourceDataType";
            this.m_labelSourceDataType.Size = new System.Drawing.Size(65, 12);
            this.m_labelSourceDataType.TabIndex = 0;
            this.m_labelSourceDataType.Text = "Data Type:";
            // 
            // m_radioButtonPointOrRegion
            // 
            this.m_radioButtonPointOrRegion.AutoSize = true;
            this.m_radioButtonPointOrRegion.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonPointOrRegion.Location = new System.Drawing.Point(116, 12);
            this.m_radioButtonPointOrRegion.Name = "m_radioButtonPointOrRegion";
            this.m_radioButtonPointOrRegion.Size = new System.Drawing.Size(119, 16);
            this.m_radioButtonPointOrRegion.TabIndex = 1;
            this.m_radioButtonPointOrRegion.Text = "Poont and Region";
            this.m_radioButtonPointOrRegion.UseVisualStyleBackColor = false;
            // 
            // m_radioButtonLine
            // 
            this.m_radioButtonLine.AutoSize = true;
            this.m_radioButtonLine.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonLine.Checked = true;
            this.m_radioButtonLine.Location = new System.Drawing.Point(241, 12);
            this.m_radioButtonLine.Name = "m_radioButtonLine";
            this.m_radioButtonLine.Size = new System.Drawing.Size(47, 16);
            this.m_radioButtonLine.TabIndex = 2;
            this.m_radioButtonLine.TabStop = true;
            this.m_radioButtonLine.Text = "Line";
            this.m_radioButtonLine.UseVisualStyleBackColor = false;
            this.m_radioButtonLine.CheckedChanged += new System.EventHandler(this.m_radioButtonLine_CheckedChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(366, 240);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(447, 240);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Location = new System.Drawing.Point(6, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(522, 2);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // m_panelSetting
            // 
            this.m_panelSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_panelSetting.Location = new System.Drawing.Point(3, 36);
            this.m_panelSetting.Name = "m_panelSetting";
            this.m_panelSetting.Size = new System.Drawing.Size(529, 198);
            this.m_panelSetting.TabIndex = 3;
            // 
            // _FormBufferAnalyst
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(534, 275);
            this.Controls.Add(this.m_panelSetting);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_radioButtonLine);
            this.Controls.Add(this.m_radioButtonPointOrRegion);
            this.Controls.Add(this.m_labelSourceDataType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormBufferAnalyst";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CreateBuffer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
