/*
 * Dialog that edits a 3D pipe analysis instance's parameters: three check boxes map to
 * PipeAnalystType flags and a combo lists candidate valve fields. On load it applies localized
 * text, reads the instance's AnalystType bits into the boxes and fills the combo from the
 * network's child dataset, then hooks CheckedChanged so later toggles re-evaluate the OK button.
 * On OK the checked flags are OR-ed into AnalystType and the combo text becomes IsValveField; the
 * form then closes with DialogResult.OK even if saving threw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 管线分析参数设置窗口
    /// </summary>
    public partial class _FormPipeAnalystSetting : SuperMap.Desktop.UI.UIForm
    {
        #region 字段

        // 三维网络分析实例对象
        private Instance3DPipeAnalyst m_instance;
        /// <summary>
        /// Initialize lists only those dataset fields whose type is in this list.
        /// </summary>
        private List<FieldType> m_valveFieldTypes;
        /// <summary>
        /// Initialize, the OK handler and SetButtonEnabled all walk this list, so a new analysis
        /// box must be added here too.
        /// </summary>
        private List<CheckBox> m_checkBoxes;
        #endregion

        #region 方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="ActiveInstance">三维网络分析实例对象</param>
        internal _FormPipeAnalystSetting(NetInstance3D ActiveInstance)
        {
            InitializeComponent();

            this.m_checkBoxes = new List<CheckBox>() { this.m_checkBoxFindCriticalValve, this.m_checkBoxTraceDownFromStop, this.m_checkBoxTraceDownFromValve };

            m_valveFieldTypes = NetworkAnalystHelper.ValveFieldTypes;
            // The as cast yields null when the instance is not a pipe analyst; Initialize then
            // leaves every box unchecked and the combo empty, and the OK handler saves nothing.
            this.m_instance = ActiveInstance as Instance3DPipeAnalyst;
            this.Load += new EventHandler(_FormPipeAnalystSetting_Load);
        }

        private void _FormPipeAnalystSetting_Load(object sender, EventArgs e)
        {
            InitializeResource();
            this.Initialize(this.m_instance);

            // CheckedChanged is hooked only after Initialize has set the boxes, so those initial
            // checks do not run SetButtonEnabled.
            for (int i = 0; i < m_checkBoxes.Count; i++)
            {
                this.m_checkBoxes[i].CheckedChanged += new EventHandler(_FormPipeAnalystSetting_CheckedChanged);
            }
        }

        /// <summary>
        /// 初始化窗口
        /// </summary>
        /// <param name="instance">三维网络分析实例对象</param>
        private void Initialize(Instance3DPipeAnalyst instance)
        {
            this.m_checkBoxFindCriticalValve.Tag = PipeAnalystType.FindCriticalFacility;
            this.m_checkBoxTraceDownFromStop.Tag = PipeAnalystType.TraceDownFromEdge;
            this.m_checkBoxTraceDownFromValve.Tag = PipeAnalystType.TraceDownFromNode;

            PipeAnalystType tag = PipeAnalystType.FindCriticalFacility;
            for (int i = 0; i < m_checkBoxes.Count; i++)
            {
                tag = (PipeAnalystType)m_checkBoxes[i].Tag;
                // A box is checked when every bit of its tag is present in AnalystType; for
                // example FindCriticalFacility | TraceDownFromNode checks the first and third
                // boxes.
                if (instance != null && (tag & instance.Parameter.AnalystType) == tag)
                {
                    this.m_checkBoxes[i].Checked = true;
                }
                else
                {
                    this.m_checkBoxes[i].Checked = false;
                }
            }

            if (instance != null)
            {
                DatasetVector dt = instance.NetLayer.NetEnvironment.NetDataset.ChildDataset;

                for (int j = 0; j < dt.FieldCount; j++)
                {
                    if (this.m_valveFieldTypes.Contains(dt.FieldInfos[j].Type))
                    {
                        m_comboBoxIsValve.Items.Add(dt.FieldInfos[j].Name);
                    }
                }

                if (m_comboBoxIsValve.Items.Count > 0)
                {
                    // IndexOf returns -1 when the saved IsValveField is not listed, and Math.Max
                    // turns that into 0; e.g. items [A, B] with saved field C selects A.
                    this.m_comboBoxIsValve.SelectedIndex = Math.Max(m_comboBoxIsValve.Items.IndexOf(instance.Parameter.IsValveField), 0);
                }
            }
        }

        /// <summary>
        /// 初始化语言资源
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                this.Text = NetworkAnalystResources.String_PipeAnalyst_Setting;
                m_groupBoxSetting.Text = NetworkAnalystResources.String_Parameters_Setting;
                this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
                m_labelValveID.Text = NetworkAnalystResources.String_Label_ValveIDField;
                m_labelAnalystType.Text = NetworkAnalystResources.String_Label_AnalystType;
                m_checkBoxFindCriticalValve.Text = NetworkAnalystResources.String_PipeAnalystType_FindCriticalFacility;
                m_checkBoxTraceDownFromStop.Text = NetworkAnalystResources.String_PipeAnalystType_TraceDownFromEdge;
                m_checkBoxTraceDownFromValve.Text = NetworkAnalystResources.String_PipeAnalystType_TraceDownFromNode;
            }
            catch (Exception ex)
            {
                // A failure while reading resource strings is only logged; texts not yet set keep
                // their designer defaults.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }

        private void _FormPipeAnalystSetting_CheckedChanged(object sender, EventArgs e)
        {
            SetButtonEnabled();
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_instance != null)
                {
                    PipeAnalystType type = PipeAnalystType.FindCriticalFacility;
                    bool isExistChecked = false;
                    for (int i = 0; i < this.m_checkBoxes.Count; i++)
                    {
                        if (m_checkBoxes[i].Checked == true)
                        {
                            // The first checked tag seeds the result; the loop below ORs in every
                            // checked tag, including this one again, which leaves it unchanged.
                            type = (PipeAnalystType)m_checkBoxes[i].Tag;
                            isExistChecked = true;
                            break;
                        }
                    }

                    // With no box checked, AnalystType keeps its previous value.
                    if (isExistChecked)
                    {
                        PipeAnalystType tempType = type;
                        for (int i = 0; i < this.m_checkBoxes.Count; i++)
                        {
                            if (m_checkBoxes[i].Checked)
                            {
                                tempType |= (PipeAnalystType)m_checkBoxes[i].Tag;
                            }
                        }

                        m_instance.Parameter.AnalystType = tempType;
                    }
                    m_instance.Parameter.IsValveField = this.m_comboBoxIsValve.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
            finally
            {
                // The OK button has no DialogResult in the designer, so setting it here closes the
                // modal form, and being in finally it does so even after a logged exception.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The Cancel button also carries DialogResult.Cancel and is the form's CancelButton,
            // so Escape closes the form the same way.
            this.Close();
        }

        private void _FormTraceSingle_Load(object sender, EventArgs e)
        {
            // Hooked from the designer; it applies the same localized text as the other Load
            // handler.
            this.InitializeResource();
        }

        /// <summary>
        /// 设置OK按钮是否可用
        /// </summary>
        private void SetButtonEnabled()
        {
            // OK is enabled only when the combo shows a field and at least one analysis box is
            // checked.
            bool enabled = !string.IsNullOrEmpty(this.m_comboBoxIsValve.Text);
            if (enabled)
            {
                enabled = false;
                for (int i = 0; i < this.m_checkBoxes.Count; i++)
                {
                    if (m_checkBoxes[i].Checked)
                    {
                        enabled = true;
                        break;
                    }
                }
            }
            this.m_buttonOK.Enabled = enabled;
        }
        #endregion
    }
}
