/*
 * Lists the workspace's datasources in a dialog so the user can pick a source and a target for a
 * diff package. The constructor sets up the controls and loads localized texts. On Load,
 * FillComboBoxes lists the connected datasources and selects the one preset through
 * SourceDatasource. Only after that are the change handlers attached. Later picks in the source
 * combo are written back to m_sourceDataSource, and the duplicates combo is refilled.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public partial class _FormExportDifferentPackage : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Callers should set SourceDatasource after construction and before the form loads,
        /// because the reset below clears it and the Load handler reads it.
        /// </summary>
        public _FormExportDifferentPackage()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the resource strings replace the placeholder texts
            // set by the designer.
            InitializeResources();
            m_sourceDataSource = null;
            this.Load += new EventHandler(_FormExportDifferentPackage_Load);
        }

        private void InitializeResources()
        {
            //label
            this.m_labelDiffDatasource.Text = SuperMap.Desktop.Properties.AssistanceResources.String_labelDiffDatasource;
            this.m_labelDuplicates.Text = SuperMap.Desktop.Properties.AssistanceResources.String_labelDuplicates;

            //GroupBox
            this.m_groupBoxSourceData.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_SourceData;
            this.m_groupBoxTargetData.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_TargetData;

            this.m_labelTargetDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_TargetDatasource;
            this.m_labelDiffPackageName.Text = SuperMap.Desktop.Properties.AssistanceResources.String_labelDiffPackageName;

            this.m_checkBoxIsClose.Text = SuperMap.Desktop.Properties.AssistanceResources.String_isClose;

            this.m_buttonExportDiffPackage.Text = SuperMap.Desktop.Properties.AssistanceResources.String_ExportDiffPackage;

            // 标题
            this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_ExportDiffPackage;
        }

        void _FormExportDifferentPackage_Load(object sender, EventArgs e)
        {
            FillComboBoxes();
            // These are attached after the fill, so the initial selection does not fire the
            // handler or overwrite m_sourceDataSource.
            this.m_comboBoxDiffDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxDiffDatasource_SelectedIndexChanged);
            this.m_textBoxTargetDataset.TextChanged += new EventHandler(m_textBoxTargetDataset_TextChanged);
        }

        void m_textBoxTargetDataset_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 填充更新的数据集
        /// </summary>
        private void FillComboBoxes()
        {
            try
            {
                // With zero datasources nothing is cleared or selected, and both combos stay as
                // the designer left them.
                int count = Application.ActiveApplication.Workspace.Datasources.Count;
                if (count > 0)
                {
                    this.m_comboBoxDiffDatasource.Items.Clear();

                    for (int index = 0; index < count; index++)
                    {
                        Datasource datasource = Application.ActiveApplication.Workspace.Datasources[index];
                        // Datasources that are not connected appear in neither list.
                        if (datasource.IsConnected)
                        {
                            // The same item instance is added to both combos, so one entry
                            // represents the datasource in each list.
                            ComboBoxItem item = new ComboBoxItem(datasource, datasource.Alias);
                            if (item != null)
                            {
                                //源数据集包含所有可用数据集
                                this.m_comboBoxDiffDatasource.Items.Add(item);

                                //增量包目标数据集只能选择可写的数据集。
                                if (!datasource.IsReadOnly)
                                {
                                    // Read-only datasources are left out of the target list. If
                                    // none is writable, the target combo stays empty.
                                    this.m_comboBoxTaragetDatasource.Items.Add(item);
                                    // Keeps the first writable entry selected as the default
                                    // target.
                                    this.m_comboBoxTaragetDatasource.SelectedIndex = 0;
                                }
                            }
                        }
                    }

                    //初始化显示信息表中的数据集
                    if (SourceDatasource != null)
                    {
                        // FindString matches item text by prefix, so the preset datasource is
                        // looked up by its alias, as shown in the list.
                        int sourceIndex = m_comboBoxDiffDatasource.FindString(SourceDatasource.Alias);
                        if (sourceIndex > -1)
                        {
                            this.m_comboBoxDiffDatasource.SelectedIndex = sourceIndex;
                        }
                        else
                        {
                            // Falls back to the first listed datasource when the preset alias is
                            // not in the list.
                            this.m_comboBoxDiffDatasource.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        this.m_comboBoxDiffDatasource.SelectedIndex = 0;
                    }

                    // The duplicates combo is filled from whichever datasource ended up selected.
                    Datasource currentDatasource = this.m_comboBoxDiffDatasource.SelectedDatasource;
                    FillComboBoxDuplciates(currentDatasource);
                }
            }
            catch (Exception exception)
            {
                // Only the stack trace reaches the output window, and the dialog stays open with
                // whatever was filled so far.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充重复记录集
        /// </summary>
        /// <param name="currentDatasource"></param>
        private void FillComboBoxDuplciates(Datasource currentDatasource)
        {
            // Only clears the list; nothing from currentDatasource is added.
            this.m_comboBoxDuplcates.Items.Clear();
        }

        void m_comboBoxDiffDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            Datasource datasource = this.m_comboBoxDiffDatasource.SelectedDatasource;
            // Re-selecting the same datasource does nothing. A different one becomes the source
            // and triggers a refill.
            if (!object.ReferenceEquals(this.m_sourceDataSource, datasource))
            {
                this.m_sourceDataSource = datasource;

                FillComboBoxDuplciates(datasource);                
            }
        }

        private void m_buttonExportDiffPackage_Click(object sender, EventArgs e)
        {
            
        }
    }
}
