using System;
using DevAge.Drawing;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;
using System.Drawing;

namespace DevAge.Drawing.VisualElements
{
	/// <summary>
	/// Sort indicator with theme support.
	/// </summary>
	[Serializable()]
	internal class SortIndicatorThemed : SortIndicator
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public SortIndicatorThemed()
		{}

		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="other"></param>
		public SortIndicatorThemed(SortIndicatorThemed other) : base(other)
		{
		}

		/// <summary>
		/// Clone this object
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			return new SortIndicatorThemed(this);
		}

		/// <summary>
		/// Return the elements to use in case of sort.
		/// </summary>
		/// <returns></returns>
		protected VisualStyleElement GetSortElement()
		{
			if (this.SortStyle == HeaderSortStyle.Ascending)
				return VisualStyleElement.Header.SortArrow.SortedUp;
			else if (this.SortStyle == HeaderSortStyle.Descending)
				return VisualStyleElement.Header.SortArrow.SortedDown;
			else 
				return null;
		}

		/// <summary>
		/// Returns the renderer to use
		/// </summary>
		/// <param name="element"></param>
		/// <returns></returns>
		public VisualStyleRenderer GetRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement element)
		{
			return new VisualStyleRenderer(element);
		}
		
		/// <summary>
		/// When visual styles are on and the theme defines the arrow, a right-aligned themed arrow
		/// is drawn; otherwise the base drawing is used.
		/// </summary>
		protected override void OnDraw(GraphicsCache graphics, RectangleF area)
		{
			if (SortStyle != HeaderSortStyle.None && 
				Application.RenderWithVisualStyles && 
				VisualStyleRenderer.IsElementDefined(GetSortElement()))
			{
				Rectangle rect = Rectangle.Round(area);
				VisualStyleRenderer renderer = GetRenderer(GetSortElement());
				Size size = renderer.GetPartSize(graphics.Graphics, rect, ThemeSizeType.Draw);
				rect = new Rectangle(rect.Right - size.Width, rect.Top, size.Width, size.Height); //right aligned
				renderer.DrawBackground(graphics.Graphics, rect);
				return;
			}
			base.OnDraw(graphics, area);
		}

		protected override SizeF OnMeasureContent(MeasureHelper measure, SizeF maxSize)
		{
			if (SortStyle != HeaderSortStyle.None && 
				Application.RenderWithVisualStyles && 
				VisualStyleRenderer.IsElementDefined(GetSortElement()))
			{
				VisualStyleRenderer renderer = GetRenderer(GetSortElement());
				// Measurement uses the same conditions as drawing, so the reported size matches
				// what is drawn.
				return renderer.GetPartSize(measure.Graphics, ThemeSizeType.Draw);
			}
			return base.OnMeasureContent (measure, maxSize);
		}
	}
}
