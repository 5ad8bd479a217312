/*
 * Dialog that edits the shared QueryGridValueParameter settings: whether grid values are
 * displayed, whether slope and aspect values are displayed, and the z factor. The constructor and
 * the Load handler copy the shared values into the controls. OK copies the controls back to the
 * shared instance, and Cancel closes the dialog without writing anything. The z-factor box is
 * enabled only while the slope/aspect check box is checked, and OK is disabled while the box
 * reports an input error.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 设置QueryGrid查询脚本参数窗口
    /// </summary>
    public partial class _FormQueryGridSetParameter : SuperMap.Desktop.UI.UIForm
    {
        public _FormQueryGridSetParameter()
        {
            InitializeComponent();
            InitialiResources();
            // The value of 1 set here is overwritten by the stored ZFactor when the form loads.
            m_textBoxNumericZfactor.Value = 1;
            m_checkBoxGridValue.Checked = QueryGridValueParameter.CurrentQueryGridValueParameter.IsGridValueDisplay;
            m_checkBoxslopAspectValue.Checked = QueryGridValueParameter.CurrentQueryGridValueParameter.IsSlopAspectValue;
            m_textBoxNumericZfactor.Enabled = true;
        }
        private void InitialiResources()
        {
            this.Text = SpatialAnalystResources.String_QueryGrid_Parameter;
            this.m_labelZFactor.Text = SpatialAnalystResources.String_QueryGrid_ZFactor;
            this.m_checkBoxslopAspectValue.Text = SpatialAnalystResources.String_QueryGrid_AspectSlopValueDisplay;
            this.m_checkBoxGridValue.Text = SpatialAnalystResources.String_QueryGrid_GridValueDisplay;
            this.m_buttonCancel.Text = Desktop.Properties.Resources.String_Button_Cancel;
            this.m_buttonOK.Text = Desktop.Properties.Resources.String_Button_OK;
        }
        private void m_textBoxNumericZfactor_TextChanged(object sender, EventArgs e)
        {
            // Any error type other than None disables OK, so an invalid entry cannot be stored; OK
            // is enabled again as soon as the text becomes valid.
            if (this.m_textBoxNumericZfactor.CurrentErrorType != Desktop.UI.TextBoxNumeric.ErrorType.None)
            {
                m_buttonOK.Enabled = false;
            }
            else
            {
                m_buttonOK.Enabled = true;
            }
        }
        private void m_checkBoxslopAspectValue_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the box does not clear its value, so OK still stores it as ZFactor.
            m_textBoxNumericZfactor.Enabled = m_checkBoxslopAspectValue.Checked;
        }
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            QueryGridValueParameter.CurrentQueryGridValueParameter.IsGridValueDisplay = this.m_checkBoxGridValue.Checked;
            QueryGridValueParameter.CurrentQueryGridValueParameter.IsSlopAspectValue = this.m_checkBoxslopAspectValue.Checked;
            // The dialog closes because the designer gives this button the OK DialogResult, not
            // because of this handler.
            QueryGridValueParameter.CurrentQueryGridValueParameter.ZFactor = this.m_textBoxNumericZfactor.Value;
        }
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // The button is also the form's CancelButton, so pressing Escape runs this handler
            // too; the shared settings keep their previous values.
            this.Close();
        }

        private void _FormQueryGridSetParameter_Load(object sender, EventArgs e)
        {
            m_checkBoxGridValue.Checked = QueryGridValueParameter.CurrentQueryGridValueParameter.IsGridValueDisplay;
            m_checkBoxslopAspectValue.Checked = QueryGridValueParameter.CurrentQueryGridValueParameter.IsSlopAspectValue;
            // This replaces the constructor's z factor of 1, so the box shows the value last saved
            // with OK, which is 1 until OK is first clicked.
            m_textBoxNumericZfactor.Value = QueryGridValueParameter.CurrentQueryGridValueParameter.ZFactor;
        }
    }
}
