/*
 * Edits a network instance's closest-facility search settings (search direction, number of service
 * stops, radius) along with result-output options handled by a ResultOutputSetting control. On
 * load it localizes the captions and copies the instance's Parameter values into the controls, and
 * clicking OK writes them back. Two handlers toggle the OK button, and m_isOutputError keeps the
 * output control's last error state so the stop-count handler can combine both checks.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public partial class FormFindClosestFacilitySetting : UIForm
    {
        private NetInstance m_netInstance;
        /// <summary>
        /// Last IsError reported by m_resultOutputSetting, read by the stop-count TextChanged
        /// handler.
        /// </summary>
        private bool m_isOutputError;

        internal FormFindClosestFacilitySetting(NetInstance netInstance)
        {
            InitializeComponent();
            this.m_netInstance = netInstance;
        }

        private void FormFindClosestFacilitySetting_Load(object sender, EventArgs e)
        {
            if (m_netInstance != null)
            {
                this.Text = m_netInstance.Name + SuperMap.Desktop.Properties.Resources.String_GroupBox_Setting;
            }
            this.m_groupBoxResultSetting.Text = NetworkAnalystResources.String_ResultSetting;
            this.m_groupBoxFindSetting.Text = NetworkAnalystResources.String_FindSetting;
            this.m_labelFindDirection.Text = NetworkAnalystResources.String_Direction;
            this.m_labelFindRadius.Text = NetworkAnalystResources.String_Radius;
            this.m_labelFindServiceStopCount.Text = NetworkAnalystResources.String_ServiceCount;
            // Items are replaced by index, so index 0 must stay event-to-service, which OK maps to
            // IsFromEvent = true.
            this.m_comboBoxFindDirection.Items[0] = NetworkAnalystResources.String_EeventToService;
            this.m_comboBoxFindDirection.Items[1] = NetworkAnalystResources.String_ServiceToEevent;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_textBoxFindRadius.Information = NetworkAnalystResources.String_Radius_Information;


            this.m_resultOutputSetting.HideStopStatisticsInfo();
            this.m_resultOutputSetting.InitializeParameter(this.m_netInstance);

            // Selection 0 means searching from the event stop, 1 from the service stops.
            if (m_netInstance.Parameter.IsFromEvent)
            {
                this.m_comboBoxFindDirection.SelectedIndex = 0;
            }
            else
            {
                this.m_comboBoxFindDirection.SelectedIndex = 1;
            }

            this.m_textBoxFindServiceStopCount.Value = m_netInstance.Parameter.FacilityCount;
            // Subscribed after InitializeParameter, so changes made while that call fills the
            // control don't reach the handler.
            this.m_resultOutputSetting.SomeValueChanged += new ResultOutputSetting.SomeValueChangedHandler(m_resultOutputSetting_SomeValueChanged);
            this.m_textBoxFindRadius.Value = m_netInstance.Parameter.MaxWeight;

            
        }

        /// <summary>
        /// Disables OK whenever the output settings report an error; it does not look at the
        /// stop-count box.
        /// </summary>
        void m_resultOutputSetting_SomeValueChanged(object sender, ResultOutputSetting.SomeValueChangedEventArgs e)
        {
            this.m_isOutputError = e.IsError;
            this.m_buttonOK.Enabled = !e.IsError;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.m_resultOutputSetting.SaveParameter(this.m_netInstance);
            // If nothing is selected (index -1), IsFromEvent keeps its previous value.
            if (this.m_comboBoxFindDirection.SelectedIndex == 0)
            {
                this.m_netInstance.Parameter.IsFromEvent = true;
            }
            else if (this.m_comboBoxFindDirection.SelectedIndex == 1)
            {
                this.m_netInstance.Parameter.IsFromEvent = false;
            }

            // The box is an Integer type bounded from 1 to int.MaxValue, so the cast keeps the
            // whole value, e.g. 3.0 becomes 3.
            m_netInstance.Parameter.FacilityCount = (int)m_textBoxFindServiceStopCount.Value;
            m_netInstance.Parameter.MaxWeight = m_textBoxFindRadius.Value;
        }

        private void m_textBoxFindServiceStopCount_TextChanged(object sender, EventArgs e)
        {
            // OK is enabled only when the stop count has no input error and the output settings
            // last reported none.
            if (m_textBoxFindServiceStopCount.CurrentErrorType == TextBoxNumeric.ErrorType.NoError && !this.m_isOutputError)
            {
                this.m_buttonOK.Enabled = true;
            }
            else
            {
                this.m_buttonOK.Enabled = false;
            }
        }

    }
}
