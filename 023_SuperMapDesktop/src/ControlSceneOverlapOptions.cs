/*
 * Edits the width and height of a scene's overlapped space size through two numeric boxes hosted
 * in a drop-down. Assigning Options fills the boxes from the options object. After that, every
 * value change, every repaint of this control and the closing of the drop-down call
 * SetOverlapBounds. SetOverlapBounds copies both box values back into the options as a new Size2D
 * and refreshes the scene of the active scene form. The shared m_isFilling flag stops that
 * write-back while FillControl is putting values into the boxes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 重叠空间属性控件
    /// </summary>
	internal class ControlSceneOverlapOptions : SuperMap.Desktop.UI.UIUserControl
    {

        #region 属性和参数

        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOverlapBounds;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxOverlapHeight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxOverlapWidth;
        private SuperMap.Desktop.UI.UILabel m_labelHeight;
        private SuperMap.Desktop.UI.UILabel m_labelWidth;

        /// <summary>
        /// Drop-down that hosts this control; its Closing event is subscribed so the last entered
        /// values are written back when it closes.
        /// </summary>
        private _CustomizeToolStripDropDown m_dropDown;
        /// <summary>
        /// Options object being edited; it stays null until Options is assigned, and
        /// SetOverlapBounds does nothing while it is null.
        /// </summary>
        private SceneOverlapDisplayedOptions m_options;
        /// <summary>
        /// True only while FillControl sets the box values, so the ValueChanged handlers those
        /// assignments raise skip the write-back.
        /// </summary>
        private bool m_isFilling;

        #endregion

        #region 构造函数
        public ControlSceneOverlapOptions()
        {
            InitializeComponent();

            InitializeResource();

            // Events are hooked after InitializeComponent, so the designer's initial Value = 0
            // assignments never reach SetOverlapBounds.
            RegisterEvents();
        }
        #endregion

        #region 属性
        /// <summary>
        /// 设置所在容器
        /// </summary>
		public _CustomizeToolStripDropDown DropDown
        {
            get
            {
                return this.m_dropDown;
            }
            set
            {
                // A null assignment is ignored and the current drop-down keeps its subscription.
                // The old drop-down's Closing handler is removed before the new one is subscribed,
                // so only the stored drop-down triggers a write-back.
                if (value != null)
                {
                    if (this.m_dropDown != null)
                    {
                        this.m_dropDown.Closing -= new ToolStripDropDownClosingEventHandler(m_dropDown_Closing);
                    }

                    this.m_dropDown = value;

                    if (this.m_dropDown != null)
                    {
                        this.m_dropDown.Closing += new ToolStripDropDownClosingEventHandler(m_dropDown_Closing);
                    }
                }
            }
        }

        /// <summary>
        /// 设置要显示的IDisplayedOptions。
        /// </summary>
        public SceneOverlapDisplayedOptions Options
        {
            get
            {
                return this.m_options;
            }
            set
            {
                // Null is ignored and the previous options stay. A non-null value is stored before
                // FillControl runs, so the ValueChanged events raised while filling already see
                // it; this is why m_isFilling must guard them.
                if (value != null)
                {
                    this.m_options = value;
                    FillControl(value);
                }
            }
        }
        #endregion

        #region 事件

        private void m_dropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            SetOverlapBounds();
        }

        private void m_textBoxOverlapWidth_ValueChanged(object sender, EventArgs e)
        {
            SetOverlapBounds();
        }

        private void m_textBoxOverlapHeight_ValueChanged(object sender, EventArgs e)
        {
            SetOverlapBounds();
        }

        /// <summary>
        /// Every repaint re-applies the box values to the options and refreshes the scene, even
        /// when nothing was edited.
        /// </summary>
        private void ControlSceneOverlapOptions_Paint(object sender, PaintEventArgs e)
        {
            SetOverlapBounds();
        }

        #endregion

        #region 方法
        /// <summary>
        /// 设置关键图层重叠区域
        /// </summary>
        internal void SetOverlapBounds()
        {
            try
            {
                // The edit is applied only when the active form is a scene form; otherwise the
                // options are left as they are.
                IFormScene formScene = Application.ActiveForm as IFormScene;
                if (this.m_options != null && formScene != null && !this.m_isFilling)
                {
                    // The scene is marked modified only when a box differs from the stored size.
                    // For example, a stored size of 100×50 with the width box changed to 120 marks
                    // it. A repaint with unchanged values rewrites the same size and refreshes
                    // without marking it.
                    if (m_options.OverlappedSpaceSize.Width != m_textBoxOverlapWidth.Value || m_options.OverlappedSpaceSize.Height != m_textBoxOverlapHeight.Value)
                    {
                        // 如果重叠区域有变化，修改 Scene 的脏属性
                        formScene.SceneControl.Scene.IsModified = true;
                    }

                    // Both dimensions are always written together, replacing the whole size value
                    // with the two box values.
                    m_options.OverlappedSpaceSize = new SuperMap.Data.Size2D(m_textBoxOverlapWidth.Value, m_textBoxOverlapHeight.Value);
                    formScene.SceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 初始化资源文件
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                m_groupBoxOverlapBounds.Text = RealspaceViewResources.String_GroupBox_OverlappedSpaceSize;
                m_labelHeight.Text = RealspaceViewResources.String_Label_OverlapBoundsHeight;
                m_labelWidth.Text = RealspaceViewResources.String_Label_OverlapBoundsWidth;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 填充控件
        /// </summary>
		private void FillControl(SceneOverlapDisplayedOptions options)
        {
            try
            {
                // Setting Value here raises ValueChanged, which calls SetOverlapBounds; it writes
                // nothing while filling, so the scene is not marked as modified.
                m_isFilling = true;
                m_textBoxOverlapWidth.Value = options.OverlappedSpaceSize.Width;
                m_textBoxOverlapHeight.Value = options.OverlappedSpaceSize.Height;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Reset in finally so that a failure while filling cannot leave all later edits
                // ignored.
                m_isFilling = false;
            }
        }

        /// <summary>
        /// 注册事件。
        /// </summary>
		private void RegisterEvents()
        {
            m_textBoxOverlapHeight.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxOverlapHeight_ValueChanged);
            m_textBoxOverlapWidth.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxOverlapWidth_ValueChanged);
            this.Paint += new PaintEventHandler(ControlSceneOverlapOptions_Paint);
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.m_groupBoxOverlapBounds = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxOverlapHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxOverlapWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_labelWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxOverlapBounds.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxOverlapBounds
            // 
            this.m_groupBoxOverlapBounds.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_groupBoxOverlapBounds.BackColor = Color.Transparent;
            this.m_groupBoxOverlapBounds.Controls.Add(this.m_textBoxOverlapHeight);
            this.m_groupBoxOverlapBounds.Controls.Add(this.m_textBoxOverlapWidth);
            this.m_groupBoxOverlapBounds.Controls.Add(this.m_labelHeight);
            this.m_groupBoxOverlapBounds.Controls.Add(this.m_labelWidth);
            this.m_groupBoxOverlapBounds.Location = new Point(3, 3);
            this.m_groupBoxOverlapBounds.Name = "m_groupBoxOverlapBounds";
            this.m_groupBoxOverlapBounds.Size = new Size(232, 78);
            this.m_groupBoxOverlapBounds.TabIndex = 0;
            this.m_groupBoxOverlapBounds.TabStop = false;
            this.m_groupBoxOverlapBounds.Text = "OverlapBounds";
            // 
            // m_textBoxOverlapHeight
            // 
            this.m_textBoxOverlapHeight.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_textBoxOverlapHeight.DecimalDigits = 22;
            this.m_textBoxOverlapHeight.Location = new Point(81, 47);
            this.m_textBoxOverlapHeight.Name = "m_textBoxOverlapHeight";
            this.m_textBoxOverlapHeight.Size = new Size(145, 21);
            this.m_textBoxOverlapHeight.TabIndex = 3;
            this.m_textBoxOverlapHeight.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxOverlapHeight.Value = 0d;
            // 
            // m_textBoxOverlapWidth
            // 
            this.m_textBoxOverlapWidth.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_textBoxOverlapWidth.DecimalDigits = 22;
            this.m_textBoxOverlapWidth.Location = new Point(81, 20);
            this.m_textBoxOverlapWidth.Name = "m_textBoxOverlapWidth";
            this.m_textBoxOverlapWidth.Size = new Size(145, 21);
            this.m_textBoxOverlapWidth.TabIndex = 1;
            this.m_textBoxOverlapWidth.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxOverlapWidth.Value = 0d;
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.BackColor = Color.Transparent;
            this.m_labelHeight.Location = new Point(6, 52);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new Size(47, 12);
            this.m_labelHeight.TabIndex = 2;
            this.m_labelHeight.Text = "Height:";
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.BackColor = Color.Transparent;
            this.m_labelWidth.Location = new Point(6, 25);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new Size(41, 12);
            this.m_labelWidth.TabIndex = 0;
            this.m_labelWidth.Text = "Width:";
            // 
            // ControlSceneOverlapOptions
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxOverlapBounds);
            this.Name = "ControlSceneOverlapOptions";
            this.Size = new Size(241, 85);
            this.m_groupBoxOverlapBounds.ResumeLayout(false);
            this.m_groupBoxOverlapBounds.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
