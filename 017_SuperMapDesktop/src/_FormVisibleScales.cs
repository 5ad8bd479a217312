/*
 * Hosts a _ControlVisibleScales editor with OK and Cancel buttons and exposes the editor through
 * VisibleScalesControl. OK is enabled only while the editor's ScalesCountChanaged event reports at
 * least one scale. Each button sets DialogResult to OK or Cancel before closing.
 */
using System;
using SuperMap.UI;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    partial class _FormVisibleScales : UIForm
    {
        public _FormVisibleScales()
        {
            InitializeComponent();
            this.buttonOk.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.DialogResult = DialogResult.No;
            this.Text = SuperMap.Desktop.Properties.MapViewResources.String_SetScaleFixed;
            // Keeps the designer's Enabled = false; OK follows the scale count.
            this.buttonOk.Enabled = false;
            this.m_ControlVisibleScales.ScalesCountChanaged += m_ControlVisibleScales_ScalesCountChanaged;
        }

        /// <summary>
        /// 固定比例尺设置控件
        /// </summary>
        public _ControlVisibleScales VisibleScalesControl
        {
            get
            {
                return m_ControlVisibleScales;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void m_ControlVisibleScales_ScalesCountChanaged(object sender, _ControlVisibleScales.ScalesCountChanagedEventArgs e)
        {
            // A positive count enables OK and zero disables it. Until the first event arrives, the
            // disabled state set in the constructor holds.
            this.buttonOk.Enabled = e.ScalesCount > 0;
        }
    }
}
