/*
 * A settings panel for the display styles of a find-connected-elements result: the event stop
 * point, the connected nodes, the connected edges and the label text. Assigning Style stores the
 * style object and copies each of its four styles onto a style button. When the user picks a new
 * style on a button, that button's handler writes a copy back into the same object, raises
 * OnStyleChanged and marks m_isStyleChanged. The constructor builds the designer controls first,
 * then localises the captions, fixes the button style types, and only then attaches the handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Mapping;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	class ControlNetStyleSettingFindConnectedElement : ControlNetStyleSettingBase
	{
		#region 字段
		private UIGroupBox m_groupBoxLineStyleSetting;
		private UILabel m_labelConnectedEdge;
		private ButtonStyle m_buttonConnectedEdgeStyle;
		private UIGroupBox m_groupBoxPointStyleSetting;
		private ButtonStyle m_buttonEventStopStyle;
		private UILabel m_labelEventStop;
		private UILabel m_labelConnectedNode;
		private ButtonStyle m_buttonConnectedNodeStyle;
		private UIGroupBox m_groupBoxTextStyleSetting;
		private ButtonStyle m_buttonTextStyle;
		private UILabel m_labelText;

		private IContainer components;

		#endregion

		#region 属性

		/// <summary>
		/// Gets or sets the style.
		/// </summary>
		/// <value>The style.</value>
		internal override NetStyle Style
		{
			get
			{
				// May be null when the last value assigned was not an
				// InstanceStyleFindConnectedElement.
				return m_style;
			}
			set
			{
				// The as-cast yields null for any other NetStyle subtype; m_style then becomes
				// null, UpdateControl leaves the buttons as they were and every StyleChanged
				// handler skips its write.
				InstanceStyleFindConnectedElement instanceStyle = value as InstanceStyleFindConnectedElement;
				// 在加载的过程中要进行标识为，若完成之后就可以进行修改显示状态了
				m_isStyleChanged = false;
				m_style = instanceStyle;
				UpdateControl(instanceStyle);

			}
		}
		#endregion

		/// <summary>
		/// 初始化netstyle设置控件实例
		/// </summary>
		public ControlNetStyleSettingFindConnectedElement()
		{
			// Must come first: the resource, type and event steps below all use controls created
			// here.
			InitializeComponent();
			InitializeResources();
			// These types override the GeoStyle type the designer gives every button: the edge
			// button edits a line style and the text button edits a text style. They
			// must be set after InitializeComponent or the designer value wins.
			m_buttonConnectedEdgeStyle.Type = StyleType.Line;
			m_buttonTextStyle.Type = StyleType.TextStyle;

			RegisterEvents();
		}

		private void InitializeResources()
		{
			this.m_groupBoxPointStyleSetting.Text = NetworkAnalystResources.String_GroupBox_PointStyleSetting;
			this.m_groupBoxLineStyleSetting.Text = NetworkAnalystResources.String_GroupBox_LineStyleSetting;
			this.m_labelEventStop.Text = NetworkAnalystResources.String_Label_EventStop;
			// A colon is appended to these two resource strings, while the other captions use
			// their resource text as is.
			this.m_labelConnectedEdge.Text = NetworkAnalystResources.String_ConnectedEdge + ":";
			this.m_labelConnectedNode.Text = NetworkAnalystResources.String_ConnectedNode + ":";
			this.m_groupBoxTextStyleSetting.Text = NetworkAnalystResources.String_GroupBox_TextStyleSetting;
			this.m_labelText.Text = NetworkAnalystResources.String_Label_LabelText;
		}

		internal override void UpdateControl()
		{
			// Refreshes the buttons from the stored object through the typed overload; does
			// nothing if m_style is not the find-connected-element type.
			UpdateControl(this.m_style as InstanceStyleFindConnectedElement);
		}

		#region 事件


		private void m_buttonEventStopStyle_StyleChanged(object sender, StyleChangedEventArgs e)
		{
			InstanceStyleFindConnectedElement instanceStyle = this.m_style as InstanceStyleFindConnectedElement;
			// Without a style object of this type there is nowhere to store the pick, so the
			// change is dropped and no notification is raised.
			if (instanceStyle != null)
			{
				// The style object keeps its own copy rather than the instance carried by the
				// event.
				instanceStyle.EventStopStyle = e.GeoStyle.Clone();
				// Listeners are notified before the flag is set, so during OnStyleChanged
				// m_isStyleChanged still holds its earlier value.
				OnStyleChanged();
				m_isStyleChanged = true;
			}
		}

		private void m_buttonConnectedNodeStyle_StyleChanged(object sender, StyleChangedEventArgs e)
		{
			InstanceStyleFindConnectedElement instanceStyle = this.m_style as InstanceStyleFindConnectedElement;
			if (instanceStyle != null)
			{
				// The same write, notify and flag sequence as for the event stop, applied to the
				// node style.
				instanceStyle.ConnectedNodeStyle = e.GeoStyle.Clone();
				OnStyleChanged();
				m_isStyleChanged = true;
			}
		}

		private void m_buttonConnectedEdgeStyle_StyleChanged(object sender, StyleChangedEventArgs e)
		{
			InstanceStyleFindConnectedElement instanceStyle = this.m_style as InstanceStyleFindConnectedElement;
			if (instanceStyle != null)
			{
				// The edge button works as a line style, and its pick is still read from
				// e.GeoStyle.
				instanceStyle.ConnectedEdgeStyle = e.GeoStyle.Clone();
				OnStyleChanged();
				m_isStyleChanged = true;
			}
		}

		private void m_buttonTextStyle_StyleChanged(object sender, StyleChangedEventArgs e)
		{
			InstanceStyleFindConnectedElement instanceStyle = this.m_style as InstanceStyleFindConnectedElement;
			if (instanceStyle != null)
			{
				// The text button reports through e.TextStyle, not e.GeoStyle, to match its
				// TextStyle type.
				instanceStyle.TextStyle = e.TextStyle.Clone();
				OnStyleChanged();
				m_isStyleChanged = true;
			}
		}
		#endregion

		#region 事件注册

		private void RegisterEvents()
		{
			m_buttonEventStopStyle.StyleChanged += new StyleChangedEventHandler(m_buttonEventStopStyle_StyleChanged);
			m_buttonConnectedNodeStyle.StyleChanged += new StyleChangedEventHandler(m_buttonConnectedNodeStyle_StyleChanged);
			m_buttonConnectedEdgeStyle.StyleChanged += new StyleChangedEventHandler(m_buttonConnectedEdgeStyle_StyleChanged);
			// Each button is bound to the one handler that writes its own property of the style
			// object.
			this.m_buttonTextStyle.StyleChanged += new StyleChangedEventHandler(m_buttonTextStyle_StyleChanged);
		}
		#endregion

		#region 其他函数
		/// <summary>
		/// 根据style更新给个控件
		/// </summary>
		/// <param name="style">
		/// The style.
		/// </param>
		private void UpdateControl(InstanceStyleFindConnectedElement style)
		{
			// A null style leaves every button showing whatever it showed before.
			if (style != null)
			{
				m_buttonEventStopStyle.GeoStyle = style.EventStopStyle;
				m_buttonConnectedNodeStyle.GeoStyle = style.ConnectedNodeStyle;
				m_buttonConnectedEdgeStyle.GeoStyle = style.ConnectedEdgeStyle;
				// The text style goes through the button's TextStyle property; the other three go
				// through GeoStyle.
				m_buttonTextStyle.TextStyle = style.TextStyle;
			}
		}
		#endregion


		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// components owns the ButtonStyle instances that InitializeComponent created with it,
			// so disposing it releases them along with the control.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_groupBoxLineStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_labelConnectedNode = new SuperMap.Desktop.UI.UILabel();
			this.m_buttonConnectedNodeStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
			this.m_labelConnectedEdge = new SuperMap.Desktop.UI.UILabel();
			this.m_buttonConnectedEdgeStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
			this.m_groupBoxPointStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_buttonEventStopStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
			this.m_labelEventStop = new SuperMap.Desktop.UI.UILabel();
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
			this.m_groupBoxLineStyleSetting.Controls.Add(this.m_labelConnectedNode);
			this.m_groupBoxLineStyleSetting.Controls.Add(this.m_buttonConnectedNodeStyle);
			this.m_groupBoxLineStyleSetting.Controls.Add(this.m_labelConnectedEdge);
			this.m_groupBoxLineStyleSetting.Controls.Add(this.m_buttonConnectedEdgeStyle);
			this.m_groupBoxLineStyleSetting.Location = new System.Drawing.Point(3, 61);
			this.m_groupBoxLineStyleSetting.Name = "m_groupBoxLineStyleSetting";
			this.m_groupBoxLineStyleSetting.Size = new System.Drawing.Size(451, 52);
			this.m_groupBoxLineStyleSetting.TabIndex = 1;
			this.m_groupBoxLineStyleSetting.TabStop = false;
			this.m_groupBoxLineStyleSetting.Text = "LineStyleSetting";
			// 
			// m_labelConnectedNode
			// 
			this.m_labelConnectedNode.AutoSize = true;
			this.m_labelConnectedNode.BackColor = System.Drawing.Color.Transparent;
			this.m_labelConnectedNode.Location = new System.Drawing.Point(6, 26);
			this.m_labelConnectedNode.Name = "m_labelConnectedNode";
			this.m_labelConnectedNode.Size = new System.Drawing.Size(35, 12);
			this.m_labelConnectedNode.TabIndex = 0;
			this.m_labelConnectedNode.Text = "Node:";
			// 
			// m_buttonConnectedNodeStyle
			// 
			this.m_buttonConnectedNodeStyle.Location = new System.Drawing.Point(114, 20);
			this.m_buttonConnectedNodeStyle.Name = "m_buttonConnectedNodeStyle";
			this.m_buttonConnectedNodeStyle.Size = new System.Drawing.Size(65, 23);
			this.m_buttonConnectedNodeStyle.TabIndex = 1;
			this.m_buttonConnectedNodeStyle.Type = SuperMap.Desktop.UI.StyleType.GeoStyle;
			this.m_buttonConnectedNodeStyle.UseVisualStyleBackColor = true;
			// 
			// m_labelConnectedEdge
			// 
			this.m_labelConnectedEdge.AutoSize = true;
			this.m_labelConnectedEdge.BackColor = System.Drawing.Color.Transparent;
			this.m_labelConnectedEdge.Location = new System.Drawing.Point(270, 26);
			this.m_labelConnectedEdge.Name = "m_labelConnectedEdge";
			this.m_labelConnectedEdge.Size = new System.Drawing.Size(35, 12);
			this.m_labelConnectedEdge.TabIndex = 2;
			this.m_labelConnectedEdge.Text = "Edge:";
			// 
			// m_buttonConnectedEdgeStyle
			// 
			this.m_buttonConnectedEdgeStyle.Location = new System.Drawing.Point(380, 20);
			this.m_buttonConnectedEdgeStyle.Name = "m_buttonConnectedEdgeStyle";
			this.m_buttonConnectedEdgeStyle.Size = new System.Drawing.Size(65, 23);
			this.m_buttonConnectedEdgeStyle.TabIndex = 3;
			this.m_buttonConnectedEdgeStyle.Type = SuperMap.Desktop.UI.StyleType.GeoStyle;
			this.m_buttonConnectedEdgeStyle.UseVisualStyleBackColor = true;
			// 
			// m_groupBoxPointStyleSetting
			// 
			this.m_groupBoxPointStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_groupBoxPointStyleSetting.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonEventStopStyle);
			this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelEventStop);
			this.m_groupBoxPointStyleSetting.Location = new System.Drawing.Point(3, 3);
			this.m_groupBoxPointStyleSetting.Name = "m_groupBoxPointStyleSetting";
			this.m_groupBoxPointStyleSetting.Size = new System.Drawing.Size(451, 52);
			this.m_groupBoxPointStyleSetting.TabIndex = 0;
			this.m_groupBoxPointStyleSetting.TabStop = false;
			this.m_groupBoxPointStyleSetting.Text = "PointStyleSetting";
			// 
			// m_buttonEventStopStyle
			// 
			this.m_buttonEventStopStyle.Location = new System.Drawing.Point(114, 20);
			this.m_buttonEventStopStyle.Name = "m_buttonEventStopStyle";
			this.m_buttonEventStopStyle.Size = new System.Drawing.Size(65, 23);
			this.m_buttonEventStopStyle.TabIndex = 1;
			this.m_buttonEventStopStyle.Type = SuperMap.Desktop.UI.StyleType.GeoStyle;
			this.m_buttonEventStopStyle.UseVisualStyleBackColor = true;
			// 
			// m_labelEventStop
			// 
			this.m_labelEventStop.AutoSize = true;
			this.m_labelEventStop.BackColor = System.Drawing.Color.Transparent;
			this.m_labelEventStop.Location = new System.Drawing.Point(6, 26);
			this.m_labelEventStop.Name = "m_labelEventStop";
			this.m_labelEventStop.Size = new System.Drawing.Size(65, 12);
			this.m_labelEventStop.TabIndex = 0;
			this.m_labelEventStop.Text = "EventStop:";
			// 
			// m_groupBoxTextStyleSetting
			// 
			this.m_groupBoxTextStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_groupBoxTextStyleSetting.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxTextStyleSetting.Controls.Add(this.m_buttonTextStyle);
			this.m_groupBoxTextStyleSetting.Controls.Add(this.m_labelText);
			this.m_groupBoxTextStyleSetting.Location = new System.Drawing.Point(3, 119);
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
			this.m_buttonTextStyle.Type = SuperMap.Desktop.UI.StyleType.GeoStyle;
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
			// ControlNetStyleSettingFindConnectedElement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_groupBoxTextStyleSetting);
			this.Controls.Add(this.m_groupBoxLineStyleSetting);
			this.Controls.Add(this.m_groupBoxPointStyleSetting);
			this.Name = "ControlNetStyleSettingFindConnectedElement";
			this.Size = new System.Drawing.Size(457, 177);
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
