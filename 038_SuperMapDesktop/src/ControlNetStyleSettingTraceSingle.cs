/*
 * Lets a user edit the display styles of a trace analysis element: the stop point, result node,
 * start edge, result edge and label text. Assigning Style pushes the element's styles into five
 * style buttons. When the user changes a button, its handler stores a clone of the new style on
 * the element, raises OnStyleChanged and marks the style as changed. The constructor builds the
 * layout, loads localized captions, sets the button types and only then wires the handlers.
 */
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;
using System.ComponentModel;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	internal class ControlNetStyleSettingTraceSingle : ControlNetStyleSettingBase
	{
		/// <summary>
		/// Owns the style buttons, which are created with it, so disposing it disposes them too.
		/// </summary>
		private IContainer components = null;

		private UIGroupBox m_groupBoxTextStyleSetting;

		private ButtonStyle m_buttonTextStyle;

		private UILabel m_labelText;

		private UIGroupBox m_groupBoxLineStyleSetting;

		private UILabel m_labelResultEdge;

		private UILabel m_labelEdge;

		private ButtonStyle m_buttonResultEdgeStyle;

		private ButtonStyle m_buttonStartEdgeStyle;

		private UIGroupBox m_groupBoxPointStyleSetting;

		private ButtonStyle m_buttonStopStyle;

		private UILabel m_labelStop;

		private UILabel m_labelResultNode;

		private ButtonStyle m_buttonResultNodeStyle;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout with placeholder captions and a MarkerStyle type on every button; the
		/// constructor overwrites both afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.m_groupBoxTextStyleSetting = new UIGroupBox();
			this.m_buttonTextStyle = new ButtonStyle(this.components);
			this.m_labelText = new UILabel();
			this.m_groupBoxLineStyleSetting = new UIGroupBox();
			this.m_labelResultEdge = new UILabel();
			this.m_labelEdge = new UILabel();
			this.m_buttonResultEdgeStyle = new ButtonStyle(this.components);
			this.m_buttonStartEdgeStyle = new ButtonStyle(this.components);
			this.m_groupBoxPointStyleSetting = new UIGroupBox();
			this.m_buttonResultNodeStyle = new ButtonStyle(this.components);
			this.m_labelResultNode = new UILabel();
			this.m_buttonStopStyle = new ButtonStyle(this.components);
			this.m_labelStop = new UILabel();
			this.m_groupBoxTextStyleSetting.SuspendLayout();
			this.m_groupBoxLineStyleSetting.SuspendLayout();
			this.m_groupBoxPointStyleSetting.SuspendLayout();
			base.SuspendLayout();
			this.m_groupBoxTextStyleSetting.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_groupBoxTextStyleSetting.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxTextStyleSetting.Controls.Add(this.m_buttonTextStyle);
			this.m_groupBoxTextStyleSetting.Controls.Add(this.m_labelText);
			this.m_groupBoxTextStyleSetting.Location = new System.Drawing.Point(3, 119);
			this.m_groupBoxTextStyleSetting.Name = "m_groupBoxTextStyleSetting";
			this.m_groupBoxTextStyleSetting.Size = new System.Drawing.Size(450, 52);
			this.m_groupBoxTextStyleSetting.TabIndex = 2;
			this.m_groupBoxTextStyleSetting.TabStop = false;
			this.m_groupBoxTextStyleSetting.Text = "TextStyleSetting";
			this.m_buttonTextStyle.Location = new System.Drawing.Point(114, 20);
			this.m_buttonTextStyle.Name = "m_buttonTextStyle";
			this.m_buttonTextStyle.Size = new System.Drawing.Size(65, 23);
			this.m_buttonTextStyle.TabIndex = 1;
			this.m_buttonTextStyle.Type = StyleType.MarkerStyle;
			this.m_buttonTextStyle.UseVisualStyleBackColor = true;
			this.m_labelText.AutoSize = true;
			this.m_labelText.BackColor = System.Drawing.Color.Transparent;
			this.m_labelText.Location = new System.Drawing.Point(6, 26);
			this.m_labelText.Name = "m_labelText";
			this.m_labelText.Size = new System.Drawing.Size(35, 12);
			this.m_labelText.TabIndex = 0;
			this.m_labelText.Text = "Text:";
			this.m_groupBoxLineStyleSetting.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_groupBoxLineStyleSetting.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxLineStyleSetting.Controls.Add(this.m_labelResultEdge);
			this.m_groupBoxLineStyleSetting.Controls.Add(this.m_labelEdge);
			this.m_groupBoxLineStyleSetting.Controls.Add(this.m_buttonResultEdgeStyle);
			this.m_groupBoxLineStyleSetting.Controls.Add(this.m_buttonStartEdgeStyle);
			this.m_groupBoxLineStyleSetting.Location = new System.Drawing.Point(3, 61);
			this.m_groupBoxLineStyleSetting.Name = "m_groupBoxLineStyleSetting";
			this.m_groupBoxLineStyleSetting.Size = new System.Drawing.Size(450, 52);
			this.m_groupBoxLineStyleSetting.TabIndex = 1;
			this.m_groupBoxLineStyleSetting.TabStop = false;
			this.m_groupBoxLineStyleSetting.Text = "LineStyleSetting";
			this.m_labelResultEdge.AutoSize = true;
			this.m_labelResultEdge.BackColor = System.Drawing.Color.Transparent;
			this.m_labelResultEdge.Location = new System.Drawing.Point(270, 26);
			this.m_labelResultEdge.Name = "m_labelResultEdge";
			this.m_labelResultEdge.Size = new System.Drawing.Size(71, 12);
			this.m_labelResultEdge.TabIndex = 2;
			this.m_labelResultEdge.Text = "ResultEdge:";
			this.m_labelEdge.AutoSize = true;
			this.m_labelEdge.BackColor = System.Drawing.Color.Transparent;
			this.m_labelEdge.Location = new System.Drawing.Point(6, 26);
			this.m_labelEdge.Name = "m_labelEdge";
			this.m_labelEdge.Size = new System.Drawing.Size(35, 12);
			this.m_labelEdge.TabIndex = 0;
			this.m_labelEdge.Text = "Edge:";
			this.m_buttonResultEdgeStyle.Location = new System.Drawing.Point(380, 20);
			this.m_buttonResultEdgeStyle.Name = "m_buttonResultEdgeStyle";
			this.m_buttonResultEdgeStyle.Size = new System.Drawing.Size(65, 23);
			this.m_buttonResultEdgeStyle.TabIndex = 3;
			this.m_buttonResultEdgeStyle.Type = StyleType.MarkerStyle;
			this.m_buttonResultEdgeStyle.UseVisualStyleBackColor = true;
			this.m_buttonStartEdgeStyle.Location = new System.Drawing.Point(114, 20);
			this.m_buttonStartEdgeStyle.Name = "m_buttonStartEdgeStyle";
			this.m_buttonStartEdgeStyle.Size = new System.Drawing.Size(65, 23);
			this.m_buttonStartEdgeStyle.TabIndex = 1;
			this.m_buttonStartEdgeStyle.Type = StyleType.MarkerStyle;
			this.m_buttonStartEdgeStyle.UseVisualStyleBackColor = true;
			this.m_groupBoxPointStyleSetting.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_groupBoxPointStyleSetting.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonResultNodeStyle);
			this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelResultNode);
			this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonStopStyle);
			this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelStop);
			this.m_groupBoxPointStyleSetting.Location = new System.Drawing.Point(3, 3);
			this.m_groupBoxPointStyleSetting.Name = "m_groupBoxPointStyleSetting";
			this.m_groupBoxPointStyleSetting.Size = new System.Drawing.Size(450, 52);
			this.m_groupBoxPointStyleSetting.TabIndex = 0;
			this.m_groupBoxPointStyleSetting.TabStop = false;
			this.m_groupBoxPointStyleSetting.Text = "PointStyleSetting";
			this.m_buttonResultNodeStyle.Location = new System.Drawing.Point(380, 20);
			this.m_buttonResultNodeStyle.Name = "m_buttonResultNodeStyle";
			this.m_buttonResultNodeStyle.Size = new System.Drawing.Size(65, 23);
			this.m_buttonResultNodeStyle.TabIndex = 3;
			this.m_buttonResultNodeStyle.Type = StyleType.MarkerStyle;
			this.m_buttonResultNodeStyle.UseVisualStyleBackColor = true;
			this.m_labelResultNode.AutoSize = true;
			this.m_labelResultNode.BackColor = System.Drawing.Color.Transparent;
			this.m_labelResultNode.Location = new System.Drawing.Point(270, 26);
			this.m_labelResultNode.Name = "m_labelResultNode";
			this.m_labelResultNode.Size = new System.Drawing.Size(71, 12);
			this.m_labelResultNode.TabIndex = 2;
			this.m_labelResultNode.Text = "ResultNode:";
			this.m_buttonStopStyle.Location = new System.Drawing.Point(114, 20);
			this.m_buttonStopStyle.Name = "m_buttonStopStyle";
			this.m_buttonStopStyle.Size = new System.Drawing.Size(65, 23);
			this.m_buttonStopStyle.TabIndex = 1;
			this.m_buttonStopStyle.Type = StyleType.MarkerStyle;
			this.m_buttonStopStyle.UseVisualStyleBackColor = true;
			this.m_labelStop.AutoSize = true;
			this.m_labelStop.BackColor = System.Drawing.Color.Transparent;
			this.m_labelStop.Location = new System.Drawing.Point(6, 26);
			this.m_labelStop.Name = "m_labelStop";
			this.m_labelStop.Size = new System.Drawing.Size(35, 12);
			this.m_labelStop.TabIndex = 0;
			this.m_labelStop.Text = "Stop:";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.m_groupBoxTextStyleSetting);
			base.Controls.Add(this.m_groupBoxLineStyleSetting);
			base.Controls.Add(this.m_groupBoxPointStyleSetting);
			base.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			base.Name = "ControlNetStyleSettingTraceSingle";
			base.Size = new System.Drawing.Size(457, 175);
			this.m_groupBoxTextStyleSetting.ResumeLayout(false);
			this.m_groupBoxTextStyleSetting.PerformLayout();
			this.m_groupBoxLineStyleSetting.ResumeLayout(false);
			this.m_groupBoxLineStyleSetting.PerformLayout();
			this.m_groupBoxPointStyleSetting.ResumeLayout(false);
			this.m_groupBoxPointStyleSetting.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Base-typed property that holds an InstanceStyleTraceElement.
		/// </summary>
		internal override NetStyle Style
		{
			get
			{
				return this.m_style;
			}
			set
			{
				// A value of any other type becomes null here, so m_style is cleared while the
				// buttons keep showing their previous styles.
				InstanceStyleTraceElement instanceStyleTraceElement = value as InstanceStyleTraceElement;
				// A freshly assigned style counts as unchanged until the user edits a button.
				this.m_isStyleChanged = false;
				this.m_style = instanceStyleTraceElement;
				this.UpdateControl(instanceStyleTraceElement);
			}
		}

		public ControlNetStyleSettingTraceSingle()
		{
			this.InitializeComponent();
			this.InitializeResources();
			// Overrides the designer's MarkerStyle so the two edge buttons edit line styles and
			// the text button edits a text style.
			this.m_buttonStartEdgeStyle.Type = StyleType.LineStyle;
			this.m_buttonResultEdgeStyle.Type = StyleType.LineStyle;
			this.m_buttonTextStyle.Type = StyleType.TextStyle;
			// Runs last, after the layout, captions and button types are in place.
			this.RegisterEvents();
		}

		/// <summary>
		/// Replaces the designer captions with localized strings from the resource class.
		/// </summary>
		private void InitializeResources()
		{
			this.m_groupBoxPointStyleSetting.Text = NetworkAnalystResources.String_GroupBox_PointStyleSetting;
			this.m_groupBoxLineStyleSetting.Text = NetworkAnalystResources.String_GroupBox_LineStyleSetting;
			this.m_labelStop.Text = NetworkAnalystResources.String_Label_Stop;
			this.m_labelResultNode.Text = NetworkAnalystResources.String_Label_ResultNode;
			this.m_labelEdge.Text = NetworkAnalystResources.String_Label_Edge;
			this.m_labelResultEdge.Text = NetworkAnalystResources.String_Label_ResultEdge;
			this.m_groupBoxTextStyleSetting.Text = NetworkAnalystResources.String_GroupBox_TextStyleSetting;
			this.m_labelText.Text = NetworkAnalystResources.String_Label_LabelText;
		}

		/// <summary>
		/// Refreshes the buttons from the current m_style, for example after the element was
		/// changed elsewhere.
		/// </summary>
		internal override void UpdateControl()
		{
			this.UpdateControl(this.m_style as InstanceStyleTraceElement);
		}

		/// <summary>
		/// Each StyleChanged handler follows the same pattern and does nothing when no trace
		/// element is assigned.
		/// </summary>
		private void m_buttonStopStyle_StyleChanged(object sender, StyleChangedEventArgs e)
		{
			InstanceStyleTraceElement instanceStyleTraceElement = this.m_style as InstanceStyleTraceElement;
			if (instanceStyleTraceElement != null)
			{
				// Stores a clone, so the element does not share the style object held by the
				// button's event arguments.
				instanceStyleTraceElement.StopStyle = e.GeoStyle.Clone();
				this.OnStyleChanged();
				this.m_isStyleChanged = true;
			}
		}

		private void m_buttonResultNodeStyle_StyleChanged(object sender, StyleChangedEventArgs e)
		{
			InstanceStyleTraceElement instanceStyleTraceElement = this.m_style as InstanceStyleTraceElement;
			if (instanceStyleTraceElement != null)
			{
				instanceStyleTraceElement.ResultPointStyle = e.GeoStyle.Clone();
				this.OnStyleChanged();
				this.m_isStyleChanged = true;
			}
		}

		private void m_buttonStartEdgeStyle_StyleChanged(object sender, StyleChangedEventArgs e)
		{
			InstanceStyleTraceElement instanceStyleTraceElement = this.m_style as InstanceStyleTraceElement;
			if (instanceStyleTraceElement != null)
			{
				instanceStyleTraceElement.StartEdgeStyle = e.GeoStyle.Clone();
				this.OnStyleChanged();
				this.m_isStyleChanged = true;
			}
		}

		private void m_buttonResultEdgeStyle_StyleChanged(object sender, StyleChangedEventArgs e)
		{
			InstanceStyleTraceElement instanceStyleTraceElement = this.m_style as InstanceStyleTraceElement;
			if (instanceStyleTraceElement != null)
			{
				instanceStyleTraceElement.ResultLineStyle = e.GeoStyle.Clone();
				this.OnStyleChanged();
				this.m_isStyleChanged = true;
			}
		}

		/// <summary>
		/// Same as the other handlers, but it reads TextStyle from the event arguments instead of
		/// GeoStyle.
		/// </summary>
		private void m_buttonTextStyle_StyleChanged(object sender, StyleChangedEventArgs e)
		{
			InstanceStyleTraceElement instanceStyleTraceElement = this.m_style as InstanceStyleTraceElement;
			if (instanceStyleTraceElement != null)
			{
				instanceStyleTraceElement.TextStyle = e.TextStyle.Clone();
				this.OnStyleChanged();
				this.m_isStyleChanged = true;
			}
		}

		/// <summary>
		/// A null style leaves every button as it was.
		/// </summary>
		private void UpdateControl(InstanceStyleTraceElement style)
		{
			if (style != null)
			{
				this.m_buttonStopStyle.GeoStyle = style.StopStyle;
				this.m_buttonResultNodeStyle.GeoStyle = style.ResultPointStyle;
				this.m_buttonStartEdgeStyle.GeoStyle = style.StartEdgeStyle;
				this.m_buttonResultEdgeStyle.GeoStyle = style.ResultLineStyle;
				this.m_buttonTextStyle.TextStyle = style.TextStyle;
			}
		}

		private void RegisterEvents()
		{
			this.m_buttonStopStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonStopStyle_StyleChanged);
			this.m_buttonResultNodeStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonResultNodeStyle_StyleChanged);
			this.m_buttonStartEdgeStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonStartEdgeStyle_StyleChanged);
			this.m_buttonResultEdgeStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonResultEdgeStyle_StyleChanged);
			this.m_buttonTextStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonTextStyle_StyleChanged);
		}
	}
}
