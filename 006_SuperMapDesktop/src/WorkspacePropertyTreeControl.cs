/*
 * Shows a one-node tree whose Property node installs a WorkspacePropertyControl as the right-hand
 * pane of the property dock bar. Before the selection changes, and when the dock bar closes or its
 * data changes for a DatasetVectorPropertyTreeControl, it offers to save unsaved edits in that
 * pane. A Cancel answer vetoes the selection, close or change. The static toolkit subscriptions
 * are made in Load and removed in Dispose.
 */
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 工作空间属性树控件
    /// </summary>
    public class WorkspacePropertyTreeControl : UIUserControl
    {
        #region 属性

        private IContainer components = null;
        private UITreeView m_treeView;
        /// <summary>
        /// The last selected node; it stays null until the first AfterSelect, and prompting is
        /// skipped while it is null.
        /// </summary>
        private TreeNode m_treeNode = null;

        #endregion

        #region 构造器
        /// <summary>
        /// 工作空间属性树控件
        /// </summary>
        public WorkspacePropertyTreeControl()
        {
            InitializeComponent();
            this.Load += new EventHandler(WorkspacePropertyTreeControl_Load);
        }

        #endregion

        #region 组件设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the static subscriptions that Load adds, so the toolkit no longer holds
                // this control.
                UI.CommonToolkit.DockControlBarClosingEvent -= _Toolkit_DockControlBarClosingEvent;
                UI.CommonToolkit.PropertyControlDataChangingEvent -= _Toolkit_PropertyControlDataChaningEvent;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_treeView = new UITreeView();
            this.SuspendLayout();
            // 
            // m_treeView
            // 
            this.m_treeView.Dock = DockStyle.Fill;
            this.m_treeView.HideSelection = false;
            this.m_treeView.Location = new System.Drawing.Point(0, 0);
            this.m_treeView.Name = "m_treeView";
            this.m_treeView.Size = new System.Drawing.Size(203, 342);
            this.m_treeView.TabIndex = 0;
            // 
            // WorkspacePropertyTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_treeView);
            this.Name = "WorkspacePropertyTreeControl";
            this.Size = new System.Drawing.Size(203, 342);
            this.ResumeLayout(false);
        }

        #endregion

        #region 窗口等事件

        private void WorkspacePropertyTreeControl_Load(object sender, EventArgs e)
        {
            // The Tag holds the node type, which AfterSelect unboxes to decide which pane to show.
            TreeNode nodeProperty = this.m_treeView.Nodes.Add(DataViewResources.String_TreeNode_Property);
            nodeProperty.Tag = WorkspacePropertyTreeControlNodeType.Property;
            // Selecting this node after BeforeSelect and AfterSelect are attached means the first
            // selection raises both handlers, so m_treeNode is set and the workspace pane is created.
            this.m_treeView.BeforeSelect += new TreeViewCancelEventHandler(m_treeView_BeforeSelect);
            this.m_treeView.AfterSelect += new TreeViewEventHandler(m_treeView_AfterSelect);
            this.m_treeView.SelectedNode = nodeProperty;
            // Subscribed only on Load, after the first selection has already run, so these
            // handlers never fire during that initial selection.
            UI.CommonToolkit.DockControlBarClosingEvent += _Toolkit_DockControlBarClosingEvent;
            UI.CommonToolkit.PropertyControlDataChangingEvent += _Toolkit_PropertyControlDataChaningEvent;
        }
        #endregion

        #region 树状结构、属性UI控件事件处理

        /// <summary>
        /// 属性结构前如果有改动，询问用户是否保存，处理相应的请求。
        /// 两种方案。 
        /// 返回 DialogResult.Cancel 代表要取消当次请求。
        /// 返回其它就是可以执行请求。
        /// </summary>
        private DialogResult SavePreSelectedControlInfo()
        {
            DialogResult result = DialogResult.No;
            try
            {
                // On the very first selection there is no previous node, so the method returns No
                // without looking at the dock bar.
                if (m_treeNode != null)
                {
                    IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                    PropertyControl control = dockbar.Control as PropertyControl;
                    WorkspacePropertyControl c = control.RightControl as WorkspacePropertyControl;
                    if ((null != c) && c.IsModifyed)
                    {
                        result = MessageBox.Show(Desktop.UI.Properties.ControlsResources.String_PropertyInfo_Modifyed_Notify
                            , UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);
                        // Yes saves through the workspace pane's own save path, and No drops its
                        // modified flag; only Cancel is returned as a veto.
                        if (result == DialogResult.Yes)
                        {
                            c.UpdataWorkspaceInfo(true);
                        }
                        else if (result == DialogResult.No)
                        {
                            c.IsModifyed = false;
                        }
                        else
                        { }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        private void _Toolkit_DockControlBarClosingEvent(object sender, UI.CommonToolkit.DockControlBarClosingEventArgs e)
        {
            try
            {
                // Acts only when the property dock bar is closing and its left control is a
                // DatasetVectorPropertyTreeControl.
                if (!e.Cancel
                    && (e.Type == DockControlBarType.PropertyControl)
                    && (e.LeftControl is DatasetVectorPropertyTreeControl))
                {
                    if (SavePreSelectedControlInfo() == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _Toolkit_PropertyControlDataChaningEvent(object sender, UI.CommonToolkit.PropertyControlChangingEventArgs e)
        {
            try
            {
                // Handles only changes whose control is a DatasetVectorPropertyTreeControl, asking
                // to save before the data is replaced.
                if (!e.Cancel
                    && (e.Control is DatasetVectorPropertyTreeControl))
                {
                    if (SavePreSelectedControlInfo() == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        private void m_treeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Cancelling keeps the current node selected, so an unsaved pane is not left
                // behind silently.
                if (SavePreSelectedControlInfo() == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Recorded before the type check, so later prompts run even if the tag cast below
                // throws.
                this.m_treeNode = e.Node;
                // A Tag that is not this enum type makes the unboxing throw, and the exception is
                // logged.
                if ((WorkspacePropertyTreeControlNodeType)e.Node.Tag == WorkspacePropertyTreeControlNodeType.Property)
                {
                    IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                    PropertyControl control = dockbar.Control as PropertyControl;
                    // Reuses an existing WorkspacePropertyControl, so reselecting Property keeps
                    // its unsaved edits instead of building a fresh pane.
                    if (!(control.RightControl is WorkspacePropertyControl))
                    {
                        WorkspacePropertyControl c = new WorkspacePropertyControl();
                        control.RightControl = c;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
    }
}
