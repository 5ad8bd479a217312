/*
 * A WinForms panel edits a service-area style object: loading a style fills its style buttons, and
 * each button edit writes a clone back into that style, raises OnStyleChanged and sets
 * m_isStyleChanged. The path-finding style class keeps stop, barrier, route and text styles, and
 * can set defaults, clone itself and dispose them. A property-grid editor opens a modal dialog
 * through CustomAnalystSetting. A list of network elements tells its owning instance when elements
 * are added or removed, and can build free element names and look elements up by ID or caption.
 */
using System;
using System.Collections.Generic;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Core;
using SuperMap.Data;
using Map = SuperMap.Mapping.Map;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 可服务区域的设置控件
    /// </summary>
    internal class ControlNetStyleSettingFindServiceArea : ControlNetStyleSettingBase
    {
        public ControlNetStyleSettingFindServiceArea()
        {
            InitializeComponent();
            InitializeResources();

            // The designer sets every style button to Point, so these lines must run after
            // InitializeComponent to make the route, region and text buttons edit line, region and
            // text styles; the center and barrier buttons stay Point.
            this.m_buttonRouteStyle.Type = StyleType.Line;
            this.m_buttonServiceRegionStyle.Type = StyleType.Region;
            this.m_buttonTextStyle.Type = StyleType.Text;

            // Handlers are attached last, after the buttons are built and typed; calling
            // RegisterEvents a second time would attach each handler twice.
            this.RegisterEvents();
        }

        internal override NetStyle Style
        {
            get
            {
                return this.m_style;
            }
            set
            {
                // The as-cast gives null for any other NetStyle subtype; m_style then becomes null
                // and UpdateControl does nothing, so the buttons keep the styles they showed
                // before.
                InstanceStyleFindServiceArea style = value as InstanceStyleFindServiceArea;
                // The flag is cleared before loading, so a newly assigned style counts as
                // unchanged until a button raises StyleChanged.
                this.m_isStyleChanged = false;
                this.m_style = style;
                this.UpdateControl(style);
            }
        }

        /// <summary>
        /// 资源初始化，界面文本化
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer's placeholder English texts with resource strings, so it must
            // run after InitializeComponent has created the controls.
            this.m_groupBoxPointStyleSetting.Text = NetworkAnalystResources.String_GroupBox_PointStyleSetting;
            this.m_groupBoxLineStyleSetting.Text = NetworkAnalystResources.String_GroupBox_LineStyleSetting;
            this.m_groupBoxRegionStyleSetting.Text = NetworkAnalystResources.String_GroupBox_RegionStyleSetting;
            this.m_labelCenter.Text = NetworkAnalystResources.String_Label_Center;
            this.m_labelServiceRegion.Text = NetworkAnalystResources.String_Label_ServiceRegion;
            this.m_labelBarrierNode.Text = NetworkAnalystResources.String_Label_BarrierNode;
            this.m_labelResultRoute.Text = NetworkAnalystResources.String_Label_ResultRoute;

            this.m_groupBoxTextStyleSetting.Text = NetworkAnalystResources.String_GroupBox_TextStyleSetting;
            this.m_labelText.Text = NetworkAnalystResources.String_Label_LabelText;
        }

        internal override void UpdateControl()
        {
            // Reloads the buttons from the style already held, for callers that changed that style
            // object without assigning a new one.
            this.UpdateControl(this.m_style as InstanceStyleFindServiceArea);
        }

        private void m_buttonCenterStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            // All five handlers follow the same pattern: with no matching style loaded, the edit
            // is ignored and neither the event nor the flag changes.
            InstanceStyleFindServiceArea instanceStyle = this.m_style as InstanceStyleFindServiceArea;
            if (instanceStyle != null)
            {
                instanceStyle.CenterStyle = e.GeoStyle.Clone();
                // OnStyleChanged runs before the flag is set, so code reacting to the event still
                // sees the flag's earlier value.
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonRouteStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindServiceArea instanceStyle = this.m_style as InstanceStyleFindServiceArea;
            if (instanceStyle != null)
            {
                instanceStyle.RouteStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonServiceRegionStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindServiceArea instanceStyle = this.m_style as InstanceStyleFindServiceArea;
            if (instanceStyle != null)
            {
                instanceStyle.ServiceRegionStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }
        /// <summary>
        /// This handler is wired even though the designer hides the barrier button and its label.
        /// </summary>
        private void m_buttonBarrierNode_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindServiceArea instanceStyle = this.m_style as InstanceStyleFindServiceArea;
            if (instanceStyle != null)
            {
                instanceStyle.BarrierNodeStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonTextStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindServiceArea instanceStyle = this.m_style as InstanceStyleFindServiceArea;
            if (instanceStyle != null)
            {
                // The text button reports its result through e.TextStyle, not e.GeoStyle, which
                // matches its Text type set in the constructor.
                instanceStyle.TextStyle = e.TextStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// Copies the four geometry styles and the text style into the buttons; a null style leaves
        /// the buttons as they were.
        /// </summary>
        private void UpdateControl(InstanceStyleFindServiceArea style)
        {
            if (style != null)
            {
                m_buttonCenterStyle.GeoStyle = style.CenterStyle;
                m_buttonRouteStyle.GeoStyle = style.RouteStyle;
                m_buttonBarrierNode.GeoStyle = style.BarrierNodeStyle;
                m_buttonServiceRegionStyle.GeoStyle = style.ServiceRegionStyle;
                m_buttonTextStyle.TextStyle = style.TextStyle;
            }
        }

        /// <summary>
        /// 注册控件事件
        /// </summary>
        private void RegisterEvents()
        {
            // Each button has its own handler, so each edit writes to exactly one property of the
            // loaded style.
            this.m_buttonCenterStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonCenterStyle_StyleChanged);
            this.m_buttonBarrierNode.StyleChanged += new StyleChangedEventHandler(this.m_buttonBarrierNode_StyleChanged);
            this.m_buttonServiceRegionStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonServiceRegionStyle_StyleChanged);
            this.m_buttonRouteStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonRouteStyle_StyleChanged);
            this.m_buttonTextStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonTextStyle_StyleChanged);
        }

        #region 自动生成代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the ButtonStyle instances built with it, so disposing
            // it here disposes them too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_buttonCenterStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_groupBoxLineStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelResultRoute = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonRouteStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_labelCenter = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxPointStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonBarrierNode = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_labelBarrierNode = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxRegionStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelServiceRegion = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonServiceRegionStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_groupBoxTextStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonTextStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_labelText = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxLineStyleSetting.SuspendLayout();
            this.m_groupBoxPointStyleSetting.SuspendLayout();
            this.m_groupBoxRegionStyleSetting.SuspendLayout();
            this.m_groupBoxTextStyleSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonCenterStyle
            // 
            this.m_buttonCenterStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonCenterStyle.Name = "m_buttonCenterStyle";
            this.m_buttonCenterStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonCenterStyle.TabIndex = 2;
            this.m_buttonCenterStyle.Type = SuperMap.Desktop.UI.StyleType.Point;
            this.m_buttonCenterStyle.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxLineStyleSetting
            // 
            this.m_groupBoxLineStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLineStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_labelResultRoute);
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_buttonRouteStyle);
            this.m_groupBoxLineStyleSetting.Location = new System.Drawing.Point(3, 61);
            this.m_groupBoxLineStyleSetting.Name = "m_groupBoxLineStyleSetting";
            this.m_groupBoxLineStyleSetting.Size = new System.Drawing.Size(451, 52);
            this.m_groupBoxLineStyleSetting.TabIndex = 1;
            this.m_groupBoxLineStyleSetting.TabStop = false;
            this.m_groupBoxLineStyleSetting.Text = "LineStyleSetting";
            // 
            // m_labelResultRoute
            // 
            this.m_labelResultRoute.AutoSize = true;
            this.m_labelResultRoute.BackColor = System.Drawing.Color.Transparent;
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
            this.m_buttonRouteStyle.Type = SuperMap.Desktop.UI.StyleType.Point;
            this.m_buttonRouteStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelCenter
            // 
            this.m_labelCenter.AutoSize = true;
            this.m_labelCenter.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCenter.Location = new System.Drawing.Point(6, 26);
            this.m_labelCenter.Name = "m_labelCenter";
            this.m_labelCenter.Size = new System.Drawing.Size(47, 12);
            this.m_labelCenter.TabIndex = 1;
            this.m_labelCenter.Text = "Center:";
            // 
            // m_groupBoxPointStyleSetting
            // 
            this.m_groupBoxPointStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPointStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonBarrierNode);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelBarrierNode);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonCenterStyle);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelCenter);
            this.m_groupBoxPointStyleSetting.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxPointStyleSetting.Name = "m_groupBoxPointStyleSetting";
            this.m_groupBoxPointStyleSetting.Size = new System.Drawing.Size(451, 52);
            this.m_groupBoxPointStyleSetting.TabIndex = 0;
            this.m_groupBoxPointStyleSetting.TabStop = false;
            this.m_groupBoxPointStyleSetting.Text = "PointStyleSetting";
            // 
            // m_buttonBarrierNode
            // 
            this.m_buttonBarrierNode.Location = new System.Drawing.Point(380, 20);
            this.m_buttonBarrierNode.Name = "m_buttonBarrierNode";
            this.m_buttonBarrierNode.Size = new System.Drawing.Size(65, 23);
            this.m_buttonBarrierNode.TabIndex = 4;
            this.m_buttonBarrierNode.Type = SuperMap.Desktop.UI.StyleType.Point;
            this.m_buttonBarrierNode.UseVisualStyleBackColor = true;
            this.m_buttonBarrierNode.Visible = false;

            // 
            // m_labelBarrierNode
            // 
            this.m_labelBarrierNode.AutoSize = true;
            this.m_labelBarrierNode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBarrierNode.Location = new System.Drawing.Point(270, 26);
            this.m_labelBarrierNode.Name = "m_labelBarrierNode";
            this.m_labelBarrierNode.Size = new System.Drawing.Size(53, 12);
            this.m_labelBarrierNode.TabIndex = 3;
            this.m_labelBarrierNode.Text = "Barrier:";
            this.m_labelBarrierNode.Visible = false;

            // 
            // m_groupBoxRegionStyleSetting
            // 
            this.m_groupBoxRegionStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxRegionStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxRegionStyleSetting.Controls.Add(this.m_labelServiceRegion);
            this.m_groupBoxRegionStyleSetting.Controls.Add(this.m_buttonServiceRegionStyle);
            this.m_groupBoxRegionStyleSetting.Location = new System.Drawing.Point(3, 119);
            this.m_groupBoxRegionStyleSetting.Name = "m_groupBoxRegionStyleSetting";
            this.m_groupBoxRegionStyleSetting.Size = new System.Drawing.Size(451, 52);
            this.m_groupBoxRegionStyleSetting.TabIndex = 2;
            this.m_groupBoxRegionStyleSetting.TabStop = false;
            this.m_groupBoxRegionStyleSetting.Text = "RegionStyleSetting";
            // 
            // m_labelServiceRegion
            // 
            this.m_labelServiceRegion.AutoSize = true;
            this.m_labelServiceRegion.BackColor = System.Drawing.Color.Transparent;
            this.m_labelServiceRegion.Location = new System.Drawing.Point(6, 26);
            this.m_labelServiceRegion.Name = "m_labelServiceRegion";
            this.m_labelServiceRegion.Size = new System.Drawing.Size(47, 12);
            this.m_labelServiceRegion.TabIndex = 0;
            this.m_labelServiceRegion.Text = "Region:";
            // 
            // m_buttonServiceRegionStyle
            // 
            this.m_buttonServiceRegionStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonServiceRegionStyle.Name = "m_buttonServiceRegionStyle";
            this.m_buttonServiceRegionStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonServiceRegionStyle.TabIndex = 1;
            this.m_buttonServiceRegionStyle.Type = SuperMap.Desktop.UI.StyleType.Point;
            this.m_buttonServiceRegionStyle.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxTextStyleSetting
            // 
            this.m_groupBoxTextStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxTextStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTextStyleSetting.Controls.Add(this.m_buttonTextStyle);
            this.m_groupBoxTextStyleSetting.Controls.Add(this.m_labelText);
            this.m_groupBoxTextStyleSetting.Location = new System.Drawing.Point(3, 177);
            this.m_groupBoxTextStyleSetting.Name = "m_groupBoxTextStyleSetting";
            this.m_groupBoxTextStyleSetting.Size = new System.Drawing.Size(451, 52);
            this.m_groupBoxTextStyleSetting.TabIndex = 4;
            this.m_groupBoxTextStyleSetting.TabStop = false;
            this.m_groupBoxTextStyleSetting.Text = "TextStyleSetting";
            // 
            // m_buttonTextStyle
            // 
            this.m_buttonTextStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonTextStyle.Name = "m_buttonTextStyle";
            this.m_buttonTextStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonTextStyle.TabIndex = 1;
            this.m_buttonTextStyle.Type = SuperMap.Desktop.UI.StyleType.Point;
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
            // ControlNetStyleSettingFindServiceArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxTextStyleSetting);
            this.Controls.Add(this.m_groupBoxRegionStyleSetting);
            this.Controls.Add(this.m_groupBoxLineStyleSetting);
            this.Controls.Add(this.m_groupBoxPointStyleSetting);
            this.Name = "ControlNetStyleSettingFindServiceArea";
            this.Size = new System.Drawing.Size(457, 235);
            this.m_groupBoxLineStyleSetting.ResumeLayout(false);
            this.m_groupBoxLineStyleSetting.PerformLayout();
            this.m_groupBoxPointStyleSetting.ResumeLayout(false);
            this.m_groupBoxPointStyleSetting.PerformLayout();
            this.m_groupBoxRegionStyleSetting.ResumeLayout(false);
            this.m_groupBoxRegionStyleSetting.PerformLayout();
            this.m_groupBoxTextStyleSetting.ResumeLayout(false);
            this.m_groupBoxTextStyleSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region 成员变量
        /// <summary>
        /// Container passed to each ButtonStyle constructor in InitializeComponent and disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonCenterStyle;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLineStyleSetting;
        private SuperMap.Desktop.UI.UILabel m_labelResultRoute;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonRouteStyle;
        private SuperMap.Desktop.UI.UILabel m_labelCenter;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPointStyleSetting;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxRegionStyleSetting;
        private SuperMap.Desktop.UI.UILabel m_labelServiceRegion;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonServiceRegionStyle;
        /// <summary>
        /// The designer sets both this button and its label to Visible = false.
        /// </summary>
        private SuperMap.Desktop.UI.ButtonStyle m_buttonBarrierNode;//障碍点样式设置
        private SuperMap.Desktop.UI.UILabel m_labelBarrierNode;
        private UIGroupBox m_groupBoxTextStyleSetting;
        private ButtonStyle m_buttonTextStyle;
        private UILabel m_labelText;
        #endregion
    }

    /// <summary>
    /// 查找路径的风格类
    /// </summary>
    internal class InstanceStyleFindPath : NetStyle
    {
        /// <summary>
        /// The text style is held in the inherited m_textStyle field, which the constructors,
        /// SetDefaultStyle and Dispose handle alongside these three.
        /// </summary>
        private GeoStyle m_stopStyle;
        private GeoStyle m_barrierNodeStyle;
        private GeoStyle m_routeStyle;

        /// <summary>
        /// 网络分析中的站点的样式（只有点查找路径才使用）
        /// </summary>
        internal GeoStyle StopStyle
        {
            get
            {
                return this.m_stopStyle;
            }
            set
            {
                this.m_stopStyle = value;
            }
        }

        /// <summary>
        /// 网络分析中的障碍点的样式（只有点查找路径才使用）
        /// </summary>
        internal GeoStyle BarrierNodeStyle
        {
            get
            {
                return this.m_barrierNodeStyle;
            }
            set
            {
                this.m_barrierNodeStyle = value;
            }
        }
        /// <summary>
        /// 网络分析中的结果路由的样式（只有点查找路径才使用）
        /// </summary>
        internal GeoStyle RouteStyle
        {
            get
            {
                return this.m_routeStyle;
            }
            set
            {
                this.m_routeStyle = value;
            }
        }

        /// <summary>
        /// 风格类的构造函数
        /// </summary>
        internal InstanceStyleFindPath()
        {
            // A new instance starts with the defaults from SetDefaultStyle, not with null styles.
            this.SetDefaultStyle();
        }

        internal InstanceStyleFindPath(InstanceStyleFindPath style)
        {
            // A null source falls back to the defaults; otherwise each of the four styles is
            // cloned from the source.
            if (style != null)
            {
                this.m_stopStyle = style.StopStyle.Clone();
                this.m_barrierNodeStyle = style.BarrierNodeStyle.Clone();
                this.m_routeStyle = style.RouteStyle.Clone();
                this.m_textStyle = style.TextStyle.Clone();
            }
            else
            {
                this.SetDefaultStyle();
            }
        }

        /// <summary>
        /// 克隆风格类
        /// </summary>
        /// <returns></returns>
        internal override NetStyle Clone()
        {
            // Clone goes through the copy constructor, so the result holds its own cloned
            // sub-styles.
            return new InstanceStyleFindPath(this);
        }

        /// <summary>
        /// 设置默认的风格
        /// </summary>

        internal override void SetDefaultStyle()
        {
            this.m_stopStyle = new GeoStyle()
            {
                MarkerSize = new Size2D(6, 6),
                LineColor = Color.Orange
            };

            this.m_barrierNodeStyle = new GeoStyle()
            {
                MarkerSize = new Size2D(6, 6),
                LineColor = Color.Red
            };

            this.m_routeStyle = new GeoStyle()
            {
                LineWidth = 0.8,
                LineColor = Color.Green
            };
			
			this.m_textStyle = new TextStyle() { FontHeight = 4 };
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public override void Dispose()
        {
            // Each style is disposed and then set to null, so a second Dispose call skips it.
            if (this.m_stopStyle != null)
            {
                this.m_stopStyle.Dispose();
                this.m_stopStyle = null;
            }
            if (this.m_barrierNodeStyle != null)
            {
                this.m_barrierNodeStyle.Dispose();
                this.m_barrierNodeStyle = null;
            }
            if (this.m_routeStyle != null)
            {
                this.m_routeStyle.Dispose();
                this.m_routeStyle = null;
            }
            if (this.m_textStyle != null)
            {
                this.m_textStyle.Dispose();
                this.m_textStyle = null;
            }

        }
    }
    /// <summary>
    /// 重写模态窗口呈现方式。
    /// <类详细描述>
    /// 在Property中定义UI风格，这是默认的风格，改为自定义风格时，用在属性中定义的对象来呈现。
    /// 自定义：
    ///[TypeConverter(typeof(ExpandableObjectConverter))]
    ///[Editor(typeof(FormEditor), typeof(System.Drawing.Design.UITypeEditor))]
    ///public CustomAnalystSetting AnalystSetting
    ///{
    ///    get
    ///    {
    ///        return this.m_analystSetting;
    ///    }
    ///    set
    ///    {
    ///        if (value != null)
    ///        {
    ///            this.m_analystSetting = value;
    ///           
    ///        }
    ///    }
    ///}
    /// </summary>
    internal class FormEditor : UITypeEditor
    {
        /// <summary>
        /// 重写模态窗口呈现方式
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Modal makes the property grid show a button that opens a dialog instead of a
            // drop-down.
            return UITypeEditorEditStyle.Modal;
        }
        /// <summary>
        /// 窗口编辑。根据value的属性值显示对应的子对象
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            object objOut = value;

            // context.Instance is the object whose property is being edited; only a
            // CustomAnalystSetting opens a form, and any other instance gets value back unchanged.
            CustomAnalystSetting setting = context.Instance as CustomAnalystSetting;
            if (setting != null)
            {
                objOut = setting.OpenPropertySettingForm(context, value);
            }
            return objOut;
        }
        /// <summary>
        /// 是否允许修改
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Returning false stops the property grid from painting a small preview of the value.
            return false;
        }
    }

    /// <summary>
    /// 网络分析中操作的网络元素容器,不能实现对元素的操作，只维护数据集中保存的网络元素
    /// </summary>
    internal class NetElement3DCollection : IList<NetElement3D>
    {
        /// <summary>
        /// Elements are kept in insertion order; the owner, when set, is told of adds and removes.
        /// </summary>
        private List<NetElement3D> m_elements;
        private NetInstance3D m_instanceOwner;//容器所属者

        /// <summary>
        /// With an owner, Add, Insert, Remove, RemoveAt and Clear forward each element to it.
        /// </summary>
        public NetElement3DCollection(NetInstance3D instanceOwner)
        {
            m_instanceOwner = instanceOwner;
            m_elements = new List<NetElement3D>();
        }

        /// <summary>
        /// Without an owner, the list operations change only the inner list, while UpdateElement
        /// and RemoveGeometry still call the owner.
        /// </summary>
        public NetElement3DCollection()
        {
            m_instanceOwner = null;
            m_elements = new List<NetElement3D>();
        }


        /// <summary>
        /// 获取一个可用的名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetAvailableElementName(string name)
        {
            // The name always gets a number, even when the bare name is free: with "Stop1" and
            // "Stop2" taken, "Stop" tries Stop1, then Stop2, and returns "Stop3". Names are
            // checked with Name, not Caption.
            string strName = name;
            bool bContinue = true;
            int nNum = 0;
            while (bContinue)
            {
                bContinue = false;
                nNum++;
                strName = name + nNum.ToString();
                foreach (NetElement3D element in this.m_elements)
                {
                    if (element.Name.Equals(strName))
                    {
                        bContinue = true;
                        break;
                    }
                }

            }

            return strName;
        }

        /// <summary>
        /// 通过ID判断是否包含指定ID的网络元素
        /// </summary>
        /// <param name="id"></param>
        /// <returns>返回判断结果</returns>
        public bool Contains(int id)
        {
            // Linear search by ID; if an exception occurs, its stack trace goes to the application
            // output and false is returned.
            bool isContains = false;
            try
            {
                foreach (NetElement3D storedElement in this.m_elements)
                {
                    if (storedElement.ID == id)
                    {
                        isContains = true;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            return isContains;
        }

        /// <summary>
        /// 更新指定元素
        /// </summary>
        /// <param name="element"></param>
        public void UpdateElement(NetElement3D element)
        {
            // Only the first element with a matching ID is used, and the stored element, not the
            // argument, is passed to the owner with false instead of the true that Add uses.
            foreach (NetElement3D storedElement in this.m_elements)
            {
                if (storedElement.ID == element.ID)
                {
                    this.m_instanceOwner.OnNetElementAdded(storedElement, false);
                    break;
                }
            }
        }

        /// <summary>
        /// 寻找指定名字的网络对象
        /// </summary>
        /// <param name="caption"></param>
        /// <returns></returns>
        private NetElement3D FindNetElement(string caption)
        {
            // Returns the first element whose Caption equals the argument with case-sensitive
            // string.Equals, or null if none matches.
            NetElement3D item = null;
            foreach (NetElement3D element in this.m_elements)
            {
                if (element.Caption.Equals(caption))
                {
                    item = element;
                    break;
                }
            }

            return item;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="item"></param>
        private void RemoveGeometry(NetElement3D item)
        {
            Recordset recordset = null;

            try
            {
                // Elements without a parent are skipped entirely; otherwise the record is looked
                // up in the owner's temporary dataset for the parent's element type.
                if (item.Parent != null)
                {
                    DatasetVector dataset = null;
                    dataset = this.m_instanceOwner.GetTempDataset(item.Parent.ElementType);

                    if (dataset != null)
                    {
                        recordset = dataset.GetRecordset(false, CursorType.Dynamic);
                    }

                    if (recordset != null)
                    {
                        // Delete marks the record found by SeekID, and Update commits the deletion
                        // to the dataset.
                        if (recordset.SeekID(item.ID))
                        {
                            recordset.Delete();
                            recordset.Update();
                        }
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }

                    // The owner is told of the removal even when no record with that ID was found.
                    this.m_instanceOwner.OnNetElementRemoved(item);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        #region ICollection<NetElement3D> 成员

        public void Add(NetElement3D item)
        {
            // The owner is notified before the element enters the list.
            if (this.m_instanceOwner != null)
            {
                this.m_instanceOwner.OnNetElementAdded(item, true);
            }

            this.m_elements.Add(item);
        }

        public void Clear()
        {
            // Every element is reported to the owner first, and only then is the list emptied.
            foreach (var storedElement in this)
            {
                if (this.m_instanceOwner != null)
                {
                    this.m_instanceOwner.OnNetElementRemoved(storedElement);
                }
            }

            this.m_elements.Clear();
        }

        public bool Contains(NetElement3D item)
        {
            return this.m_elements.Contains(item);
        }

        public void CopyTo(NetElement3D[] array, int arrayIndex)
        {
            this.m_elements.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return this.m_elements.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// The owner is notified even when the item is not in the list; the return value is
        /// whatever List.Remove reports.
        /// </summary>
        public bool Remove(NetElement3D item)
        {
            if (this.m_instanceOwner != null)
            {
                this.m_instanceOwner.OnNetElementRemoved(item);
            }

            return this.m_elements.Remove(item);
        }



        #endregion

        #region IEnumerable<NetElement3D> 成员

        public IEnumerator<NetElement3D> GetEnumerator()
        {
            return this.m_elements.GetEnumerator();
        }

        #endregion

        #region IEnumerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.m_elements.GetEnumerator();
        }

        #endregion

        #region IList<NetElement3D> 成员

        public int IndexOf(NetElement3D item)
        {
            return this.m_elements.IndexOf(item);
        }

        public void Insert(int index, NetElement3D item)
        {
            if (this.m_instanceOwner != null)
            {
                this.m_instanceOwner.OnNetElementAdded(item, true);
            }

            this.m_elements.Insert(index, item);

        }

        public void RemoveAt(int index)
        {
            if (this.m_instanceOwner != null)
            {
                // The element is read through the indexer before removal, so a bad index throws
                // before the owner or the list is touched.
                this.m_instanceOwner.OnNetElementRemoved(this[index]);
            }

            this.m_elements.RemoveAt(index);
        }

        public NetElement3D this[int index]
        {
            get
            {
                return this.m_elements[index];
            }
            // Replacing an element by index sends no notification to the owner.
            set
            {
                this.m_elements[index] = value;
            }
        }
        #endregion

        public NetElement3D this[string caption]
        {
            get
            {
                // Gives null when no element has that caption.
                return this.FindNetElement(caption);
            }
        }
    }
}
