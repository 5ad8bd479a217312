/*
 * Hosts one child control on each side of a split container and keeps a per-side cache of assigned
 * controls, looked up by exact runtime type. Callers assign LeftControl or RightControl. The
 * setter updates that side's cache, then SetCurrentControl swaps what the panel shows, sizes the
 * left pane and raises LeftControlChanged or RightControlChanged. GetControl lets callers fetch a
 * cached instance of a type so they can reuse it instead of building a new one. The constructor
 * also binds the workspace manager's tree to the active application's workspace and subscribes to
 * its selection changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 属性表格窗体的调整窗体
    /// </summary>
    internal class PropertyControl : UIUserControl
    {
        #region 属性、变量
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer m_splitContainer;

        /// <summary>
        /// Per-side caches filled only by the LeftControl and RightControl setters, which keep at
        /// most one entry per exact type on each side.
        /// </summary>
        List<Control> m_leftControls = null;
        List<Control> m_rightControls = null;
        PropertyTreeNodeType m_currentNodeType;

        #endregion

        #region 事件、枚举
        // 属性调整控件的位置
        public enum PanelPosition
        {
            /// <summary>
            /// Every alias below shares the value 1 or 2, so code comparing against Left or Right
            /// also matches them. For example, DataArea equals Right and selects Panel2.
            /// </summary>
            Left = 1,
            Right = 2,
            RightContaint = Right,
            RightPanel = Right,
            DataArea = Right,
            RightTop = Right,
            PanelLeft = Left,
        }

        // 控件发送了变化事件
        public event EventHandler LeftControlChanged;
        // 控件发送了变化事件
        public event EventHandler RightControlChanged;
        #endregion

        #region 初始化

        #region 释放资源
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.m_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.m_splitContainer.Name = "m_splitContainer";
            // 
            // m_splitContainer.Panel1
            // 
            this.m_splitContainer.Panel1.BackColor = System.Drawing.SystemColors.Window;
            // 
            // m_splitContainer.Panel2
            // 
            this.m_splitContainer.Panel2.AutoScroll = true;
            this.m_splitContainer.Size = new System.Drawing.Size(640, 373);
            this.m_splitContainer.SplitterDistance = 170;
            this.m_splitContainer.TabIndex = 0;
            // 
            // PropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_splitContainer);
            this.Name = "PropertyControl";
            this.Size = new System.Drawing.Size(640, 373);
            this.m_splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public PropertyTreeNodeType CurrentNodeType
        {
            get
            {
                return m_currentNodeType;
            }
            set
            {
                m_currentNodeType = value;
            }
        }

        // 树状节点左面控件
        public Control LeftControl
        {
            get
            {
                return this.GetCurrentControl(PanelPosition.Left);
            }
            // Only the first instance of a type is cached. A later instance of the same type is
            // passed to SetCurrentControl but is not added to the cache.
            set
            {
                if (value != null)
                {
                    if (this.GetControl(PanelPosition.Left, value.GetType()) == null)
                    {
                        this.m_leftControls.Add(value);
                    }
                }
                this.SetCurrentControl(PanelPosition.Left, value);
            }
        }

        // 树状节点右面控件
        public Control RightControl
        {
            get
            {
                return this.GetCurrentControl(PanelPosition.Right);
            }
            set
            {
                // The new instance replaces any cached instance of the same type, so
                // GetControl(Right, type) returns the newest one.
                if (value != null)
                {   
                    // 先删除除原来的
                    Control ctrl = this.GetControl(PanelPosition.Right, value.GetType());
                    if (ctrl != null)
                    {
                        this.m_rightControls.Remove(ctrl);
                        // The panel must be emptied when the old instance of this type is showing,
                        // because SetCurrentControl skips the swap whenever the shown control has
                        // the same type as the new one. Without this, the old instance would stay
                        // visible.
                        if (ctrl != value && this.GetCurrentControl(PanelPosition.Right) == ctrl)
                        {
                            this.GetPanel(PanelPosition.Right).Controls.Clear();
                        }
                    }                        
                    
                    // 再添加新的
                    this.m_rightControls.Add(value);
                }
                this.SetCurrentControl(PanelPosition.Right, value);
            }
        }


        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public PropertyControl()
        {
            this.InitializeComponent();
            // The lists must exist before any setter or GetControl runs, which is why they are
            // created right after InitializeComponent.
            m_leftControls = new List<Control>();
            m_rightControls = new List<Control>();
            m_currentNodeType = PropertyTreeNodeType.None;

            // When no workspace manager is returned, the tree binding and the selection
            // subscription are both skipped.
            SuperMap.UI.WorkspaceControl workspaceControl = CommonToolkit.GetWorkspaceManager();
            if (workspaceControl != null)
            {
                workspaceControl.WorkspaceTree.Workspace = SuperMap.Desktop.Application.ActiveApplication.Workspace;
                workspaceControl.WorkspaceTree.SelectionChanged += new SuperMap.UI.SelectionChangedEventHandler(WorkspaceTree_SelectionChanged);
            }

        }

        #endregion

        #region

        // 取得控件
        public Control GetControl(PanelPosition position, Type controlType)
        {
            // Scans the chosen side's cache in insertion order and returns the first control whose
            // runtime type equals controlType exactly, so subclasses do not match. It returns null
            // when nothing matches or when the position is neither 1 nor 2.
            Control ctrl = null;

            if (position == PanelPosition.Left)
            {
                foreach (Control c in this.m_leftControls)
                {
                    if (c.GetType() == controlType)
                    {
                        ctrl = c;
                        break;
                    }
                }
            }
            else if (position == PanelPosition.Right)
            {
                foreach (Control c in this.m_rightControls)
                {
                    if (c.GetType() == controlType)
                    {
                        ctrl = c;
                        break;
                    }
                }

            }

            return ctrl;
        }

        #endregion

        #region ws: workspaceTree事件

        private void WorkspaceTree_SelectionChanged(object sender, SuperMap.UI.SelectionChangedEventArgs e)
        {
        }
        #endregion

        #region 辅助函数
        // 取得存放控件的Panel
        private Panel GetPanel(PanelPosition position)
        {
            // Any position value other than 1 or 2 leaves this null, and callers rely on the catch
            // blocks to absorb the resulting exception.
            Panel panel = null;

            if (position == PanelPosition.Left)
            {
                panel = this.m_splitContainer.Panel1;
            }
            else if (position == PanelPosition.Right)
            {
                panel = this.m_splitContainer.Panel2;
            }

            return panel;
        }

        // 取得当前控件
        private Control GetCurrentControl(PanelPosition position)
        {
            Control ctrl = null;
            // The panel shows at most one control, because SetCurrentControl clears it before
            // adding, so index 0 is the current control. An empty panel or an unknown position
            // yields null.
            try
            {
                Panel panel = this.GetPanel(position);
                if (panel.Controls.Count > 0)
                {
                    ctrl = panel.Controls[0];
                }
            }
            catch
            { }
            return ctrl;
        }

        // 设置当前控件
        private void SetCurrentControl(PanelPosition position, Control control)
        {
            try
            {
                Panel panel = this.GetPanel(position);
                Control currnetControl = this.GetCurrentControl(position);
                // The swap happens only when the type changes. For example, setting a second
                // instance of the type already shown leaves the first instance displayed. Each
                // control is docked to Fill so it occupies the whole panel.
                if (control != null && (currnetControl == null || currnetControl.GetType() != control.GetType()))
                {
                    panel.Controls.Clear();
                    if (control.Dock != DockStyle.Fill)
                    {
                        control.Dock = DockStyle.Fill;
                    }
                    panel.Controls.Add(control);
                }
                else if (control == null)
                {
                    panel.Controls.Clear();
                }

                // A left control expands the left pane to 120 pixels with a 20-pixel minimum. A
                // null left control collapses the pane to 0.
                if (position == PanelPosition.Left)
                {
                    if (control != null)
                    {
                        if (this.m_splitContainer.Panel1MinSize != 20)
                        {
                            this.m_splitContainer.Panel1MinSize = 20;
                        }

                        if (this.m_splitContainer.SplitterDistance != 120)
                        {
                            this.m_splitContainer.SplitterDistance = 120;
                        }
                    }
                    else
                    {
                        // The minimum is lowered before the distance is set to 0, so the distance
                        // is never set below the current minimum.
                        if (this.m_splitContainer.Panel1MinSize != 0)
                        {
                            this.m_splitContainer.Panel1MinSize = 0;
                        }

                        if (this.m_splitContainer.SplitterDistance != 0)
                        {
                            this.m_splitContainer.SplitterDistance = 0;
                        }
                    }
                }

                // Reached on every successful call, even when the panel content did not change. If
                // anything above throws, the catch swallows it and no change event is raised.
                this.OnControlChanged(position);
            }
            catch
            {
            }
        }

        // 控制改变触发此
        private void OnControlChanged(PanelPosition position)
        {
            // Only positions 1 and 2 raise an event. Exceptions thrown by subscribers are
            // swallowed here, so they never reach the setter's caller.
            try
            {
                if (position == PanelPosition.Left)
                {
                    if (this.LeftControlChanged != null)
                    {
                        this.LeftControlChanged(this, new EventArgs());
                    }
                }
                else if (position == PanelPosition.Right)
                {
                    if (this.RightControlChanged != null)
                    {
                        this.RightControlChanged(this, new EventArgs());
                    }
                }
            }
            catch
            { }
        }

        #endregion
    }

}
