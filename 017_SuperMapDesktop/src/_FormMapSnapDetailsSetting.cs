/*
 * Dialog that edits a map SnapSetting through an embedded MapSnapSettingUserControl. The caller
 * assigns MapSnapSetting, which passes that object to the user control. On OK,
 * GetMapSnapSettingResult is called with the same object, and then a Yes/No message box is shown.
 * On Yes, the setting is also written into the startup configuration XML. OK closes the dialog
 * with DialogResult.OK either way, and Cancel only sets DialogResult.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 高级设置窗口
    /// </summary>
    internal partial class _FormMapSnapDetailsSetting : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Null until the caller assigns MapSnapSetting. OK passes this same instance back to the
        /// control and, on Yes, to SaveSnapSettingToConfig.
        /// </summary>
        private SnapSetting m_snapSetting;

        public _FormMapSnapDetailsSetting()
        {
            // Must run first, because it creates the buttons and panel that the following lines
            // relabel and fill.
            InitializeComponent();
            this.Text = Properties.MapViewResources.String_FormMapSnapDetailsSetting_FormText;
            this.m_buttonCancle.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;

            // The user control is created here rather than in InitializeComponent, then docked to
            // fill panel1.
            m_mapSnapSettingUserControl = new MapSnapSettingUserControl();
            this.m_mapSnapSettingUserControl.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(this.m_mapSnapSettingUserControl);
        }

        public SnapSetting MapSnapSetting
        {
            get 
            {
                return m_snapSetting;
            }
            set
            {
                m_snapSetting = value;
                // The user control only ever receives a setting through this setter.
                m_mapSnapSettingUserControl.MapSnapSetting = m_snapSetting;
            }
        }

        #region events
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception here or in the save prompt skips setting DialogResult, so the
                // dialog stays open.
                this.m_mapSnapSettingUserControl.GetMapSnapSettingResult(m_snapSetting);
                if (System.Windows.Forms.MessageBox.Show(Properties.MapViewResources.String_FormMapSnapDetailSetting_IsApplyAll, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    SaveSnapSettingToConfig(m_snapSetting);
                }
                // Set after the optional save, so OK closes the dialog whether the user answered
                // Yes or No.
                this.DialogResult = DialogResult.OK;
            }
            catch { }
        }

        private void m_buttonCancle_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer also gives this button DialogResult.Cancel, and setting it here has
                // the same effect.
                this.DialogResult = DialogResult.Cancel;
            }
            catch { }
        }
        #endregion


        #region 方法
        private void SaveSnapSettingToConfig(SuperMap.UI.SnapSetting SnapSetting)
        {
            try
            {
                // The relative path is resolved by PathWrap.GetFullPathName; a load failure is
                // logged and nothing is saved.
                string strFullName = "../Configuration/SuperMap.Desktop.Startup.xml";
                strFullName = CommonToolkit.PathWrap.GetFullPathName(strFullName);
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With a null resolver, XmlDocument does not fetch external resources such as DTDs
                // while loading.
                doc.XmlResolver = null;
                doc.Load(strFullName);
                System.Xml.XmlNodeList nodelist = null;
                nodelist = doc.GetElementsByTagName("MapControlSnapSettingParameter");
                // Every MapControlSnapSettingParameter element is updated. Each must already carry
                // all six attributes, because a missing one makes the indexer return null, and the
                // whole save is abandoned before doc.Save.
                for (int i = 0; i < nodelist.Count; i++)
                {
                    nodelist[i].Attributes["FixedAngle"].Value = SnapSetting.FixedAngle.ToString();
                    nodelist[i].Attributes["FixedLength"].Value = SnapSetting.FixedLength.ToString();
                    nodelist[i].Attributes["IsSnappedLineBroken"].Value = SnapSetting.IsSnappedLineBroken.ToString();
                    nodelist[i].Attributes["MaxSnappedCount"].Value = SnapSetting.MaxSnappedCount.ToString();
                    nodelist[i].Attributes["MinSnappedLength"].Value = SnapSetting.MinSnappedLength.ToString();
                    nodelist[i].Attributes["Tolerance"].Value = SnapSetting.Tolerance.ToString();
                }
                nodelist = doc.GetElementsByTagName("MapControlSnapSettingModes");
                for (int i = 0; i < nodelist.Count; i++)
                {
                    // Each mode is stored under an attribute named after its SnapMode member,
                    // holding the indexer value's ToString text.
                    nodelist[i].Attributes["PointOnEndpoint"].Value = SnapSetting[SnapMode.PointOnEndpoint].ToString();
                    nodelist[i].Attributes["PointOnPoint"].Value = SnapSetting[SnapMode.PointOnPoint].ToString();
                    nodelist[i].Attributes["PointOnLine"].Value = SnapSetting[SnapMode.PointOnLine].ToString();
                    nodelist[i].Attributes["PointOnMidpoint"].Value = SnapSetting[SnapMode.PointOnMidpoint].ToString();
                    nodelist[i].Attributes["PointWithHorizontalOrVertical"].Value = SnapSetting[SnapMode.PointWithHorizontalOrVertical].ToString();
                    nodelist[i].Attributes["PointOnExtension"].Value = SnapSetting[SnapMode.PointOnExtension].ToString();
                    nodelist[i].Attributes["LineWithFixedAngle"].Value = SnapSetting[SnapMode.LineWithFixedAngle].ToString();
                    nodelist[i].Attributes["LineWithFixedLength"].Value = SnapSetting[SnapMode.LineWithFixedLength].ToString();
                    nodelist[i].Attributes["LineWithIntersection"].Value = SnapSetting[SnapMode.LineWithIntersection].ToString();
                    nodelist[i].Attributes["LineWithHorizontalOrVertical"].Value = SnapSetting[SnapMode.LineWithHorizontalOrVertical].ToString();
                    nodelist[i].Attributes["LineWithParallel"].Value = SnapSetting[SnapMode.LineWithParallel].ToString();
                    nodelist[i].Attributes["LineWithPerpendicular"].Value = SnapSetting[SnapMode.LineWithPerpendicular].ToString();
                }
                // The file is written only after both loops finish without error.
                doc.Save(strFullName);
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
