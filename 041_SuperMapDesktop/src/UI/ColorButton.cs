/*
 * Repaints a SuperMap.UI.ColorButton to follow the current desktop theme, and can add a
 * transparent-colour item to the base class's palette drop-down. The constructor subscribes to the
 * base ColorChangeContinuing, ColorChanged and ColorDropDownClosed events. It re-raises them
 * through same-named events declared with new, after this class has updated its own state. The
 * ShowTransparentItem setter reaches the base drop-down through reflection and inserts or removes
 * the item. The mouse-down, focus and drop-down-closed handlers share two flags that keep Focused
 * true while the palette is open, so OnPaint keeps drawing the dashed focus frame.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;

using System.Drawing;
using System.Drawing.Drawing2D;

using SuperMap.UI;
using System.Drawing.Design;
using System.Diagnostics;
using System.Reflection;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop.UI
{
	//对SuperMap.UI.ColorButton进行的重绘,使其在UI上有所变化
	internal class ColorButton : SuperMap.UI.ColorButton
	{
		/// <summary>
		/// Read only by IsPushed, which also requires the cursor to be over the control.
		/// </summary>
		private bool m_buttonPushed = false; //判断按钮是否已经按下

		/// <summary>
		/// Set to false by a mouse-down inside the client area and back to true when the base
		/// raises ColorDropDownClosed. OnLostFocus clears m_focused only while this is true.
		/// </summary>
		private bool m_isDropDownClosed = true;//判断当前调色板是否是关闭的,默认调色板是关闭的

		//添加颜色滴管 使用SuperMap.UI.ColorButton上公共的m_colorDropDownMain调色板
		public ToolStripDropDown m_colorDropDownMain;

		//此字段用于指示 是否需要添加颜色滴管所在的ColorDropDownItemTransparent Item
		private bool m_showTransparentItem = false;

		//颜色滴管Item
		private ColorDropDownItemTransparent m_TransparentItem = null;

		/// <summary>
		/// These hide the base events. The constructor feeds them from the base ones, so
		/// subscribers attached through this type get the forwarded calls.
		/// </summary>
		new public event EventHandler ColorChangeContinuing;

		new public event EventHandler ColorChanged;

		new public event EventHandler ColorDropDownClosed;

		/// <summary>
		/// 构造函数
		/// </summary>
		public ColorButton()
			: base()
		{
			// Each base event goes to a private handler that updates local state first and then
			// raises the hiding event of the same name.
			base.ColorChangeContinuing += new EventHandler(ColorButton_ColorChangeContinuing);
			base.ColorChanged += new EventHandler(ColorButton_ColorChanged);
			base.ColorDropDownClosed += new EventHandler(ColorButton_ColorDropDownClosed);
		}

		/// <summary>
		/// 当前颜色
		/// </summary>
		new public System.Drawing.Color Color
		{
			get
			{
				return base.Color;
			}
			set
			{
				base.Color = value;
			}
		}

		/// <summary>
		/// 是否显示其他颜色
		/// </summary>
		new public bool ShowOtherColor
		{
			get
			{
				return base.ShowOtherColor;
			}
			set
			{
				base.ShowOtherColor = value;
			}
		}

		/// <summary>
		/// 配色文件路径
		/// </summary>
		new public static string XmlFilePath
		{
			get
			{
				return SuperMap.UI.ColorButton.XmlFilePath;
			}
			set
			{
				SuperMap.UI.ColorButton.XmlFilePath = value;
			}
		}

		/// <summary>
		/// 外部使用者为true则显示颜色滴管所在的ColorDropDownItemTransparent Item，否则隐藏
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool ShowTransparentItem
		{
			get
			{
				return m_showTransparentItem;
			}
			set
			{
				m_showTransparentItem = value;
				if (m_showTransparentItem)
				{
					//不是第一调用ShowTransparentItem属性，调色板已经初始化完成，不允许重复添加ColorDropDownItemTransparent Item
					if (m_TransparentItem == null)
					{
						//处理添加颜色滴管的情况
						Type type = this.GetType();
						// The drop-down is read by reflection from the base type's field of the
						// same name. It is kept in this class's public field for later inserts,
						// removals and Close.
						FieldInfo @field = type.BaseType.GetField("m_colorDropDownMain", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
						m_colorDropDownMain = @field.GetValue(this) as ToolStripDropDown;

						ColorDropDownItemTransparent item = new ColorDropDownItemTransparent();
						item.Margin = new Padding(5, 2, 5, 2);
						item.Click += new EventHandler(item_Click);
						// The item goes in at index 6 of the item list. The list must already hold
						// at least six items, or Insert throws ArgumentOutOfRangeException.
						m_colorDropDownMain.Items.Insert(6, item);
						m_TransparentItem = item;
					}
					else
					{
						// Showing again after a hide reuses the cached item at the same index. The
						// Contains check stops it from being added twice.
						if (!m_colorDropDownMain.Items.Contains(m_TransparentItem))
						{
							m_colorDropDownMain.Items.Insert(6, m_TransparentItem);
						}
					}
				}
				else
				{
					//不需要显示颜色滴管Item
					//当m_TransparentItem == null说明一直没有使用过属性Color激发UI的创建，其实也可以继续判断内部私有的m_colorDropDownMain是否等于null
					//哪种情况都不需要删除ColorDropDownItemTransparent Item，按顺序判断更快捷
					if (m_colorDropDownMain != null && m_colorDropDownMain.Items.Contains(m_TransparentItem))
					{
						// The item is removed only when the drop-down was fetched and still holds
						// it. Otherwise hiding does nothing.
						m_colorDropDownMain.Items.Remove(m_TransparentItem);
					}
				}
			}
		}

		private void item_Click(object sender, EventArgs e)
		{
			// Keeps R, G and B and sets alpha to 0, so ARGB (255, 200, 0, 0) becomes (0, 200, 0,
			// 0). The palette is then closed.
			this.Color = Color.FromArgb(0, this.Color);
			m_colorDropDownMain.Close();
		}

		//加载父对象的其他子对象
		private static void LoadSubButton(XmlElement rootXml)
		{
		}

		//根据主题配色加载配色列表
		private static void LoadThemeColorButton(XmlElement rootXml)
		{
		}

		//从字符串中获得Node
		private static XmlNode GetNode(string outXml)
		{
			XmlNode node = null;
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(outXml);
				// Returns the document's first child. For a string that starts with an XML
				// declaration, that is the declaration node rather than the root element.
				node = doc.ChildNodes[0];
			}
			catch (Exception ex)
			{
				// A parse error is written to the application output as a stack trace, and the
				// method returns null.
				Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return node;
		}

		/// <summary>
		/// 判断按钮是否按下
		/// </summary>
		/// <returns>
		/// 是否按下
		/// </returns>
		private bool IsPushed()
		{
			// True only when the cursor is inside the control's screen rectangle and
			// m_buttonPushed is set.
			return (this.RectangleToScreen(this.ClientRectangle).Contains(Cursor.Position) && this.m_buttonPushed == true);
		}

		/// <summary>
		/// 判断鼠标是否在按钮上
		/// </summary>
		/// <returns>
		/// 鼠标是否在按钮
		/// </returns>
		private bool IsMouseIn()
		{
			// The client rectangle is converted to screen coordinates because Cursor.Position is
			// given in screen coordinates.
			return (this.RectangleToScreen(this.ClientRectangle).Contains(Cursor.Position));
		}

		/// <summary>
		/// 析构函数
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Click事件处理函数
		/// </summary>
		/// <param name="e">
		/// 应用程序的事件数据
		/// </param>
		protected override void OnClick(System.EventArgs e)
		{
			base.OnClick(e);
		}

		/// <summary>
		/// Paint事件处理函数
		/// </summary>
		/// <param name="e">
		/// 应用程序的事件数据
		/// </param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// Custom drawing happens only when there is an active application and a theme whose
			// inner area style is not None. Otherwise only the base painting shows.
			if (Application.ActiveApplication != null && ThemeStyleWrap.CurrentThemeStyle != null && ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.None)
			{
				UIControlRenderer renderer = ThemeStyleWrap.CurrentThemeStyle.PanelStyle.ControlRenderer;

				bool mouseIn = IsMouseIn();
				bool pushed = IsPushed();

				// The theme renderer draws the button face over the whole control, on top of what
				// base.OnPaint drew.
				Rectangle rect = new Rectangle(0, 0, Bounds.Width, Bounds.Height);
				renderer.DrawButton(e.Graphics, rect, mouseIn, pushed, !Enabled);

				int x = 5;
				int y = 5;

				// The swatch is inset 5 px and leaves 19 px on the right for the separator and the
				// arrow. For an 80x23 control it is 56x12 at (5,5), so its Right is 61.
				Rectangle swatchRect = new Rectangle(x, y, this.Bounds.Width - 24, this.Bounds.Height - 11);
				Pen pen = new Pen(SystemColors.ControlDark);
				if (this.Enabled)
				{
					// The colour fill and its border are drawn only when the button is enabled, so
					// a disabled button shows no swatch.
					e.Graphics.FillRectangle(new SolidBrush(this.Color), swatchRect);
					e.Graphics.DrawRectangle(pen, swatchRect);
				}

				e.Graphics.DrawLine(pen, swatchRect.Right + 4, swatchRect.Top, swatchRect.Right + 4, swatchRect.Bottom);

				e.Graphics.DrawLine(new Pen(SystemColors.ControlLightLight), swatchRect.Right + 5, swatchRect.Top, swatchRect.Right + 5, swatchRect.Bottom);

				Color c = SystemColors.ControlText;
				if (!this.Enabled)
				{
					c = SystemColors.GrayText;
				}

				Pen pArrow = new Pen(c);
				// Three short lines starting 9 px past the swatch form a small down arrow, 5, 3
				// and 1 px wide. In the 80x23 example they sit on rows y 10, 11 and 12, spanning x
				// 70 to 74.
				Point arrowOrigin = new Point(swatchRect.Right, this.Bounds.Height / 2);
				e.Graphics.DrawLine(pArrow, arrowOrigin.X + 9, arrowOrigin.Y - 1, arrowOrigin.X + 13, arrowOrigin.Y - 1);
				e.Graphics.DrawLine(pArrow, arrowOrigin.X + 10, arrowOrigin.Y, arrowOrigin.X + 12, arrowOrigin.Y);
				e.Graphics.DrawLine(pArrow, arrowOrigin.X + 11, arrowOrigin.Y, arrowOrigin.X + 11, arrowOrigin.Y + 1);

				Rectangle re3 = new Rectangle(2, 2, rect.Width - 5, rect.Height - 5);
				// Focused is overridden below, so the dashed frame stays visible while the palette
				// is open, even after real focus has moved to it.
				if (this.Focused)
				{
					Pen penFocus = new Pen(renderer.BorderColor);
					penFocus.DashStyle = DashStyle.Dash;
					e.Graphics.DrawRectangle(penFocus, re3);
					penFocus.Dispose();
				}
			}
		}

		// 下面四个重写的方法纯粹是为了规避 SuperMap.Desktop.UI.ColorButton和SuperMap.UI.ColorButton中的瑕疵
		// 会导致连续ColorChanged的事件激发

       private bool m_focused;
		/// <summary>
		/// A press inside the client area marks the palette as open before the base handles the
		/// press. A focus loss caused by opening the palette therefore does not clear m_focused.
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			// 目标控件的鼠标按下后，在重绘当前控件之前，需要对m_isDropDownClosed进行赋值
			// 如果不赋值，m_isDropDownClosed永远是初始值，要么重绘控件始终是选中，要么重绘控件则始终是不选中
			if (this.ClientRectangle.Contains(e.Location))
			{
				// 在目标控件的可见状态下按下鼠标左键，调色板一定是关闭的
				m_isDropDownClosed = false;
			}
			base.OnMouseDown(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			m_focused = true;
			base.OnGotFocus(e);
		}

		/// <summary>
		/// m_focused survives a focus loss while the palette is open. It is cleared by the first
		/// focus loss after ColorDropDownClosed has fired.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			// 假如调色板关闭了，需要 重置焦点表识为未焦点
			if (m_isDropDownClosed == true)
			{
				m_focused = false;
			}
			base.OnLostFocus(e);
		}

		public override bool Focused
		{
			get
			{
				// True while the control has real focus or while m_focused is still set.
				return base.Focused || m_focused;
			}
		}

		//根据拖动连续激发的处理方法，转发事件
		void ColorButton_ColorChangeContinuing(object sender, EventArgs e)
		{
			if (ColorChangeContinuing != null)
			{
				ColorChangeContinuing(sender, e);
			}
		}

		//颜色改变真正改变的方法，转发事件，主要是保证选中按钮的时候关闭调色板后，关联的颜色滴管Item状态也要同步
		void ColorButton_ColorChanged(object sender, EventArgs e)
		{
			//下面的操作有点多余，作为中间过渡提示说明下，不然不知道者下面的代码干嘛的
			//实际上只要 激发ColorChanged事件，内部本来就会同步Item状态
			if (m_TransparentItem != null)
			{
				// The transparent item shows as checked exactly when the new colour's alpha is 0.
				m_TransparentItem.IsChecked = (this.Color.A == 0);
			}

			if (ColorChanged != null)
			{
				ColorChanged(sender, e);
			}
		}

		//下面三个private方法在当前类继承的基类SuperMap.UI.ColorButton中已经订阅事件，这里发运行方法进行转发事件，主要是解决控件的抢占焦点问题
		void ColorButton_ColorDropDownClosed(object sender, EventArgs e)
		{
			// This is set before forwarding, so the next focus loss clears m_focused.
			m_isDropDownClosed = true;
			if (ColorDropDownClosed != null)
			{
				ColorDropDownClosed(sender, e);
			}
		}
	}
}
