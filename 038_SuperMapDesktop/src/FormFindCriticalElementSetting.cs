/*
 * Edits the critical-element analysis settings held by a NetInstance: which result types to find
 * (nodes, edges) and the trace direction. On Load the direction list is filled with three
 * TraceDirection items, texts are localized, the instance's current parameter is copied into the
 * controls, and the OK state is computed. Check box changes recompute whether OK is enabled. OK
 * writes the controls back into the same parameter object and closes with DialogResult.OK, while
 * Cancel closes through the form's CancelButton without writing anything.
 */
using System;
using System.Windows.Forms;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Desktop.UI.Controls;

namespace SuperMap.Desktop
{
    internal partial class FormFindCriticalElementSetting : SuperMap.Desktop.UI.UIForm
    {
        #region 字段
        /// <summary>
        /// Read on Load and written on OK through its Parameter.CriticalElementAnalystParameter.
        /// </summary>
        private NetInstance m_instance = null;
        #endregion

        #region 属性
        internal NetInstance Instance
        {
            get { return m_instance; }
            set { m_instance = value; }
        }
        #endregion

        #region 方法
        internal FormFindCriticalElementSetting(NetInstance instance)
        {
            InitializeComponent();
            m_instance = instance;
            this.Load += new EventHandler(FormFindConnectedElementSetting_Load);

            RegisterEvents();
        }

        private void FormFindConnectedElementSetting_Load(object sender, EventArgs e)
        {
            // Items must exist before InitializeParameter, because SetDirectionType searches them
            // to select the stored direction.
            this.m_comboBoxDirection.Items.Add(new ComboBoxItem(TraceDirection.FT, NetworkAnalystResources.String_FindDirection_FT));
            this.m_comboBoxDirection.Items.Add(new ComboBoxItem(TraceDirection.TF, NetworkAnalystResources.String_FindDirection_TF));
            this.m_comboBoxDirection.Items.Add(new ComboBoxItem(TraceDirection.TwoWay, NetworkAnalystResources.String_FindDirection_TwoWay));
            InitializeResources();
            InitializeParameter(m_instance.Parameter.CriticalElementAnalystParameter);
            // Setting the check boxes during InitializeParameter fires their handlers, possibly
            // before a direction is selected, so this final call sets OK from the complete state.
            SetButtonOKEnabled();
        }

        private void m_checkBoxPoint_CheckedChanged(object sender, EventArgs e)
        {
            SetButtonOKEnabled();
        }

        private void m_checkBoxLine_CheckedChanged(object sender, EventArgs e)
        {
            SetButtonOKEnabled();
        }

        private void m_textBoxTimes_TextChanged(object sender, EventArgs e)
        {
            SetButtonOKEnabled();
        }

        private void InitializeResources()
        {
            string settingString = SuperMap.Desktop.Properties.Resources.String_GroupBox_Setting;
            this.Text = NetworkAnalystResources.String_FindCriticalElement + settingString;
            m_groupBoxType.Text = NetworkAnalystResources.String_GroupBox_ResultType;
            m_groupBoxSetting.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_Setting;
            m_checkBoxPoint.Text = NetworkAnalystResources.String_CriticalNode;
            m_checkBoxLine.Text = NetworkAnalystResources.String_CriticalEdge;
            m_labelDirection.Text = NetworkAnalystResources.String_Label_FindDirection;
            m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
        }

        private void InitializeParameter(CriticalElementAnalystParameter parameter)
        {
            // With a null parameter the designer defaults stay (both boxes checked) and no
            // direction is selected, so OK stays disabled.
            if (parameter != null)
            {
                m_checkBoxPoint.Checked = parameter.IsFindCriticalNodes;
                m_checkBoxLine.Checked = parameter.IsFindCriticalEdges;
                this.SetDirectionType(parameter.Direction);

            }
        }

        /// <summary>
        /// Selects the first item whose Data equals the direction. If none matches, the selection
        /// is left as it was, which is -1 on first load.
        /// </summary>
        private void SetDirectionType(TraceDirection direction)
        {
            for (int i = 0; i < m_comboBoxDirection.Items.Count; i++)
            {
                Object directionItem = m_comboBoxDirection.Items[i];
                if ((TraceDirection)(directionItem as ComboBoxItem).Data == direction)
                {
                    this.m_comboBoxDirection.SelectedIndex = i;
                    break;
                }
            }
        }

        private void RegisterEvents()
        {
            this.m_checkBoxPoint.CheckedChanged += new EventHandler(m_checkBoxPoint_CheckedChanged);
            this.m_checkBoxLine.CheckedChanged += new EventHandler(m_checkBoxLine_CheckedChanged);
            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
        }

        /// <summary>
        /// Changes the existing parameter object in place, so the caller sees the new values
        /// through the instance. The cast on SelectedItem relies on OK being enabled only while a
        /// direction is selected.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            if (m_instance != null && m_instance.Parameter.CriticalElementAnalystParameter != null)
            {
                CriticalElementAnalystParameter parameter = m_instance.Parameter.CriticalElementAnalystParameter;
                parameter.Direction = (TraceDirection)(m_comboBoxDirection.SelectedItem as ComboBoxItem).Data;
                parameter.IsFindCriticalEdges = m_checkBoxLine.Checked;
                parameter.IsFindCriticalNodes = m_checkBoxPoint.Checked;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// For example, both boxes unchecked disables OK, and Point checked with FT selected (index
        /// 0) enables it. The direction group box is hidden by the designer, so an unmatched
        /// direction leaves OK disabled with no visible way to pick one.
        /// </summary>
        private void SetButtonOKEnabled()
        {
            bool enabled = false;
            if (m_checkBoxPoint.Checked || m_checkBoxLine.Checked)
            {
                if (m_comboBoxDirection.SelectedIndex >= 0)
                {
                    enabled = true;
                }
            }
            m_buttonOK.Enabled = enabled;
        }
        #endregion

    }
}
