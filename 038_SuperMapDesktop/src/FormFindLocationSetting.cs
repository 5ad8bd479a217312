/*
 * Lets the user edit the settings of a location-finding network analysis and write them back to
 * the instance passed in. At Load, the instance's stored parameters are copied into the controls.
 * After that, every change to a checkbox, text box or datasource re-runs CheckOkButotnEnable,
 * which enables OK only when every active input is valid. The OK handler then copies the control
 * values back onto the same instance, so the caller sees the changes through the object it passed
 * in. Both directions use the same encodings: a center count of 0 means least-center mode, and an
 * empty result name means that output is switched off.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Desktop.FormManager;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class FormFindLocationSetting : SuperMap.Desktop.UI.UIForm
    {

        //选址分析实例对象
        InstanceFindLocation m_netInstance = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="netInstance">待配置选址分析实例</param>
        internal FormFindLocationSetting(NetInstance netInstance)
        {
            InitializeComponent();

            // A NetInstance of any other type leaves this field null, and the Load-time reads of
            // it then throw and are caught and logged.
            m_netInstance = netInstance as InstanceFindLocation;

            // Filling the controls is deferred to Load so that it runs after InitializeComponent
            // has built them and just before the form is shown.
            this.Load += new EventHandler(FormFindLocationSetting_Load);
        }

        /// <summary>
        /// 初始化界面资源
        /// </summary>
        private void InitializeResources()
        {
            // 停靠窗口
            this.Text = NetworkAnalystResources.String_FindLocation_Setting;

            // groupbox
            this.m_groupBoxSetting.Text = NetworkAnalystResources.String_Parameters_Setting;

            // The designer's placeholder English captions are replaced with resource strings.
            this.m_labelCenterCount.Text = NetworkAnalystResources.String_Label_ExpectedSupplyCenterCount;
            this.m_checkBoxLeastMode.Text = NetworkAnalystResources.String_LeastCenterMode;
            this.m_checkBoxFromCenter.Text = NetworkAnalystResources.String_FromCenter;

            this.m_groupBoxResult.Text = NetworkAnalystResources.String_ResultSetting;
            // The datasource label and the OK/Cancel captions come from the general
            // Properties.Resources, not NetworkAnalystResources.
            this.m_labelOutputDatasource.Text = Properties.Resources.String_Label_Datasource;
            this.m_checkBoxSupplyResults.Text = NetworkAnalystResources.String_Label_SupplyResults;
            this.m_checkBoxDemandResults.Text = NetworkAnalystResources.String_Label_DemandResults;

            // button
            this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
        }

        /// <summary>
        /// 10-10-13
        /// 窗体加载要执行的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FormFindLocationSetting_Load(object sender, EventArgs e)
        {
            // Any exception during loading is reported to the application output, and the form
            // still opens with whatever state was reached.
            try
            {
                // 初始化资源
                InitializeResources();

                // 初始化数据控件
                this.m_textBoxCenterCount.ValueType = TextBoxNumeric.NumericType.Int;
                // With integer type and a minimum of 1, an entry of 0 or less puts the box in an
                // error state, which CheckOkButotnEnable treats as invalid. A count of 0 can reach
                // the parameter only through least-center mode.
                this.m_textBoxCenterCount.MinValue = 1;

                // The tooltip-style information text on the least-mode checkbox explains the mode.
                this.m_checkBoxLeastMode.InformationText = NetworkAnalystResources.String_FindLocationMode;

                // This must run after ValueType and MinValue are set, so the value it assigns is
                // checked against those rules.
                UpdateDataControls();

                // The handler ignores its arguments, so nulls are passed to force an OK-button
                // check once the datasource has been chosen.
                m_comboBoxOutputDatasource_SelectedIndexChanged(null, null);

                // 根据输入情况更新确定按钮的状态
                CheckOkButotnEnable();
            }
            catch (Exception e1)
            {
                Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 10-10-13
        /// 重绘数据控件
        /// </summary>
        private void UpdateDataControls()
        {
            // A failure here, for example no selected datasource when GetAvailableDatasetName is
            // called, skips every remaining step of the method.
            try
            {

                // 供给中心个数
                if (m_netInstance.Parameter.LocationAnalystParameter.ExpectedSupplyCenterCount == 0)
                {
                    // A stored count of 0 means least-center mode. The box shows 3 as a filler
                    // value and is disabled. For example, a stored 0 shows 3, greyed out, with
                    // least mode checked, and OK writes 0 back because the checkbox is still
                    // checked.
                    m_textBoxCenterCount.Value = 3;
                    m_textBoxCenterCount.Enabled = false;
                    m_checkBoxLeastMode.Checked = true;
                }
                else
                {
                    // A stored 5 shows 5 with least mode left at its designer default, unchecked,
                    // so OK writes the box's value back.
                    m_textBoxCenterCount.Value = m_netInstance.Parameter.LocationAnalystParameter.ExpectedSupplyCenterCount;
                }

                // 是否从中心选择
                this.m_checkBoxFromCenter.Checked = m_netInstance.Parameter.LocationAnalystParameter.IsFromCenter;

                // 输出Datasource设置
                if (m_netInstance.ResultDatasource != null)
                {
                    m_comboBoxOutputDatasource.SelectedDatasource = m_netInstance.ResultDatasource;
                }
                else
                {
                    // With no result datasource chosen yet, the network environment's target
                    // datasource is offered instead.
                    m_comboBoxOutputDatasource.SelectedDatasource = m_netInstance.NetLayer.NetEnvironment.TargetDatasource;
                }

                // 供给中心结果名称
                if (m_netInstance.SupplyReslutName.Equals(String.Empty))
                {
                    m_checkBoxSupplyResults.Checked = false;
                    // An empty stored name means this output is off. A non-clashing default name
                    // is still filled in, so checking the box later gives a usable name.
                    m_textBoxSupplyResults.Text = m_comboBoxOutputDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName("RetCenterDT");
                }
                else
                {
                    m_checkBoxSupplyResults.Checked = true;
                    // The stored name is passed through GetAvailableDatasetName, so the box can
                    // show a name that differs from the stored one if the stored name is not
                    // available in the selected datasource.
                    m_textBoxSupplyResults.Text = m_comboBoxOutputDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_netInstance.SupplyReslutName);
                }
                // Setting Checked to the value it already has does not raise CheckedChanged, so
                // the handler is called directly to sync the text box's Enabled state and the OK
                // button.
                m_checkBoxSupplyResults_CheckedChanged(null, null);

                // 需求结果名称
                if (m_netInstance.DemandResultName.Equals(String.Empty))
                {
                    m_checkBoxDemandResults.Checked = false;
                    m_textBoxDemandResults.Text = m_comboBoxOutputDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName("DemandDT");
                }
                else
                {
                    m_checkBoxDemandResults.Checked = true;
                    m_textBoxDemandResults.Text = m_comboBoxOutputDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(m_netInstance.DemandResultName);
                }
                // Same direct call as for the supply result, for the same reason.
                m_checkBoxDemandResults_CheckedChanged(null, null);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新Ok按钮是否可用
        /// </summary>
        private void CheckOkButotnEnable()
        {
            try
            {
                // Starts enabled, and each failed check below turns it off. Later checks are
                // skipped once one has failed.
                bool enable = true;
                // 供给点个数比例要合格
                if (this.m_textBoxCenterCount.CurrentErrorType != TextBoxNumeric.ErrorType.None)
                {
                    enable = false;
                }

                // 验证目标数据源和目标数据集名称
                if (enable && m_checkBoxSupplyResults.Checked)
                {
                    // The datasource and name are checked only when this output is selected, so an
                    // invalid name in a disabled box does not block OK.
                    if (this.m_comboBoxOutputDatasource.SelectedDatasource == null || this.m_textBoxSupplyResults.IsError)
                    {
                        enable = false;
                    }
                }

                // 验证目标数据源和目标数据集名称
                if (enable && m_checkBoxDemandResults.Checked)
                {
                    if (this.m_comboBoxOutputDatasource.SelectedDatasource == null || this.m_textBoxDemandResults.IsError)
                    {
                        enable = false;
                    }
                }

                // 确定按钮是否可用
                this.m_buttonOK.Enabled = enable;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 11-01-06
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // 供给中心个数

                if (!m_checkBoxLeastMode.Checked)
                {
                    // The box is integer-typed, so the conversion only changes the double to an
                    // int.
                    m_netInstance.Parameter.LocationAnalystParameter.ExpectedSupplyCenterCount = Convert.ToInt32(m_textBoxCenterCount.Value);
                }
                else
                {
                    // 0 is written as the least-center marker, matching the check in
                    // UpdateDataControls.
                    m_netInstance.Parameter.LocationAnalystParameter.ExpectedSupplyCenterCount = 0;
                }

                // 是否从中心选择
                m_netInstance.Parameter.LocationAnalystParameter.IsFromCenter = this.m_checkBoxFromCenter.Checked;

                // 输出数据源
                m_netInstance.ResultDatasource = this.m_comboBoxOutputDatasource.SelectedDatasource;

                // 输出供给中心图层名称
                if (m_checkBoxSupplyResults.Checked)
                {
                    m_netInstance.SupplyReslutName = m_textBoxSupplyResults.Text;
                }
                else
                {
                    // An empty string switches this output off. UpdateDataControls reads it back
                    // the same way.
                    m_netInstance.SupplyReslutName = string.Empty;
                }

                // 输出需求点图层名称
                if (m_checkBoxDemandResults.Checked)
                {
                    m_netInstance.DemandResultName = m_textBoxDemandResults.Text;
                }
                else
                {
                    // Same empty-string convention for the demand result.
                    m_netInstance.DemandResultName = string.Empty;
                }

                // 设置对话框结果
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception e1)
            {
                // Only the stack trace is logged, and any values assigned before the exception
                // stay on the instance.
                Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 11-01-06 选中供给中心复选框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxSupplyResults_CheckedChanged(object sender, EventArgs e)
        {
            try 
            {
                // Unchecking removes this name from validation, so the OK state has to be
                // recomputed.
                this.m_textBoxSupplyResults.Enabled = m_checkBoxSupplyResults.Checked;
                CheckOkButotnEnable();
            }
            catch(Exception ex) 
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 11-01-06
        /// 选中需求点复选框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxDemandResults_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the supply checkbox: Enabled follows Checked, then OK is re-evaluated.
                this.m_textBoxDemandResults.Enabled = m_checkBoxDemandResults.Checked;
                CheckOkButotnEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 11-01-09
        /// 选中目标数据源对应的comboBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxOutputDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The choice of datasource affects only OK validation here. The already-filled
                // dataset names are not regenerated for the new datasource.
                CheckOkButotnEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 11-01-06 
        /// 输入供给中心图层名称对应的文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxSupplyResults_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-validates on each keystroke, so OK turns off as soon as the name becomes
                // invalid.
                CheckOkButotnEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 11-01-06
        /// 输入需求点图层名称对应的文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxDemandResults_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same per-keystroke validation for the demand result name.
                CheckOkButotnEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 12-04-11
        /// 最优中心点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxLeastMode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only toggles the count box. OK is not re-checked here, and OK decides between 0
                // and the box's value from this checkbox's state.
                m_textBoxCenterCount.Enabled = !m_checkBoxLeastMode.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

    }
}
