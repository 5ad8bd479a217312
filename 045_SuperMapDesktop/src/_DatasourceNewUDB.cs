/*
 * Provides the input panel for creating a new UDB datasource, collecting a file path, password and
 * alias. The browse button and typing in the file box both feed the file text box, whose change
 * handler derives the alias from the file name. Reading DatasourceConnectionInfo rebuilds one UDB
 * connection entry from the current text boxes before handing back the base value.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI.Controls;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
namespace SuperMap.Desktop
{
    internal partial class _DatasourceNewUDB : _DatasourceInfo
    {
        /// <summary>
        /// NIUDB构造
        /// </summary>
        public _DatasourceNewUDB()
        {
            // Must run first, since the label fields are created inside it and the localized texts
            // below replace its placeholder label texts.
            InitializeComponent();
            m_labelFileName.Text = DataEditorResources.String_DataSource_Name;
            m_labelPassword.Text = DataEditorResources.String_DataSource_Password;
            m_labelAlias.Text = Resources.String_Label_Datasource_Alias;
            m_labelPasswordConfirm.Text = DataEditorResources.String_PasswordConfirm;
        }

        /// <summary>
        /// 获取Datasource的ConnectionInfo信息
        /// </summary>
        public override SuperMap.Data.DatasourceConnectionInfo[] DatasourceConnectionInfo
        {
            get
            {
                try
                {
                    // Cleared first so that each read yields a single entry built from the current
                    // text rather than adding one per read.
                    m_datasourceConnectionInfo.Clear();
                    SuperMap.Data.DatasourceConnectionInfo datasourceConnectionInfo = new SuperMap.Data.DatasourceConnectionInfo();
                    datasourceConnectionInfo.Alias = m_textBoxAlias.Text;
                    datasourceConnectionInfo.Password = m_textBoxPassword.Text;
                    datasourceConnectionInfo.Server = m_textBoxFile.Text;
                    datasourceConnectionInfo.EngineType = EngineType.UDB;
                    m_datasourceConnectionInfo.Add(datasourceConnectionInfo);
                }
                catch (Exception ex)
                {
                    // Only the stack trace is logged, and the base value is still returned.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return base.DatasourceConnectionInfo;
            }
            set
            {
                base.DatasourceConnectionInfo = value;
            }
        }

        private void m_buttonBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sf = new SaveFileDialog();
                sf.Filter = DataEditorResources.String_DatasourceFilter_UDB;
                sf.Title = DataEditorResources.String_DatasourceNew;
                // Pre-fills the dialog with the path already typed.
                sf.FileName = m_textBoxFile.Text;

                if (sf.ShowDialog() == DialogResult.OK)
                {
                    m_textBoxFile.Focus();
                    // Setting the text raises TextChanged, which refills the alias before focus
                    // moves on to the password box.
                    m_textBoxFile.Text = sf.FileName;
                    m_textBoxPassword.Focus();
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); ;
            }
        }

        private void m_textBoxFile_TextChanged(object sender, EventArgs e)
        {
            string alias = string.Empty;
            string filePath = m_textBoxFile.Text;

            // For example "D:\data\roads.udb" gives "roads". An empty path gives an empty alias,
            // and any alias the user typed is overwritten on every path change.
            alias = System.IO.Path.GetFileNameWithoutExtension(filePath);
            m_textBoxAlias.Text = alias;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose and only if one was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
