/*
 * Dialog that collects a rotation angle and a center point for rotating geometry. The angle box
 * accepts doubles in the closed range -360 to 360 and starts at 15. The X and Y boxes are read and
 * written together through BasePoint. Any text change in the three boxes rechecks the angle: zero
 * shows an error icon and disables OK.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 旋转参数设置窗口
    /// </summary>
    public partial class _FormGeometryEditSettingRotate : UIForm
    {
        /// <summary>
        /// Created in the constructor; it shows the error icon next to the angle box.
        /// </summary>
        private ErrorProvider m_errorProvider;

        /// <summary>
        /// 旋转角度
        /// </summary>
        internal double Parameter
        {
            get
            {
                return m_textBoxParameter.Value;
            }
            set
            {
                m_textBoxParameter.Value = value;
            }
        }

        /// <summary>
        /// 旋转中心点
        /// </summary>
        internal Point2D BasePoint
        {
            get
            {
                // Each read builds a new Point2D, so changing the returned point does not change
                // the boxes.
                return new Point2D(m_numericTextBoxX.Value, m_numericTextBoxY.Value);
            }
            set
            {
                m_numericTextBoxX.Value = value.X;
                m_numericTextBoxY.Value = value.Y;
            }
        }

        public _FormGeometryEditSettingRotate()
        {
            InitializeComponent();
            m_errorProvider = new ErrorProvider();
            m_textBoxParameter.Value = 15d;
            m_textBoxParameter.ValueType = TextBoxNumeric.NumericType.Double;
            m_numericTextBoxX.ValueType = TextBoxNumeric.NumericType.Double;
            m_numericTextBoxY.ValueType = TextBoxNumeric.NumericType.Double;
            // These bounds let the box accept only angles from -360 through 360; both ends are
            // allowed because the range is closed.
            m_textBoxParameter.MinValue = -360d;
            m_textBoxParameter.MaxValue = 360d;
            m_textBoxParameter.RangeType = RangeType.Closed;
            InitializeResources();
        }

        private void InitializeResources()
        {
            this.Text = MapEditorResources.String_GeometryOperation_Rotate_Title;
            m_groupBoxCenterPoint.Text = MapEditorResources.String_GeometryOperation_Rotate_CenterPoint;
            m_labelParameter.Text = MapEditorResources.String_GeometryOperation_Rotate_Parameter;
            m_buttonOK.Text = Resources.String_Button_OK;
            m_buttonCancel.Text = Resources.String_Button_Cancel;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The result is set before Close, so ShowDialog returns OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch
            {
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns Cancel, the same result the designer assigns to this button.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch
            {
            }
        }

        private void _FormGeometryEditSetting_Load(object sender, EventArgs e)
        {
            // Parameter reads this same box, so the box gets its current value back unchanged.
            m_textBoxParameter.Value = Parameter;
        }

        private void m_textBoxParameter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only zero is rejected here, because the box's own range already limits the
                // value; for example, 0 disables OK and -90 enables it.
                if (m_textBoxParameter.Value == 0d)
                {
                    // The error text joins the angle label text with the invalid-parameter
                    // message.
                    m_errorProvider.SetError(m_textBoxParameter, MapEditorResources.String_GeometryOperation_Rotate_Parameter + MapEditorResources.String_GeometryOperation_Parameter_UnLaw);
                    m_errorProvider.SetIconAlignment(m_textBoxParameter, ErrorIconAlignment.MiddleLeft);
                    m_buttonOK.Enabled = false;
                }
                else
                {
                    m_errorProvider.Clear();
                    m_buttonOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
