/*
 * Binds a trace-element net style to four style buttons in both directions. Assigning Style pushes
 * the style's stop, start-edge, result-line and text styles into the buttons. When a button
 * reports a change, its handler stores a clone of the new style back into the held style, raises
 * OnStyleChanged and marks the style as changed. The constructor must run InitializeComponent
 * before setting resource texts, button types and event wiring, because all three touch the
 * designer-created controls.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// <para>
	/// 网络分析结果可视化中，追踪样式设置面板。
	/// </para>
	/// 
	/// </summary>
	internal partial class ControlNetStyleSettingTraceElement : ControlNetStyleSettingBase
	{
		/// <summary>
		/// Container the designer creates and hands to each ButtonStyle; Dispose releases it.
		/// </summary>
		private IContainer components;
		internal override NetStyle Style
		{
			get
			{
				return this.m_style;
			}
			set
			{
				// A style of any other NetStyle type casts to null, which leaves the panel holding
				// null and the buttons unchanged.
				InstanceStyleTraceElement instanceStyleTraceElement = value as InstanceStyleTraceElement;
				// Loading a new style clears the change flag, so only edits made after this
				// assignment count as changes.
				this.m_isStyleChanged = false;
				this.m_style = instanceStyleTraceElement;
				this.UpdateControl(instanceStyleTraceElement);
			}
		}
		public ControlNetStyleSettingTraceElement()
		{
			this.InitializeComponent();
			this.InitializeResources();
			// Overrides the MarkerSymbol type the designer gives these buttons; the stop button
			// keeps MarkerSymbol.
			this.m_buttonStartEdgeStyle.Type = StyleType.Line;
			this.m_buttonResultEdgeStyle.Type = StyleType.Line;
			this.m_buttonTextStyle.Type = StyleType.TextStyle;
			this.RegisterEvents();
		}
		private void InitializeResources()
		{
			this.m_groupBoxPointStyleSetting.Text = Properties.NetworkAnalystResources.String_GroupBox_PointStyleSetting;
			this.m_groupBoxLineStyleSetting.Text = Properties.NetworkAnalystResources.String_GroupBox_LineStyleSetting;
			this.m_labelStop.Text = Properties.NetworkAnalystResources.String_Label_Stop;
			this.m_labelEdge.Text = Properties.NetworkAnalystResources.String_Label_Edge;
			this.m_labelResultEdge.Text = Properties.NetworkAnalystResources.String_Label_ResultEdge;
			this.m_groupBoxTextStyleSetting.Text = Properties.NetworkAnalystResources.String_GroupBox_TextStyleSetting;
			this.m_labelText.Text = Properties.NetworkAnalystResources.String_Label_LabelText;
		}
		internal override void UpdateControl()
		{
			this.UpdateControl(this.m_style as InstanceStyleTraceElement);
		}
		private void m_buttonStopStyle_StyleChanged(object sender, StyleChangedEventArgs e)
		{
			InstanceStyleTraceElement instanceStyleTraceElement = this.m_style as InstanceStyleTraceElement;
			if (instanceStyleTraceElement != null)
			{
				// Stores a clone so the held style does not share the GeoStyle object carried by
				// the event. OnStyleChanged runs before the flag is set, so its listeners still
				// see the previous flag value.
				instanceStyleTraceElement.StopStyle = e.GeoStyle.Clone();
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
		private void m_buttonTextStyle_StyleChanged(object sender, StyleChangedEventArgs e)
		{
			InstanceStyleTraceElement instanceStyleTraceElement = this.m_style as InstanceStyleTraceElement;
			if (instanceStyleTraceElement != null)
			{
				// The text button reports through TextStyle rather than GeoStyle, which matches
				// the TextStyle type set in the constructor.
				instanceStyleTraceElement.TextStyle = e.TextStyle.Clone();
				this.OnStyleChanged();
				this.m_isStyleChanged = true;
			}
		}
		private void UpdateControl(InstanceStyleTraceElement style)
		{
			// With a null style, such as after a mismatched Style assignment, the buttons keep
			// whatever they showed before.
			if (style != null)
			{
				this.m_buttonStopStyle.GeoStyle = style.StopStyle;
				this.m_buttonStartEdgeStyle.GeoStyle = style.StartEdgeStyle;
				this.m_buttonResultEdgeStyle.GeoStyle = style.ResultLineStyle;
				this.m_buttonTextStyle.TextStyle = style.TextStyle;
			}
		}
		private void RegisterEvents()
		{
			this.m_buttonStopStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonStopStyle_StyleChanged);
			this.m_buttonStartEdgeStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonStartEdgeStyle_StyleChanged);
			this.m_buttonResultEdgeStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonResultEdgeStyle_StyleChanged);
			this.m_buttonTextStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonTextStyle_StyleChanged);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
