/*
 * Dialog that creates an in-memory datasource in the active workspace. On load it applies
 * localised captions and then proposes a free name such as MemoryDatasource or MemoryDatasource_1.
 * Every text change rechecks the name against the workspace datasources, and OK is disabled with
 * an error icon when the name is empty or already taken. OK builds connection info with the memory
 * engine and the typed alias. The dialog result becomes OK only when creation returned a
 * datasource. Errors are logged to the output with their stack trace.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.DataEditor;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 新建内存数据源窗体类
    /// </summary>
    public partial class _FormDatasourceNewMemory : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormDatasourceNewMemory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 填充窗体上的控件
        /// </summary>
        private void FillControl()
        {
            try
            {
                // The error provider must exist before the text is set, because assigning the text
                // fires TextChanged, which uses the provider.
                m_errorProvider = new ErrorProvider();
                string name = GetAvaliableDatasourceName("MemoryDatasource");
                this.m_textBoxDatasource.Text = name;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 创建数据源
        /// </summary>
        /// <returns></returns>
        private Datasource CreateMemoryDatasource()
        {
            // Stays null if creation throws, and the OK handler treats null as failure.
            Datasource datasource = null;
            try
            {
                DatasourceConnectionInfo info = new DatasourceConnectionInfo();
                info.EngineType = EngineType.Memory;//创建内存数据源
                info.Server = ":memory:";
                // The alias comes straight from the text box, whose current name TextChanged has
                // already checked against the existing datasources.
                info.Alias = this.m_textBoxDatasource.Text;
                datasource = Application.ActiveApplication.Workspace.Datasources.Create(info);
            }
            catch
            {
                //不做任何
            }
            return datasource;
        }

        /// <summary>
        /// 返回一个可用的数据源名称
        /// </summary>
        /// <returns></returns>
        private string GetAvaliableDatasourceName(string name)
        {
            // 存在已有名称，则名称后追加1，再检查是存在，重复递推
            string datasourceName = name;
            try
            {
                int index = 0;
                // Suffixes are tried in order on the base name. For example, if MemoryDatasource
                // and MemoryDatasource_1 both exist, the loop stops at MemoryDatasource_2.
                while (Application.ActiveApplication.Workspace.Datasources.IndexOf(datasourceName) != -1)
                {
                    index++;
                    datasourceName = name + "_" + index.ToString();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            // If the lookup throws, the last candidate tried is returned even though it was not
            // confirmed to be free.
            return datasourceName;
        }

        /// <summary>
        /// 判断数据源名称是否可用
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        private bool IsDatasourceNameAvaliable(string name)
        {
            bool isNameAvaliable = false;
            try
            {
                int index = Application.ActiveApplication.Workspace.Datasources.IndexOf(name);
                // IndexOf gives -1 when no datasource has that name. If an exception occurs, the
                // result stays false, so OK is disabled.
                isNameAvaliable = index == -1;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return isNameAvaliable;
        }

        /// <summary>
        /// 初始化需要资源化的控件资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                //添加内存数据源
                this.Text = DataEditorResources.String_Title_NewDatasourceMemory;
                m_groupBoxResultSetting.Text = Resources.String_GroupBox_ResultSetting;
                this.m_labelDatasource.Text = Resources.String_Label_Datasource;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 确定按钮，创建内存数据源
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                Datasource datasource = CreateMemoryDatasource();
                if (datasource != null)
                {
                    // When the form is shown modally, setting DialogResult closes it. If creation
                    // failed, the form stays open so another name can be tried.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据源名称改变时检查名称是否可用
        /// </summary>
        private void m_textBoxDatasource_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty name and a name already in use get the same error message, and both
                // disable OK.
                if (!string.IsNullOrEmpty(this.m_textBoxDatasource.Text))
                {
                    if (IsDatasourceNameAvaliable(this.m_textBoxDatasource.Text))
                    {
                        m_errorProvider.Clear();
                        this.m_buttonOK.Enabled = true;
                    }
                    else
                    {
                        m_errorProvider.SetIconAlignment(this.m_textBoxDatasource, ErrorIconAlignment.MiddleLeft);
                        m_errorProvider.SetError(this.m_textBoxDatasource, DataEditorResources.String_Message_DatasourceNameUnavaliable);
                        this.m_buttonOK.Enabled = false;
                    }
                }
                else
                {
                    m_errorProvider.SetIconAlignment(this.m_textBoxDatasource, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(this.m_textBoxDatasource, DataEditorResources.String_Message_DatasourceNameUnavaliable);
                    this.m_buttonOK.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void _FormDatasourceNewMemory_Load(object sender, EventArgs e)
        {
            try
            {
                // Captions are set first; FillControl then assigns the proposed name, which
                // triggers the first name validation.
                InitializeResources();
                FillControl();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
