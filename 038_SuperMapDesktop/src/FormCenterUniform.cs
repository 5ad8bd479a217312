/*
 * Implements a small dialog where the user may override a maximum weight and a supply center type,
 * each gated by its own check box. Callers read isMaxWeightChanged and isCenterTypeChanged to
 * learn which values the user opted into, then read MaxWeight and CenterType. On Load the form
 * applies localized text, fills the combo box with the two center types, sets defaults of 1000 and
 * optional center, disables both inputs, and only then hooks the check box handlers so each box
 * enables its input. Exceptions are written to the application output as stack traces instead of
 * being thrown.
 */
using System;
using System.Windows.Forms;
using SuperMap.Analyst.NetworkAnalyst;

namespace SuperMap.Desktop
{
    internal partial class FormCenterUniform : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Reports only whether the check box is ticked, not whether the weight differs from its
        /// default.
        /// </summary>
        public bool isMaxWeightChanged 
        {
            get 
            {
                return this.m_checkBoxMaxWeight.Checked;
            }      
        }
        
        public bool isCenterTypeChanged
        {
            get
            {
                return this.m_checkBoxCenterType.Checked;
            }        
        }

        public double MaxWeight
        {
            get 
            {
                double maxWeight = 0.0;
                // With the defaults set in Load, this returns 1000 until the user edits the box.
                maxWeight = Convert.ToDouble(this.m_textBoxMaxWeight.Value);
                return maxWeight;
            }
            set 
            {
                this.m_textBoxMaxWeight.Value = value;
            }

        }

        public SupplyCenterType CenterType
        {
            get 
            {
                // Reads the enum back from the Data of the selected ComboBoxItem, so it relies on
                // Load having filled the list with items whose Data is a SupplyCenterType.
                return (SupplyCenterType)((this.m_comboBoxCenterType.SelectedItem as SuperMap.Desktop.UI.ComboBoxItem).Data);
            }
            set 
            {
                // Selection works by matching item Data, so a type with no matching item leaves
                // the current selection as it was.
                SelectCenterType(value);
            }

        }

        public FormCenterUniform()
        {
           
            InitializeComponent();
            // Items and defaults are set in the Load handler, so values assigned before the form
            // is shown are replaced by the defaults there.
            this.Load += new EventHandler(FormCenterUniform_Load);
        }

        void FormCenterUniform_Load(object sender, EventArgs e)
        {
            try
            {
                this.InitializeResources();
                this.CenterToParent();

                // Clearing first keeps the list at exactly two entries if Load runs again.
                this.m_comboBoxCenterType.Items.Clear();
                //将SupplyCenterType可以作区域设计中心点设施的类型加入ComboBox
                SuperMap.Desktop.UI.ComboBoxItem item = new SuperMap.Desktop.UI.ComboBoxItem(SupplyCenterType.FIXEDCENTER, GetSupplyCenterTypeName(SupplyCenterType.FIXEDCENTER));
                this.m_comboBoxCenterType.Items.Add(item);
                item = new SuperMap.Desktop.UI.ComboBoxItem(SupplyCenterType.OPTIONALCENTER, GetSupplyCenterTypeName(SupplyCenterType.OPTIONALCENTER));
                this.m_comboBoxCenterType.Items.Add(item);
                //初始化
                MaxWeight = 1000;
                // The fixed center was added at index 0 and the optional one at index 1, so this
                // selects index 1.
                CenterType = SupplyCenterType.OPTIONALCENTER;

                // The check boxes start unticked, so both inputs start disabled to match them.
                this.m_textBoxMaxWeight.Enabled = false;
                this.m_comboBoxCenterType.Enabled = false;

                // Attaching the handlers after the defaults are set means only later user toggles
                // drive each input's Enabled state.
                this.m_checkBoxMaxWeight.CheckedChanged += new EventHandler(m_checkBoxMaxWeight_CheckedChanged);
                this.m_checkBoxCenterType.CheckedChanged += new EventHandler(m_checkBoxCenterType_CheckedChanged);
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, and the form still opens with whatever setup
                // finished before the failure.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeResources()
        {
            try
            {
                this.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Advanced;
                this.m_checkBoxMaxWeight.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Label_CenterManager_MaxWeight;
                this.m_checkBoxCenterType.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Label_CenterManager_CenterType;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult closes the modal dialog; Cancel closes it through the
                // DialogResult assigned in the designer.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            } 
        }

        private void m_checkBoxMaxWeight_CheckedChanged(object sender, EventArgs e)
        {
            try 
            {
                this.m_textBoxMaxWeight.Enabled = this.m_checkBoxMaxWeight.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            } 
        }

        private void m_checkBoxCenterType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_comboBoxCenterType.Enabled = this.m_checkBoxCenterType.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            } 
        }

        /// <summary>
        /// 根据类型选择 ComboBox里面内容
        /// </summary>
        private void SelectCenterType(SupplyCenterType type)
        {
            try
            {
                foreach (SuperMap.Desktop.UI.ComboBoxItem item in this.m_comboBoxCenterType.Items)
                {
                    // Each item's Data is cast back to the enum, and the first match becomes the
                    // selection.
                    if ((SupplyCenterType)item.Data == type)
                    {
                        this.m_comboBoxCenterType.SelectedItem = item;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            } 
        }

        /// <summary>
        /// 通过类型名称返回类型值
        /// </summary>
        private SupplyCenterType GetSupplyCenterTypeByName(string name)
        {
            // Any name other than the fixed center resource string maps to optional center; a null
            // name throws inside the try, is logged, and also yields optional center.
            SupplyCenterType type = SupplyCenterType.OPTIONALCENTER;
            try
            {
                if (name.Equals(SuperMap.Desktop.Properties.NetworkAnalystResources.String_SupplyCenterType_FixedCenter))
                {
                    type = SupplyCenterType.FIXEDCENTER;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return type;
        }

        /// <summary>
        /// 通过类型值返回类型名称
        /// </summary>
        private string GetSupplyCenterTypeName(SupplyCenterType type)
        {
            // Starting from the optional center name means every type other than FIXEDCENTER is
            // shown with that name.
            string name = SuperMap.Desktop.Properties.NetworkAnalystResources.String_SupplyCenterType_OptionalCenter;
            try
            {
                if (type == SupplyCenterType.FIXEDCENTER)
                {
                    name = SuperMap.Desktop.Properties.NetworkAnalystResources.String_SupplyCenterType_FixedCenter;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return name;
        }
    }
}
