/*
 * Hosts a two-pane process editor: the left pane paints the current work window's process nodes,
 * the lines between them and a status strip of work-window tabs, and the right pane shows the
 * control panel of the active node above the Ready and Execute buttons. Mouse handlers on the
 * drawing panel select, drag, link and activate nodes, and each change ends by invalidating the
 * panel so the Paint handler redraws everything from the node and line lists. Node states move
 * between NotReady, Ready and Error through the Ready buttons. Execute starts a worker thread that
 * runs Ready nodes in dependency order and reaches the UI thread only through Invoke. While it
 * runs, the IsRunning setter disables editing and the mouse handlers ignore input.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;

using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Layout;
using SuperMap.Data.Conversion;
using SuperMap.Chart;

using SuperMap.UI.Controls;

using SuperMap.Desktop.UI.Properties;
using CommonToolkit = SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 进程容器控件
    /// </summary>
    internal class ProcessContainer : SuperMap.Desktop.UI.UIUserControl
    {
        private System.ComponentModel.IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStrip m_toolStrip;
        private ToolStripButton m_toolStripButtonLock;
        private ToolStripButton m_toolStripButtonLinkNodes;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton m_toolStripButtonSelecttion;
        private SplitContainer m_splitContainer;
        private SuperMap.Desktop.UI.UIPanel m_PanelProcess;
        private SuperMap.Desktop.UI.UIGroupBox uiGroupBox1;
        private SuperMap.Desktop.UI.UILabel m_labelProcessName;
        private SuperMap.Desktop.UI.UIPanel m_PanelControl;
        private SuperMap.Desktop.UI.UIButton m_buttonExecute;
        private SuperMap.Desktop.UI.UIGroupBox uiGroupBox2;
        private SuperMap.Desktop.UI.ButtonDropDown m_buttonDropDownReady;
        private SuperMap.Desktop.UI.UIButton m_buttonReady;

        /// <summary>
        /// Created empty by the constructor and returned as is by ControlProcesses.
        /// </summary>
        private List<IControlProcess> m_controlProcesses;
        /// <summary>
        /// Must be set before the panel gets mouse input, because the mouse, paint and execute code
        /// read its VisiableProcessNodes and ProcessLines lists directly.
        /// </summary>
        private WorkWindow m_workWindow;
        private SuperMap.Data.Workspace m_workspace;
        /// <summary>
        /// Cached active node. The ActiveProcessNode getter fills it lazily from the first visible
        /// node flagged IsActive whenever it is null.
        /// </summary>
        private IProcess m_activeProcessNode;
        /// <summary>
        /// The line being dragged out in link mode. DrawNodeTracker clears it on every press and
        /// creates it when link mode is on. MouseUp then either keeps it in the work window or
        /// removes it.
        /// </summary>
        private ProcessLine m_activeProcessLine;
        /// <summary>
        /// When true, the next unlocked mouse move places m_activeProcessNode at the cursor and
        /// adds it to the window if it overlaps no inactive node. The flag is reset after that move
        /// whether or not the node was added.
        /// </summary>
        private bool m_isCreateNode = false;
        /// <summary>
        /// Link mode, set by the link-nodes button and cleared by the selection button. While it is
        /// on, a left press on a node starts a new line and the release tries to finish it on
        /// another node.
        /// </summary>
        private bool m_isCreateLine = false;
        /// <summary>
        /// Drag anchor, where (-1,-1) means no drag is in progress. MoveOneNode checks for that
        /// before moving. MoveOneNode and MoveAllNode advance it to the current point after each
        /// step, so every step moves by the motion since the last one.
        /// </summary>
        private Point m_mouseDownLocation;
        /// <summary>
        /// Last cursor point. It is passed to node drawing and to the popup code to decide hover
        /// effects, and it stays (-1,-1) until the first move.
        /// </summary>
        private Point m_mouseMoveLocation;
        /// <summary>
        /// Starts true. While locked, mouse moves cannot place, link or drag single nodes, but
        /// middle-button panning still works outside toolbox mode.
        /// </summary>
        private bool m_isLocked = true;
        private bool m_isRunning = false;
        /// <summary>
        /// Worker created by Run to execute Execute. Stop inspects its state.
        /// </summary>
        private Thread m_thread;
        private bool m_selectionChanged = false;
        /// <summary>
        /// Chooses how a node's control is shown. In Click mode the ActiveProcessNode setter puts
        /// it in the right pane. DoubleClick and Both open it in a modal dialog on double-click,
        /// and Both also starts the timer on a single press.
        /// </summary>
        private OperateModel m_operateModel = OperateModel.Click;
        /// <summary>
        /// 100 ms timer that a node press starts in Both mode and a double-click stops. Its Tick
        /// handler does nothing.
        /// </summary>
        private System.Windows.Forms.Timer m_timer;

        /// <summary>
        /// Created by the constructor. AddLeftControl replaces its content and docks it at the
        /// bottom.
        /// </summary>
        private SuperMap.Desktop.UI.UIPanel m_PanelLeftControl;
        /// <summary>
        /// Owning form. Its WorkWindows list supplies the tabs that are drawn in the status strip
        /// and hit-tested by mouse down and mouse move. When it is null, the strip is painted
        /// without tabs and tab handling is skipped.
        /// </summary>
        private FormProcessContainer m_parentProcessForm;
        /// <summary>
        /// Fill colour of the status strip. It starts as a fixed blue, and on paint it is replaced
        /// by the theme's main panel colour when the theme has an inner area style.
        /// </summary>
        private Color m_statusBackColor;
        /// <summary>
        /// Set by Stop after it aborts the worker.
        /// </summary>
        protected bool m_stop;
        /// <summary>
        /// DrawToolBoxGroup adds to it the row count of each active group it draws.
        /// </summary>
        private int m_totalRows = 0;

        /// <summary>
        /// Disposes the designer container, which owns the context menu, and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Panel1 of the split container holds the tool strip and the node
        /// drawing panel. Panel2 holds the name label, a scrolling host for the node's control and
        /// the run buttons anchored bottom-right. The same paint, drag and mouse handlers are
        /// attached to both Panel1 and the drawing panel, so events from either surface reach one
        /// code path. The link and selection buttons and the Execute button start disabled. The
        /// plain Ready button and the drop-down Ready button share one location.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessContainer));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_toolStrip = new System.Windows.Forms.ToolStrip();
            this.m_toolStripButtonLock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelecttion = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonLinkNodes = new System.Windows.Forms.ToolStripButton();
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_PanelProcess = new SuperMap.Desktop.UI.UIPanel();
            this.m_buttonReady = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonDropDownReady = new SuperMap.Desktop.UI.ButtonDropDown();
            this.m_buttonExecute = new SuperMap.Desktop.UI.UIButton();
            this.uiGroupBox2 = new SuperMap.Desktop.UI.UIGroupBox();
            this.uiGroupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelProcessName = new SuperMap.Desktop.UI.UILabel();
            this.m_PanelControl = new SuperMap.Desktop.UI.UIPanel();
            this.m_toolStrip.SuspendLayout();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.Panel2.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonLock,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelecttion,
            this.m_toolStripButtonLinkNodes});
            this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(319, 25);
            this.m_toolStrip.TabIndex = 0;
            // 
            // m_toolStripButtonLock
            // 
            this.m_toolStripButtonLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonLock.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonLock.Image")));
            this.m_toolStripButtonLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonLock.Name = "m_toolStripButtonLock";
            this.m_toolStripButtonLock.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonLock.Text = "LockNode";
            this.m_toolStripButtonLock.Click += new System.EventHandler(this.m_toolStripButtonLock_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripButtonSelecttion
            // 
            this.m_toolStripButtonSelecttion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelecttion.Enabled = false;
            this.m_toolStripButtonSelecttion.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelecttion.Image")));
            this.m_toolStripButtonSelecttion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelecttion.Name = "m_toolStripButtonSelecttion";
            this.m_toolStripButtonSelecttion.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonSelecttion.Text = "toolStripButton1";
            this.m_toolStripButtonSelecttion.Click += new System.EventHandler(this.m_toolStripButtonSelecttion_Click);
            // 
            // m_toolStripButtonLinkNodes
            // 
            this.m_toolStripButtonLinkNodes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonLinkNodes.Enabled = false;
            this.m_toolStripButtonLinkNodes.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonLinkNodes.Image")));
            this.m_toolStripButtonLinkNodes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonLinkNodes.Name = "m_toolStripButtonLinkNodes";
            this.m_toolStripButtonLinkNodes.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonLinkNodes.Text = "LinkNodes";
            this.m_toolStripButtonLinkNodes.Click += new System.EventHandler(this.m_toolStripButtonLinkNodes_Click);
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.BackColor = System.Drawing.Color.Transparent;
            this.m_splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.m_splitContainer.Name = "m_splitContainer";
            // 
            // m_splitContainer.Panel1
            // 
            this.m_splitContainer.Panel1.Controls.Add(this.m_PanelProcess);
            this.m_splitContainer.Panel1.Controls.Add(this.m_toolStrip);
            this.m_splitContainer.Panel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.ProcessContainer_DragDrop);
            this.m_splitContainer.Panel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.ProcessContainer_DragEnter);
            this.m_splitContainer.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.ProcessContainer_Paint);
            this.m_splitContainer.Panel1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ProcessContainer_MouseDoubleClick);
            this.m_splitContainer.Panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ProcessContainer_MouseDown);
            this.m_splitContainer.Panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ProcessContainer_MouseMove);
            this.m_splitContainer.Panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProcessContainer_MouseUp);
            // 
            // m_splitContainer.Panel2
            // 
            this.m_splitContainer.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.m_splitContainer.Panel2.Controls.Add(this.m_buttonReady);
            this.m_splitContainer.Panel2.Controls.Add(this.m_buttonDropDownReady);
            this.m_splitContainer.Panel2.Controls.Add(this.m_buttonExecute);
            this.m_splitContainer.Panel2.Controls.Add(this.uiGroupBox2);
            this.m_splitContainer.Panel2.Controls.Add(this.uiGroupBox1);
            this.m_splitContainer.Panel2.Controls.Add(this.m_labelProcessName);
            this.m_splitContainer.Panel2.Controls.Add(this.m_PanelControl);
            this.m_splitContainer.Size = new System.Drawing.Size(629, 430);
            this.m_splitContainer.SplitterDistance = 321;
            this.m_splitContainer.TabIndex = 2;
            // 
            // m_PanelProcess
            // 
            this.m_PanelProcess.BackColor = System.Drawing.SystemColors.Window;
            this.m_PanelProcess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelProcess.Location = new System.Drawing.Point(0, 25);
            this.m_PanelProcess.Name = "m_PanelProcess";
            this.m_PanelProcess.Size = new System.Drawing.Size(319, 403);
            this.m_PanelProcess.TabIndex = 1;
            this.m_PanelProcess.DragDrop += new System.Windows.Forms.DragEventHandler(this.ProcessContainer_DragDrop);
            this.m_PanelProcess.DragEnter += new System.Windows.Forms.DragEventHandler(this.ProcessContainer_DragEnter);
            this.m_PanelProcess.Paint += new System.Windows.Forms.PaintEventHandler(this.ProcessContainer_Paint);
            this.m_PanelProcess.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_PanelProcess_MouseClick);
            this.m_PanelProcess.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ProcessContainer_MouseDoubleClick);
            this.m_PanelProcess.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ProcessContainer_MouseDown);
            this.m_PanelProcess.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ProcessContainer_MouseMove);
            this.m_PanelProcess.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProcessContainer_MouseUp);
            // 
            // m_buttonReady
            // 
            this.m_buttonReady.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonReady.Location = new System.Drawing.Point(135, 397);
            this.m_buttonReady.Name = "m_buttonReady";
            this.m_buttonReady.Size = new System.Drawing.Size(61, 23);
            this.m_buttonReady.TabIndex = 7;
            this.m_buttonReady.Text = "Ready";
            this.m_buttonReady.UseVisualStyleBackColor = true;
            this.m_buttonReady.Click += new System.EventHandler(this.m_buttonReady_Click);
            // 
            // m_buttonDropDownReady
            // 
            this.m_buttonDropDownReady.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonDropDownReady.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_buttonDropDownReady.CurrenyItem = null;
            this.m_buttonDropDownReady.Location = new System.Drawing.Point(135, 397);
            this.m_buttonDropDownReady.Name = "m_buttonDropDownReady";
            this.m_buttonDropDownReady.Size = new System.Drawing.Size(75, 23);
            this.m_buttonDropDownReady.TabIndex = 4;
            this.m_buttonDropDownReady.Text = "Ready";
            this.m_buttonDropDownReady.UseVisualStyleBackColor = true;
            // 
            // m_buttonExecute
            // 
            this.m_buttonExecute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonExecute.Enabled = false;
            this.m_buttonExecute.Location = new System.Drawing.Point(219, 397);
            this.m_buttonExecute.Name = "m_buttonExecute";
            this.m_buttonExecute.Size = new System.Drawing.Size(75, 23);
            this.m_buttonExecute.TabIndex = 6;
            this.m_buttonExecute.Text = "Execute";
            this.m_buttonExecute.UseVisualStyleBackColor = true;
            this.m_buttonExecute.Click += new System.EventHandler(this.m_buttonExecute_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox2.Location = new System.Drawing.Point(5, 388);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(293, 2);
            this.uiGroupBox2.TabIndex = 3;
            this.uiGroupBox2.TabStop = false;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Location = new System.Drawing.Point(3, 30);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(296, 2);
            this.uiGroupBox1.TabIndex = 1;
            this.uiGroupBox1.TabStop = false;
            // 
            // m_labelProcessName
            // 
            this.m_labelProcessName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelProcessName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelProcessName.Location = new System.Drawing.Point(7, 8);
            this.m_labelProcessName.Name = "m_labelProcessName";
            this.m_labelProcessName.Size = new System.Drawing.Size(290, 17);
            this.m_labelProcessName.TabIndex = 0;
            this.m_labelProcessName.Text = "ProcessName";
            this.m_labelProcessName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_PanelControl
            // 
            this.m_PanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelControl.AutoScroll = true;
            this.m_PanelControl.BackColor = System.Drawing.Color.Transparent;
            this.m_PanelControl.Location = new System.Drawing.Point(5, 38);
            this.m_PanelControl.Name = "m_PanelControl";
            this.m_PanelControl.Size = new System.Drawing.Size(294, 344);
            this.m_PanelControl.TabIndex = 2;
            // 
            // ProcessContainer
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.m_splitContainer);
            this.Name = "ProcessContainer";
            this.Size = new System.Drawing.Size(629, 430);
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.Panel1.PerformLayout();
            this.m_splitContainer.Panel2.ResumeLayout(false);
            this.m_splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Set by the owning form. Paint and the mouse handlers read it for the status-strip tabs.
        /// </summary>
        internal FormProcessContainer ParentProcessForm
        {
            get
            {
                return this.m_parentProcessForm;
            }
            set
            {
                this.m_parentProcessForm = value;
            }
        }

        /// <summary>
        /// 获取控制过程列表。
        /// </summary>
        public List<IControlProcess> ControlProcesses
        {
            get
            {
                return m_controlProcesses;
            }
        }

        internal WorkWindow WorkWindow
        {
            get
            {
                return this.m_workWindow;
            }
            // Switching windows also restores the window's active node. The first visible node
            // flagged IsActive becomes ActiveProcessNode; if none is flagged, the first node is
            // flagged and made active. A window with no nodes leaves the previously cached active
            // node in place, and null only stores the value. In Click mode this also rebuilds the
            // right pane through the ActiveProcessNode setter.
            set
            {
                m_workWindow = value;
                if (m_workWindow != null)
                {
                    if (m_workWindow.VisiableProcessNodes.Count > 0)
                    {
                        bool activeNodeExist = false;
                        foreach (IProcess node in m_workWindow.VisiableProcessNodes)
                        {
                            if (node.IsActive)
                            {
                                ActiveProcessNode = node;
                                activeNodeExist = true;
                                break;
                            }
                        }
                        if (!activeNodeExist)
                        {
                            this.m_workWindow.VisiableProcessNodes[0].IsActive = true;
                            ActiveProcessNode = this.m_workWindow.VisiableProcessNodes[0];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取一个可用的参数ID
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int AvailableParaID
        {
            // Returns one more than the largest parameter ID held by the application's process
            // manager, across all windows rather than only this one. For example, IDs 3, 7 and 5
            // give 8. With no parameters, or with no work window set, the result is 1.
            get
            {
                int nMaxID = 0;
                if (m_workWindow != null)
                {
                    foreach (NodeParameter para in Application.ActiveApplication.ProcessManager.Parameters)
                    {
                        if (para.ID > nMaxID)
                        {
                            nMaxID = para.ID;
                        }
                    }
                }
                return nMaxID + 1;
            }
        }

        /// <summary>
        /// 获取或设置当前结点。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IProcess ActiveProcessNode
        {
            // Resolves the cache lazily from the first visible node flagged IsActive. Returns null
            // when no work window is set or no node is flagged. A cached node is returned even if
            // its IsActive flag has since been cleared elsewhere.
            get
            {
                if (m_activeProcessNode == null)
                {
                    if (m_workWindow != null)
                    {
                        foreach (IProcess node in m_workWindow.VisiableProcessNodes)
                        {
                            if (node.IsActive)
                            {
                                m_activeProcessNode = node;
                                break;
                            }
                        }
                    }
                }
                return m_activeProcessNode;
            }
            // Stores and flags the node, then in Click mode prepares its right-pane control. The
            // control is created from the node's assembly and class names and bound both ways, and
            // every predecessor passes its parameters into it. The run buttons appear only for
            // executable nodes, the Ready label follows the node's state, and AddRightControl
            // places the control. In other modes the node is only flagged. Other nodes' IsActive
            // flags are not cleared here.
            set
            {
                m_activeProcessNode = value;
                m_activeProcessNode.IsActive = true;
                if (OperateModel == OperateModel.Click)
                {
                    if (m_activeProcessNode != null)
                    {
                        // The control is created only when the node has none, so later activations
                        // reuse the same instance and its settings.
                        if (m_activeProcessNode.ControlProcess == null)
                        {
                            SuperMap.Desktop.IControlProcess con = Application.ActiveApplication.ProcessManager.CreateControlProcess(
                                m_activeProcessNode.AssemblyName, m_activeProcessNode.ClassName);
                            if (con != null)
                            {
                                (con as ControlProcessBase).ProcessContainer = this;
                                con.Process = m_activeProcessNode;
                                m_activeProcessNode.ControlProcess = con;
                            }
                        }
                        if (m_activeProcessNode.ControlProcess != null)
                        {
                            // Parameters are passed from every predecessor on each activation, so
                            // upstream changes reach this control whenever the node is selected
                            // again.
                            foreach (IProcess pProcess in this.m_activeProcessNode.PreProcessNodes)
                            {
                                this.m_activeProcessNode.ControlProcess.TransferParas(pProcess);
                            }
                        }
                        m_buttonExecute.Visible = m_activeProcessNode.CanExecute;
                        m_buttonDropDownReady.Visible = m_activeProcessNode.CanExecute;
                        m_buttonReady.Visible = m_activeProcessNode.CanExecute;
                        // The single Ready button chooses its action by comparing its own text, so
                        // this text must match the node's state for m_buttonReady_Click to take
                        // the right branch.
                        if (m_activeProcessNode.State == State.Ready)
                        {
                            m_buttonReady.Text = ControlsResources.String_CancelReady;
                        }
                        else
                        {
                            m_buttonReady.Text = ControlsResources.String_StartReady;
                        }
                        this.AddRightControl(m_activeProcessNode);
                    }
                }
            }
        }

        /// <summary>
        /// 获取锁定状态，“True”表示结点处于锁定状态；“False”表示结点处于未锁定状态。
        /// </summary>
        public bool IsLocked
        {
            get
            {
                return m_isLocked;
            }
        }

        /// <summary>
        /// 获取或设置运行状态，"False"表示过程没有正在运行；"True"表示过程正在运行。
        /// </summary>
        public bool IsRunning
        {
            get
            {
                return m_isRunning;
            }
            // True disables the drawing pane, the control host and all run buttons, so nodes
            // cannot be edited mid-run. False re-enables them, resets the Ready text, enables
            // Execute only if the window still reports a Ready node, and returns Finished nodes to
            // NotReady so a later run must ready them again. The worker calls it through Invoke,
            // so it runs on the UI thread.
            set
            {
                m_isRunning = value;
                if (m_isRunning)
                {
                    m_splitContainer.Panel1.Enabled = false;
                    m_buttonExecute.Enabled = false;
                    m_PanelControl.Enabled = false;
                    m_buttonReady.Enabled = false;
                    m_buttonDropDownReady.Enabled = false;
                }
                else
                {
                    m_splitContainer.Panel1.Enabled = true;
                    m_PanelControl.Enabled = true;
                    m_buttonReady.Enabled = true;
                    m_buttonDropDownReady.Enabled = true;
                    m_buttonReady.Text = ControlsResources.String_StartReady;
                    if (this.WorkWindow != null)
                    {
                        m_buttonExecute.Enabled = this.WorkWindow.HasReadyProcessNode;
                        // Only Finished nodes are reset. Error, Ready and NotReady nodes keep
                        // their state after a run.
                        foreach (IProcess node in m_workWindow.VisiableProcessNodes)
                        {
                            if (node.State == State.Finished)
                            {
                                node.State = State.NotReady;
                            }
                        }
                    }
                    this.Draw();
                }
            }
        }

        /// <summary>
        /// 工具条是否可见。
        /// </summary>
        public bool ToolStripVisible
        {
            get
            {
                return this.m_toolStrip.Visible;
            }
            set
            {
                this.m_toolStrip.Visible = value;
            }
        }

        /// <summary>
        /// 获取或设置设计界面与控制界面间的分割距离。
        /// </summary>
        public int SplitterDistance
        {
            get
            {
                return this.m_splitContainer.SplitterDistance;
            }
            set
            {
                this.m_splitContainer.SplitterDistance = value;
            }
        }

        /// <summary>
        /// 操作模式。
        /// </summary>
        public OperateModel OperateModel
        {
            get
            {
                return this.m_operateModel;
            }
            // Has no side effects; the new mode applies from the next press or double-click.
            set
            {
                this.m_operateModel = value;
            }
        }

        /// <summary>
        /// 获取或设置Ready按钮是否可见。
        /// </summary>
        public bool ReadyButtonVisible
        {
            get
            {
                return m_buttonDropDownReady.Visible;
            }
            // Affects only the drop-down Ready button. Execute reads this visibility to decide
            // between running every Ready node and running only the active one.
            set
            {
                m_buttonDropDownReady.Visible = value;
            }
        }

        /// <summary>
        /// 获取或设置是否隐藏过程控制界面。
        /// </summary>
        public bool HideProcessControl
        {
            get
            {
                return this.m_splitContainer.Panel2Collapsed;
            }
            // Collapsing Panel2 gives the whole width to the drawing pane. The constructor starts
            // it collapsed, opening a group expands it, and closing a group or double-clicking a
            // node collapses it.
            set
            {
                this.m_splitContainer.Panel2Collapsed = value;
            }
        }

        /// <summary>
        /// 无效化此控件。
        /// </summary>
        public new void Invalidate()
        {
            // Hides the base Invalidate, so callers that hold this type refresh only the drawing
            // panel. A call through a Control reference still reaches the base method.
            m_PanelProcess.Invalidate();
        }

        /// <summary>
        /// 绘制容器界面。
        /// </summary>
        public void Draw()
        {
            // Every redraw goes through invalidation, so painting happens later in
            // ProcessContainer_Paint on the UI thread. The worker calls this through Invoke.
            this.m_PanelProcess.Invalidate();
        }

        /// <summary>
        /// 循环执行过程。
        /// </summary>
        public void Run()
        {
            // Starts Execute on a new thread made by the toolkit wrapper and returns at once. The
            // thread itself switches IsRunning on and off.
            m_thread = CommonToolkit.ThreadWrap.CreateThread(new ThreadStart(Execute));
            m_thread.Start();
        }

        /// <summary>
        /// 停止循环执行过程。
        /// </summary>
        public void Stop()
        {
            // Acts only while the worker's state is exactly Running. A worker that is blocked, for
            // example waiting in Invoke, reports WaitSleepJoin instead and is left alone. After
            // aborting, this sets m_stop and restores the idle UI.
            if (m_thread.ThreadState == System.Threading.ThreadState.Running)
            {
                m_thread.Abort();
                m_stop = true;
                this.IsRunning = false;
            }
        }

        /// <summary>
        /// 向界面添加左侧控制控件。
        /// </summary>
        public void AddLeftControl(IProcess process, Point location)
        {
            // The process is cast to a control panel, so the argument must be a ControlProcessBase
            // as well as an IProcess. The left host is emptied, sized to the control and given the
            // control, and the bottom dock then decides its placement over the location set just
            // before.
            if (process != null)
            {
                ControlProcessBase control = process as ControlProcessBase;
                control.Dock = DockStyle.Fill;
                control.ParentForm = null;
                m_PanelLeftControl.Controls.Clear();
                m_PanelLeftControl.Size = control.Size;
                m_PanelLeftControl.Controls.Add(control);
                m_PanelLeftControl.Location = location;
                m_PanelLeftControl.Dock = DockStyle.Bottom;
            }
        }

        /// <summary>
        /// 向界面添加右侧控制控件。
        /// </summary>
        public void AddRightControl(IProcess activeProcess)
        {
            // Acts only for an active Process node, so groups and inactive nodes leave the pane
            // unchanged. It takes the node's bound control or creates one, shows the node text as
            // the title, and makes the control the host's only child. An executable node's control
            // becomes a full-width strip of its own height anchored to the top; a non-executable
            // node's control fills the whole host. The Execute button takes its text from the
            // control.
            if (activeProcess != null && activeProcess.NodeType == NodeType.Process && activeProcess.IsActive)
            {
                m_activeProcessNode = activeProcess;
                ControlProcessBase control = null;
                if (m_activeProcessNode.ControlProcess != null)
                {
                    control = m_activeProcessNode.ControlProcess as ControlProcessBase;
                }
                else
                {
                    control = Application.ActiveApplication.ProcessManager.CreateControlProcess(
                        m_activeProcessNode.AssemblyName, m_activeProcessNode.ClassName) as ControlProcessBase;
                }
                this.m_labelProcessName.Text = m_activeProcessNode.NodeText;
                m_PanelControl.Controls.Clear();
                //control 自身所占的区域
                control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                // The width matches Panel2's client width so the strip fits at the current size,
                // and the left and right anchors keep it fitting when the pane is resized.
                control.Size = new Size(m_splitContainer.Panel2.ClientSize.Width, control.Size.Height);
                control.Location = new Point(0,0);
                control.Dock = DockStyle.None;

                if (!control.Process.CanExecute)
                {
                    //结果处理控制控件，自动扩展占据所有区域
                    control.Anchor = control.Anchor | AnchorStyles.Bottom;
                    control.Size = m_splitContainer.Panel2.ClientSize;
                    control.Dock = DockStyle.Fill;
                }

                control.ParentForm = null;
                m_PanelControl.Controls.Add(control);
                this.m_buttonExecute.Text = control.ButtonOKText;
            }
        }

        /// <summary>
        /// 是否在结点区域内。
        /// </summary>
        public bool IsInPanelProcess(Rectangle rect)
        {
            // True only when the whole rectangle lies inside the drawing panel's display area. A
            // partial overlap counts as outside.
            bool inPanelProcess = false;
            if (m_PanelProcess.DisplayRectangle.Contains(rect))
            {
                inPanelProcess = true;
            }
            return inPanelProcess;
        }

        /// <summary>
        /// 获取帮助信息的显示位置。
        /// </summary>
        public Rectangle GetHelpInfoBounds(Point mouseLocation, int rectHelpW, int rectHelpH)
        {
            // Tries placements in order and returns the first one that fits: below-right,
            // below-left, above-right, above-left, centred below, and finally centred above, which
            // is returned even if it does not fit. For example, with the cursor at (300,50), a
            // 250×100 box and a panel 400 wide, below-right at (310,70) reaches 560 and fails.
            // Below-left at (50,70) is tried next and fits if the panel is at least 170 high.
            Rectangle rectHelp = new Rectangle(mouseLocation.X + 10, mouseLocation.Y + 20, rectHelpW, rectHelpH);
            if (!IsInPanelProcess(rectHelp))
            {
                rectHelp = new Rectangle(mouseLocation.X - rectHelpW, mouseLocation.Y + 20, rectHelpW, rectHelpH);
                if (!IsInPanelProcess(rectHelp))
                {
                    rectHelp = new Rectangle(mouseLocation.X + 10, mouseLocation.Y - rectHelpH, rectHelpW, rectHelpH);
                    if (!IsInPanelProcess(rectHelp))
                    {
                        rectHelp = new Rectangle(mouseLocation.X - rectHelpW, mouseLocation.Y - rectHelpH, rectHelpW, rectHelpH);
                        if (!IsInPanelProcess(rectHelp))
                        {
                            rectHelp = new Rectangle(mouseLocation.X - rectHelpW / 2, mouseLocation.Y + 20, rectHelpW, rectHelpH);
                            if (!IsInPanelProcess(rectHelp))
                            {
                                rectHelp = new Rectangle(mouseLocation.X - rectHelpW / 2, mouseLocation.Y - rectHelpH - 10, rectHelpW, rectHelpH);
                            }
                        }
                    }
                }
            }
            return rectHelp;
        }

        /// <summary>
        /// 创建新实例。
        /// </summary>
        public ProcessContainer()
        {
            // Sets up the idle state: locked, not running, Click mode, no drag anchor, right pane
            // collapsed and Execute disabled.
            InitializeComponent();
            this.DoubleBuffered = true;
            m_workspace = new SuperMap.Data.Workspace();
            m_activeProcessNode = null;
            m_activeProcessLine = null;
            m_isCreateNode = false;
            m_isCreateLine = false;
            m_mouseDownLocation = new Point(-1, -1);
            m_mouseMoveLocation = new Point(-1, -1);
            m_isLocked = true;
            m_toolStripButtonLock.Image = ControlsResources.Image_Lock;
            m_toolStripButtonLock.ToolTipText = ControlsResources.String_LockNode;
            m_isRunning = false;
            m_selectionChanged = false;
            m_operateModel = OperateModel.Click;
            m_buttonReady.Text = ControlsResources.String_StartReady;
            m_splitContainer.Panel2Collapsed = true;
            m_controlProcesses = new List<IControlProcess>();

            // The drop-down offers one extra item, which cancels Ready on every visible node.
            m_buttonDropDownReady.CheckState = CheckState.Unchecked;
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = ControlsResources.String_AllCancelReady;
            m_buttonDropDownReady.AddItem(item, new EventHandler(allCacelButton_Click));

            m_buttonExecute.Text = ControlsResources.String_Execute;
            m_buttonExecute.Enabled = false;

            // Panel2 keeps at least 200 pixels when it is shown. The splitter starts at three
            // fifths of the width, so a width of 629 gives 377.
            m_splitContainer.Panel2MinSize = 200;
            m_PanelLeftControl = new SuperMap.Desktop.UI.UIPanel();
            m_splitContainer.SplitterDistance = m_splitContainer.Width * 3 / 5;
            m_statusBackColor = System.Drawing.Color.FromArgb(138, 169, 206);
            this.m_PanelProcess.SizeChanged += new System.EventHandler(this.m_PanelProcess_SizeChanged);
            // Theme changes trigger a redraw so the status strip picks up the new colour.
            CommonToolkit.ThemeStyleChangedEvent += new SuperMap.Desktop.UI.ThemeStyleChangedEventHandler(this.CommonToolkit_ThemeStyleChangedEvent);
            this.m_timer = new System.Windows.Forms.Timer();
            this.m_timer.Interval = 100;
            this.m_timer.Tick += new System.EventHandler(this.m_timer_Tick);
        }
        
        /// <summary>
        /// Readies every executable node whose predecessors are ready. It first creates and binds
        /// any missing controls and feeds each from its predecessors. It then sweeps the nodes
        /// repeatedly: a node not yet Ready whose predecessors are ready refreshes its source data
        /// and becomes Ready or Error. Sweeps repeat while any executable node is neither Ready nor
        /// Error. In toolbox mode the same is done for the children of the first active group only.
        /// </summary>
        private void allReadyButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.WorkWindow != null)
                {
                    if (!this.WorkWindow.IsToolBox)
                    {
                        foreach (IProcess node in m_workWindow.VisiableProcessNodes)
                        {
                            if (node.ControlProcess == null && node.NodeType == NodeType.Process)
                            {
                                node.ControlProcess = Application.ActiveApplication.ProcessManager.CreateControlProcess(node.AssemblyName, node.ClassName);
                                if (node.ControlProcess != null)
                                {
                                    (node.ControlProcess as ControlProcessBase).ProcessContainer = this;
                                    node.ControlProcess.Process = node;
                                    foreach (IProcess pProcess in node.PreProcessNodes)
                                    {
                                        node.ControlProcess.TransferParas(pProcess);
                                    }
                                }
                            }
                        }
                        // For example, with a chain A→B→C listed as C, B, A and all NotReady, the
                        // first sweep readies A, the second readies B and the third readies C.
                        // That third sweep sets no flag, so the loop ends.
                        bool preProcessNodesReadyAll = true;
                        while (preProcessNodesReadyAll)
                        {
                            preProcessNodesReadyAll = false;
                            foreach (IProcess node in m_workWindow.VisiableProcessNodes)
                            {
                                // Error text is cleared on every sweep for every node, including
                                // nodes whose state this sweep does not change.
                                node.ErrorText = string.Empty;
                                if (node.NodeType == NodeType.Process
                                && node.CanExecute
                                && node.State != State.Ready
                                && node.IsPreProcessNodesReady())
                                {
                                    node.ControlProcess.UpdateSourceData();
                                    if (node.IsReady)
                                    {
                                        node.State = State.Ready;
                                    }
                                    else
                                    {
                                        node.State = State.Error;
                                    }
                                }
                                if (node.NodeType == NodeType.Process
                                && node.CanExecute
                                && node.State != State.Ready
                                && node.State != State.Error)
                                {
                                    preProcessNodesReadyAll = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (IProcess node in m_workWindow.VisiableProcessNodes)
                        {
                            if (node.NodeType == NodeType.Group && node.IsActive)
                            {
                                foreach (IProcess childNode in node.ChildProcesses)
                                {
                                    if (childNode.ControlProcess == null && childNode.NodeType == NodeType.Process)
                                    {
                                        childNode.ControlProcess = Application.ActiveApplication.ProcessManager.CreateControlProcess(childNode.AssemblyName, childNode.ClassName);
                                        if (childNode.ControlProcess != null)
                                        {
                                            (childNode.ControlProcess as ControlProcessBase).ProcessContainer = this;
                                            childNode.ControlProcess.Process = childNode;
                                            foreach (IProcess pProcess in childNode.PreProcessNodes)
                                            {
                                                childNode.ControlProcess.TransferParas(pProcess);
                                            }
                                        }
                                    }
                                }
                                bool preProcessNodesReadyAll = true;
                                while (preProcessNodesReadyAll)
                                {
                                    preProcessNodesReadyAll = false;
                                    {
                                        foreach (IProcess childNode in node.ChildProcesses)
                                        {
                                            if (childNode.NodeType == NodeType.Process
                                            && childNode.CanExecute
                                            && childNode.State != State.Ready
                                            && childNode.IsPreProcessNodesReady())
                                            {
                                                childNode.ControlProcess.UpdateSourceData();
                                                if (childNode.IsReady)
                                                {
                                                    childNode.State = State.Ready;
                                                }
                                                else
                                                {
                                                    childNode.State = State.Error;
                                                }
                                            }
                                            if (childNode.NodeType == NodeType.Process
                                            && childNode.CanExecute
                                            && childNode.State != State.Ready
                                            && childNode.State != State.Error)
                                            {
                                                preProcessNodesReadyAll = true;
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        }
                    }
                    // Execute is enabled only if the window reports a Ready node. The Ready label
                    // changes only when the active node itself ended up Ready.
                    m_buttonExecute.Enabled = this.WorkWindow.HasReadyProcessNode;
                    if (ActiveProcessNode.State == State.Ready)
                    {
                        m_buttonReady.Text = ControlsResources.String_CancelReady;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            finally
            {
                Draw();
            }
        }

        /// <summary>
        /// Returns every visible node to NotReady, whatever its current state, including Error and
        /// Finished, then resets the Ready label and disables Execute.
        /// </summary>
        private void allCacelButton_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (IProcess node in m_workWindow.VisiableProcessNodes)
                {
                    node.State = State.NotReady;
                }
                m_buttonReady.Text = ControlsResources.String_StartReady;
                m_buttonExecute.Enabled = false;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            finally
            {
                Draw();
            }
        }

        /// <summary>
        /// A null argument skips the redraw.
        /// </summary>
        private void CommonToolkit_ThemeStyleChangedEvent(object sender, SuperMap.Desktop.UI.ThemeStyleChangedEventArgs args)
        {
            if (args == null)
            {
                return;
            }
            Draw();
        }

        /// <summary>
        /// Redraws because the status strip and the toolbox grid positions depend on the panel
        /// size.
        /// </summary>
        private void m_PanelProcess_SizeChanged(object sender, System.EventArgs e)
        {
            this.Draw();
        }

        private void m_timer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lays groups out on an 80×100 grid with a 30-pixel margin, using as many columns as fit
        /// in the panel width. For example, a 400-pixel panel gives 5 columns, so group 7 sits in
        /// row 1, column 2 at (190,130). An active group also gets a grey rounded callout below it,
        /// pointing at its icon, which holds its children on the same grid starting one row below
        /// the group's row.
        /// </summary>
        private void DrawToolBoxGroup(System.Drawing.Graphics g, IProcess node, int idxGroup)
        {
            int nColCount = 0;
            int nRowCount = 0;
            int nActGroupRow = 0;

            // The column count is worked out again on every paint, so stored node locations are
            // rewritten whenever the panel width changes.
            nColCount = this.m_PanelProcess.DisplayRectangle.Width / 80;
            nRowCount = m_workWindow.VisiableProcessNodes.Count / nColCount + 1;
            int nCurrRow = idxGroup / nColCount;

            if (node.IsActive)
            {
                nActGroupRow = nCurrRow;
            }

            int nCurrCol = idxGroup % nColCount;
            node.NodeLocation = new Point(30 + nCurrCol * 80, 30 + nCurrRow * 100);
            node.Draw(g, m_mouseMoveLocation);

            if (node.IsActive)
            {
                // Rows needed for the children, one more than the number of full rows. For
                // example, 7 children in 5 columns give 2, and 5 children also give 2.
                nRowCount = node.ChildProcesses.Count / nColCount + 1;
                m_totalRows += nRowCount;
                Rectangle rect = node.NodeRect;
                // Anchor point centred under the group icon, 20 pixels below the bottom of its
                // rectangle padded by 5. The callout body starts 10 pixels lower.
                Point npLocation = new Point(rect.Left - 5 + (node.NodeRect.Width + 10) / 2, node.NodeRect.Top - 5 + (node.NodeRect.Height + 10) + 20);
                Rectangle groupRect = new Rectangle(m_PanelProcess.DisplayRectangle.X + 10, npLocation.Y + 10
                            , m_PanelProcess.DisplayRectangle.Width - 20, nRowCount * 100);

                GraphicsPath path = _Toolkit.CreateRoundedRectanglePathEx(groupRect, 5, npLocation);

                g.FillPath(new SolidBrush(Color.FromArgb(200, 200, 200)), path);
                g.DrawPath(new Pen(Color.Gray), path);

                for (int i = 0; i < node.ChildProcesses.Count; i++)
                {
                    nCurrRow = i / nColCount;
                    nCurrCol = i % nColCount;
                    // Children are offset by the group's row plus one, so they appear directly
                    // under the callout's pointer.
                    node.ChildProcesses[i].NodeLocation = new Point(30 + nCurrCol * 80, 30 + (nActGroupRow + nCurrRow + 1) * 100);
                    node.ChildProcesses[i].Draw(g, m_mouseMoveLocation);
                }
            }
        }

        /// <summary>
        /// Draws in layers. Nodes come first: toolbox mode draws only groups through the grid, and
        /// other modes draw every node at its stored location. Lines follow outside toolbox mode,
        /// then error and help popups so they sit on top, and finally the status strip. Popups
        /// appear for nodes outside a group, for nodes inside an active group, and for any node
        /// outside toolbox mode.
        /// </summary>
        private void ProcessContainer_Paint(object sender, PaintEventArgs e)
        {
            if (m_workWindow != null)
            {
                int idxGroup = 0;
                foreach (IProcess node in m_workWindow.VisiableProcessNodes)
                {
                    // Each node takes this control's font on every paint, so node text follows
                    // font changes.
                    node.NodeFont = this.Font;
                    if (m_workWindow.IsToolBox)
                    {
                        if (node.NodeType == NodeType.Group)
                        {
                            DrawToolBoxGroup(e.Graphics, node, idxGroup);
                            idxGroup++;
                        }
                    }
                    else
                    {
                        node.Draw(e.Graphics, m_mouseMoveLocation);
                    }
                }

                if (!m_workWindow.IsToolBox)
                {
                    foreach (ProcessLine processLine in m_workWindow.ProcessLines)
                    {
                        processLine.Draw(e.Graphics);
                    }
                }

                foreach (IProcess node in m_workWindow.VisiableProcessNodes)
                {
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    // && binds tighter than ||, so the test reads: no group, or a group that is
                    // active, or not in toolbox mode.
                    if (node.GroupProcess == null || (node.GroupProcess != null && node.GroupProcess.IsActive || !this.WorkWindow.IsToolBox))
                    {
                        if (node.State == State.Error || node.State == State.Cancel)
                        {
                            DrawErrorInfo(node, e.Graphics, m_mouseMoveLocation);
                        }
                        DrawHelpToolTip(node, e.Graphics, m_mouseMoveLocation);
                    }
                    if (this.WorkWindow.IsToolBox)
                    {
                        if (node.NodeType == NodeType.Group && node.IsActive)
                        {
                            (node as ProcessBase).DrawThumbnailString(e.Graphics, m_mouseMoveLocation);
                        }
                    }
                }
            }
            //绘制窗口底部状态栏
            {
                // The status strip is the bottom 30 pixels of the drawing panel and is painted
                // over any nodes there. It is filled first with the solid colour, then with a
                // white fade from opaque at the top to faint at the bottom.
                Point p = m_PanelProcess.Location;
                Rectangle rectStatus = new Rectangle(p.X, m_PanelProcess.Location.Y + m_PanelProcess.Height - 30, m_PanelProcess.Width, 30);
                LinearGradientBrush brush = new LinearGradientBrush(rectStatus, Color.FromArgb(255, Color.White), Color.FromArgb(50, Color.White), LinearGradientMode.Vertical);

                if (Application.ActiveApplication.MainForm.ThemeStyle != null && Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.InnerAreaStyleType != UI.InnerAreaStyleType.None)
                {
                    this.m_statusBackColor = Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.MainColor;
                }
                e.Graphics.FillRectangle(new SolidBrush(this.m_statusBackColor), rectStatus);
                e.Graphics.FillRectangle(brush, rectStatus);

                using (Pen pen = new Pen(Color.LightGray))
                {
                    e.Graphics.DrawRectangle(pen, rectStatus);
                }
                if (ParentProcessForm != null)
                {
                    int width = rectStatus.X;
                    // Tabs are laid left to right from the strip's left edge, each keeping its own
                    // width. For example, widths 80 and 60 starting at 0 put the tabs at 0 and 80.
                    // Mouse down and mouse move hit-test these rectangles, so they reflect the
                    // last paint.
                    foreach (WorkWindow workWindow in ParentProcessForm.WorkWindows)
                    {
                        workWindow.RectStatus = new Rectangle(width, rectStatus.Y, workWindow.RectStatus.Width, workWindow.RectStatus.Height);

                        width += workWindow.RectStatus.Width;
                        workWindow.DrawRectStatus(e.Graphics);
                    }
                }
            }
        }

        /// <summary>
        /// Handles F6 the same way as OnKeyUp.
        /// </summary>
        private void ProcessContainer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F6)
            {
                if (this.WorkWindow != null)
                {
                    this.WorkWindow.ViewFullPage();
                }
            }
        }

        private void ProcessContainer_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void ProcessContainer_DragEnter(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Ignored while running. A left press first hit-tests nodes through DrawNodeTracker and
        /// then the status tabs. Pressing a tab's close mark removes that window and activates the
        /// first one left, or closes the form when none are left. Pressing an inactive tab
        /// activates it. A middle press sets the pan anchor, and a right press selects without a
        /// drag anchor. Exceptions are swallowed.
        /// </summary>
        private void ProcessContainer_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (!m_isRunning)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        DrawNodeTracker(e.X, e.Y, true);
                        if (m_parentProcessForm != null)
                        {
                            foreach (WorkWindow workWindow in m_parentProcessForm.WorkWindows)
                            {
                                if (workWindow.RectStatus.Contains(e.Location))
                                {
                                    if (workWindow.IsDrawBlackClose)
                                    {
                                        // The loop breaks right after this branch, so enumeration
                                        // does not continue over the changed list.
                                        m_parentProcessForm.WorkWindows.Remove(workWindow);
                                        if (m_parentProcessForm.WorkWindows.Count > 0)
                                        {
                                            WorkWindow newActiveWorkWindow = m_parentProcessForm.WorkWindows[0];
                                            newActiveWorkWindow.IsActive = true;
                                            m_parentProcessForm.ActiveWorkWindow = newActiveWorkWindow;
                                            this.WorkWindow = newActiveWorkWindow;
                                        }
                                        else
                                        {
                                            this.m_parentProcessForm.Close();
                                        }
                                    }
                                    else
                                    {
                                        // Pressing the tab of the window that is already active
                                        // changes nothing.
                                        if (!workWindow.IsActive)
                                        {
                                            workWindow.IsActive = true;
                                            workWindow.CheckNodesLocation();
                                            m_parentProcessForm.ActiveWorkWindow = workWindow;
                                            this.WorkWindow = workWindow;
                                        }
                                    }
                                    break;
                                }
                            }

                            // Runs after any tab change and clears IsActive on every window other
                            // than the current one.
                            foreach (WorkWindow workWindow in m_parentProcessForm.WorkWindows)
                            {
                                if (!workWindow.Equals(this.WorkWindow))
                                {
                                    workWindow.IsActive = false;
                                }
                            }
                        }
                    }
                    else if (e.Button == MouseButtons.Middle)
                    {
                        // Anchor for middle-button panning in MoveAllNode.
                        m_mouseDownLocation = e.Location;
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        // A right press selects a node but sets no drag anchor and starts no link
                        // line.
                        DrawNodeTracker(e.X, e.Y, false);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works only in DoubleClick or Both mode and while idle. A left double-click inside a
        /// node's rectangle padded by 5 collapses the right pane and opens the node's control in a
        /// modal dialog, creating and binding the control first if needed. Each node whose
        /// rectangle contains the point opens in turn. Exceptions are swallowed.
        /// </summary>
        private void ProcessContainer_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_operateModel == OperateModel.Both || m_operateModel == OperateModel.DoubleClick)
                {
                    // Stops the timer that a single press starts in Both mode.
                    m_timer.Stop();
                    if (!m_isRunning)
                    {
                        if (e.Button == MouseButtons.Left)
                        {
                            foreach (IProcess node in m_workWindow.VisiableProcessNodes)
                            {
                                Rectangle rect = node.NodeRect;
                                Rectangle firstRect = new Rectangle(rect.Left - 5, node.NodeRect.Top - 5, node.NodeRect.Width + 10, node.NodeRect.Height + 10);
                                if (firstRect.Contains(e.X, e.Y))
                                {
                                    m_splitContainer.Panel2Collapsed = true;
                                    
                                    FormProcessBase control = new FormProcessBase();
                                    if (node.ControlProcess == null)
                                    {
                                        node.ControlProcess = Application.ActiveApplication.ProcessManager.CreateControlProcess(node.AssemblyName, node.ClassName);
                                        if (node.ControlProcess != null)
                                        {
                                            (node.ControlProcess as ControlProcessBase).ProcessContainer = this;
                                            node.ControlProcess.Process = node;
                                            foreach (IProcess pProcess in node.PreProcessNodes)
                                            {
                                                node.ControlProcess.TransferParas(pProcess);
                                            }
                                        }
                                    }
                                    control.ControlProcess = node.ControlProcess as ControlProcessBase;
                                    control.ShowDialog();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// In link mode, releasing over a node makes it the line's input and snaps the line's end
        /// to it. A line that repeats an existing link in either direction, or that returns to its
        /// own start node, is removed. Otherwise the link-parameters dialog opens, and cancelling
        /// it removes the line. Releasing over no node discards the line. Outside link mode, a left
        /// or middle release ends dragging by resetting the anchor.
        /// </summary>
        private void ProcessContainer_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (!m_isRunning)
                {
                    if (m_isCreateLine)
                    {
                        bool nodeExist = false;
                        foreach (IProcess node in m_workWindow.VisiableProcessNodes)
                        {
                            if (node.NodeRect.Contains(e.X, e.Y) && m_activeProcessLine != null)
                            {
                                nodeExist = true;
                                m_activeProcessLine.InputNode = node;
                                // The end point must be set before the repeat check, since
                                // IsRepeatLine compares both end nodes.
                                m_activeProcessLine.AdjustToPoint(m_activeProcessLine.FromPoint, e.Location);

                                //必须要放在设置节点连线之后
                                if (this.IsRepeatLine(m_activeProcessLine) || m_activeProcessLine.InputNode.ID == m_activeProcessLine.OutputNode.ID)
                                {
                                    // Only the new line is removed; the earlier matching line
                                    // stays.
                                    m_workWindow.ProcessLines.Remove(m_activeProcessLine);
                                }
                                else
                                {
                                    _FormLinkParameters formLinkPara = new _FormLinkParameters();
                                    formLinkPara.Location = this.PointToScreen(e.Location);
                                    // The output side is the node that the press starting this
                                    // line made active.
                                    formLinkPara.OutPutNode = m_activeProcessNode;
                                    formLinkPara.InPutNode = node;
                                    if (formLinkPara.ShowDialog() == DialogResult.Cancel)
                                    {
                                        m_workWindow.ProcessLines.Remove(m_activeProcessLine);
                                    }
                                }
                            }
                        }
                        if (!nodeExist)
                        {
                            if (m_activeProcessLine != null)
                            {
                                m_workWindow.ProcessLines.Remove(m_activeProcessLine);
                            }
                        }
                        // Link mode stays on after each line, so several links can be drawn one
                        // after another.
                        this.Invalidate();
                    }
                    else if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Middle)
                    {
                        this.Cursor = Cursors.Default;
                        m_mouseDownLocation = new Point(-1, -1);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs only while idle. It updates the tab hover marks and re-aims every line end with the
        /// cursor. When unlocked, it then places a pending new node, stretches the line being
        /// linked, or drags the active node. Middle-drag pans all nodes outside toolbox mode. The
        /// cursor point is stored last and the panel repaints on every move.
        /// </summary>
        private void ProcessContainer_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (!m_isRunning)
                {
                    if (m_parentProcessForm != null)
                    {
                        foreach (WorkWindow workWindow in m_parentProcessForm.WorkWindows)
                        {
                            // Hover flags are cleared for every tab and set again only for a tab
                            // under the cursor. Inside a hovered tab, the close area selects the
                            // black close glyph and the rest selects the grey one.
                            workWindow.IsDrawMark = false;
                            workWindow.IsDrawBlackClose = false;
                            workWindow.IsDrawGrayClose = false;
                            Rectangle rect = workWindow.RectStatus;
                            if (rect.Contains(e.Location))
                            {
                                if (!workWindow.IsDrawMark)
                                {
                                    workWindow.IsDrawMark = true;
                                    if (workWindow.RectClose.Contains(e.Location))
                                    {
                                        workWindow.IsDrawBlackClose = true;
                                        workWindow.IsDrawGrayClose = false;
                                    }
                                    else
                                    {
                                        workWindow.IsDrawBlackClose = false;
                                        workWindow.IsDrawGrayClose = true;
                                    }
                                }
                            }
                        }
                    }

                    //线的处理
                    foreach (ProcessLine processLine in m_workWindow.ProcessLines)
                    {
                        processLine.AdjustFromPoint(processLine.ToPoint, e.Location);
                        processLine.AdjustToPoint(processLine.FromPoint, e.Location);
                    }

                    if (!m_isLocked)
                    {
                        //结点的创建
                        if (m_isCreateNode)
                        {
                            m_activeProcessNode.NodeLocation = e.Location;
                            // A node that would come within 5 pixels of any inactive node is
                            // dropped instead of added.
                            if (!RectLocationError(m_activeProcessNode.NodeRect))
                            {
                                m_workWindow.VisiableProcessNodes.Add(m_activeProcessNode);
                                Draw();
                            }
                            else
                            {
                                m_activeProcessNode = null;
                            }
                            // Placement happens on the first move after the flag is set, so the
                            // node lands wherever the cursor first moves.
                            m_isCreateNode = false;
                        }
                        //连线
                        else if (m_isCreateLine)
                        {
                            if (e.Button == MouseButtons.Left)
                            {
                                if (m_activeProcessLine != null)
                                {
                                    m_activeProcessLine.ToPoint = e.Location;
                                    m_activeProcessLine.AdjustFromPoint(e.Location, e.Location);
                                    Draw();
                                }
                            }
                            else if (e.Button == MouseButtons.Middle)
                            {
                                // MoveAllNode moves the anchor to the current point, so the second
                                // pan further down in the same move has a zero delta.
                                MoveAllNode(e.X, e.Y);
                            }
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                            if (e.Button == MouseButtons.Left)
                            {
                                // MoveOneNode does nothing unless a press inside a node set the
                                // drag anchor.
                                MoveOneNode(e.X, e.Y);
                            }
                        }
                    }
                    if (!this.WorkWindow.IsToolBox)
                    {
                        if (e.Button == MouseButtons.Middle)
                        {
                            MoveAllNode(e.X, e.Y);
                        }
                    }

                    m_mouseMoveLocation = e.Location;
                    this.Draw();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the thread created in Run, not the UI thread. In multi-node mode it sweeps the
        /// node list again and again. A Ready node runs only once all its predecessors report
        /// finished. The outer loop repeats while any Ready node is still waiting on a predecessor
        /// and the last sweep ran a node.
        /// When the Ready drop-down is hidden, only the active node runs.
        /// </summary>
        private void Execute()
        {
            // Invoke blocks until the UI thread applies the change, so editing is disabled before
            // any node starts.
            this.Invoke(new MethodInvoker(delegate { this.IsRunning = true; }));
            if (m_buttonDropDownReady.Visible)
            {
                bool notAllFinished = true;
                while (notAllFinished)
                {
                    // Cleared on each sweep. Only a Ready node whose predecessors are unfinished
                    // sets it again, so the loop ends once no Ready node is left waiting or a
                    // sweep runs no node.
                    notAllFinished = false;
                    bool anyRun = false;
                    foreach (IProcess node in m_workWindow.VisiableProcessNodes)
                    {
                        if (node.State == State.Ready)
                        {
                            if (node.IsPreProcessNodesFinished())
                            {
                                node.State = State.Running;
                                // Draw is invoked before Run so the Running state shows while the
                                // node works.
                                this.Invoke(new MethodInvoker(Draw));

                                // Run executes on the worker thread, and the sweep waits for it to
                                // return before looking at the next node, so nodes run one at a
                                // time in list order.
                                node.Run();
                                anyRun = true;
                            }
                            else
                            {
                                notAllFinished = true;
                            }
                        }
                    }
                    // For example, with A→B both Ready and listed as B, A, the first sweep finds B
                    // waiting and runs A. The second sweep runs B if A then reports finished, and
                    // with no Ready node left waiting the loop ends.
                    if (!anyRun)
                    {
                        notAllFinished = false;
                    }
                }
            }
            else
            {
                // In single-node mode the active node runs whatever its state, and its
                // predecessors are not checked.
                m_activeProcessNode.State = State.Running;
                this.Invoke(new MethodInvoker(Draw));
                m_activeProcessNode.Run();
            }
            this.Invoke(new MethodInvoker(delegate { this.IsRunning = false; }));
        }

        /// <summary>
        /// True when the rectangle, grown by 5 pixels on each side, touches any inactive node.
        /// Active nodes are skipped so the node being placed does not collide with itself.
        /// Exceptions count as no overlap.
        /// </summary>
        private bool RectLocationError(Rectangle rect)
        {
            bool isError = false;
            try
            {
                foreach (IProcess node in m_workWindow.VisiableProcessNodes)
                {
                    Rectangle firstRect = new Rectangle(rect.X - 5, rect.Y - 5, rect.Width + 10, rect.Height + 10);
                    if (!node.IsActive && firstRect.IntersectsWith(node.NodeRect))
                    {
                        isError = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return isError;
        }

        /// <summary>
        /// Hit-tests every visible node against its rectangle padded by 5. A group that is hit
        /// toggles. Opening it activates its first active child, or its first child, and shows the
        /// right pane; closing it collapses the pane. A process node that is hit and is not the
        /// current active node becomes active: its control and buttons update, a link line may
        /// start, and outside toolbox mode it moves to the end of the list so it paints on top.
        /// Process nodes that are missed lose IsActive unless they are the active one.
        /// </summary>
        private void DrawNodeTracker(int X, int Y, bool getBtnLocation)
        {
            try
            {
                bool triggered = false;
                m_activeProcessLine = null;
                IProcess groupProcess = null;

                //动态查找
                for (int i = 0; i < m_workWindow.VisiableProcessNodes.Count; i++)
                {
                    IProcess node = m_workWindow.VisiableProcessNodes[i];
                    Rectangle rect = node.NodeRect;
                    Rectangle firstRect = new Rectangle(rect.Left - 5, node.NodeRect.Top - 5, node.NodeRect.Width + 10, node.NodeRect.Height + 10);
                    if (firstRect.Contains(X, Y))
                    {
                        if (node.NodeType == NodeType.Group)
                        {
                            if (!node.IsActive)
                            {
                                node.IsActive = true;
                                bool bHasActive = false;
                                foreach (IProcess childNode in node.ChildProcesses)
                                {
                                    if (childNode.IsActive)
                                    {
                                        this.ActiveProcessNode = childNode;
                                        bHasActive = true;

                                        HideProcessControl = false;
                                        break;
                                    }
                                }
                                if (!bHasActive)
                                {
                                    this.ActiveProcessNode = node.ChildProcesses[0];
                                    HideProcessControl = false;
                                }
                                groupProcess = node;
                             }
                            else
                            {
                                node.IsActive = false;

                                //取消激活状态控制界面隐藏
                                m_splitContainer.Panel2Collapsed = true;
                            }
                            Draw();
                        }
                        else if (node.NodeType == NodeType.Process)
                        {
                            // A press inside the already active node only records the drag anchor,
                            // so a drag can start without reactivating the node or re-running its setup.
                            if (m_activeProcessNode != null)
                            {
                                firstRect = new Rectangle(m_activeProcessNode.NodeRect.Left - 5, m_activeProcessNode.NodeRect.Top - 5, m_activeProcessNode.NodeRect.Width + 10, m_activeProcessNode.NodeRect.Height + 10);
                                if (getBtnLocation && firstRect.Contains(X, Y))
                                {
                                    m_mouseDownLocation = new Point(X, Y);
                                }
                            }
                            // firstRect now holds the current active node's padded rectangle, so
                            // this asks whether the press missed the active node, not the node
                            // just hit.
                            if (m_activeProcessNode == null
                                || !firstRect.Contains(X, Y))
                            {
                                // In toolbox mode a child of a closed group cannot be selected.
                                if (!this.WorkWindow.IsToolBox || node.GroupProcess == null || node.GroupProcess.IsActive)
                                {
                                    node.IsActive = true;
                                    // The previous node is cleared through the getter before the
                                    // setter flags the new one, because the setter does not clear
                                    // other nodes.
                                    ActiveProcessNode.IsActive = false;
                                    this.ActiveProcessNode = node;
                                    m_buttonExecute.Visible = node.CanExecute;
                                    m_buttonDropDownReady.Visible = node.CanExecute;
                                    m_buttonReady.Visible = node.CanExecute;
                                    if (m_operateModel == OperateModel.Both)
                                    {
                                        // Starts the timer that a double-click stops.
                                        m_timer.Start();
                                    }
                                    if (getBtnLocation)
                                    {
                                        m_mouseDownLocation = new Point(X, Y);
                                        if (m_isCreateLine)
                                        {
                                            m_activeProcessLine = new ProcessLine(this);
                                            if (m_activeProcessLine != null)
                                            {
                                                m_activeProcessLine.OutputNode = node;
                                                m_activeProcessLine.FromPoint = m_mouseDownLocation;
                                                m_workWindow.AddProcessLine(m_activeProcessLine);
                                            }
                                        }
                                        // Source data is refreshed on each selection, after the
                                        // setter may have created the control in Click mode.
                                        if (m_activeProcessNode.ControlProcess != null)
                                        {
                                            m_activeProcessNode.ControlProcess.UpdateSourceData();
                                        }
                                        if (m_activeProcessNode.State == State.Ready)
                                        {
                                            m_buttonReady.Text = ControlsResources.String_CancelReady;
                                        }
                                        else
                                        {
                                            m_buttonReady.Text = ControlsResources.String_StartReady;
                                        }

                                        foreach (ProcessLine processLine in m_workWindow.ProcessLines)
                                        {
                                            processLine.AdjustFromPoint(processLine.ToPoint, new Point(X, Y));
                                            processLine.AdjustToPoint(processLine.FromPoint, new Point(X, Y));
                                        }
                                    }

                                    triggered = true;
                                    if (triggered)
                                    {
                                        //使节点显示在最前面
                                        if (!this.WorkWindow.IsToolBox)
                                        {
                                            // The node is removed and added again so it moves to
                                            // the end of the list and is painted last, on top. Its
                                            // state is copied first and written back afterwards,
                                            // so the node keeps its state through the move.
                                            State nodeState = m_activeProcessNode.State;
                                            m_workWindow.RemoveProcessNode(this.m_activeProcessNode);
                                            m_workWindow.AddProcessNode(this.m_activeProcessNode);
                                            m_activeProcessNode.State = nodeState;
                                            Draw();
                                        }
                                    }
                                }
                            }
                        }
                        
                    }
                    else
                    {
                        // A missed process node is deactivated unless it is the active one. Groups
                        // are not changed by this branch.
                        if (node.NodeType == NodeType.Process && node.ID != ActiveProcessNode.ID)
                        {
                            node.IsActive = false;
                        }
                    }
                }
                // In toolbox mode, opening one group closes every other group.
                if (this.WorkWindow.IsToolBox)
                {
                    if (groupProcess != null)
                    {
                        foreach (IProcess node in m_workWindow.VisiableProcessNodes)
                        {
                            if (node.ID != groupProcess.ID && node.NodeType == NodeType.Group)
                            {
                                node.IsActive = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail); 
            }
        }
        /// <summary>
        /// Resets to the default cursor, then switches to the given cursor if the point lies inside
        /// any node's rectangle padded by 5.
        /// </summary>
        private void ChangeActiveNodeCursor(int X, int Y, Cursor cursor)
        {
            this.Cursor = Cursors.Default;
            foreach (IProcess node in m_workWindow.VisiableProcessNodes)
            {
                Rectangle rect = node.NodeRect;
                Rectangle firstRect = new Rectangle(rect.Left - 5, node.NodeRect.Top - 5, node.NodeRect.Width + 10, node.NodeRect.Height + 10);
                if (firstRect.Contains(X, Y))
                {
                    this.Cursor = cursor;
                    break;
                }
            }
        }

        /// <summary>
        /// Moves the active node by the change since the anchor and saves the location in the work
        /// window. Lines touching the node are rebound to the same node object and their ends
        /// re-aimed, and then the anchor moves to the current point. For example, with the anchor
        /// at (100,100) and the cursor at (112,95), the node shifts by (12,-5), and the next move
        /// is measured from (112,95).
        /// </summary>
        private void MoveOneNode(int X, int Y)
        {
            if (m_mouseDownLocation.X >= 0 && m_mouseDownLocation.Y >= 0)
            {
                int deltaX = X - m_mouseDownLocation.X;
                int deltaY = Y - m_mouseDownLocation.Y;
                m_activeProcessNode.NodeLocation = new Point(m_activeProcessNode.NodeLocation.X + deltaX, m_activeProcessNode.NodeLocation.Y + deltaY);
                m_workWindow.SaveNodeLocation(m_activeProcessNode, m_activeProcessNode.NodeLocation);
                foreach (ProcessLine flowline in m_workWindow.ProcessLines)
                {
                    if (flowline.OutputNode.ID.Equals(m_activeProcessNode.ID))
                    {
                        flowline.OutputNode = m_activeProcessNode;
                        flowline.AdjustFromPoint(flowline.ToPoint, new Point(X, Y));
                        flowline.AdjustToPoint(flowline.FromPoint, new Point(X, Y));
                    }

                    if (flowline.InputNode.ID.Equals(m_activeProcessNode.ID))
                    {
                        flowline.InputNode = m_activeProcessNode;
                        flowline.AdjustFromPoint(flowline.ToPoint, new Point(X, Y));
                        flowline.AdjustToPoint(flowline.FromPoint, new Point(X, Y));
                    }
                }
                this.Draw();

                m_mouseDownLocation.X = X;
                m_mouseDownLocation.Y = Y;
            }
        }

        /// <summary>
        /// Pans every node by the same delta, because the anchor changes only after the loop. Each
        /// node's new location is saved and its lines are re-aimed, then the anchor advances so the
        /// next call moves only by the motion since this one.
        /// </summary>
        private void MoveAllNode(int X, int Y)
        {
            this.Cursor = Cursors.SizeAll;
            foreach (IProcess node in m_workWindow.VisiableProcessNodes)
            {
                int deltaX = X - m_mouseDownLocation.X;
                int deltaY = Y - m_mouseDownLocation.Y;
                node.NodeLocation = new Point(node.NodeLocation.X + deltaX, node.NodeLocation.Y + deltaY);
                m_workWindow.SaveNodeLocation(node, node.NodeLocation);
                foreach (ProcessLine processLine in m_workWindow.ProcessLines)
                {
                    if (processLine.OutputNode.ID.Equals(node.ID))
                    {
                        processLine.OutputNode = node;
                        processLine.AdjustFromPoint(processLine.ToPoint, new Point(X, Y));
                        processLine.AdjustToPoint(processLine.FromPoint, new Point(X, Y));
                    }

                    if (processLine.InputNode.ID.Equals(node.ID))
                    {
                        processLine.InputNode = node;
                        processLine.AdjustFromPoint(processLine.ToPoint, new Point(X, Y));
                        processLine.AdjustToPoint(processLine.FromPoint, new Point(X, Y));
                    }
                }
            }
            this.Draw();

            m_mouseDownLocation.X = X;
            m_mouseDownLocation.Y = Y;
        }

        /// <summary>
        /// Counts lines that join the same two nodes in either direction, including the candidate,
        /// which is already in ProcessLines, so two or more means a duplicate. For example, an
        /// existing A→B plus a new B→A gives 2. A null line gives false.
        /// </summary>
        private bool IsRepeatLine(ProcessLine sourceLine)
        {
            bool isRepeatLine = false;
            if (sourceLine != null)
            {
                int addTime = 0;
                foreach (ProcessLine processLine in m_workWindow.ProcessLines)
                {
                    if ((processLine.OutputNode.ID == sourceLine.OutputNode.ID && processLine.InputNode.ID == sourceLine.InputNode.ID)
                        || (processLine.OutputNode.ID == sourceLine.InputNode.ID && processLine.InputNode.ID == sourceLine.OutputNode.ID))
                    {
                        addTime++;
                    }
                }
                if (addTime >= 2)
                {
                    isRepeatLine = true;
                }
            }
            return isRepeatLine;
        }

        /// <summary>
        /// Shows the error popup only when the cursor is over the 16×16 badge at the top-right
        /// corner of a process node that is not running and has error text. The popup is 250 wide,
        /// and its height estimates wrapped lines. For example, text measuring 720 pixels in a
        /// 12-pixel font, wrapped at 240, gives 12 × 720 / 240 + 30 = 66.
        /// </summary>
        private void DrawErrorInfo(IProcess process, System.Drawing.Graphics g, Point mouseLocation)
        {
            Rectangle rectProcess = new Rectangle(process.NodeRect.Left - 5, process.NodeRect.Top - 5, process.NodeRect.Width + 10, process.NodeRect.Height + 10);
            if (rectProcess.Contains(mouseLocation)
                && process.NodeType == NodeType.Process)
            {
                string errorText = process.ErrorText;
                Rectangle rectState = new Rectangle(process.NodeLocation.X + process.NodeSize.Width - 9, process.NodeLocation.Y - 1, 16, 16);
                if (process.State != State.Running && rectState.Contains(mouseLocation))
                {
                    if (!errorText.Equals(string.Empty))
                    {
                        int rectErrorWidth = 250;
                        SizeF test = new SizeF();
                        test = g.MeasureString(errorText, this.Font);
                        int rectErrorHieht = (int)this.Font.Height * (int)test.Width / (rectErrorWidth - 10) + 30;

                        Rectangle rectErrorInfo = GetHelpInfoBounds(mouseLocation, rectErrorWidth, rectErrorHieht);

                        RectangleF textErrorInfo = new RectangleF(rectErrorInfo.X + 10, rectErrorInfo.Y + 10, rectErrorWidth - 10, rectErrorHieht);

                        LinearGradientBrush brush = new LinearGradientBrush(rectErrorInfo, Color.White, Color.FromArgb(255, 218, 106), LinearGradientMode.Vertical);
                        Pen pen = new Pen(Color.FromArgb(127, Color.Gray));
                        Brush drawBrush = new SolidBrush(Color.FromArgb(237, 111, 63));

                        g.FillPath(brush, _Toolkit.CreateRoundedRectanglePath(rectErrorInfo, 5));
                        g.DrawPath(pen, _Toolkit.CreateRoundedRectanglePath(rectErrorInfo, 5));
                        g.DrawString(errorText, this.Font, drawBrush, textErrorInfo);

                        brush.Dispose();
                        pen.Dispose();
                        drawBrush.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the help popup when the cursor is on the help badge. The badge sits at the node's
        /// top-right corner, or 16 pixels further left when the node also shows an error badge. The
        /// width is 250, or the help image width plus 50. The text height uses the error popup's
        /// wrap estimate plus 10. The popup adds 20, another 20 beyond ten estimated lines, and the
        /// image height, and the image is centred below the text.
        /// </summary>
        private void DrawHelpToolTip(IProcess process, System.Drawing.Graphics g, Point mouseLocation)
        {
            Rectangle rectProcess = process.NodeRect;
            Rectangle rectHelp = new Rectangle(rectProcess.Left - 5, process.NodeRect.Top - 5, process.NodeRect.Width + 10, process.NodeRect.Height + 10);
            if (rectHelp.Contains(mouseLocation)
                && process.NodeType == NodeType.Process)
            {
                string helpText = process.HelpText;
                Rectangle rectErrorFlag = new Rectangle(process.NodeLocation.X + process.NodeSize.Width - 9, process.NodeLocation.Y - 1, 16, 16);
                if (process.State == State.Error || process.State == State.Cancel)
                {
                    rectErrorFlag = new Rectangle(process.NodeLocation.X + process.NodeSize.Width - 25, process.NodeLocation.Y - 1, 16, 16);
                }
                if (process.State != State.Running && rectErrorFlag.Contains(mouseLocation))
                {
                    if (!helpText.Equals(string.Empty))
                    {
                        Image helpImage = process.HelpImage;
                        int rectErrorWidth = 250;
                        if (helpImage != null)
                        {
                            rectErrorWidth = process.HelpImage.Width + 50;
                        }
                        SizeF test = new SizeF();
                        test = g.MeasureString(helpText, this.Font);

                        // For example, with a 12-pixel font, a width of 250 and text 1200 pixels
                        // wide, 12 × 1200 / 240 = 60 gives 70 for the text. 1200 / 240 = 5 lines
                        // stays under the threshold, so the popup is 90 high.
                        int rectErrorHieht = this.Font.Height * (int)test.Width / (rectErrorWidth - 10) + 10;
                        int rectErrorHieht2 = rectErrorHieht + 20;
                        if (((int)test.Width / (rectErrorWidth - 10)) > 10)
                        {
                            rectErrorHieht2 += 20;
                        }

                        if (helpImage != null)
                        {
                            rectErrorHieht2 += helpImage.Height;
                        }
                        Rectangle rectErrorInfo = GetHelpInfoBounds(mouseLocation, rectErrorWidth, rectErrorHieht2);

                        RectangleF textErrorInfo = new RectangleF(rectErrorInfo.X + 10, rectErrorInfo.Y + 10, rectErrorWidth - 10, rectErrorHieht);

                        LinearGradientBrush brush = new LinearGradientBrush(rectErrorInfo, Color.White, Color.FromArgb(230, 230, 230), LinearGradientMode.Vertical);
                        Pen pen = new Pen(Color.FromArgb(127, Color.Gray));
                        Brush drawBrush = new SolidBrush(Color.FromArgb(76, 76, 76));

                        g.FillPath(brush, _Toolkit.CreateRoundedRectanglePath(rectErrorInfo, 5));
                        g.DrawPath(pen, _Toolkit.CreateRoundedRectanglePath(rectErrorInfo, 5));
                        g.DrawString(helpText, this.Font, drawBrush, textErrorInfo);
                        if (helpImage != null)
                        {
                            int dx = (rectErrorWidth - helpImage.Width) / 2;
                            System.Drawing.Rectangle rectHelpImage = new System.Drawing.Rectangle(rectErrorInfo.X + dx, rectErrorInfo.Y + rectErrorHieht + 15, helpImage.Width, helpImage.Height);
                            g.DrawImage(helpImage, rectHelpImage);
                        }

                        brush.Dispose();
                        pen.Dispose();
                        drawBrush.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the lock. Unlocking enables the link and selection buttons and shows the open
        /// image. Locking disables them, resets the cursor and shows the lock image. m_isCreateLine
        /// keeps its value across lock changes.
        /// </summary>
        private void m_toolStripButtonLock_Click(object sender, EventArgs e)
        {
            if (m_isLocked)
            {
                m_isLocked = false;
                m_toolStripButtonLinkNodes.Enabled = true;
                m_toolStripButtonSelecttion.Enabled = true;
                m_toolStripButtonLock.Image = ControlsResources.Image_Open;
            }
            else
            {
                m_isLocked = true;
                this.Cursor = Cursors.Default;
                m_toolStripButtonLinkNodes.Enabled = false;
                m_toolStripButtonSelecttion.Enabled = false;
                m_toolStripButtonLock.Image = ControlsResources.Image_Lock;
            }
        }

        /// <summary>
        /// Turns on link mode, which stays on until the selection button is pressed.
        /// </summary>
        private void m_toolStripButtonLinkNodes_Click(object sender, EventArgs e)
        {
            m_isCreateLine = true;
            this.Cursor = Cursors.Cross;
        }

        private void m_toolStripButtonSelecttion_Click(object sender, EventArgs e)
        {
            m_isCreateLine = false;
            this.Cursor = Cursors.Default;
        }

        private void m_PanelProcess_MouseClick(object sender, MouseEventArgs e)
        {
            if(m_selectionChanged)
            {
                m_selectionChanged = false;
            }
        }

        /// <summary>
        /// Disabled at once, before the worker sets IsRunning through Invoke on the UI thread, so a
        /// second click cannot start another run.
        /// </summary>
        private void m_buttonExecute_Click(object sender, EventArgs e)
        {
            Run();
            m_buttonExecute.Enabled = false;
        }

        protected override  void OnChangeThemeStyle(SuperMap.Desktop.UI.ThemeStyle themeStyle)
        {
            base.OnChangeThemeStyle(themeStyle);
            // The background follows the theme's first button colour.
            this.BackColor = themeStyle.PanelStyle.ControlRenderer.ButtonColor1;
        }
                
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Handles F6 only. base.OnKeyUp is not called, so this control raises no KeyUp event
            // to its subscribers.
            if (e.KeyData == Keys.F6)
            {
                if (this.WorkWindow != null)
                {
                    this.WorkWindow.ViewFullPage();
                }
            }
        }
        
        /// <summary>
        /// Branches on the button text, after clearing the node's error text. Start: an IsReady
        /// node becomes Ready, enables Execute and switches the label; otherwise the node turns
        /// Error and the label stays. Cancel: the node returns to NotReady, every Ready node that
        /// now fails IsReady is reset, and Execute stays enabled only if a Ready node remains.
        /// </summary>
        private void m_buttonReady_Click(object sender, EventArgs e)
        {
            try
            {
                ActiveProcessNode.ErrorText = string.Empty;
                if (m_buttonReady.Text == ControlsResources.String_StartReady)
                {
                    if (ActiveProcessNode.IsReady)
                    {
                        ActiveProcessNode.State = State.Ready;
                        m_buttonReady.Text = ControlsResources.String_CancelReady;
                        m_buttonExecute.Enabled = true;
                    }
                    else
                    {
                        ActiveProcessNode.State = State.Error;
                    }
                }
                else if (m_buttonReady.Text == ControlsResources.String_CancelReady)
                {
                    ActiveProcessNode.State = State.NotReady;
                    CancelReayStates();
                    m_buttonReady.Text = ControlsResources.String_StartReady;
                    m_buttonExecute.Enabled = this.WorkWindow.HasReadyProcessNode;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fail);
            }
            finally
            {
                Draw();
            }
        }

        /// <summary>
        /// Resets one Ready node that fails IsReady per pass and restarts the scan, repeating until
        /// a full pass finds none, so resets can cascade. For example, with A→B→C all Ready and A
        /// cancelled, if B fails IsReady once A is no longer Ready, B resets on one pass and C on
        /// the next.
        /// </summary>
        private void CancelReayStates()
        {
            bool findAll = true;
            while(findAll)
            {
                findAll = false;
                foreach (IProcess node in m_workWindow.VisiableProcessNodes)
                {
                    if (node.State == State.Ready && !node.IsReady)
                    {
                        node.State = State.NotReady;
                        findAll = true;
                        break;
                    }
                }
            }
        }
    }
}
