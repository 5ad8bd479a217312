using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 通视分析-附加高度（no file held it; written from _CtrlActionSceneVisibility, which shows it while tracking a point
    /// and writes AdditionZ back into the point's Z）
    /// </summary>
    internal class _FormSceneVisibilityZ : UIForm
    {
        private TextBoxNumeric m_textBoxZ;
        private Button m_buttonOK;
        private Button m_buttonCancel;

        public _FormSceneVisibilityZ()
        {
            Label label = new Label { Text = "Z", Left = 12, Top = 15, Width = 60 };
            m_textBoxZ = new TextBoxNumeric { Left = 80, Top = 12, Width = 120 };
            m_buttonOK = new Button { Text = Resources.String_Button_OK, DialogResult = DialogResult.OK, Left = 44, Top = 44 };
            m_buttonCancel = new Button { Text = Resources.String_Button_Cancel, DialogResult = DialogResult.Cancel, Left = 125, Top = 44 };
            Controls.AddRange(new Control[] { label, m_textBoxZ, m_buttonOK, m_buttonCancel });
            AcceptButton = m_buttonOK;
            CancelButton = m_buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(212, 78);
            Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_SurfaceAnalyst_ViewShed_Unit_AddHeight;
        }

        /// <summary>
        /// 附加高度
        /// </summary>
        public double AdditionZ
        {
            get { return m_textBoxZ.Value; }
            set { m_textBoxZ.Value = value; }
        }
    }
}
