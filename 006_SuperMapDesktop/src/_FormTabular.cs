/*
 * A child window that hosts a tabular control filling the form and exposes it through
 * TabularControl. The constructor subscribes to the workspace datasource collection's
 * AliasModifying and AliasModified events through weak wrapper handlers. Each wrapper gets a
 * removal callback that detaches it from workspace.Datasources. AliasModifying records the old
 * alias when the renamed datasource owns the displayed dataset. AliasModified then rewrites the
 * "dataset@alias" prefix of the title and keeps any text after it. Window-close usage is recorded
 * once, either by RunFunctionClose or by the FormClosing handler.
 */
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class _FormTabular : FormBaseChild, IFormTabular
    {
        #region 变量字段

        private TabularControl m_tabularControl;
        /// <summary>
        /// Filled by AliasModifying and read by AliasModified to find the old title prefix. It is
        /// empty when the rename concerns another datasource.
        /// </summary>
        private string m_oldDatasourceAlias;
        /// <summary>
        /// The handler delegates are kept in fields for the form's lifetime, and the wrappers are
        /// built from them.
        /// </summary>
        private DatasourceAliasModifiedEventHandler WeakDatasourceAliasModifiedDelegate;
        private DatasourceAliasModifyingEventHandler WeakDatasourceAliasModifyingDelegate;

        #endregion 变量字段

        #region 构造函数

        public _FormTabular()
            : base()
        {
            InitializeComponent();
            // 控件
            this.m_tabularControl = new TabularControl();
            this.m_tabularControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.m_tabularControl);
            // The workspace captured here is the one the removal callbacks unsubscribe from.
            Workspace workspace = Application.ActiveApplication.Workspace;

            if (WeakDatasourceAliasModifiedDelegate == null)
            {
                this.WeakDatasourceAliasModifiedDelegate = new DatasourceAliasModifiedEventHandler(Datasources_AliasModified);
                Datasources datasources = workspace.Datasources;
                WeakDatasourceAliasModifiedEventHandler weakDatasourceAliasModifiedEventHandler = new WeakDatasourceAliasModifiedEventHandler(WeakDatasourceAliasModifiedDelegate);
                // The callback receives the wrapper and detaches it from the same event it was
                // attached to.
                weakDatasourceAliasModifiedEventHandler.RemoveDelegateCode = (weakDatasourceAliasModifiedEventHandler1) =>
                {
                    workspace.Datasources.AliasModified -= weakDatasourceAliasModifiedEventHandler1;
                };
                datasources.AliasModified += (DatasourceAliasModifiedEventHandler)weakDatasourceAliasModifiedEventHandler;
            }

            if (WeakDatasourceAliasModifyingDelegate == null)
            {
                this.WeakDatasourceAliasModifyingDelegate = new DatasourceAliasModifyingEventHandler(Datasources_AliasModifying);
                Datasources datasources = workspace.Datasources;
                WeakDatasourceAliasModifyingEventHandler weakDatasourceAliasModifyingEventHandler = new WeakDatasourceAliasModifyingEventHandler(WeakDatasourceAliasModifyingDelegate);
                weakDatasourceAliasModifyingEventHandler.RemoveDelegateCode = (weakDatasourceAliasModifyingEventHandler1) =>
                {
                    workspace.Datasources.AliasModifying -= weakDatasourceAliasModifyingEventHandler1;
                };
                datasources.AliasModifying += (DatasourceAliasModifyingEventHandler)weakDatasourceAliasModifyingEventHandler;
            }

            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(_FormTabular_FormClosing);
        }

        internal override void RunFunctionClose()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CtrlActionWindowClose);
            // Setting this flag keeps FormClosing from recording the close a second time.
            m_isRunFunctionClose = true;
        }

        private void _FormTabular_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (!m_isRunFunctionClose)
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CtrlActionWindowClose); 
            }
        }
        #endregion 构造函数，Override方法，属性

        #region DataSource事件

        void Datasources_AliasModifying(object sender, DatasourceAliasModifyingEventArgs e)
        {
            try
            {
                // The old alias is stored only when the renamed datasource holds this table's
                // dataset. Otherwise the field is cleared so that a stale value cannot be used.
                if (TabularControl.Recordset.Dataset.Datasource == e.Datasource)
                {
                    m_oldDatasourceAlias = e.Datasource.Alias;
                }
                else
                {
                    m_oldDatasourceAlias = string.Empty;
                }
            }
            catch
            {
            }
        }

        void Datasources_AliasModified(object sender, DatasourceAliasModifiedEventArgs e)
        {
            try
            {
                // A missing recordset or dataset throws, and the catch leaves the title unchanged.
                Dataset dataset = TabularControl.Recordset.Dataset;
                if (dataset.Datasource == e.Datasource)
                {
                    // For example, dataset Roads on alias DS1 with title "Roads@DS1 (2)" gives
                    // oldText "Roads@DS1" of length 9 and suffix " (2)". After renaming the alias
                    // to DS2, the title becomes "Roads@DS2 (2)". If the title is shorter than
                    // oldText, Remove throws and the title is left as it was.
                    string oldText = dataset.Name + "@" + m_oldDatasourceAlias;
                    string addText = this.Text.Remove(0, oldText.Length);
                    this.Text = (string.Format("{0}@{1}", dataset.Name, dataset.Datasource.Alias)) + addText;
                }
            }
            catch
            {
            }
        }
        #endregion DataSource事件

        #region 自定义事件

        public ITabularControl TabularControl
        {
            get { return m_tabularControl; }
        }
        #endregion 自定义事件
    }
}
