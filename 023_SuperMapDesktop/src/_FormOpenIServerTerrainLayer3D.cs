/*
 * Dialog that adds a terrain layer to the active scene from an iServer URL. Typing a URL fills the
 * layer name from its last path segment. OK checks that both fields are non-empty, makes the name
 * unique, adds the layer, logs success or failure and records the function outcome; it closes the
 * dialog with OK only on success. Cancel closes it with Cancel.
 */
using System;
using System.Windows.Forms;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 添加iServer地形图层
    /// </summary>
    public partial class _FormOpenIServerTerrainLayer3D : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Last URL seen by the text-changed handler, so the name is re-derived only when the text
        /// really changes.
        /// </summary>
        string m_strIServerURL = null;
        public _FormOpenIServerTerrainLayer3D()
        {
            InitializeComponent();
            ProcessUIString();
            m_strIServerURL = string.Empty;
            m_buttonOk.Click += new EventHandler(m_buttonOk_Click);
            m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);
            m_textBoxIServerURL.TextChanged += new EventHandler(m_textBoxIServerURL_TextChanged);
        }
        void m_textBoxIServerURL_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string strIServerURL = m_textBoxIServerURL.Text;
                if (!strIServerURL.Equals(m_strIServerURL))
                {
                    int nIndex = strIServerURL.LastIndexOf("/");
                    if (nIndex != -1 && nIndex != 6 && strIServerURL.Length>6)
                    {
                        this.m_textBoxLayer3DName.Text = strIServerURL.Substring(nIndex + 1);
                    }

                    m_strIServerURL = strIServerURL;
                }
            }
            catch
            {
            }
        }
        private void ProcessUIString()
        {
            this.Text = Desktop.Properties.RealspaceViewResources.String_LoadIServerSceneTerrainLayer3D;
            this.m_labelURL.Text = Desktop.Properties.RealspaceViewResources.String_iServerURL;
            this.m_labelLayer3DName.Text = Desktop.Properties.RealspaceViewResources.String_Layer3DName;
            this.m_buttonOk.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
        }
        private void m_buttonOk_Click(object sender, EventArgs e)
        {

            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.RVOpenIServerTerrainLayer3D);
                string strURL = this.m_textBoxIServerURL.Text;
                string strLayerName = this.m_textBoxLayer3DName.Text;

                // If the active form is not a scene this throws; the catch logs it against this
                // function ID.
                FormScene ActiveForm = Desktop.Application.ActiveForm as FormScene;
                Realspace.TerrainLayers layers = ActiveForm.SceneControl.Scene.TerrainLayers;
                
                // Whitespace-only values pass this check.
                if (strURL != null && !strURL.Equals(string.Empty) && strLayerName != null && !strLayerName.Equals(string.Empty))//判断字符串是否为空
                {
                    //首先判断图层名称是否已经存在
                    strLayerName = _RealspaceToolkit.GetAvailableLayer3DName(layers, strLayerName);
                    // The name used here, and reported in the messages, is the one returned by
                    // GetAvailableLayer3DName. A null result means the add failed.
                    Realspace.TerrainLayer newLayer = layers.Add(strURL, strLayerName);
                    if (newLayer == null)
                    {
                        string outputInfo = string.Format(Desktop.Properties.RealspaceViewResources.String_OpenIServerLayer3D_Failed, strLayerName);
                        Desktop.Application.ActiveApplication.Output.Output(outputInfo);
                        // The dialog stays open after a failure so the input can be corrected.
                        Desktop.Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.RVOpenIServerTerrainLayer3D);
                    }
                    else
                    {
                        string outputInfo = string.Format(Desktop.Properties.RealspaceViewResources.String_OpenIServerLayer3D_Success, strLayerName);
                        Desktop.Application.ActiveApplication.Output.Output(outputInfo);
                        // Setting DialogResult closes the modal dialog. The OK button has no
                        // DialogResult of its own, so this is the only way the dialog closes with
                        // OK.
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        Desktop.Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.RVOpenIServerTerrainLayer3D);
                    }
                }
                else
                {
                    Desktop.Application.ActiveApplication.Output.Output(Desktop.Properties.RealspaceViewResources.String_InputRightURL);
                    Desktop.Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.RVOpenIServerTerrainLayer3D);
                }
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.RVOpenIServerTerrainLayer3D);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Gives the same result as the designer's CancelButton setting, but set
                // explicitly.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
