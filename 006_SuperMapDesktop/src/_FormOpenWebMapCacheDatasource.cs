using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 以Web地图缓存服务打开数据源窗口
    /// </summary>
    public partial class _FormOpenWebMapCacheDatasource : SuperMap.Desktop.UI.UIForm
    {
        #region 构造函数和析构函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormOpenWebMapCacheDatasource()
        {
            // InitializeComponent must run first, because the next two calls use the controls and
            // overwrite the designer's texts.
            InitializeComponent();
            this.InitializeParameters();
            this.InitializeResources();
        }

        #endregion

        private void InitializeResources()
        {
            try
            {
                // If a resource lookup throws, the remaining texts keep their designer values,
                // such as "open" and "cancel".
                this.Text = SuperMap.Desktop.Properties.DataViewResources.String_Form_OpenWebMapCacheDatasource;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.DataViewResources.String_Button_Certain;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.DataViewResources.String_Cancel;
                this.m_labelAlias.Text = SuperMap.Desktop.Properties.DataViewResources.String_Label_DatasourceAlias;
            }
            catch
            {
                // ignored
            }
        }
        /// <summary>
        /// 初始化成员变量
        /// </summary>
        private void InitializeParameters()
        {
            // The ErrorProvider is created here rather than by the designer, and m_buttonOK_Click
            // relies on it existing.
            this.m_errorProvider = new ErrorProvider();
            this.m_errorProvider.Clear();
        }

        private ErrorProvider m_errorProvider;
        /// <summary>
        /// 确定按钮响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, System.EventArgs e)
        {
            this.m_errorProvider.Clear();
            bool isDatasourceImported = true;
            // 设置连接信息
            DatasourceConnectionInfo dci = new DatasourceConnectionInfo();
            string url = this.m_textBoxURLPart.Text.Trim();
            string key = this.m_textBoxKey.Text.Trim();

            if (url.Length != 0)
            {
                // A trailing slash is needed by the next steps: strServer drops the last
                // character, and the name is appended straight after the slash.
                if (!url.EndsWith("/"))
                {
                    url += "/";
                }

                try
                {
                    dci.IsReadOnly = true;
                    dci.Password = "";
                    dci.Server = url;

                    string strServer = dci.Server.Substring(0, dci.Server.Length - 1);
                    string strName = string.Empty;

                    
                    // The URL is accepted only when it has a slash, no backslash, and at least one
                    // character between the last slash and a later last underscore; the length
                    // difference reduces to lastUnderscore - lastSlash > 1. For example,
                    // "host/tiles/world_abc" passes, while "host/world" and "world_abc" fail.
                    if (strServer.Contains("/")
                        && !url.Contains("\\")
                        && (strServer.LastIndexOf("/") < strServer.LastIndexOf("_"))
                        && (strServer.Substring(0, strServer.LastIndexOf("_") + 1).Length - strServer.Substring(0, strServer.LastIndexOf("/") + 1).Length > 1))
                    {
                        strName = strServer.Substring(strServer.LastIndexOf("/") + 1, strServer.Substring(0, strServer.LastIndexOf("_") + 1).Length - strServer.Substring(0, strServer.LastIndexOf("/") + 1).Length - 1);
                        dci.Alias = this.m_textBoxAlias.Text.Trim();
                        dci.Server = "http://" + dci.Server + strName + ".sci?key=" + key;
                        dci.EngineType = EngineType.ImagePlugins;

                        // 检测数据源名称（别名）是否已存在
                        if (DatasourceExisting(dci))
                        {
                            // An alias already in the workspace blocks the open, and the dialog
                            // stays open so the alias can be changed.
                            string strMessage = string.Format(
                                CoreResources.String_ErrorProvider_DatasourceExisting,
                                dci.Alias);
                            Application.ActiveApplication.Output.Output(strMessage, InfoType.Warning);
                            isDatasourceImported = false;
                        }
                        else
                        {
                            Datasource datasource = null;

                            try
                            {
                                datasource = Application.ActiveApplication.Workspace.Datasources.Open(dci);
                            }
                            catch (Exception ex)
                            {
                                // Only the license error gets its own message; any other open
                                // failure leaves datasource null, so nothing is added to recent
                                // files.
                                if (ex.Message.Equals("supermap_license_error_wronglicensedata", StringComparison.OrdinalIgnoreCase))
                                {
                                    string info = SuperMap.Desktop.Properties.CoreResources.String_Wronglicensedata;
                                    Application.ActiveApplication.Output.Output(info);
                                }
                            }

                            if (null != datasource)
                            {
                                _Toolkit.AddDatasourceToRecentFile(datasource, FunctionID.DataView);
                            }
                        }
                    }
                    else
                    {
                        string strMessage = string.Empty;
                        // The icon goes on m_textBoxURLAll because the borderless m_textBoxURLPart
                        // sits inside that box's area.
                        m_errorProvider.SetError(this.m_textBoxURLAll, SuperMap.Desktop.Properties.DataViewResources.String_Datasource_InvalidURL);
                        m_errorProvider.SetIconAlignment(this.m_textBoxURLAll, ErrorIconAlignment.MiddleLeft);
                        strMessage = SuperMap.Desktop.Properties.DataViewResources.String_Datasource_InvalidURL;
                        Application.ActiveApplication.Output.Output(strMessage, InfoType.Warning);
                        isDatasourceImported = false;
                    }
                }
                catch
                {
                    string strMessage = string.Empty;
                    // dci.Server here is either the slash-ended URL or the full http form,
                    // depending on where the exception was thrown.
                    strMessage = string.Format(SuperMap.Desktop.Properties.Resources.String_Message_DataSource_Openfail, dci.Server);
                    Application.ActiveApplication.Output.Output(strMessage, InfoType.Warning);
                    isDatasourceImported = false;
                }
            }
            else if (url.Length == 0)
            {
                // An empty or all-whitespace URL only marks the box; no message goes to the
                // output.
                m_errorProvider.SetError(this.m_textBoxURLAll, SuperMap.Desktop.Properties.DataViewResources.String_Datasource_InvalidURL);
                m_errorProvider.SetIconAlignment(this.m_textBoxURLAll, ErrorIconAlignment.MiddleLeft);
                isDatasourceImported = false;
            }

            if (isDatasourceImported)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // None overrides the OK that m_buttonOK's own DialogResult set on click, so the
                // modal dialog stays open for correction.
                this.DialogResult = DialogResult.None;                
            }
        }

        /// <summary>
        /// 取消按钮响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 数据源别名是否已经和已有数据源重名
        /// </summary>
        /// <param name="dci"></param>
        /// <returns>true if exists.</returns>
        private bool DatasourceExisting(DatasourceConnectionInfo dci)
        {
            // Datasources are matched by alias only; the URL and the key play no part.
            return Application.ActiveApplication.Workspace.Datasources.Contains(dci.Alias);
        }

        /// <summary>
        /// Overwrites the alias on every edit, including anything the user typed; when no name is
        /// found, the alias is left unchanged.
        /// </summary>
        private void m_textBoxURLPart_TextChanged(object sender, EventArgs e)
        {
            string strNameTemp = this.m_textBoxURLPart.Text.Trim();
            int underscoreIndex = strNameTemp.LastIndexOf('_');
            // With no underscore (-1), or one at index 0, there is no room for a name; this also
            // keeps the slash search from starting at -1.
            if(underscoreIndex <= 0)
            {
                return;
            }
            // Searching only before the underscore means "host/tiles/world_abc/" still yields
            // "world" despite the trailing slash.
            int slashIndex = strNameTemp.LastIndexOf('/', underscoreIndex-1);
            if(slashIndex == -1)
            {
                return;
            }
            // Unlike the OK check, an empty name is accepted here: "a/_b" has the slash directly
            // before the underscore and sets the alias to empty.
            string strName = strNameTemp.Substring(slashIndex + 1, underscoreIndex - slashIndex - 1);

            this.m_textBoxAlias.Text = strName;
        }

        private void m_labelURLPart_Click(object sender, EventArgs e)
        {

        }

    }
}
