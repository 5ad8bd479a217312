/*
 * Gathers the settings for publishing a workspace as iServer services and hands them to
 * ServerRelease, which does the publishing. The constructor first preselects REST services from
 * the WorkspaceInfo and fills the controls, and only then wires the handlers, so those first
 * assignments do not run them. Each handler copies one control into its matching field (host type,
 * host, port, admin name and password, service flags, editable) and then rechecks whether Release
 * may be pressed. Release packs the fields into a ServerRelease and runs it behind a progress
 * dialog on a second thread, and the form closes afterwards whatever the outcome.
 */
using SuperMap.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using static SuperMap.Desktop.CommonToolkit;
using System.IO;
using System.Linq;

namespace SuperMap.Desktop
{
    /// <summary>
    /// SuperMap iServer 中 ServerRelease 功能窗体
    /// 这一部分只是处理界面保存成发布所需信息
    /// 具体的操作在 ServerRelease 中处理
    /// </summary>
    internal partial class _FormServerRelease : UIForm
    {
        /// <summary>
        /// Host name shown in the read-only host box in local mode and passed as ServerRelease.Host
        /// there; the remote name is kept apart in m_remoteHost.
        /// </summary>
        private static string LocalHost = "localhost";

        /// <summary>
        /// 使用服务器类型
        /// </summary>
        internal enum HostType
        {
            /// <summary>
            /// Local mode fixes the host to LocalHost and skips the folder check and the folder
            /// selection; remote mode makes the host editable, checks datasource folders and asks
            /// which folders and files to send.
            /// </summary>
            LocalHost,
            RemoteHost
        }

        private WorkspaceInfo m_workspaceInfo;        // 工作空间信息

        /// <summary>
        /// Bit flags of every service currently selected, REST and OGC alike. Handlers add a flag
        /// with |= and drop it with ^=, so each bit has to stay in step with its check box;
        /// ServerRelease receives the value as it stands.
        /// </summary>
        private ServicesType m_servicesType;          // 服务的类型
        /// <summary>
        /// Kept only while the editable box can be ticked; SetCheckBoxEditableState clears the box,
        /// and through its handler this field, when no qualifying service is left.
        /// </summary>
        private bool m_editable;                      // WFS1.0.0服务是否可编辑
        /// <summary>
        /// Seeded from the saved ServerReleaseSetting and updated from the host box only in remote
        /// mode, so switching to local and back restores the last remote name typed.
        /// </summary>
        private string m_remoteHost;                  // 远程服务器
        /// <summary>
        /// Kept as typed text; the only check made on it is that it is not empty.
        /// </summary>
        private string m_port;                        // 端口号
        private string m_adminName;                   // 管理员名
        private string m_adminPassword;               // 管理员密码
        /// <summary>
        /// Starts as LocalHost in InitializeParameters; changed only by the two radio-button
        /// handlers.
        /// </summary>
        private HostType m_hostType;                  // 远程服务器类型

