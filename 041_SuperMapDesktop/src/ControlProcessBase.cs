/*
 * Provides the base user control for one processing step. It holds the step's IProcess and exposes
 * the IControlProcess members that a host calls. Execute, TransferParas, UpdateSourceData and the
 * candidate-list hooks are left for subclasses to override. When the control loads, it subscribes
 * through wrapper handlers to the workspace's datasource open, create and close events, and to
 * dataset create and delete events on the first active datasource. It routes each of these to
 * AddOrRemoveDatasource or AddOrRemoveDatasets. GetTransferDatasource resolves a datasource
 * parameter and prefers the value from a step that has already succeeded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Most virtual members here are empty or return a fixed value, so a subclass decides what
    /// running, readiness, parameter transfer and candidate refresh actually do.
    /// </summary>
    internal class ControlProcessBase : UIUserControl, IControlProcess
    {
        protected IProcess m_process = null;//数据处理的进程

        protected Size m_originalControlSize;//原始大小，用于Reset操作

        private UIForm m_parentForm;

        /// <summary>
        /// Initialize sets this to null and nothing here assigns it, so a host must set
        /// ProcessContainer before RefreshProgress is called.
        /// </summary>
        protected ProcessContainer m_processContainer=null;

        protected string m_defaultResultName;

        /// <summary>
        /// 弱事件的处理
        /// </summary>
        private DatasourceOpenedEventHandler WeakDatasourceOpenedDelegate;
        /// <summary>
        /// These fields hold a strong reference to each handler delegate for as long as the control
        /// lives; the subscribed events are given only the wrapper objects built around these
        /// delegates.
        /// </summary>
        private DatasourceCreatedEventHandler WeakDatasourceCreatedDelegate;
        private DatasourceClosedEventHandler WeakDatasourceClosedDelegate;
        private DatasetCreatedEventHandler WeakDatasetCreatedDelegate;
        private DatasetDeletedEventHandler WeakDatasetDeletedDelegate;

        private System.ComponentModel.IContainer components = null;

        //父类的构造函数
        public ControlProcessBase()
        {
           
            InitializeComponent();
            Initialize();
        }

        #region IControlProcess 成员

        public virtual IProcess Process
        {
            get
            {
                return m_process;
            }
            set
            {
                m_process = value;

            }
        }

        public bool Enable
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }
        public virtual bool IsReady
        {
            get 
            {
                return true;
            }
        }

        /// <summary>
        /// Run is the public entry point and only forwards to the protected Execute, so subclasses
        /// override Execute rather than Run.
        /// </summary>
        public void Run()
        {
            Execute();
        }

        public virtual void TransferParas(IProcess preProcess)
        {

        }

        /// <summary>
        /// 更新数据源
        /// </summary>
        public virtual void UpdateSourceData()
        {
        }

        /// <summary>
        /// Stores the value on the process and then redraws the container so the new progress
        /// shows; neither m_process nor m_processContainer is checked for null, so both must
        /// already be assigned.
        /// </summary>
        public void RefreshProgress(int progressValue)
        {
            m_process.ProgressValue = progressValue;
      
            m_processContainer.Draw();
        }

        #region 属性
        public ProcessContainer ProcessContainer
        {
            get { return m_processContainer; }
            set { m_processContainer = value; }
        }

        public Size OriginalControlSize
        {
            get 
            {
                
                return m_originalControlSize;
            }
        }

        public virtual string ButtonOKText
        {
            get { return ControlsResources.String_Execute; }
        }

        public virtual bool ButtonReadyShow
        {
            get { return true; }
        }
        #endregion

        protected virtual void Execute()
        {

        }

        protected virtual void Save()
        {
        }

        protected virtual void EnabledInputPara(bool enable)
        { }

        private void Initialize()
        {
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer together make the control
            // paint through an off-screen buffer. This runs after InitializeComponent in the
            // constructor.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            m_processContainer = null;
        }

        #endregion

        #region 供子类重载，以处理多线程中候选数据集的变化
        protected virtual void AddOrRemoveDatasets(string datasetName, bool isAdd)
        { }

        /// <summary>
        /// 供子类覆盖以进行对应的数据源候选输入
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="isAdd"></param>
        protected virtual void AddOrRemoveDatasource(Datasource datasource, bool isAdd)
        { }

        /// <summary>
        /// 多线程转换过程中，根据请求的节点参数获得对应的转换参数中的数据源对象
        /// </summary>
        /// <param name="datasourcePara"></param>
        protected Datasource GetTransferDatasource(NodeParameter datasourcePara)
        {
            Datasource datasource = null;
            try
            {
                if (datasourcePara != null)
                {
                    // Looks the parameter up by ID in the process manager. If a parameter is found
                    // and its node is in Success state, that value wins; otherwise the value
                    // stored on the request itself is used. Example: a request whose matching node
                    // has not succeeded yet returns its own stored datasource.
                    NodeParameter activePara = (NodeParameter)Application.ActiveApplication.ProcessManager.GetTransferParaByID(datasourcePara.ID);

                    if ((activePara != null) && (activePara.ProcessNode.State == SuperMap.Desktop.State.Success))
                    {
                        // The as cast yields null when the value is not a Datasource, so a wrong
                        // type returns null instead of throwing.
                        datasource = activePara.Value as Datasource;
                    }
                    else
                    {
                        if (datasourcePara.Value != null)
                        {
                            datasource = datasourcePara.Value as Datasource;
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Exceptions are only logged with their stack trace; the method then returns
                // whatever datasource was found before the failure, usually null.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return datasource;
        }
        
        #endregion


        #region 供子类重载，以处理Workspace的数据源候选输入变化时

        /// <summary>
        /// 当数据集被删除的时候调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Datasets_Deleted(object sender, DatasetDeletedEventArgs e)
        {
            // Dataset handlers pass only the name, with false for removal and true for creation.
            AddOrRemoveDatasets(e.DatasetName, false);
        }

        /// <summary>
        /// 当数据集被创建的时候调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Datasets_Created(object sender, DatasetCreatedEventArgs e)
        {
            AddOrRemoveDatasets(e.DatasetName, true);
        }

        
        private void Datasources_Created(object sender, DatasourceCreatedEventArgs e)
        {
            // Both Created and Opened add the datasource to the candidates; Closed removes it.
            AddOrRemoveDatasource(e.Datasource, true);
                           
        }

        private void Datasources_Opened(object sender, DatasourceOpenedEventArgs e)
        {
            AddOrRemoveDatasource(e.Datasource, true);
        }

        private void Datasources_Closed(object sender, DatasourceClosedEventArgs e)
        {
            AddOrRemoveDatasource(e.Datasource, false);
        }
        
        #endregion

        #region 界面上的操作
        //窗口容器
        public UIForm ParentForm
        {
            get { return m_parentForm; }
            set { m_parentForm = value; }
        }

        /// <summary>
        /// Subscriptions happen on Load rather than in the constructor, and nothing is subscribed
        /// when Application.ActiveApplication is null.
        /// </summary>
        private void _FormProcessBase_Load(object sender, EventArgs e)
        {
            if (m_process != null)
            {
                this.Text = m_process.NodeText;  
            }
            if (m_process != null)
            {
                this.Text = m_process.NodeText; 
            }
            
            if (Application.ActiveApplication != null)
            {
                #region 为执行源注册事件,通过弱事件注册，防止内存泄漏
                WeakDatasourceOpenedDelegate = new DatasourceOpenedEventHandler(Datasources_Opened);
                // The wrapper, not the handler itself, is added to the event. RemoveDelegateCode
                // gives the wrapper the statement that detaches it from that same event.
                Application.ActiveApplication.Workspace.Datasources.Opened += (DatasourceOpenedEventHandler)new WeakDatasourceOpenedEventHandler(WeakDatasourceOpenedDelegate)
                {
                    RemoveDelegateCode = weakEventHandler => Application.ActiveApplication.Workspace.Datasources.Opened -= weakEventHandler
                };
                                
                WeakDatasourceCreatedDelegate = new DatasourceCreatedEventHandler(Datasources_Created);
                Application.ActiveApplication.Workspace.Datasources.Created += (DatasourceCreatedEventHandler)new WeakDatasourceCreatedEventHandler(WeakDatasourceCreatedDelegate)
                {
                    RemoveDelegateCode = weakEventHandler => Application.ActiveApplication.Workspace.Datasources.Created -= weakEventHandler
                };

                WeakDatasourceClosedDelegate = new DatasourceClosedEventHandler(Datasources_Closed);
                Application.ActiveApplication.Workspace.Datasources.Closed += (DatasourceClosedEventHandler)new WeakDatasourceClosedEventHandler(WeakDatasourceClosedDelegate)
                {
                    RemoveDelegateCode = weakEventHandler => Application.ActiveApplication.Workspace.Datasources.Closed -= weakEventHandler
                };

                // Dataset events are watched only on the first active datasource, and only when at
                // least one is active. Datasets created or deleted in other datasources never
                // reach AddOrRemoveDatasets.
                if (Application.ActiveDatasources.Length > 0)
                {
                    //给返回结果数据集的数据源注册事件
                    Datasource subscribedDatasource = Application.ActiveDatasources[0];
                    WeakDatasetCreatedDelegate = new DatasetCreatedEventHandler(Datasets_Created);
                    subscribedDatasource.Datasets.Created += (DatasetCreatedEventHandler)new WeakDatasetCreatedEventHandler(WeakDatasetCreatedDelegate)
                    {
                        // Removal uses the same datasource that was subscribed.
                        RemoveDelegateCode = weakEventHandler => subscribedDatasource.Datasets.Created -= weakEventHandler
                    };

                    WeakDatasetDeletedDelegate = new DatasetDeletedEventHandler(Datasets_Deleted);
                    subscribedDatasource.Datasets.Deleted += (DatasetDeletedEventHandler)new WeakDatasetDeletedEventHandler(WeakDatasetDeletedDelegate)
                    {
                        RemoveDelegateCode = weakEventHandler => subscribedDatasource.Datasets.Deleted -= weakEventHandler
                    };
                }
               

                #endregion
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ControlProcessBase";
            this.Size = new System.Drawing.Size(383, 306);
            this.Load += new System.EventHandler(this._FormProcessBase_Load);
            this.ResumeLayout(false);
        }
    }
}
