/*
 * Edits the display styles of a critical-element network analysis: start and end stop markers, the
 * critical node marker, the critical edge line and the label text. Setting Style loads a style
 * object into five style buttons. When the user changes a button, the matching handler stores a
 * clone of the new style in that object, raises the base class's change notification and marks the
 * style as changed. Construction runs in a set order: designer layout, localized captions, button
 * type corrections, then event wiring. A style that is not an InstanceStyleFindCriticalElement
 * leaves the control holding null, so later button edits are ignored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class ControlNetStyleSettingFindCriticalElement : ControlNetStyleSettingBase
    {
        #region 控件定义

        /// <summary>
        /// Container that receives the five ButtonStyle components created in InitializeComponent;
        /// Dispose releases it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Middle group box, placed between the point and text group boxes, holding the
        /// critical-edge label and its line-style button.
        /// </summary>
        private UIGroupBox m_groupBoxLineStyleSetting;
        private UILabel m_labelCriticalEdge;
        private ButtonStyle m_buttonCriticalEdgeStyle;
        /// <summary>
        /// Top group box; the start stop, end stop and critical node buttons inside it are all
        /// given the Marker type by the designer.
        /// </summary>
        private UIGroupBox m_groupBoxPointStyleSetting;
        private ButtonStyle m_buttonStartStopStyle;
        private UILabel m_labelStartStop;
        private ButtonStyle m_buttonEndStopStyle;
        private UILabel m_labelEndStop;
        /// <summary>
        /// Bottom group box with the single text-style button and its label.
        /// </summary>
        private UIGroupBox m_groupBoxTextStyleSetting;
        private ButtonStyle m_buttonTextStyle;
        private UILabel m_labelText;
        private UILabel m_labelCriticalNode;
        private ButtonStyle m_buttonCriticalPointStyle;

        #endregion 控件定义

        #region 公共属性

        internal override NetStyle Style
        {
            get
            {
                return this.m_style;
            }
            set
            {
                // The as-cast yields null for any other NetStyle subtype, so m_style then becomes
                // null and both UpdateControl and every StyleChanged handler do nothing.
                InstanceStyleFindCriticalElement style = value as InstanceStyleFindCriticalElement;
                // Cleared before the new style is shown, so each newly assigned style starts as
                // unchanged; only the StyleChanged handlers set the flag back to true.
                this.m_isStyleChanged = false;
                this.m_style = style;
                this.UpdateControl(style);
            }
        }

        #endregion 公共属性

        #region 构造函数

        public ControlNetStyleSettingFindCriticalElement()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, which creates the labels and group boxes whose Text
            // this overwrites.
            this.InitializeResources();
            // The designer sets these two buttons to LineStyle; they are overridden after
            // InitializeComponent, so this must stay after that call or the designer value wins.
            this.m_buttonCriticalEdgeStyle.Type = StyleType.Line;
            this.m_buttonTextStyle.Type = StyleType.TextStyle;
            // Handlers are attached last, so they are in place only once every button has its
            // final Type.
            this.RegisterEvents();
        }

        #endregion 构造函数

        #region 函数

        /// <summary>
        /// 本地化资源
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the placeholder captions set in InitializeComponent with entries from
            // NetworkAnalystResources.
            this.m_groupBoxPointStyleSetting.Text = NetworkAnalystResources.String_GroupBox_PointStyleSetting;
            this.m_groupBoxLineStyleSetting.Text = NetworkAnalystResources.String_GroupBox_LineStyleSetting;
            this.m_labelStartStop.Text = NetworkAnalystResources.String_Label_StartStop;
            this.m_labelEndStop.Text = NetworkAnalystResources.String_Label_EndStop;
            this.m_labelCriticalNode.Text = NetworkAnalystResources.String_Label_CriticalNode;
            this.m_labelCriticalEdge.Text = NetworkAnalystResources.String_Label_CriticalEdge;
            this.m_groupBoxTextStyleSetting.Text = NetworkAnalystResources.String_GroupBox_TextStyleSetting;
            this.m_labelText.Text = NetworkAnalystResources.String_Label_LabelText;
        }
        /// <summary>
        /// 更新控件
        /// </summary>
        internal override void UpdateControl()
        {
            // Re-reads the current m_style, so callers can refresh the buttons after changing the
            // style object elsewhere; a null or other-typed style leaves the buttons unchanged.
            this.UpdateControl(this.m_style as InstanceStyleFindCriticalElement);
        }

        #endregion 函数

        #region 事件处理

        /// <summary>
        /// Each handler below follows the same steps: cast m_style, write a clone of the event's
        /// style into one property, raise OnStyleChanged, then set m_isStyleChanged. Because the
        /// flag is set after the notification, listeners running inside OnStyleChanged still see
        /// its previous value.
        /// </summary>
        private void m_buttonStartStopStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindCriticalElement criticalElementStyle = this.m_style as InstanceStyleFindCriticalElement;
            if (criticalElementStyle != null)
            {
                criticalElementStyle.StartStopStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonEndStopStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindCriticalElement criticalElementStyle = this.m_style as InstanceStyleFindCriticalElement;
            if (criticalElementStyle != null)
            {
                criticalElementStyle.EndStopStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonTextStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindCriticalElement criticalElementStyle = this.m_style as InstanceStyleFindCriticalElement;
            if (criticalElementStyle != null)
            {
                // The text button reports through e.TextStyle rather than e.GeoStyle, matching the
                // TextStyle type it receives in the constructor.
                criticalElementStyle.TextStyle = e.TextStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// RegisterEvents attaches this handler to m_buttonCriticalEdgeStyle, and it writes
        /// CriticalEdgeStyle.
        /// </summary>
        private void m_buttonCriticalLineStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindCriticalElement criticalElementStyle = this.m_style as InstanceStyleFindCriticalElement;
            if (criticalElementStyle != null)
            {
                criticalElementStyle.CriticalEdgeStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// Writes CriticalNodeStyle, the property shown next to the critical-node label.
        /// </summary>
        private void m_buttonCriticalPointStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindCriticalElement criticalElementStyle = this.m_style as InstanceStyleFindCriticalElement;
            if (criticalElementStyle != null)
            {
                criticalElementStyle.CriticalNodeStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        #endregion 事件处理

        #region 辅助函数

        /// <summary>
        /// Pairs each button with the handler that writes its property; a wrong pairing here would
        /// save a user's edit into the wrong style slot.
        /// </summary>
        private void RegisterEvents()
        {
            this.m_buttonStartStopStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonStartStopStyle_StyleChanged);
            this.m_buttonEndStopStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonEndStopStyle_StyleChanged);
            this.m_buttonCriticalPointStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonCriticalPointStyle_StyleChanged);
            this.m_buttonCriticalEdgeStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonCriticalLineStyle_StyleChanged);
            this.m_buttonTextStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonTextStyle_StyleChanged);
        }

        /// <summary>
        /// Pushes the five stored styles into the buttons without touching m_isStyleChanged. A null
        /// style, from an absent or wrong-typed Style, is ignored and the buttons keep what they
        /// last showed.
        /// </summary>
        private void UpdateControl(InstanceStyleFindCriticalElement style)
        {
            if (style != null)
            {
                this.m_buttonStartStopStyle.GeoStyle = style.StartStopStyle;
                this.m_buttonEndStopStyle.GeoStyle = style.EndStopStyle;
                this.m_buttonCriticalPointStyle.GeoStyle = style.CriticalNodeStyle;
                this.m_buttonCriticalEdgeStyle.GeoStyle = style.CriticalEdgeStyle;
                // The text button takes a TextStyle, while the other four take GeoStyle values.
                this.m_buttonTextStyle.TextStyle = style.TextStyle;
            }
        }

        #endregion 辅助函数

        #region Component Designer generated code


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal; the finalizer path
            // goes straight to the base class.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_groupBoxLineStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelCriticalEdge = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonCriticalEdgeStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_groupBoxPointStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelCriticalNode = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonEndStopStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_labelEndStop = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonCriticalPointStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_buttonStartStopStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_labelStartStop = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTextStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonTextStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_labelText = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxLineStyleSetting.SuspendLayout();
            this.m_groupBoxPointStyleSetting.SuspendLayout();
            this.m_groupBoxTextStyleSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxLineStyleSetting
            // 
            this.m_groupBoxLineStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLineStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_labelCriticalEdge);
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_buttonCriticalEdgeStyle);
            this.m_groupBoxLineStyleSetting.Location = new System.Drawing.Point(3, 90);
            this.m_groupBoxLineStyleSetting.Name = "m_groupBoxLineStyleSetting";
            this.m_groupBoxLineStyleSetting.Size = new System.Drawing.Size(451, 52);
            this.m_groupBoxLineStyleSetting.TabIndex = 1;
            this.m_groupBoxLineStyleSetting.TabStop = false;
            this.m_groupBoxLineStyleSetting.Text = "LineStyleSetting";
            // 
            // m_labelCriticalEdge
            // 
            this.m_labelCriticalEdge.AutoSize = true;
            this.m_labelCriticalEdge.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCriticalEdge.Location = new System.Drawing.Point(6, 26);
            this.m_labelCriticalEdge.Name = "m_labelCriticalEdge";
            this.m_labelCriticalEdge.Size = new System.Drawing.Size(83, 12);
            this.m_labelCriticalEdge.TabIndex = 0;
            this.m_labelCriticalEdge.Text = "CriticalEdge:";
            // 
            // m_buttonCriticalEdgeStyle
            // 
            this.m_buttonCriticalEdgeStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonCriticalEdgeStyle.Name = "m_buttonCriticalEdgeStyle";
            this.m_buttonCriticalEdgeStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonCriticalEdgeStyle.TabIndex = 1;
            this.m_buttonCriticalEdgeStyle.Type = SuperMap.Desktop.UI.StyleType.LineStyle;
            this.m_buttonCriticalEdgeStyle.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxPointStyleSetting
            // 
            this.m_groupBoxPointStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPointStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelCriticalNode);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonEndStopStyle);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelEndStop);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonCriticalPointStyle);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonStartStopStyle);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelStartStop);
            this.m_groupBoxPointStyleSetting.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxPointStyleSetting.Name = "m_groupBoxPointStyleSetting";
            this.m_groupBoxPointStyleSetting.Size = new System.Drawing.Size(451, 81);
            this.m_groupBoxPointStyleSetting.TabIndex = 0;
            this.m_groupBoxPointStyleSetting.TabStop = false;
            this.m_groupBoxPointStyleSetting.Text = "PointStyleSetting";
            // 
            // m_labelCriticalNode
            // 
            this.m_labelCriticalNode.AutoSize = true;
            this.m_labelCriticalNode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCriticalNode.Location = new System.Drawing.Point(6, 57);
            this.m_labelCriticalNode.Name = "m_labelCriticalNode";
            this.m_labelCriticalNode.Size = new System.Drawing.Size(83, 12);
            this.m_labelCriticalNode.TabIndex = 4;
            this.m_labelCriticalNode.Text = "CriticalNode:";
            // 
            // m_buttonEndStopStyle
            // 
            this.m_buttonEndStopStyle.Location = new System.Drawing.Point(380, 20);
            this.m_buttonEndStopStyle.Name = "m_buttonEndStopStyle";
            this.m_buttonEndStopStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonEndStopStyle.TabIndex = 3;
            this.m_buttonEndStopStyle.Type = SuperMap.Desktop.UI.StyleType.Marker;
            this.m_buttonEndStopStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelEndStop
            // 
            this.m_labelEndStop.AutoSize = true;
            this.m_labelEndStop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEndStop.Location = new System.Drawing.Point(270, 26);
            this.m_labelEndStop.Name = "m_labelEndStop";
            this.m_labelEndStop.Size = new System.Drawing.Size(53, 12);
            this.m_labelEndStop.TabIndex = 2;
            this.m_labelEndStop.Text = "EndStop:";
            // 
            // m_buttonCriticalPointStyle
            // 
            this.m_buttonCriticalPointStyle.Location = new System.Drawing.Point(114, 52);
            this.m_buttonCriticalPointStyle.Name = "m_buttonCriticalPointStyle";
            this.m_buttonCriticalPointStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonCriticalPointStyle.TabIndex = 1;
            this.m_buttonCriticalPointStyle.Type = SuperMap.Desktop.UI.StyleType.Marker;
            this.m_buttonCriticalPointStyle.UseVisualStyleBackColor = true;
            // 
            // m_buttonStartStopStyle
            // 
            this.m_buttonStartStopStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonStartStopStyle.Name = "m_buttonStartStopStyle";
            this.m_buttonStartStopStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonStartStopStyle.TabIndex = 1;
            this.m_buttonStartStopStyle.Type = SuperMap.Desktop.UI.StyleType.Marker;
            this.m_buttonStartStopStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelStartStop
            // 
            this.m_labelStartStop.AutoSize = true;
            this.m_labelStartStop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStartStop.Location = new System.Drawing.Point(6, 26);
            this.m_labelStartStop.Name = "m_labelStartStop";
            this.m_labelStartStop.Size = new System.Drawing.Size(65, 12);
            this.m_labelStartStop.TabIndex = 0;
            this.m_labelStartStop.Text = "StartStop:";
            // 
            // m_groupBoxTextStyleSetting
            // 
            this.m_groupBoxTextStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxTextStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTextStyleSetting.Controls.Add(this.m_buttonTextStyle);
            this.m_groupBoxTextStyleSetting.Controls.Add(this.m_labelText);
            this.m_groupBoxTextStyleSetting.Location = new System.Drawing.Point(3, 148);
            this.m_groupBoxTextStyleSetting.Name = "m_groupBoxTextStyleSetting";
            this.m_groupBoxTextStyleSetting.Size = new System.Drawing.Size(451, 52);
            this.m_groupBoxTextStyleSetting.TabIndex = 3;
            this.m_groupBoxTextStyleSetting.TabStop = false;
            this.m_groupBoxTextStyleSetting.Text = "TextStyleSetting";
            // 
            // m_buttonTextStyle
            // 
            this.m_buttonTextStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonTextStyle.Name = "m_buttonTextStyle";
            this.m_buttonTextStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonTextStyle.TabIndex = 1;
            this.m_buttonTextStyle.Type = SuperMap.Desktop.UI.StyleType.LineStyle;
            this.m_buttonTextStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelText
            // 
            this.m_labelText.AutoSize = true;
            this.m_labelText.BackColor = System.Drawing.Color.Transparent;
            this.m_labelText.Location = new System.Drawing.Point(6, 26);
            this.m_labelText.Name = "m_labelText";
            this.m_labelText.Size = new System.Drawing.Size(35, 12);
            this.m_labelText.TabIndex = 0;
            this.m_labelText.Text = "Text:";
            // 
            // ControlNetStyleSettingFindCriticalElement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxTextStyleSetting);
            this.Controls.Add(this.m_groupBoxLineStyleSetting);
            this.Controls.Add(this.m_groupBoxPointStyleSetting);
            this.Name = "ControlNetStyleSettingFindCriticalElement";
            this.Size = new System.Drawing.Size(457, 210);
            this.m_groupBoxLineStyleSetting.ResumeLayout(false);
            this.m_groupBoxLineStyleSetting.PerformLayout();
            this.m_groupBoxPointStyleSetting.ResumeLayout(false);
            this.m_groupBoxPointStyleSetting.PerformLayout();
            this.m_groupBoxTextStyleSetting.ResumeLayout(false);
            this.m_groupBoxTextStyleSetting.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