        /// <summary>
        /// workspaceInfo may be null here. In that case no REST service is preselected, and
        /// Release stays disabled, as there is no workspace to release.
        /// </summary>
        public _FormServerRelease(WorkspaceInfo workspaceInfo)
        {
            // The designer controls must exist before the Initialize methods below touch them.
            InitializeComponent();
            m_workspaceInfo = workspaceInfo;
            m_errorProvider = new ErrorProvider();
            //设置错误图标闪烁的样式
            m_errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            // Starts true because local mode is the default, and the folder check applies only to
            // remote mode.
            m_canRelease = true;
            // The order matters. Parameters come first, because InitializeControls reads them.
            // Controls are filled before RegisterEvents, so setting Checked and Text here does not
            // run the handlers. The button state is set last, because no handler has done it yet.
            InitializeParameters();
            InitializeControls();
            InitializeResources();
            RegisterEvents();
            SetButtonReleaseEnabled();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Returns false when any datasource file is not in the same folder as the workspace file.
        /// For example, workspace C:\gis\w.smwu and datasource C:\gis\data\d.udb have parent
        /// folders C:\gis and C:\gis\data, so the result is false. Folder names are compared
        /// without regard to case. A workspace with an empty path is not checked and yields true.
        /// </summary>
        private bool CanRemoteRelease()
        {
            bool result = true;
            try
            {
                
                if (!string.IsNullOrEmpty(m_workspaceInfo.WorkspacePath))
                {
                    
                    DirectoryInfo workspaceInfo = Directory.GetParent(m_workspaceInfo.WorkspacePath);
                    foreach (string datasourcesPath in m_workspaceInfo.DatasourcesPath)
                    {
                        DirectoryInfo datasourceInfo = Directory.GetParent(datasourcesPath);
                        // Only the immediate parent folder counts. A datasource in a subfolder of
                        // the workspace folder fails as well.
                        if (!string.Equals(workspaceInfo.FullName, datasourceInfo.FullName, StringComparison.OrdinalIgnoreCase))
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Returns true for the SMW, SMWU, SXW and SXWU workspace types and for Default, and false
        /// for every other type.
        /// </summary>
        private bool IsFileWorkspace(SuperMap.Data.WorkspaceType type)
        {
            switch (type)
            {
                case SuperMap.Data.WorkspaceType.SMW:
                case SuperMap.Data.WorkspaceType.SMWU:
                case SuperMap.Data.WorkspaceType.SXW:
                case SuperMap.Data.WorkspaceType.SXWU:
                case SuperMap.Data.WorkspaceType.Default:
                    return true;
                default:
                    return false;
            }
        }

        #region 初始化数据

        /// <summary>
        /// 初始化参数
        /// </summary>
        private void InitializeParameters()
        {
            try
            {
                // These defaults must match the designer's initial control values (empty admin
                // boxes, port box "8090"), since the fields are otherwise filled only when a
                // TextChanged event fires.
                m_editable = false;
                m_port = "8090";
                // Reads the remote host saved by ServerReleaseSetting() after an earlier
                // successful remote release.
                m_remoteHost = new ServerReleaseSetting().RemoteHost;
                m_adminName = string.Empty;
                m_adminPassword = string.Empty;
                m_hostType = HostType.LocalHost;
                // Starts empty, and each workspace feature below adds one REST flag. For example,
                // a workspace with one map and a Point dataset yields RESTDATA | RESTMAP |
                // RESTSPATIALANALYST. With a null workspace the value stays NONE, which keeps
                // Release disabled.
                m_servicesType = ServicesType.NONE;

                if (m_workspaceInfo != null)
                {
                    // Any dataset type at all is enough to offer the data service.
                    if (m_workspaceInfo.ContainTypes.Count > 0)
                    {
                        m_servicesType |= ServicesType.RESTDATA;
                    }
                    if (m_workspaceInfo.MapCounts > 0)
                    {
                        m_servicesType |= ServicesType.RESTMAP;
                    }
                    if (m_workspaceInfo.SceneCounts > 0)
                    {
                        m_servicesType |= ServicesType.RESTREALSPACE;
                    }
                    // Spatial analysis is offered when at least one dataset has one of the listed
                    // types; the Network test below adds transportation analysis on top of it.
                    if (ListWrap.IsListContainAny(m_workspaceInfo.ContainTypes,
                        new DatasetType[] { DatasetType.CAD, DatasetType.Grid, DatasetType.Line, DatasetType.LineM, DatasetType.Network, DatasetType.Point, DatasetType.Region, DatasetType.Tabular }))
                    {
                        m_servicesType |= ServicesType.RESTSPATIALANALYST;
                    }
                    if (m_workspaceInfo.ContainTypes.Contains(DatasetType.Network))
                    {
                        m_servicesType |= ServicesType.RESTTRANSPORTATIONANALYST;
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeControls()
        {
            InitializeServicesTypes();
            // 主机是否为本机
            InitializeHostType();
            // 设置主机
            InitializeHostValue();


        }

        /// <summary>
        /// 初始化要发布的各种服务类型
        /// </summary>
        private void InitializeServicesTypes()
        {
            // REST boxes whose flag is not set stay disabled, so the user can only deselect
            // services the workspace supports, never add new ones. The OGC boxes are not touched
            // here and keep the designer state: enabled and unchecked.
            try
            {
                m_checkBoxData.Enabled = false;
                m_checkBoxEditable.Enabled = false;
                m_checkBoxMap.Enabled = false;
                m_checkBoxRealspace.Enabled = false;
                m_checkBoxSpatialAnalyst.Enabled = false;
                m_checkBoxTransAnalyst.Enabled = false;

                // Rest各项服务
                if ((m_servicesType & ServicesType.RESTDATA) == ServicesType.RESTDATA)
                {
                    m_checkBoxData.Enabled = true;
                    m_checkBoxData.Checked = true;
                }
                if ((m_servicesType & ServicesType.RESTMAP) == ServicesType.RESTMAP)
                {
                    m_checkBoxMap.Enabled = true;
                    m_checkBoxMap.Checked = true;
                }
                if ((m_servicesType & ServicesType.RESTREALSPACE) == ServicesType.RESTREALSPACE)
                {
                    m_checkBoxRealspace.Enabled = true;
                    m_checkBoxRealspace.Checked = true;
                }
                if ((m_servicesType & ServicesType.RESTSPATIALANALYST) == ServicesType.RESTSPATIALANALYST)
                {
                    m_checkBoxSpatialAnalyst.Enabled = true;
                    m_checkBoxSpatialAnalyst.Checked = true;
                }
                if ((m_servicesType & ServicesType.RESTTRANSPORTATIONANALYST) == ServicesType.RESTTRANSPORTATIONANALYST)
                {
                    m_checkBoxTransAnalyst.Enabled = true;
                    m_checkBoxTransAnalyst.Checked = true;
                }
                // The flags for the editable box are only complete once every REST flag is known,
                // so this call comes last.
                SetCheckBoxEditableState();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The editable box is enabled while RESTDATA, WFS100, WCS111 or WCS112 is selected, and it
        /// then shows m_editable. Otherwise it is disabled and unchecked. After RegisterEvents,
        /// clearing it runs m_checkBoxEditable_CheckedChanged, which resets m_editable. So after
        /// unchecking RestData with no WFS or WCS selected, rechecking RestData shows the editable
        /// box unchecked.
        /// </summary>
        private void SetCheckBoxEditableState()
        {
            if ((m_servicesType & ServicesType.RESTDATA) == ServicesType.RESTDATA
                || (m_servicesType & ServicesType.WFS100) == ServicesType.WFS100
                || ((m_servicesType & ServicesType.WCS111) == ServicesType.WCS111
                || (m_servicesType & ServicesType.WCS112) == ServicesType.WCS112))
            {
                m_checkBoxEditable.Enabled = true;
                m_checkBoxEditable.Checked = m_editable;
            }
            else
            {
                m_checkBoxEditable.Enabled = false;
                m_checkBoxEditable.Checked = false;
            }
        }

        /// <summary>
        /// 初始化主机类型
        /// </summary>
        private void InitializeHostType()
        {
            // Setting Checked here runs before the radio handlers are registered, so the
            // local-mode handler's reset of the error display does not happen at this point.
            try
            {
                if (m_hostType == HostType.LocalHost)
                {
                    m_radioButtonLocalHost.Checked = true;
                }
                else if (m_hostType == HostType.RemoteHost)
                {
                    m_radioButtonRemoteHost.Checked = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化数据源和端口号
        /// </summary>
        private void InitializeHostValue()
        {
            // The host box is read-only in local mode. Its text is replaced in both branches, and
            // once handlers exist this raises TextChanged; m_textBoxHost_TextChanged ignores it
            // unless the host type is already RemoteHost.
            try
            {
                if (m_hostType == HostType.LocalHost)
                {
                    m_textBoxHost.Text = LocalHost;
                    m_textBoxHost.ReadOnly = true;
                }
                else if (m_hostType == HostType.RemoteHost)
                {
                    m_textBoxHost.Text = m_remoteHost;
                    m_textBoxHost.ReadOnly = false;    //服务器设置可编辑
                }
            }

            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        #endregion

        /// <summary>
        /// 初始化资源文件
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // Replaces the designer's placeholder captions with resource strings. The host,
                // port and admin boxes keep their text, so the fields set in InitializeParameters
                // stay valid.
                this.Text = NetServicesResources.String_iServer_Form_ServerRelease;
                m_groupBoxHost.Text = NetServicesResources.String_iServer_GroupBox_Services;
                m_radioButtonLocalHost.Text = NetServicesResources.String_iServer_RadioButton_LocalHost;
                m_radioButtonRemoteHost.Text = NetServicesResources.String_iServer_RadioButton_RemoteHost;
                m_labelServer.Text = NetServicesResources.String_iServer_Label_Server;
                m_groupBoxUserInfo.Text = NetServicesResources.String_iServer_GroupBox_Admin;
                m_labelAdminName.Text = NetServicesResources.String_iServer_Label_AdminName;
                m_labelAdminPassword.Text = NetServicesResources.String_iServer_Label_AdminPassword;
                m_groupBoxRestServices.Text = NetServicesResources.String_iServer_GroupBox_RestService;
                m_checkBoxData.Text = NetServicesResources.String_iServer_ServicesType_RestData;
                m_checkBoxEditable.Text = NetServicesResources.String_iServer_CheckBox_IsEditable;
                m_checkBoxMap.Text = NetServicesResources.String_iServer_ServicesType_RestMap;
                m_checkBoxRealspace.Text = NetServicesResources.String_iServer_ServicesType_RestRealspace;
                m_checkBoxSpatialAnalyst.Text = NetServicesResources.String_iServer_ServicesType_RestSpatialAnalyst;
                m_checkBoxTransAnalyst.Text = NetServicesResources.String_iServer_ServicesType_RestTransprotationAnalyst;
                m_buttonRelease.Text = NetServicesResources.String_iServer_Release;
                m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Close;

                m_groupBoxOGCServices.Text = NetServicesResources.String_iServer_GroupBox_OGCService;
                m_checkBoxWCS111.Text = NetServicesResources.String_iServer_ServicesType_WCS111;
                m_checkBoxWCS112.Text = NetServicesResources.String_iServer_ServicesType_WCS112;
                m_checkBoxWFS100.Text = NetServicesResources.String_iServer_ServicesType_WFS100;
                m_checkBoxWMS111.Text = NetServicesResources.String_iServer_ServicesType_WMS111;
                m_checkBoxWMS130.Text = NetServicesResources.String_iServer_ServicesType_WMS130;
                m_checkBoxWMTS100.Text = NetServicesResources.String_iServer_ServicesType_WMTS100;
                m_checkBoxWMTSCHINA.Text = NetServicesResources.String_iServer_ServicesType_WMTSCHINA;
                m_checkBoxWPS100.Text = NetServicesResources.String_iServer_ServicesType_WPS100;
                m_groupBoxAdditonalSetting.Text = NetServicesResources.String_iServer_GroupBox_Setting;
                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvents()
        {
            // REST boxes use CheckedChanged, while the OGC boxes use Click. Click fires only when
            // the user clicks, and WinForms has already toggled Checked by the time it arrives, so
            // those handlers read the new state.
            try
            {
                m_textBoxHost.TextChanged += new EventHandler(m_textBoxHost_TextChanged);
                m_checkBoxMap.CheckedChanged += new EventHandler(m_checkBoxMap_CheckedChanged);
                m_checkBoxRealspace.CheckedChanged += new EventHandler(m_checkBoxRealspace_CheckedChanged);
                m_checkBoxSpatialAnalyst.CheckedChanged += new EventHandler(m_checkBoxSpatialAnalyst_CheckedChanged);
                m_checkBoxTransAnalyst.CheckedChanged += new EventHandler(m_checkBoxTransAnalyst_CheckedChanged);
                m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);
                m_buttonRelease.Click += new EventHandler(m_buttonRelease_Click);
                m_checkBoxEditable.CheckedChanged += new EventHandler(m_checkBoxEditable_CheckedChanged);
                m_checkBoxData.CheckedChanged += new EventHandler(m_checkBoxData_CheckedChanged);

                m_textBoxPort.TextChanged += new EventHandler(m_textBoxPort_TextChanged);
                m_radioButtonRemoteHost.CheckedChanged += new EventHandler(m_radioButtonRemote_CheckedChanged);
                m_radioButtonLocalHost.CheckedChanged += new EventHandler(m_radioButtonLocalHost_CheckedChanged);

                m_textBoxAdminName.TextChanged += new EventHandler(m_textBoxAdminName_TextChanged);
                m_textBoxAdminPassword.TextChanged += new EventHandler(m_textBoxAdminPassword_TextChanged);

                m_checkBoxWCS111.Click += new EventHandler(m_checkBoxWCS111_Click);
                m_checkBoxWCS112.Click += new EventHandler(m_checkBoxWCS112_Click);
                m_checkBoxWFS100.Click += new EventHandler(m_checkBoxWFS100_Click);
                m_checkBoxWMS111.Click += new EventHandler(m_checkBoxWMS111_Click);
                m_checkBoxWMS130.Click += new EventHandler(m_checkBoxWMS130_Click);
                m_checkBoxWMTS100.Click += new EventHandler(m_checkBoxWMTS100_Click);
                m_checkBoxWMTSCHINA.Click += new EventHandler(m_checkBoxWMTSCHINA_Click);
                m_checkBoxWPS100.Click += new EventHandler(m_checkBoxWPS100_Click);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_textBoxAdminPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every edit updates the field and rechecks the button, so an emptied password
                // disables Release at once.
                m_adminPassword = m_textBoxAdminPassword.Text;
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_textBoxAdminName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_adminName = m_textBoxAdminName.Text;
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_checkBoxWPS100_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag follows the box. ^= clears WPS100 here only because the bit was set
                // when the box was checked; if the two fell out of step, ^= would set the bit
                // instead. The same rule holds for every OGC and REST handler below.
                if (m_checkBoxWPS100.Checked)
                {
                    m_servicesType |= ServicesType.WPS100;
                }
                else
                {
                    m_servicesType ^= ServicesType.WPS100;
                }
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_checkBoxWMTSCHINA_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxWMTSCHINA.Checked)
                {
                    m_servicesType |= ServicesType.WMTSCHINA;
                }
                else
                {
                    m_servicesType ^= ServicesType.WMTSCHINA;
                }
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_checkBoxWMTS100_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxWMTS100.Checked)
                {
                    m_servicesType |= ServicesType.WMTS100;
                }
                else
                {
                    m_servicesType ^= ServicesType.WMTS100;
                }
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_checkBoxWMS130_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxWMS130.Checked)
                {
                    m_servicesType |= ServicesType.WMS130;
                }
                else
                {
                    m_servicesType ^= ServicesType.WMS130;
                }
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_checkBoxWMS111_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxWMS111.Checked)
                {
                    m_servicesType |= ServicesType.WMS111;
                }
                else
                {
                    m_servicesType ^= ServicesType.WMS111;
                }
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_checkBoxWFS100_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxWFS100.Checked)
                {
                    m_servicesType |= ServicesType.WFS100;
                }
                else
                {
                    m_servicesType ^= ServicesType.WFS100;
                }
                // The WFS and WCS handlers also refresh the editable box, because these services
                // can enable it; the WMS, WMTS and WPS handlers leave it alone.
                SetCheckBoxEditableState();
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_checkBoxWCS112_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxWCS112.Checked)
                {
                    m_servicesType |= ServicesType.WCS112;
                }
                else
                {
                    m_servicesType ^= ServicesType.WCS112;
                }
                SetCheckBoxEditableState();
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_checkBoxWCS111_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxWCS111.Checked)
                {
                    m_servicesType |= ServicesType.WCS111;
                }
                else
                {
                    m_servicesType ^= ServicesType.WCS111;
                }
                SetCheckBoxEditableState();
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_checkBoxData_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxData.Checked)
                {
                    m_servicesType |= ServicesType.RESTDATA;
                }
                else
                {
                    m_servicesType ^= ServicesType.RESTDATA;
                }
                // RestData is one of the services that allow editing, so changing it can enable
                // the editable box or clear it.
                SetCheckBoxEditableState();
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_checkBoxEditable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This also runs when SetCheckBoxEditableState clears the box, so m_editable never
                // stays true while the box is disabled.
                if (m_checkBoxEditable.Checked)
                {
                    m_editable = true;
                }
                else
                {
                    m_editable = false;
                }
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_checkBoxMap_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxMap.Checked)
                {
                    m_servicesType |= ServicesType.RESTMAP;
                }
                else
                {
                    m_servicesType ^= ServicesType.RESTMAP;
                }
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        void m_checkBoxRealspace_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxRealspace.Checked)
                {
                    m_servicesType |= ServicesType.RESTREALSPACE;
                }
                else
                {
                    m_servicesType ^= ServicesType.RESTREALSPACE;
                }
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        void m_checkBoxSpatialAnalyst_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxSpatialAnalyst.Checked)
                {
                    m_servicesType |= ServicesType.RESTSPATIALANALYST;
                }
                else
                {
                    m_servicesType ^= ServicesType.RESTSPATIALANALYST;
                }
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        void m_checkBoxTransAnalyst_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_checkBoxTransAnalyst.Checked)
                {
                    m_servicesType |= ServicesType.RESTTRANSPORTATIONANALYST;
                }
                else
                {
                    m_servicesType ^= ServicesType.RESTTRANSPORTATIONANALYST;
                }
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        void m_radioButtonLocalHost_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both radio buttons raise CheckedChanged on a switch, so each handler acts only
                // for the button that became checked. Local mode lifts the datasource-folder
                // restriction and removes any error icon set by the remote handler.
                if (m_radioButtonLocalHost.Checked)
                {
                    // m_hostType is set before InitializeHostValue, so the host box's TextChanged
                    // sees local mode and does not overwrite m_remoteHost with the LocalHost text.
                    m_hostType = HostType.LocalHost;
                    InitializeHostValue();
                    m_canRelease = true;
                    m_errorProvider.Clear();
                    SetButtonReleaseEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_radioButtonRemote_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_radioButtonRemoteHost.Checked)
                {
                    // Setting remote mode first lets m_textBoxHost_TextChanged copy the restored
                    // remote name back into m_remoteHost when InitializeHostValue writes it.
                    m_hostType = HostType.RemoteHost;
                    InitializeHostValue();
                    // A failed folder check blocks Release through m_canRelease and shows the
                    // message next to the remote radio button; a passed check clears both.
                    if (!CanRemoteRelease())  //远程发布的话，检查是否能发布并提示用户
                    {
                        m_canRelease = false;
                        m_errorProvider.SetError(m_radioButtonRemoteHost, "文件型工作空间下的文件型数据源必须与工作空间在同一目录下才能发布到远程服务器。");
                    }
                    else
                    {
                        m_canRelease = true;
                        m_errorProvider.Clear();
                    }
                    SetButtonReleaseEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_textBoxHost_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // In local mode the box holds the fixed LocalHost text, which must not replace the
                // remembered remote name.
                if (m_hostType == HostType.RemoteHost)
                {
                    m_remoteHost = m_textBoxHost.Text;
                    SetButtonReleaseEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_textBoxPort_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any text is accepted, including non-numeric text; only an empty value disables
                // Release.
                m_port = m_textBoxPort.Text;
                SetButtonReleaseEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The same result is set by the designer's DialogResult on this button; Close
                // makes the form close also when it is not shown modally.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_buttonRelease_Click(object sender, EventArgs e)
        {
            // Release runs synchronously on this thread, so the wait cursor stays until the
            // finally block restores it.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ServerRelease serverRelease = FillServerRelease();
                // Only a remote release of a workspace with a file path asks which folders and
                // files to send, starting from ServerRelease's own lists. Cancelling that dialog
                // returns early, and the finally block still closes this form and clears temporary
                // data.
                if (!string.IsNullOrEmpty(serverRelease.WorkspacePath) && serverRelease.HostType == HostType.RemoteHost)
                {
                    _FormFolderSelector formFolderSelector = new _FormFolderSelector(serverRelease.WorkDirectory, serverRelease.Directories, serverRelease.Files);
                    
                    if (formFolderSelector.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The lists are cleared and refilled rather than replaced, so
                        // ServerRelease keeps its own list objects.
                        serverRelease.Directories.Clear();
                        serverRelease.Directories.AddRange(formFolderSelector.Directories.ToArray());
                        serverRelease.Files.Clear();
                        serverRelease.Files.AddRange(formFolderSelector.Files.ToArray());
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output("操作已取消。");
                        return;
                    }
                }
                Application.ActiveApplication.Output.Output(NetServicesResources.String_iServer_Message_ReleaseStart);
                // The start time is taken after folder selection, so the elapsed seconds reported
                // on success exclude the time spent in that dialog.
                DateTime dTimeStart = DateTime.Now;
                m_formProgress = new SuperMap.Desktop.UI.FormProgressTotal();
                // The cancel button is shown only when ServerRelease reports that its release can
                // be cancelled; the handler below relays IsCancel into e.Cancel.
                m_formProgress.CancelButtonVisible = serverRelease.CanCancel;
                m_formProgress.IsShowRemainTime = false;
                m_formProgress.IsShowPercent = true;
                // The progress dialog runs its own modal loop on a separate thread, because this
                // thread is blocked inside Release until publishing ends.
                Thread thread = ThreadWrap.CreateThread(() =>
                {
                    m_formProgress.ShowDialog();
                });
                thread.Start();
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ServerRelease);
                // Subscribed after the dialog thread starts, so progress updates target
                // m_formProgress, which already exists even if its window is not yet shown.
                serverRelease.FunctionProgress += serverRelease_FunctionProgress;
                bool releaseResult = serverRelease.Release();
                // The dialog is closed as soon as Release returns, whether it succeeded or failed.
                // The finally block then disposes it. It belongs to its own thread, so it is closed
                // there, once that thread has made it, and that thread ends before this form goes on.
                while (!m_formProgress.IsHandleCreated && thread.IsAlive)
                {
                    // Polls every 10 ms until the dialog's window exists, so Invoke has a handle
                    // to post Close to. The loop also stops if the dialog thread has ended on its
                    // own.
                    Thread.Sleep(10);
                }
                m_formProgress.Invoke(new MethodInvoker(m_formProgress.Close));
                // Waits until the dialog thread has finished, so the finally block can dispose the
                // dialog without it still running there.
                thread.Join();
                if (releaseResult)
                {
                    // A successful remote release saves the host name; the next form seeds
                    // m_remoteHost from it in InitializeParameters.
                    ServerReleaseSetting();
                    TimeSpan timeSpan = DateTime.Now - dTimeStart;
                    double totalSeconds = timeSpan.TotalSeconds;
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ServerRelease);
                    // Elapsed time goes out as total seconds, so a release that took 12.5 seconds
                    // fills the message with "12.5".
                    Application.ActiveApplication.Output.Output(string.Format(NetServicesResources.String_iServer_Message_ReleaseSuccess, totalSeconds.ToString()));
                    // _FormResults turns the result URL into the list of published services
                    // written to the output, one line each.
                    _FormResults result = new _FormResults(serverRelease.ResultURL);
                    Application.ActiveApplication.Output.Output("本次操作成功发布了以下服务");
                    for (int i = 0; i < result.Results.Count; i++)
                    {
                        Application.ActiveApplication.Output.Output(result.Results[i]);
                    }
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ServerRelease);
                    Application.ActiveApplication.Output.Output(NetServicesResources.String_iServer_Message_ReleaseFaild);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex,
                    InfoType.Exception,
                    FunctionID.ServerRelease);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Disposes the dialog on every path, including an early exit or an exception, and
                // nulls the field so the progress handler cannot reach a disposed dialog later.
                if (m_formProgress != null && !m_formProgress.IsDisposed)
                {
                    m_formProgress.Dispose();
                    m_formProgress = null;
                }
                // The form closes after every release attempt, successful, failed or cancelled.
                // ClearTmp is static and runs last.
                this.Close();
                ServerRelease.ClearTmp();
            }
        }

        private void serverRelease_FunctionProgress(object sender, FunctionProgressEventArgs e)
        {
            try
            {
                // Forwards only the current and total message and percentage; the other text slots
                // stay empty and the remaining time is zero, matching IsShowRemainTime = false.
                m_formProgress.UpdateProgress(string.Empty, e.CurrentMessage, e.CurrentProgress, e.TotalMessage, e.TotalProgress, string.Empty, TimeSpan.Zero);
                // Checked on every progress event, so a cancel takes effect at the next progress
                // report from Release.
                e.Cancel = m_formProgress.IsCancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region Common

        private void ServerReleaseSetting()
        {
            // Only a remote host is worth saving; local releases leave the stored setting as it
            // was.
            if (m_hostType == HostType.RemoteHost)
            {
                ServerReleaseSetting serverReleaseSetting = new ServerReleaseSetting();
                serverReleaseSetting.RemoteHost = m_remoteHost;
                serverReleaseSetting.Save();
            }
        }

        /// <summary>
        /// 设置“发布”按钮是否可用
        /// </summary>
        private void SetButtonReleaseEnabled()
        {
            try
            {

                // Release is allowed only when a workspace is given, the datasource check passed,
                // at least one service is selected, the admin name, password and port are all
                // non-empty, and, for a remote host, a host name is given. The port is checked only
                // for being non-empty, not for being numeric.
                if (m_workspaceInfo == null || !m_canRelease ||
                    m_servicesType == ServicesType.NONE ||
                    string.IsNullOrEmpty(m_adminName) ||
                    string.IsNullOrEmpty(m_adminPassword) ||
                    string.IsNullOrEmpty(m_port) ||
                    (m_hostType == HostType.RemoteHost && string.IsNullOrEmpty(m_remoteHost)))
                {
                    // For example, local mode with RestData checked, a filled admin name and
                    // password, and port "8090" enables the button; clearing the port box disables
                    // it again.
                    m_buttonRelease.Enabled = false;
                }
                else
                {
                    m_buttonRelease.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 将属性用于填充ServerRelease类
        /// </summary>
        /// <returns></returns>
        private ServerRelease FillServerRelease()
        {
            // Copies the current field values, not the controls. m_workspaceInfo must be non-null
            // here; Release cannot be clicked otherwise, since SetButtonReleaseEnabled keeps the
            // button disabled for a null workspace.
            ServerRelease serverRelease = new ServerRelease();
            serverRelease.HostType = m_hostType;
            if (m_hostType == HostType.LocalHost)
            {
                serverRelease.Host = LocalHost;
            }
            else if (m_hostType == HostType.RemoteHost)
            {
                serverRelease.Host = m_remoteHost;
            }
            
            // The port is handed over as the typed string, without conversion.
            serverRelease.Port = m_port;
            serverRelease.ServicesType = m_servicesType;
            serverRelease.AdminName = m_adminName;
            serverRelease.AdminPassword = m_adminPassword;
            serverRelease.Editable = m_editable;
            serverRelease.ConnectionInfo = m_workspaceInfo.WorkspaceConnectionInfo;
            serverRelease.WorkspacePath = m_workspaceInfo.WorkspacePath;
            return serverRelease;
        }


        #endregion

    }
}
