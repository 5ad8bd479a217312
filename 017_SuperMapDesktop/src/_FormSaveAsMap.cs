/*
 * Shows a dialog that asks for a map name, checks the name as it is typed, and closes with OK only
 * once the name is confirmed available. Each text change either shows an ErrorProvider message and
 * disables OK, or clears the error and enables it. The OK handler passes the typed name and the
 * new-window flag to CommonToolkit.MapWrap.GetAvailableMapName. It accepts the name only if that
 * call returns it unchanged. IsNewWindow sets both that flag and the caption, and FormTitle is the
 * suffix the handler compares the name against.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal partial class _FormSaveAsMap : UIForm
    {   //地图集合
        private Maps m_maps = null;
        //判断是新打开一个地图还是直接存为新的地图
        //true表示新开一个地图，false表示直接存为新地图
        private bool m_bNewWindow;
        //窗口标题
        private string m_strFormTitle;
        //错误提示
        private ErrorProvider m_errorProvider;
        #region 变量
        public string MapName
        {
            get
            {
                return m_textBoxMapName.Text;
            }
            set
            {
                // Any exception from assigning the text is swallowed, so the box keeps its
                // previous text.
                try
                {
                    m_textBoxMapName.Text = value;
                }
                catch
                { }
            }
        }
        
        public Maps Maps
        {
            get
            {
                return m_maps;
            }
            set
            {
                try
                {
                    m_maps = value;
                }
                catch
                { }
            }
        }

        public bool IsNewWindow
        {
            get
            {
                return m_bNewWindow;
            }
            set
            {
                m_bNewWindow = value;
                // The caption follows the flag: true gives the save caption, false the save-as
                // caption that the constructor also uses.
                if (m_bNewWindow)
                {
                    this.Text = MapViewResources.String_Form_SaveMap;
                }
                else
                {
                    this.Text = MapViewResources.String_Form_SaveAsMap;
                }
            }
        }

        public string FormTitle
        {
            get
            {
                return m_strFormTitle;
            }
            set
            {
                m_strFormTitle = value;
            }
        }
        #endregion

        #region 构造函数和初始化
        public _FormSaveAsMap()
        {
            InitializeComponent();
            //根据资源文件中的配置来显示窗体
            this.Text = MapViewResources.String_Form_SaveAsMap;
            m_labelMapName.Text=MapViewResources.String_Label_InputMapName;
            m_buttonCertain.Text = Resources.String_Button_OK;
            m_buttonCancel.Text = Resources.String_Button_Cancel;
            //默认是false,不存为新的地图
            m_bNewWindow = false;
            // Every string ends with the empty string, so until FormTitle is set the suffix check
            // in the OK handler never clears the flag.
            m_strFormTitle = string.Empty;
            m_errorProvider = new ErrorProvider();
       } 
        #endregion

        #region 界面事件
        //点击确定
        private void m_buttonCertain_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset to None first so the dialog stays open on every path except an accepted
                // name; OK is also the AcceptButton, so Enter runs this too.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                // Case-insensitive suffix test: with FormTitle "Map", "World map" keeps the flag,
                // but "World" sets it to false for this and every later click, without changing
                // the caption.
                if (!m_textBoxMapName.Text.ToLower().EndsWith(m_strFormTitle.ToLower()))
                {
                    m_bNewWindow = false;
                }
                string strName = CommonToolkit.MapWrap.GetAvailableMapName(m_textBoxMapName.Text, m_bNewWindow);
                // A returned name that differs in any way, including case, is treated as a name
                // conflict.
                if (strName.Equals(m_textBoxMapName.Text))
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    string strError = string.Format(MapViewResources.String_SaveAsMap_ExistName, m_textBoxMapName.Text);
                    MessageBox.Show(strError, CommonResources.String_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed((FunctionID)356614);
                    return;
                }
            }
            catch (Exception ex)
            {
                // After an exception DialogResult is still None, so the dialog stays open.
                Application.ActiveApplication.Output.Output(ex, InfoType.Error, (FunctionID)356614);
            }
        }
        //点击取消
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 界面更新
        private void _FormSaveAsMap_Load(object sender, EventArgs e)
        {
            // Selects any prefilled name so typing replaces it.
            m_textBoxMapName.SelectAll();
        }
        //校验输入的地图名称
        private void m_textBoxMapName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string strMapName = m_textBoxMapName.Text;
                // Three states: empty, illegal by _Toolkit.IsLawName, or valid; only the valid
                // state clears the error and enables OK.
                if (strMapName.Length == 0)
                {
                    m_errorProvider.SetError(m_textBoxMapName, MapViewResources.String_SaveAsMap_EmptyName);
                    m_errorProvider.SetIconAlignment(m_textBoxMapName, ErrorIconAlignment.MiddleLeft);
                    m_buttonCertain.Enabled = false;
                }
                else if (!_Toolkit.IsLawName(strMapName,false))
                {
                    m_errorProvider.SetError(m_textBoxMapName, MapViewResources.String_SaveMap_MessageMapNameIsNotLaw);
                    m_errorProvider.SetIconAlignment(m_textBoxMapName, ErrorIconAlignment.MiddleLeft);
                    m_buttonCertain.Enabled = false;
                 }
                else
                {
                    m_errorProvider.Clear();
                    m_buttonCertain.Enabled = true;
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
