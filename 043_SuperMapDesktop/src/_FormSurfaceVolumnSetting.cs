using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 表面体积-基准高程（no file held it; written from its callers: they hand in the region and the grid, show it, and on OK
    /// read Volumn: above 0 the volume, 0 when the base lies above the surface, below 0 a failure）
    /// </summary>
    internal class _FormSurfaceVolumnSetting : UIForm
    {
        private TextBoxNumeric m_textBoxBaseValue;
        private Button m_buttonOK;
        private Button m_buttonCancel;
        private double m_volumn = -1;

        public _FormSurfaceVolumnSetting()
        {
            Label label = new Label { Text = "Base altitude", Left = 12, Top = 15, Width = 80 };
            m_textBoxBaseValue = new TextBoxNumeric { Left = 96, Top = 12, Width = 120 };
            m_buttonOK = new Button { Text = Resources.String_Button_OK, Left = 60, Top = 44 };
            m_buttonCancel = new Button { Text = Resources.String_Button_Cancel, DialogResult = DialogResult.Cancel, Left = 141, Top = 44 };
            m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            Controls.AddRange(new Control[] { label, m_textBoxBaseValue, m_buttonOK, m_buttonCancel });
            AcceptButton = m_buttonOK;
            CancelButton = m_buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(228, 78);
            Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_TotalVolumn;
        }

        public GeoRegion Region { get; set; }

        public DatasetGrid DatasetGrid { get; set; }

        /// <summary>
        /// 基准高程
        /// </summary>
        public double BaseValue
        {
            get { return m_textBoxBaseValue.Value; }
            set { m_textBoxBaseValue.Value = value; }
        }

        /// <summary>
        /// 计算得到的体积（OK 之后）
        /// </summary>
        public double Volumn
        {
            get { return m_volumn; }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                m_volumn = CalculationTerrain.ComputeSurfaceVolume(DatasetGrid, Region, BaseValue);
            }
            catch (Exception ex)
            {
                m_volumn = -1;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
