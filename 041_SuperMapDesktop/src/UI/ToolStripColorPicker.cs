/*
 * Wraps a lazily created ColorDropDown in a tool strip button. Clicking the button opens the
 * drop-down just below it. Reading or writing Color goes straight to the drop-down, and the
 * drop-down's ColorChanged is re-raised as this button's ColorChanged.
 */
using SuperMap.Desktop;
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 颜色选择ToolStrip按钮
	/// </summary>
	internal class ToolStripColorPicker : ToolStripButton
	{
		/// <summary>
		/// Stays null until Color is read or written or the button is clicked, because each of
		/// those calls Initialize first.
		/// </summary>
		private ColorDropDown m_colorDropDown;

		/// <summary>
		/// 默认构造函数，不会初始化ColorDropDown
		/// </summary>
		public ToolStripColorPicker()
		{
			m_colorDropDown = null;
		}

		/// <summary>
		/// Creates the drop-down and wires its event at most once, so repeated calls do not add
		/// duplicate handlers.
		/// </summary>
		private void Initialize()
		{
			if (m_colorDropDown == null)
			{
				m_colorDropDown = new ColorDropDown();
				m_colorDropDown.ColorChanged += new EventHandler(m_colorDropDown_ColorChanged);
			}
		}

		/// <summary>
		/// Re-raises the event with this button as sender, so subscribers never see the inner
		/// drop-down.
		/// </summary>
		private void m_colorDropDown_ColorChanged(object sender, EventArgs e)
		{
			if (ColorChanged != null)
			{
				ColorChanged(this, e);
			}
		}
		public Color Color
		{
			get
			{
				Initialize();
				return m_colorDropDown.Color;
			}
			set
			{
				Initialize();
				m_colorDropDown.Color = value;
			}
		}
		/// <summary>
		/// 当选择的颜色发生改变时触发
		/// </summary>
		public event EventHandler ColorChanged;

		/// <summary>
		/// 异常主要发生在颜色选择器从ribbon中移除后（比如调用Toolbar的Remove方法）
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (_Toolkit.IsDesignTime())
			{
				return;
			}
			try
			{
				// Bounds are in the parent tool strip's client coordinates, so the point one pixel
				// under the bottom edge is converted to screen coordinates before Show.
				Point p = new Point(this.Bounds.Left, this.Bounds.Bottom + 1);
				ToolStrip baseStrip = this.GetCurrentParent();
				p = baseStrip.PointToScreen(p);
				Initialize();
				m_colorDropDown.Show(p);
			}
			catch
			{
			}
		}
	}
}
