/*
 * Hosts a WinForms control for editing the display styles of closest-facility results: point
 * styles for service stops, event stops and barrier nodes, a line style for routes, and a text
 * style. Assigning Style stores the object in the inherited m_style field, clears the inherited
 * m_isStyleChanged flag and pushes each of its styles into the matching style button. Each
 * button's StyleChanged handler writes a clone of the picked style back into that stored object,
 * raises OnStyleChanged and then sets the flag. The constructor must run its steps in order: build
 * controls, localize their texts, retype two buttons, then wire the handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class ControlNetStyleSettingFindClosestFacility : ControlNetStyleSettingBase
    {
        /// <summary>
        /// Container passed to every ButtonStyle constructor, so those buttons are released
        /// together when Dispose runs with disposing true.
        /// </summary>
        private IContainer components;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPointStyleSetting;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonEventStopStyle;
        private SuperMap.Desktop.UI.UILabel m_labelEventStop;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonServiceStopStyle;
        private SuperMap.Desktop.UI.UILabel m_labelServiceStop;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLineStyleSetting;
        private SuperMap.Desktop.UI.UILabel m_labelResultRoute;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonRouteStyle;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonBarrierNode;
        private SuperMap.Desktop.UI.UILabel m_labelBarrierNode;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTextStyleSetting;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonTextStyle;
        private SuperMap.Desktop.UI.UILabel m_labelText;

        protected override void Dispose(bool disposing)
        {
            // Managed children are released only on an explicit dispose; on the finalizer path
            // (disposing false) only the base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: the point group holds two rows (y 20 and 49), and the line
        /// and text groups are stacked below it at y 90 and 148. All five buttons start as
        /// GeoCompound; the constructor retypes two of them afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            m_groupBoxPointStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            m_buttonBarrierNode = new SuperMap.Desktop.UI.ButtonStyle(components);
            m_labelBarrierNode = new SuperMap.Desktop.UI.UILabel();
            m_buttonEventStopStyle = new SuperMap.Desktop.UI.ButtonStyle(components);
            m_labelEventStop = new SuperMap.Desktop.UI.UILabel();
            m_buttonServiceStopStyle = new SuperMap.Desktop.UI.ButtonStyle(components);
            m_labelServiceStop = new SuperMap.Desktop.UI.UILabel();
            m_groupBoxLineStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            m_labelResultRoute = new SuperMap.Desktop.UI.UILabel();
            m_buttonRouteStyle = new SuperMap.Desktop.UI.ButtonStyle(components);
            m_groupBoxTextStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            m_buttonTextStyle = new SuperMap.Desktop.UI.ButtonStyle(components);
            m_labelText = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxPointStyleSetting.SuspendLayout();
            this.m_groupBoxLineStyleSetting.SuspendLayout();
            this.m_groupBoxTextStyleSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxPointStyleSetting
            // 
            this.m_groupBoxPointStyleSetting.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.m_groupBoxPointStyleSetting.BackColor = Color.Transparent;
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonBarrierNode);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelBarrierNode);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonEventStopStyle);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelEventStop);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonServiceStopStyle);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelServiceStop);
            this.m_groupBoxPointStyleSetting.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxPointStyleSetting.Name = "m_groupBoxPointStyleSetting";
            this.m_groupBoxPointStyleSetting.Size = new System.Drawing.Size(451, 81);
            this.m_groupBoxPointStyleSetting.TabIndex = 1;
            this.m_groupBoxPointStyleSetting.TabStop = false;
            this.m_groupBoxPointStyleSetting.Text = "PointStyleSetting";
            // 
            // m_buttonBarrierNode
            // 
            this.m_buttonBarrierNode.Location = new System.Drawing.Point(114, 49);
            this.m_buttonBarrierNode.Name = "m_buttonBarrierNode";
            this.m_buttonBarrierNode.Size = new System.Drawing.Size(65, 23);
            this.m_buttonBarrierNode.TabIndex = 6;
            this.m_buttonBarrierNode.Type = SuperMap.Desktop.UI.StyleType.GeoCompound;
            this.m_buttonBarrierNode.UseVisualStyleBackColor = true;
            // 
            // m_labelBarrierNode
            // 
            this.m_labelBarrierNode.AutoSize = true;
            this.m_labelBarrierNode.BackColor = Color.Transparent;
            this.m_labelBarrierNode.Location = new System.Drawing.Point(6, 54);
            this.m_labelBarrierNode.Name = "m_labelBarrierNode";
            this.m_labelBarrierNode.Size = new System.Drawing.Size(53, 12);
            this.m_labelBarrierNode.TabIndex = 5;
            this.m_labelBarrierNode.Text = "Barrier:";            
            // 
            // m_buttonEventStopStyle
            // 
            this.m_buttonEventStopStyle.Location = new System.Drawing.Point(380, 20);
            this.m_buttonEventStopStyle.Name = "m_buttonEventStopStyle";
            this.m_buttonEventStopStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonEventStopStyle.TabIndex = 4;
            this.m_buttonEventStopStyle.Type = SuperMap.Desktop.UI.StyleType.GeoCompound;
            this.m_buttonEventStopStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelEventStop
            // 
            this.m_labelEventStop.AutoSize = true;
            this.m_labelEventStop.BackColor = Color.Transparent;
            this.m_labelEventStop.Location = new System.Drawing.Point(270, 26);
            this.m_labelEventStop.Name = "m_labelEventStop";
            this.m_labelEventStop.Size = new System.Drawing.Size(41, 12);
            this.m_labelEventStop.TabIndex = 3;
            this.m_labelEventStop.Text = "Event:";
            // 
            // m_buttonServiceStopStyle
            // 
            this.m_buttonServiceStopStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonServiceStopStyle.Name = "m_buttonServiceStopStyle";
            this.m_buttonServiceStopStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonServiceStopStyle.TabIndex = 2;
            this.m_buttonServiceStopStyle.Type = SuperMap.Desktop.UI.StyleType.GeoCompound;
            this.m_buttonServiceStopStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelServiceStop
            // 
            this.m_labelServiceStop.AutoSize = true;
            this.m_labelServiceStop.BackColor = Color.Transparent;
            this.m_labelServiceStop.Location = new System.Drawing.Point(6, 26);
            this.m_labelServiceStop.Name = "m_labelServiceStop";
            this.m_labelServiceStop.Size = new System.Drawing.Size(53, 12);
            this.m_labelServiceStop.TabIndex = 1;
            this.m_labelServiceStop.Text = "Service:";
            // 
            // m_groupBoxLineStyleSetting
            // 
            this.m_groupBoxLineStyleSetting.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.m_groupBoxLineStyleSetting.BackColor = Color.Transparent;
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_labelResultRoute);
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_buttonRouteStyle);
            this.m_groupBoxLineStyleSetting.Location = new System.Drawing.Point(3, 90);
            this.m_groupBoxLineStyleSetting.Name = "m_groupBoxLineStyleSetting";
            this.m_groupBoxLineStyleSetting.Size = new System.Drawing.Size(451, 52);
            this.m_groupBoxLineStyleSetting.TabIndex = 2;
            this.m_groupBoxLineStyleSetting.TabStop = false;
            this.m_groupBoxLineStyleSetting.Text = "LineStyleSetting";
            // 
            // m_labelResultRoute
            // 
            this.m_labelResultRoute.AutoSize = true;
            this.m_labelResultRoute.BackColor = Color.Transparent;
            this.m_labelResultRoute.Location = new System.Drawing.Point(6, 26);
            this.m_labelResultRoute.Name = "m_labelResultRoute";
            this.m_labelResultRoute.Size = new System.Drawing.Size(41, 12);
            this.m_labelResultRoute.TabIndex = 0;
            this.m_labelResultRoute.Text = "Route:";
            // 
            // m_buttonRouteStyle
            // 
            this.m_buttonRouteStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonRouteStyle.Name = "m_buttonRouteStyle";
            this.m_buttonRouteStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonRouteStyle.TabIndex = 1;
            this.m_buttonRouteStyle.Type = SuperMap.Desktop.UI.StyleType.GeoCompound;
            this.m_buttonRouteStyle.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxTextStyleSetting
            // 
            this.m_groupBoxTextStyleSetting.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.m_groupBoxTextStyleSetting.BackColor = Color.Transparent;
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
            this.m_buttonTextStyle.Type = SuperMap.Desktop.UI.StyleType.GeoCompound;
            this.m_buttonTextStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelText
            // 
            this.m_labelText.AutoSize = true;
            this.m_labelText.BackColor = Color.Transparent;
            this.m_labelText.Location = new System.Drawing.Point(6, 26);
            this.m_labelText.Name = "m_labelText";
            this.m_labelText.Size = new System.Drawing.Size(35, 12);
            this.m_labelText.TabIndex = 0;
            this.m_labelText.Text = "Text:";
            // 
            // ControlNetStyleSettingFindClosestFacility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxTextStyleSetting);
            this.Controls.Add(this.m_groupBoxLineStyleSetting);
            this.Controls.Add(this.m_groupBoxPointStyleSetting);
            this.Name = "ControlNetStyleSettingFindClosestFacility";
            this.Size = new System.Drawing.Size(457, 206);
            this.m_groupBoxPointStyleSetting.ResumeLayout(false);
            this.m_groupBoxPointStyleSetting.PerformLayout();
            this.m_groupBoxLineStyleSetting.ResumeLayout(false);
            this.m_groupBoxLineStyleSetting.PerformLayout();
            this.m_groupBoxTextStyleSetting.ResumeLayout(false);
            this.m_groupBoxTextStyleSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #region 属性

        /// <summary>
        /// 获取或设置最近设施查找的风格
        /// </summary>
        internal override NetStyle Style
        {
            get
            {
                // Can be null when the last assigned value was not an
                // InstanceStyleFindClosestFacility, because the setter's as-cast turns any other
                // NetStyle into null.
                return m_style;
            }
            set
            {
                var style = value as InstanceStyleFindClosestFacility;
                // The flag is cleared before the buttons are refreshed, so only later user edits
                // mark the style as changed.
                m_isStyleChanged = false;
                m_style = style;
                // With a null or mismatched value, nothing is pushed, and the buttons keep showing
                // the previous styles.
                UpdateControl(style);
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ControlNetStyleSettingFindClosestFacility()
        {
            InitializeComponent();
            InitializeResources();
            // These overrides must come after InitializeComponent, which sets every button to
            // GeoCompound; the route button edits a line style and the text button a text style.
            this.m_buttonRouteStyle.Type = SuperMap.Desktop.UI.StyleType.Line;
            this.m_buttonTextStyle.Type = SuperMap.Desktop.UI.StyleType.Text;
            // Handlers are attached only after the buttons are built and typed.
            RegisterEvents();
        }
        #endregion

        #region 方法

        /// <summary>
        /// 加载资源
        /// </summary>
        private void InitializeResources()
        {
            // Overwrites the literal texts set in InitializeComponent with strings from
            // NetworkAnalystResources.
            this.m_groupBoxPointStyleSetting.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_GroupBox_PointStyleSetting;
            this.m_groupBoxLineStyleSetting.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_GroupBox_LineStyleSetting;
            this.m_labelServiceStop.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Label_ServiceStop;
            this.m_labelEventStop.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Label_EventStop;
            this.m_labelBarrierNode.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Label_BarrierNode;
            this.m_labelResultRoute.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Label_ResultRoute;
            this.m_groupBoxTextStyleSetting.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_GroupBox_TextStyleSetting;
            this.m_labelText.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_Label_LabelText;
        }

        /// <summary>
        /// 刷新控件
        /// </summary>
        internal override void UpdateControl()
        {
            // Re-reads m_style with the same as-cast, so a stored style of another type leaves the
            // controls untouched.
            UpdateControl(m_style as InstanceStyleFindClosestFacility);
        }
        #endregion

        #region 事件处理

        private void m_buttonServiceStopStyle_StyleChanged(object sender, SuperMap.Desktop.UI.StyleChangedEventArgs e)
        {
            var style = m_style as InstanceStyleFindClosestFacility;
            // Without a stored closest-facility style, the edit is dropped: no property is set, no
            // event is raised and the flag stays unchanged.
            if (style != null)
            {
                // Stores the result of Clone() rather than the button's own GeoStyle object.
                style.ServiceStopStyle = e.GeoStyle.Clone();
                // Subscribers of OnStyleChanged run before m_isStyleChanged is set, so during that
                // event the flag still holds its earlier value.
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonEventStopStyle_StyleChanged(object sender, SuperMap.Desktop.UI.StyleChangedEventArgs e)
        {
            var style = m_style as InstanceStyleFindClosestFacility;
            if (style != null)
            {
                style.EventStopStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonRouteStyle_StyleChanged(object sender, SuperMap.Desktop.UI.StyleChangedEventArgs e)
        {
            var style = m_style as InstanceStyleFindClosestFacility;
            if (style != null)
            {
                style.RouteStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonBarrierNode_StyleChanged(object sender, SuperMap.Desktop.UI.StyleChangedEventArgs e)
        {
            var style = m_style as InstanceStyleFindClosestFacility;
            if (style != null)
            {
                style.BarrierNodeStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonTextStyle_StyleChanged(object sender, SuperMap.Desktop.UI.StyleChangedEventArgs e)
        {
            var style = m_style as InstanceStyleFindClosestFacility;
            if (style != null)
            {
                // This handler reads e.TextStyle, whereas the four geometry handlers read
                // e.GeoStyle.
                style.TextStyle = e.TextStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 刷新风格
        /// </summary>
        /// <param name="style"></param>
        private void UpdateControl(InstanceStyleFindClosestFacility style)
        {
            if (style != null)
            {
                // Point, route and barrier styles go to the GeoStyle property of their buttons,
                // and only the text style uses TextStyle.
                m_buttonServiceStopStyle.GeoStyle = style.ServiceStopStyle;
                m_buttonEventStopStyle.GeoStyle = style.EventStopStyle;
                m_buttonBarrierNode.GeoStyle = style.BarrierNodeStyle;
                m_buttonRouteStyle.GeoStyle = style.RouteStyle;
                m_buttonTextStyle.TextStyle = style.TextStyle;
            }
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvents()
        {
            // Handlers are added with +=, so a second call would make each edit run its handler
            // twice.
            m_buttonEventStopStyle.StyleChanged += new SuperMap.Desktop.UI.StyleChangedEventHandler(m_buttonEventStopStyle_StyleChanged);
            m_buttonRouteStyle.StyleChanged += new SuperMap.Desktop.UI.StyleChangedEventHandler(m_buttonRouteStyle_StyleChanged);
            m_buttonServiceStopStyle.StyleChanged += new SuperMap.Desktop.UI.StyleChangedEventHandler(m_buttonServiceStopStyle_StyleChanged);
            m_buttonBarrierNode.StyleChanged += new SuperMap.Desktop.UI.StyleChangedEventHandler(m_buttonBarrierNode_StyleChanged);
            m_buttonTextStyle.StyleChanged += new SuperMap.Desktop.UI.StyleChangedEventHandler(m_buttonTextStyle_StyleChanged);         
        }
        #endregion
    }
}
