/*
 * Edits how spatial query results are saved: whether to save, the target datasource, the dataset
 * name and whether only spatial objects are kept, for one or several SpatialQueryResultInfo
 * objects at once. Assigning QueryResultInfos runs FillControl, which shows a value when
 * IsHasPropertyValue reports that all infos agree, and an indeterminate or empty state when they
 * differ. Handlers for user edits write the new value back to every info, but only while the
 * editing control has focus, so programmatic refreshes don't overwrite the infos.
 * CheckButtonOKEnabled recomputes IsButtonOKEnabled and raises IsCanQueryChanged after fills, name
 * edits and datasource selection changes, while workspace datasource events keep the datasource
 * list in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class SpatialQueryResultSettingControl : UIUserControl
    {
        /// <summary>
        /// Held by reference; FillControl reads it, and the handlers below change its elements in
        /// place rather than copying them.
        /// </summary>
        private SpatialQueryResultInfo[] m_queryResultInfos;
        /// <summary>
        /// Stays false until the first CheckButtonOKEnabled call; read through IsButtonOKEnabled.
        /// </summary>
        private bool m_isButtonOKEnabled = false;
        /// <summary>
        /// Backing delegate for IsCanQueryChanged, invoked with null event args from
        /// CheckButtonOKEnabled.
        /// </summary>
        private EventHandler m_isCanQueryChanged;

        private System.ComponentModel.IContainer components = null;
        private UICheckBox m_checkBoxSaveResult;
        private UIGroupBox m_groupBoxSaveResult;
        private UICheckBox m_checkBoxOnlySaveSpatialInfo;
        private TextBoxDatasetName m_textBoxSaveAsDataset;
        private UILabel m_labelSaveAsDataset;
        private UILabel m_labelSaveInDatasource;
        private ComboBoxDatasource m_comboBoxSaveInDatasource;

        /// <summary>
        /// Setting this refreshes every editor through FillControl. When the combo box has
        /// datasources, a null or empty array makes FillControl fail inside its own try, so the
        /// failure is only written to the output window and the OK state is not recomputed.
        /// </summary>
        public SpatialQueryResultInfo[] QueryResultInfos
        {
            get
            {
                return m_queryResultInfos;
            }
            set
            {
                m_queryResultInfos = value;
                FillControl(m_queryResultInfos);
            }
        }

        public bool IsButtonOKEnabled
        {
            get
            {
                return m_isButtonOKEnabled;
            }
        }

        /// <summary>
        /// Zero when the combo box has no item collection, otherwise its item count.
        /// </summary>
        public int DatasourceCount
        {
            get
            {
                if (m_comboBoxSaveInDatasource.Items == null)
                {
                    return 0;
                }
                else
                {
                    return m_comboBoxSaveInDatasource.Items.Count;
                }
            }
        }


        /// <summary>
        /// The controls must exist before InitializeResource sets their texts and before workspace
        /// handlers can touch the combo box; Disposed is hooked so those workspace handlers are
        /// detached again.
        /// </summary>
        public SpatialQueryResultSettingControl()
        {
            InitializeComponent();

            InitializeResource();

            RegistEvent();

            m_comboBoxSaveInDatasource.IncludeReadOnly = false;
            m_comboBoxSaveInDatasource.AutoDropDownWidth = true;

            this.Disposed += new EventHandler(SpatialQueryResultSettingControl_Disposed);
        }

        /// <summary>
        /// Hooks workspace datasource events only when the workspace holds at least one datasource
        /// at construction; with none, later opens, closes and renames are not reflected in this
        /// control.
        /// </summary>
        private void RegistEvent()
        {
            if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
            {
                Application.ActiveApplication.Workspace.Datasources.Closing += new DatasourceClosingEventHandler(Datasources_Closing);
                Application.ActiveApplication.Workspace.Datasources.Opened += new DatasourceOpenedEventHandler(Datasources_Opened);
                Application.ActiveApplication.Workspace.Datasources.AliasModified += new DatasourceAliasModifiedEventHandler(Datasources_AliasModified);
            }
        }

        /// <summary>
        /// Runs from the Disposed handler and applies the same non-empty-workspace test as
        /// RegistEvent before detaching.
        /// </summary>
        private void UnregistEvent()
        {
            if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
            {
                Application.ActiveApplication.Workspace.Datasources.Closing -= new DatasourceClosingEventHandler(Datasources_Closing);
                Application.ActiveApplication.Workspace.Datasources.Opened -= new DatasourceOpenedEventHandler(Datasources_Opened);
                Application.ActiveApplication.Workspace.Datasources.AliasModified -= new DatasourceAliasModifiedEventHandler(Datasources_AliasModified);
            }
        }
        
        /// <summary>
        /// 初始化控件显示文本资源
        /// </summary>
        private void InitializeResource()
        {
            // A failure while loading resource strings is only logged, leaving the designer texts
            // in place.
            try
            {
                m_checkBoxSaveResult.Text = Properties.AssistanceResources.String_SaveResult;
                m_checkBoxOnlySaveSpatialInfo.Text = Properties.AssistanceResources.String_OnlySaveSpatialInfo;

                m_labelSaveAsDataset.Text = Properties.Resources.String_Label_Dataset;
                m_labelSaveInDatasource.Text = Properties.Resources.String_Label_Datasource;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// With datasources present, enables the control and sets each editor from the values the
        /// infos share; with none, resets and disables it. Ends by recomputing the OK state.
        /// </summary>
        private void FillControl(SpatialQueryResultInfo[] queryResultInfos)
        {
            try
            {
                if (m_comboBoxSaveInDatasource.Items.Count > 0)
                {
                    if (!this.Enabled)
                    {
                        this.Enabled = true;
                    }

                    // One list per property so IsHasPropertyValue can compare it across all infos;
                    // for example IsSaveResult values true, true, false give an indeterminate save
                    // checkbox.
                    List<object> isSaveResults = new List<object>();
                    List<object> DataSources = new List<object>();
                    List<object> saveSpatailInfo = new List<object>();

                    for (int i = 0; i < queryResultInfos.Length; i++)
                    {
                        isSaveResults.Add(queryResultInfos[i].IsSaveResult);
                        DataSources.Add(queryResultInfos[i].Datasource);
                        saveSpatailInfo.Add(queryResultInfos[i].IsOnlySaveSpatialObjects);
                    }

                    //是否保存结果复选框属性是否有变化
                    if (IsHasPropertyValue(isSaveResults.ToArray()))
                    {
                        if ((bool)isSaveResults[0])
                        {
                            m_checkBoxSaveResult.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            m_checkBoxSaveResult.CheckState = CheckState.Unchecked;
                        }
                    }
                    else
                    {
                        m_checkBoxSaveResult.CheckState = CheckState.Indeterminate;
                    }

                    // Called directly because assigning a CheckState equal to the current one
                    // raises no event, yet the dependent editors' enabled states must still follow
                    // it.
                    m_checkBoxSaveResult_CheckStateChanged(null, null);
                    //数据源属性是否有变化
                    bool hasPropertyChanged = IsHasPropertyValue(DataSources.ToArray());
                    // A null first datasource also lands here, since IsHasPropertyValue treats it
                    // as matching.
                    if (hasPropertyChanged)
                    {
                        m_comboBoxSaveInDatasource.SelectedDatasource = DataSources[0] as Datasource;
                    }
                    else
                    {
                        // Index -1 shows no datasource when the infos differ; the
                        // SelectedIndexChanged handler then writes nothing back because it skips
                        // index -1.
                        m_comboBoxSaveInDatasource.SelectedIndex = -1;
                    }

                    //只保存空间信息属性是否有变化
                    if (IsHasPropertyValue(saveSpatailInfo.ToArray()))
                    {
                        // Assigning Checked raises CheckStateChanged on the checkbox, but its
                        // handler writes back only when the box has focus.
                        m_checkBoxOnlySaveSpatialInfo.Checked = (bool)saveSpatailInfo[0];
                        if (m_checkBoxOnlySaveSpatialInfo.Checked)
                        {
                            m_checkBoxOnlySaveSpatialInfo.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            m_checkBoxOnlySaveSpatialInfo.CheckState = CheckState.Unchecked;
                        }
                    }
                    else
                    {
                        m_checkBoxOnlySaveSpatialInfo.CheckState = CheckState.Indeterminate;
                    }

                    // With saving checked, the name box is enabled only for exactly one info; with
                    // two or more it stays disabled and, below, blank and unbound.
                    if (m_checkBoxSaveResult.CheckState == CheckState.Checked)
                    {
                        m_textBoxSaveAsDataset.Enabled = queryResultInfos.Length == 1;
                    }

                    if (m_queryResultInfos.Length == 1)
                    {
                        m_textBoxSaveAsDataset.Datasoruce = m_comboBoxSaveInDatasource.SelectedDatasource;
                        m_textBoxSaveAsDataset.Text = queryResultInfos[0].SaveAsDatasetName;
                    }
                    else
                    {
                        m_textBoxSaveAsDataset.Datasoruce = null;
                        m_textBoxSaveAsDataset.Text = string.Empty;
                    }
                    
                }
                else
                {
                    // Without datasources the control resets and disables itself once; an already
                    // disabled control is left as it is.
                    if (this.Enabled)
                    {
                        ResetControl();
                    }

                }
                // Runs in both branches, so listeners hear about the OK state after every fill
                // that doesn't throw.
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Detaches the only-spatial and name-box handlers so clearing their values doesn't run
        /// them, then reattaches them; the save-result checkbox keeps its handlers, so unchecking
        /// it still disables the dependent editors.
        /// </summary>
        private void ResetControl()
        {
            try
            {
                m_checkBoxOnlySaveSpatialInfo.CheckStateChanged -= new EventHandler(m_checkBoxOnlySaveSpatialInfo_CheckStateChanged);
                m_textBoxSaveAsDataset.TextChanged -= new EventHandler(m_textBoxSaveAsDataset_TextChanged);

                //保存结果复选框
                m_checkBoxSaveResult.CheckState = CheckState.Unchecked;

                //保存的数据源
                m_textBoxSaveAsDataset.Datasoruce = null;

                //保存的数据集名
                m_textBoxSaveAsDataset.Text = string.Empty;

                //保存所有属性复选框
                m_checkBoxOnlySaveSpatialInfo.CheckState = CheckState.Unchecked;

                // A disabled control marks the reset state; the combo box's SelectedIndexChanged
                // handler takes it as the cue to refill from the infos.
                this.Enabled = false;

                m_checkBoxOnlySaveSpatialInfo.CheckStateChanged += new EventHandler(m_checkBoxOnlySaveSpatialInfo_CheckStateChanged);
                m_textBoxSaveAsDataset.TextChanged += new EventHandler(m_textBoxSaveAsDataset_TextChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Returns true when every value matches the first, ignoring later nulls, and false only
        /// when the first value is non-null and a later non-null value differs: [A, null, A] gives
        /// true, [A, B] gives false. With a null first value the loop never sets false, so [null,
        /// A, B] gives true. An empty array throws on the first read, which is logged, and true is
        /// returned.
        /// </summary>
        private bool IsHasPropertyValue(object[] propertyValues)
        {
            bool tempChanged = true;

            try
            {
                object value1 = propertyValues[0];

                for (int i = 1; i < propertyValues.Length; i++)
                {
                    object value2 = propertyValues[i];

                    if (value1 != null)
                    {
                        if (value2 == null || value1.Equals(value2))
                        {
                            continue;
                        }
                        else
                        {
                            tempChanged = false;
                            break;
                        }
                    }
                    else
                    {
                        //value1 == null
                        if (value2 == null && value1 != null)
                        {
                            tempChanged = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return tempChanged;
        }

        /// <summary>
        /// OK is blocked only when saving is checked, the datasource combo is enabled and the name
        /// box reports an error; an unchecked or indeterminate save box always allows OK. The event
        /// is raised on every call, even when the value didn't change.
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            try
            {
                if (m_checkBoxSaveResult.CheckState == CheckState.Checked)
                {
                    if (m_comboBoxSaveInDatasource.Enabled && m_textBoxSaveAsDataset.IsError)
                    {
                        m_isButtonOKEnabled = false;
                    }
                    else
                    {
                        m_isButtonOKEnabled = true;
                    }
                }
                else
                {
                    m_isButtonOKEnabled = true;
                }

                if (m_isCanQueryChanged != null)
                {
                    m_isCanQueryChanged(this, null);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Refreshes the renamed datasource's entry in the list.
        /// </summary>
        private void Datasources_AliasModified(object sender, DatasourceAliasModifiedEventArgs e)
        {
            try
            {
                m_comboBoxSaveInDatasource.UpdateComboBoxItem(e.Datasource);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Datasources_Opened(object sender, DatasourceOpenedEventArgs e)
        {
            try
            {
                if (!this.IsDisposed)
                {
                    // A datasource is added only when FindString returns -1 for its alias, so one
                    // already listed is not added twice.
                    int indexOfModified = m_comboBoxSaveInDatasource.FindString(e.Datasource.Alias);

                    if (e.Datasource != null && indexOfModified == -1)
                    {
                        m_comboBoxSaveInDatasource.Add(e.Datasource);
                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// If other datasources remain, the first is selected, and a resulting selection change
        /// assigns it to every info. If the closing one was the last, the control resets and every
        /// info's datasource is cleared so none keeps pointing at a closed datasource.
        /// </summary>
        private void Datasources_Closing(object sender, DatasourceClosingEventArgs e)
        {
            try
            {
                if (!this.IsDisposed)
                {
                    m_comboBoxSaveInDatasource.Remove(e.Datasource);

                    if (m_comboBoxSaveInDatasource.Items.Count > 0)
                    {
                        m_comboBoxSaveInDatasource.SelectedIndex = 0;
                    }
                    else
                    {
                        m_comboBoxSaveInDatasource.SelectedIndex = -1;
                        ResetControl();
                        if (m_queryResultInfos != null && m_queryResultInfos.Length > 0)
                        {
                            foreach (SpatialQueryResultInfo resultInfo in m_queryResultInfos)
                            {
                                resultInfo.Datasource = null;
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

        #region 控件事件
        /// <summary>
        /// Also covers moves into and out of Indeterminate, where Checked stays true and
        /// CheckedChanged doesn't fire; unlike the CheckedChanged handler it limits the name box to
        /// a single info. FillControl calls it directly with null arguments.
        /// </summary>
        private void m_checkBoxSaveResult_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                //由于对checkbox单击后并未改变checkstate,因此需要在此处将所有的可用性都设置完全
                m_labelSaveInDatasource.Enabled = m_checkBoxSaveResult.CheckState == CheckState.Checked;
                m_labelSaveAsDataset.Enabled = m_checkBoxSaveResult.CheckState == CheckState.Checked;
                m_comboBoxSaveInDatasource.Enabled = m_checkBoxSaveResult.CheckState == CheckState.Checked;
                m_textBoxSaveAsDataset.Enabled = m_checkBoxSaveResult.CheckState == CheckState.Checked && m_queryResultInfos.Length == 1;
                m_checkBoxOnlySaveSpatialInfo.Enabled = m_checkBoxSaveResult.CheckState == CheckState.Checked;

                // Only user-driven changes reach the infos; an indeterminate state is stored as
                // false because it isn't Checked.
                if (m_checkBoxSaveResult.Focused)
                {
                    foreach (SpatialQueryResultInfo resultInfo in m_queryResultInfos)
                    {
                        resultInfo.IsSaveResult = m_checkBoxSaveResult.CheckState == CheckState.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Runs when Checked flips; WinForms raises CheckedChanged before CheckStateChanged, so the
        /// single-info rule applied in the other handler is what finally decides the name box.
        /// </summary>
        private void m_checkBoxSaveResult_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //由于对checkbox单击后并未改变checkstate,因此需要在此处将所有的可用性都设置完全
                m_labelSaveInDatasource.Enabled = m_checkBoxSaveResult.CheckState == CheckState.Checked;
                m_labelSaveAsDataset.Enabled = m_checkBoxSaveResult.CheckState == CheckState.Checked;
                m_comboBoxSaveInDatasource.Enabled = m_checkBoxSaveResult.CheckState == CheckState.Checked;
                m_textBoxSaveAsDataset.Enabled = m_checkBoxSaveResult.CheckState == CheckState.Checked;
                m_checkBoxOnlySaveSpatialInfo.Enabled = m_checkBoxSaveResult.CheckState == CheckState.Checked;

                if (m_checkBoxSaveResult.Focused)
                {
                    foreach (SpatialQueryResultInfo resultInfo in m_queryResultInfos)
                    {
                        resultInfo.IsSaveResult = m_checkBoxSaveResult.CheckState == CheckState.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Names reach the infos only from user typing the box accepts as valid; the OK state is
        /// rechecked on every change, including programmatic ones from FillControl.
        /// </summary>
        private void m_textBoxSaveAsDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textBoxSaveAsDataset.Focused && !m_textBoxSaveAsDataset.IsError)
                {
                    foreach (SpatialQueryResultInfo resultInfo in m_queryResultInfos)
                    {
                        resultInfo.SaveAsDatasetName = m_textBoxSaveAsDataset.Text;
                    }
                }
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Writes Checked rather than CheckState, so an indeterminate box would be stored as true;
        /// programmatic updates from FillControl are skipped by the focus test.
        /// </summary>
        private void m_checkBoxOnlySaveSpatialInfo_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxOnlySaveSpatialInfo.Focused)
                {
                    foreach (SpatialQueryResultInfo resultInfo in m_queryResultInfos)
                    {
                        resultInfo.IsOnlySaveSpatialObjects = m_checkBoxOnlySaveSpatialInfo.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A disabled control was reset for lack of datasources, so a selection change then refills
        /// everything from the infos. Otherwise a real selection is assigned to every info and
        /// bound to the name box with no focus test, so programmatic selections also reach the
        /// infos; index -1 changes nothing.
        /// </summary>
        private void m_comboBoxSaveInDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_comboBoxSaveInDatasource.Items != null)
                {
                    if (m_queryResultInfos != null && m_queryResultInfos.Length > 0)
                    {
                        if (!this.Enabled)
                        {
                            FillControl(m_queryResultInfos);
                        }
                        else if (m_comboBoxSaveInDatasource.SelectedIndex != -1)
                        {
                            foreach (SpatialQueryResultInfo resultInfo in m_queryResultInfos)
                            {
                                resultInfo.Datasource = m_comboBoxSaveInDatasource.SelectedDatasource;
                                m_textBoxSaveAsDataset.Datasoruce = m_comboBoxSaveInDatasource.SelectedDatasource;
                            }
                        }
                    }
                }
                else if (m_comboBoxSaveInDatasource.Items == null && this.Enabled)
                {
                    this.Enabled = false;
                }
                CheckButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Detaches the workspace handlers so a disposed control stops reacting to datasource
        /// events.
        /// </summary>
        void SpatialQueryResultSettingControl_Disposed(object sender, EventArgs e)
        {
            UnregistEvent();
        }

        #endregion

        /// <summary>
        /// Custom accessors combine handlers into m_isCanQueryChanged so CheckButtonOKEnabled can
        /// invoke the delegate directly; subscribers read IsButtonOKEnabled when it fires.
        /// </summary>
        internal event EventHandler IsCanQueryChanged
        {
            add
            {
                m_isCanQueryChanged = (EventHandler)Delegate.Combine(m_isCanQueryChanged, value);
            }

            remove
            {
                m_isCanQueryChanged = (EventHandler)Delegate.Remove(m_isCanQueryChanged, value);
            }
        }

        /// <summary>
        /// Disposes designer components only on explicit disposal; workspace handlers are removed
        /// separately through the Disposed event.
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
        /// Builds the layout. The save-result checkbox is added to this control before the group
        /// box, which puts it in front, so it sits over the group box's top edge as its caption
        /// while the other editors live inside the group box.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxSaveResult = new UICheckBox();
            this.m_groupBoxSaveResult = new UIGroupBox();
            this.m_checkBoxOnlySaveSpatialInfo = new UICheckBox();
            this.m_textBoxSaveAsDataset = new TextBoxDatasetName();
            this.m_labelSaveAsDataset = new UILabel();
            this.m_labelSaveInDatasource = new UILabel();
            this.m_comboBoxSaveInDatasource = new ComboBoxDatasource();
            this.m_groupBoxSaveResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_checkBoxSaveResult
            // 
            this.m_checkBoxSaveResult.AutoSize = true;
            this.m_checkBoxSaveResult.BackColor = Color.Transparent;
            this.m_checkBoxSaveResult.Location = new Point(6, 1);
            this.m_checkBoxSaveResult.Name = "m_checkBoxSaveResult";
            this.m_checkBoxSaveResult.Size = new Size(84, 16);
            this.m_checkBoxSaveResult.TabIndex = 0;
            this.m_checkBoxSaveResult.Text = "SaveResult";
            this.m_checkBoxSaveResult.UseVisualStyleBackColor = true;
            this.m_checkBoxSaveResult.CheckedChanged += new EventHandler(this.m_checkBoxSaveResult_CheckedChanged);
            this.m_checkBoxSaveResult.CheckStateChanged += new EventHandler(this.m_checkBoxSaveResult_CheckStateChanged);
            // 
            // m_groupBoxSaveResult
            // 
            this.m_groupBoxSaveResult.BackColor = Color.Transparent;
            this.m_groupBoxSaveResult.Controls.Add(this.m_comboBoxSaveInDatasource);
            this.m_groupBoxSaveResult.Controls.Add(this.m_checkBoxOnlySaveSpatialInfo);
            this.m_groupBoxSaveResult.Controls.Add(this.m_textBoxSaveAsDataset);
            this.m_groupBoxSaveResult.Controls.Add(this.m_labelSaveAsDataset);
            this.m_groupBoxSaveResult.Controls.Add(this.m_labelSaveInDatasource);
            this.m_groupBoxSaveResult.Location = new Point(0, 0);
            this.m_groupBoxSaveResult.Name = "m_groupBoxSaveResult";
            this.m_groupBoxSaveResult.Size = new Size(290, 94);
            this.m_groupBoxSaveResult.TabIndex = 1;
            this.m_groupBoxSaveResult.TabStop = false;
            // 
            // m_checkBoxOnlySaveSpatialInfo
            // 
            this.m_checkBoxOnlySaveSpatialInfo.AutoSize = true;
            this.m_checkBoxOnlySaveSpatialInfo.BackColor = Color.Transparent;
            this.m_checkBoxOnlySaveSpatialInfo.Location = new Point(17, 74);
            this.m_checkBoxOnlySaveSpatialInfo.Name = "m_checkBoxOnlySaveSpatialInfo";
            this.m_checkBoxOnlySaveSpatialInfo.Size = new Size(138, 16);
            this.m_checkBoxOnlySaveSpatialInfo.TabIndex = 4;
            this.m_checkBoxOnlySaveSpatialInfo.Text = "OnlySaveSpatialInfo";
            this.m_checkBoxOnlySaveSpatialInfo.UseVisualStyleBackColor = true;
            this.m_checkBoxOnlySaveSpatialInfo.CheckStateChanged += new EventHandler(this.m_checkBoxOnlySaveSpatialInfo_CheckStateChanged);
            // 
            // m_textBoxSaveAsDataset
            // 
            this.m_textBoxSaveAsDataset.Location = new Point(94, 45);
            this.m_textBoxSaveAsDataset.Name = "m_textBoxSaveAsDataset";
            this.m_textBoxSaveAsDataset.Size = new Size(190, 21);
            this.m_textBoxSaveAsDataset.TabIndex = 3;
            this.m_textBoxSaveAsDataset.TextChanged += new EventHandler(this.m_textBoxSaveAsDataset_TextChanged);
            // 
            // m_labelSaveAsDataset
            // 
            this.m_labelSaveAsDataset.AutoSize = true;
            this.m_labelSaveAsDataset.BackColor = Color.Transparent;
            this.m_labelSaveAsDataset.Location = new Point(17, 49);
            this.m_labelSaveAsDataset.Name = "m_labelSaveAsDataset";
            this.m_labelSaveAsDataset.Size = new Size(53, 12);
            this.m_labelSaveAsDataset.TabIndex = 2;
            this.m_labelSaveAsDataset.Text = "Dataset:";
            // 
            // m_labelSaveInDatasource
            // 
            this.m_labelSaveInDatasource.AutoSize = true;
            this.m_labelSaveInDatasource.BackColor = Color.Transparent;
            this.m_labelSaveInDatasource.Location = new Point(17, 24);
            this.m_labelSaveInDatasource.Name = "m_labelSaveInDatasource";
            this.m_labelSaveInDatasource.Size = new Size(71, 12);
            this.m_labelSaveInDatasource.TabIndex = 0;
            this.m_labelSaveInDatasource.Text = "Datasource:";
            // 
            // m_comboBoxSaveInDatasource
            // 
            this.m_comboBoxSaveInDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxSaveInDatasource.FormattingEnabled = true;
            this.m_comboBoxSaveInDatasource.Location = new Point(94, 21);
            this.m_comboBoxSaveInDatasource.Name = "m_comboBoxSaveInDatasource";
            this.m_comboBoxSaveInDatasource.Size = new Size(190, 20);
            this.m_comboBoxSaveInDatasource.TabIndex = 1;
            this.m_comboBoxSaveInDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxSaveInDatasource_SelectedIndexChanged);
            // 
            // SpatialQueryResultSettingControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_checkBoxSaveResult);
            this.Controls.Add(this.m_groupBoxSaveResult);
            this.Name = "SpatialQueryResultSettingControl";
            this.Size = new Size(290, 94);
            this.m_groupBoxSaveResult.ResumeLayout(false);
            this.m_groupBoxSaveResult.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
