/*
 * A dialog that lets the user pick a tabular turn dataset and map four of its fields, then writes
 * those choices into the active net layer's NetEnvironment when OK is clicked. On load it reads
 * the environment's default turn dataset and saved field names to preset the datasource, dataset
 * and field boxes. Choosing a datasource rebinds the dataset box, and choosing a dataset refills
 * the four field lists through InitializeFields. The checkbox drives SetControlEnabled, which
 * enables or disables all six selectors together. The NetForm passed to the constructor is the
 * only link to shared state: its ActiveNetLayer is read on load and written on OK.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    public partial class FormSetTurnTable : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Supplies ActiveNetLayer.NetEnvironment, which the Load handler reads and the OK handler
        /// writes.
        /// </summary>
        private NetForm m_netForm = null;

        internal FormSetTurnTable(NetForm netForm)
        {
            InitializeComponent();

            this.m_netForm = netForm;
        }

        private void m_checkBoxUsingTurnDataset_CheckedChanged(object sender, EventArgs e)
        {
            // Re-run on each toggle so the six selectors follow the checkbox.
            SetControlEnabled();
        }

        private void FormSetTurnTable_Load(object sender, EventArgs e)
        {
            this.Text = NetworkAnalystResources.String_SetTurnTable;
            this.m_checkBoxUsingTurnDataset.Text = NetworkAnalystResources.String_CheckBox_UsingTurnDataset;
            this.m_groupBoxAssignTurnTable.Text = NetworkAnalystResources.String_AssignTurnTable;
            this.m_labelDatasource.Text = Properties.Resources.String_Label_Datasource;
            this.m_labelDataset.Text = Properties.Resources.String_Label_Dataset;
            this.m_groupBoxAssignField.Text = NetworkAnalystResources.String_AssignField;
            this.m_labelStartEdgeField.Text = NetworkAnalystResources.String_StartEdgeField;
            this.m_labelEndEdgeField.Text = NetworkAnalystResources.String_EndEdgeField;
            this.m_labelNodeIDField.Text = NetworkAnalystResources.String_Label_NodeIDField;
            this.m_labelNodeCostField.Text = NetworkAnalystResources.String_NodeCostField;
            this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            // Limits the dataset box to the Tabular type before any datasource is bound to it.
            this.m_comboBoxDataset.DatasetTypes = new DatasetType[] { DatasetType.Tabular };
            NetEnvironment netEnvironment = this.m_netForm.ActiveNetLayer.NetEnvironment;
            m_comboBoxDataset.AutoSelectActiveDataset = true;
            // Binds the dataset box to whatever datasource is selected when the dialog opens; a
            // saved turn dataset below can replace this.
            m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
            if (netEnvironment.DefaultTurnDataset != null)
            {
                // The datasource is set before the dataset so that the dataset box is bound to the
                // datasource that owns the saved dataset.
                m_comboBoxDatasource.SelectedDatasource = this.m_netForm.ActiveNetLayer.NetEnvironment.DefaultTurnDataset.Datasource;
                // The dataset is selected first: its SelectedIndexChanged maps the fields with the
                // fixed default names, which the saved names then replace. Only
                // TurnWeightFields[0] is read, which requires at least one weight field to be set.
                m_comboBoxDataset.SelectedDataset = netEnvironment.DefaultTurnDataset;
                InitializeFields(netEnvironment.DefaultTurnDataset, netEnvironment.TurnFEdgeIDField, netEnvironment.TurnTEdgeIDField, netEnvironment.TurnNodeIDField, netEnvironment.TurnWeightFields[0]);
            }
            // Standard CheckBox behaviour raises CheckedChanged only when the value actually
            // changes, so SetControlEnabled is called explicitly next to handle an unchanged
            // value.
            this.m_checkBoxUsingTurnDataset.Checked = netEnvironment.IsUsingTurnDataset;
            SetControlEnabled();
            // Records a run of CreateTurnConditions each time the dialog opens.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CreateTurnConditions);
        }

        private void m_buttonCreateTurnTable_Click(object sender, EventArgs e)
        {
            FormCreateTurnTable formCreateTurnTable = new FormCreateTurnTable(this.m_netForm);
            if (formCreateTurnTable.ShowDialog() == DialogResult.OK)
            {
                this.m_comboBoxDatasource.SelectedDatasource = formCreateTurnTable.Datasource;
                this.m_comboBoxDataset.Datasource = formCreateTurnTable.Datasource;
                this.m_comboBoxDataset.SelectedDataset = formCreateTurnTable.TurnTable;
            }
        }

        private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
        {

            // A selection that is not a DatasetVector, or no selection at all, leaves the field
            // lists unchanged.
            DatasetVector dataset = m_comboBoxDataset.SelectedDataset as DatasetVector;
            if (dataset != null)
            {
                // These are the default names; because InitializeFields compares upper-cased
                // names, a field named fedgeid is still picked.
                InitializeFields(dataset, "FEDGEID", "TEDGEID", "NODEID", "TURNCOST");
            }

        }

        /// <summary>
        /// Fills the four field boxes with every field of turnTable in the same order, then selects
        /// in each box the field whose upper-cased name equals the given name. A box with no match
        /// stays at index 0, the first field. The tests form an else-if chain, so one field fills
        /// at most one role: if startEdge and endEdge name the same field, only the start box
        /// selects it. Example: fields SMID, FEDGEID, TEDGEID, NODEID, TURNCOST get indices 0 to 4,
        /// so the boxes select 1, 2, 3 and 4.
        /// </summary>
        private void InitializeFields(DatasetVector turnTable, string startEdge, string endEdge, string nodeID, string nodeCost)
        {
            int startIndex = 0;
            int endIndex = 0;
            int nodeIDIndex = 0;
            int nodeCostIndex = 0;
             // Clearing first makes the indices returned by Add match the field order from 0.
             this.m_comboBoxStartEdgeField.Items.Clear();
            this.m_comboBoxEndEdgeField.Items.Clear();
            this.m_comboBoxNodeIDDield.Items.Clear();
            this.m_comboBoxNodeCostField.Items.Clear();
            foreach (FieldInfo field in turnTable.FieldInfos)
            {
                int startIndexTemp = this.m_comboBoxStartEdgeField.Items.Add(field.Name);
                int endIndexTemp = this.m_comboBoxEndEdgeField.Items.Add(field.Name);
                int nodeIDIndexTemp = this.m_comboBoxNodeIDDield.Items.Add(field.Name);
                int nodeCostIndexTemp = this.m_comboBoxNodeCostField.Items.Add(field.Name);
                if (field.Name.ToUpper().Equals(startEdge.ToUpper()))
                {
                    startIndex = startIndexTemp;
                }
                else if (field.Name.ToUpper().Equals(endEdge.ToUpper()))
                {
                    endIndex = endIndexTemp;
                }
                else if (field.Name.ToUpper().Equals(nodeID.ToUpper()))
                {
                    nodeIDIndex = nodeIDIndexTemp;
                }
                else if (field.Name.ToUpper().Equals(nodeCost.ToUpper()))
                {
                    nodeCostIndex = nodeCostIndexTemp;
                }
            }
            this.m_comboBoxStartEdgeField.SelectedIndex = startIndex;
            this.m_comboBoxEndEdgeField.SelectedIndex = endIndex;
            this.m_comboBoxNodeIDDield.SelectedIndex = nodeIDIndex;
            this.m_comboBoxNodeCostField.SelectedIndex = nodeCostIndex;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Each path after this ends in FunctionSuccess, FunctionFailed or an exception
                // sent to Output.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CreateTurnConditions);
                // With no dataset selected nothing is written, yet the dialog still closes as OK
                // because the button's DialogResult is set in the designer.
                if (m_comboBoxDataset.SelectedDataset != null)
                {
                    // Names come from each box's Text, which is the selected field name.
                    this.m_netForm.ActiveNetLayer.NetEnvironment.TurnFEdgeIDField = this.m_comboBoxStartEdgeField.Text;
                    this.m_netForm.ActiveNetLayer.NetEnvironment.TurnTEdgeIDField = this.m_comboBoxEndEdgeField.Text;
                    this.m_netForm.ActiveNetLayer.NetEnvironment.TurnNodeIDField = this.m_comboBoxNodeIDDield.Text;
                    // Only the one cost field is stored, matching the single weight field that the
                    // Load handler reads back.
                    this.m_netForm.ActiveNetLayer.NetEnvironment.TurnWeightFields = new string[] { this.m_comboBoxNodeCostField.Text };
                    this.m_netForm.ActiveNetLayer.NetEnvironment.IsUsingTurnDataset = this.m_checkBoxUsingTurnDataset.Checked;
                    // The default is saved even when the checkbox is off, so the next Load can
                    // restore it; TurnDataset is set only while turn data is in use.
                    this.m_netForm.ActiveNetLayer.NetEnvironment.DefaultTurnDataset = m_comboBoxDataset.SelectedDataset as DatasetVector;
                    if (m_netForm.ActiveNetLayer.NetEnvironment.IsUsingTurnDataset)
                    {
                        m_netForm.ActiveNetLayer.NetEnvironment.TurnDataset = m_comboBoxDataset.SelectedDataset as DatasetVector;
                    }
                    else
                    {
                        m_netForm.ActiveNetLayer.NetEnvironment.TurnDataset = null;
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CreateTurnConditions);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.CreateTurnConditions);
                }
            }
            catch (Exception error)
            {
                // Exceptions are written to the application output rather than leaving the click
                // handler.
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, FunctionID.CreateTurnConditions);
            }
        }

        /// <summary>
        /// Rebinds the dataset box to the new datasource. When no dataset ends up selected, or no
        /// datasource is selected, the four field lists are cleared so they don't show fields from
        /// the previous table.
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxDatasource.SelectedDatasource != null)
            {
                m_comboBoxDataset.AutoSelectActiveDataset = true;
                m_comboBoxDataset.Datasource = m_comboBoxDatasource.SelectedDatasource;
                if (this.m_comboBoxDataset.SelectedDataset == null)
                {
                    this.m_comboBoxStartEdgeField.Items.Clear();
                    this.m_comboBoxEndEdgeField.Items.Clear();
                    this.m_comboBoxNodeIDDield.Items.Clear();
                    this.m_comboBoxNodeCostField.Items.Clear();
                }
            }
            else
            {
                this.m_comboBoxStartEdgeField.Items.Clear();
                this.m_comboBoxEndEdgeField.Items.Clear();
                this.m_comboBoxNodeIDDield.Items.Clear();
                this.m_comboBoxNodeCostField.Items.Clear();
            }
        }

        /// <summary>
        /// Only the checkbox gates the six selectors; OK and Cancel stay enabled, so the user can
        /// save the turn settings as unused.
        /// </summary>
        private void SetControlEnabled()
        {
            bool enabled = this.m_checkBoxUsingTurnDataset.Checked;
            this.m_comboBoxDatasource.Enabled = enabled;
            this.m_comboBoxDataset.Enabled = enabled;
            this.m_comboBoxStartEdgeField.Enabled = enabled;
            this.m_comboBoxEndEdgeField.Enabled = enabled;
            this.m_comboBoxNodeIDDield.Enabled = enabled;
            this.m_comboBoxNodeCostField.Enabled = enabled;

        }
    }
}
