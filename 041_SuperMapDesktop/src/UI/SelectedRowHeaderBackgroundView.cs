/*
 * Draws a themed row-header background and, when IsRowActive is set, overlays a menu arrow glyph
 * at its left edge; SuperGridRowHeaderView sets that flag before each cell is drawn.
 */
using DevAge.Drawing;
using DevAge.Drawing.VisualElements;
using System.Drawing;
using System.Windows.Forms;
namespace SuperMap.Desktop.UI
{
	internal class SelectedRowHeaderBackgroundView : RowHeaderThemed
	{
		private bool m_isRowActive = false;

		/// <summary>
		/// 显示行头为活动状态
		/// </summary>
		public bool IsRowActive
		{
			get
			{
				return m_isRowActive;
			}
			set
			{
				m_isRowActive = value;
			}
		}

		protected override void OnDraw(GraphicsCache graphics, RectangleF area)
		{
			// The theme is painted first so that the arrow lands on top of it.
			base.OnDraw(graphics, area);

			if (m_isRowActive)
			{
				DrawSelectedBackground(graphics, area);
			}
		}

		/// <summary>
		/// 绘制活动状态的箭头
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="area"></param>
		protected virtual void DrawSelectedBackground(GraphicsCache graphics, RectangleF area)
		{
			// The arrow box starts at the area's truncated top-left corner, spans the whole cell
			// height and has the fixed width from SuperGridDefault.
			Rectangle rect = new Rectangle(new Point((int)area.X, (int)area.Y), new Size(SuperGridDefault.ActiveRowHeaderArrowWidth, (int)area.Height));
			ControlPaint.DrawMenuGlyph(graphics.Graphics, rect, MenuGlyph.Arrow);
		}
	}
}
