/*
 * Hosts a ProcessContainer control in one shared child form and keeps the list of work windows
 * shown in it, with one window active at a time. GetFormProcessContainer creates the form on first
 * use, and OnClosed clears it, so the next request builds a new form. Work windows are matched by
 * Caption: adding a window whose caption is already listed reactivates the listed instance instead
 * of appending the new one. The active window decides whether the container hides its process
 * control. FunctionID.FormProcessContainer is reported to the user info manager through
 * RunFunctionClose or the close box, and a flag keeps it from being reported twice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop
{
    internal class FormProcessContainer : FormBaseChild
    {
        #region 字段
        /// <summary>
        /// The single shared instance returned by GetFormProcessContainer; OnClosed sets it back to
        /// null.
        /// </summary>
        static private FormProcessContainer formProcessContainer;
        private List<WorkWindow> m_workWindows;
        /// <summary>
        /// Window that receives AddProcessNode calls; while it is null, AddProcessNode does
        /// nothing.
        /// </summary>
        private WorkWindow m_activeWorkWindow;
        #endregion

        private IContainer components = null;
        protected ProcessContainer m_processContainer = null;

        #region 构造方法
        internal FormProcessContainer() 
        {
            // InitializeComponent must run first because it creates m_processContainer, which the
            // following lines dereference.
            InitializeComponent();
            this.m_workWindows = new List<WorkWindow>();           
            m_processContainer.ParentProcessForm = this;

            this.Text = ControlsResources.String_ProcessManager;
            FormClosing += new FormClosingEventHandler(FormProcessContainer_FormClosing); 
        }

        #endregion

        #region 继承方法

        internal override void RunFunctionClose()
        {
            //关联打开/关闭框退出的，通过关闭框退出时需要隐藏
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FormProcessContainer);
            // Set after reporting so the FormClosing handler, which runs as the form closes, does
            // not report the same function again.
            m_isRunFunctionClose = true;
        }

        void FormProcessContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            //如果是通过关闭功能退出的，则根本不需要在此再次调用
            if (!m_isRunFunctionClose)
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FormProcessContainer);
            }
        }

        #endregion

        #region 属性
        public ProcessContainer ProcessContainer 
        {           
            get
            {
                return m_processContainer;
            }
        }

        public List<WorkWindow> WorkWindows
        {
            get
            {
                return m_workWindows;
            }
        }

        public WorkWindow ActiveWorkWindow
        {
            get
            {
                return m_activeWorkWindow;
            }
            set
            {
                m_activeWorkWindow = value;
                // A toolbox window keeps the process control visible only if some visible node of
                // type NodeType.Node is active; a toolbox with no such node, or with no visible
                // nodes, hides it. A window that is not a toolbox always shows it.
                if (m_activeWorkWindow.IsToolBox)
                {
                    bool isActive = false;
                    foreach (IProcess process in m_activeWorkWindow.VisiableProcessNodes)
                    {
                        if (process.NodeType == NodeType.Node && process.IsActive)
                        {
                            isActive = true;
                            break;
                        }
                    }
                    m_processContainer.HideProcessControl = !isActive;
                }
                else
                {
                    m_processContainer.HideProcessControl = false;
                }
            }
        }
        #endregion
        
        #region 方法
        /// <summary>
        /// Creates the form lazily; once a form has closed, the field is null again and a fresh
        /// form is built.
        /// </summary>
        public static FormProcessContainer GetFormProcessContainer()
        {
            if (formProcessContainer == null)
            {
                formProcessContainer = new FormProcessContainer();
            }
            return formProcessContainer;
        }

        public void AddProcessNode(IProcess process) 
        {
            if (this.m_activeWorkWindow != null )
            {
                this.m_activeWorkWindow.AddProcessNode(process);
                // A node that arrives active also becomes the container's active node.
                if (process.IsActive)
                {
                    this.m_processContainer.ActiveProcessNode = process;
                }
            }
        }


        public void AddWorkWindow(WorkWindow workWindow) 
        {
            if (workWindow != null)
            {
                bool isWorkWindowExsit = false;
                //设置之前的WorkWindow不可用
                foreach (WorkWindow tempWorkWindow in this.m_workWindows)
                {
                    // Listed windows are deactivated one by one until the first caption match,
                    // where the loop stops.
                    tempWorkWindow.IsActive = false;
                    if (tempWorkWindow.Caption.Equals(workWindow.Caption))
                    {
                        isWorkWindowExsit = true;
                        tempWorkWindow.IsActive = true;
                        // A reactivated window is written to the field directly rather than
                        // through the ActiveWorkWindow setter, so HideProcessControl is not
                        // recomputed on this path.
                        m_activeWorkWindow = tempWorkWindow;
                        this.m_processContainer.WorkWindow = tempWorkWindow;
                        break;
                    }
                }
                if (!isWorkWindowExsit)
                {
                    this.m_workWindows.Add(workWindow);
                    // A new window goes through the ActiveWorkWindow setter, which also recomputes
                    // HideProcessControl.
                    ActiveWorkWindow = workWindow;
                    this.m_processContainer.WorkWindow = workWindow;
                }
            }
        }

        public void RemoveWorkWindow(WorkWindow workWindow) 
        {
            if (workWindow != null)
            {
                // Removal is by reference, unlike the caption matching in AddWorkWindow, and the
                // active window field is left as it was.
                this.m_workWindows.Remove(workWindow);
            }
        }

        /// <summary>
        /// Besides answering, this deactivates every listed window, then marks a caption match
        /// active, makes it the active window and hands it to the container; with duplicate
        /// captions the last match wins because the loop does not break.
        /// </summary>
        public bool IsWorkWindowExsit(WorkWindow workWindow)
        {
            bool isWorkWindowExsit = false;
            foreach (WorkWindow tempWorkWindow in this.m_workWindows)
            {
                tempWorkWindow.IsActive = false;
                if (tempWorkWindow.Caption.Equals(workWindow.Caption))
                {
                    isWorkWindowExsit = true;
                    tempWorkWindow.IsActive = true;
                    m_activeWorkWindow = tempWorkWindow;
                    this.m_processContainer.WorkWindow = tempWorkWindow;
                }
            }
            return isWorkWindowExsit;
        }
        #endregion

        #region 继承方法

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_processContainer.ToolStripVisible = false;
            m_processContainer.OperateModel = OperateModel.Click;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Clearing the shared field lets GetFormProcessContainer build a new form after this
            // one is gone.
            formProcessContainer = null;
            //在初始化所有节点到FormProccessContainer之前，加一次初始化来消除节点叠加的影响
            Application.ActiveApplication.ProcessManager.InitializeProcessNodes();
        }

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
            this.m_processContainer = new SuperMap.Desktop.ProcessContainer();
            this.SuspendLayout();
            // 
            // m_processContainer
            // 
            this.m_processContainer.AllowDrop = true;
            this.m_processContainer.BackColor = System.Drawing.Color.Transparent;
            this.m_processContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_processContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_processContainer.IsRunning = false;
            this.m_processContainer.Location = new System.Drawing.Point(0, 0);
            this.m_processContainer.Name = "m_processContainer";
            this.m_processContainer.OperateModel = SuperMap.Desktop.OperateModel.Click;
            this.m_processContainer.ReadyButtonVisible = true;
            this.m_processContainer.Size = new System.Drawing.Size(749, 411);
            this.m_processContainer.SplitterDistance = 503;
            this.m_processContainer.TabIndex = 2;
            this.m_processContainer.ToolStripVisible = false;
            // 
            // FormProcessContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 432);
            this.Controls.Add(this.m_processContainer);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormProcessContainer";
            this.Text = "FormProcessContainer";
            this.Controls.SetChildIndex(this.m_processContainer, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
