using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevAge.Drawing.VisualElements
{
	/// <summary>
	/// A standard visual element for a drop down button.
	/// This class can be used as a base class for your custom visual elements.
	/// </summary>
	[Serializable]
	class DropDownButton : DropDownButtonBase
	{
		#region Construction


		/// <summary>
		/// Default constructor.
		/// </summary>
		public DropDownButton()
		{
		}

		/// <summary>
		/// Constructor used to clone an existing VisualElement.
		/// </summary>
		/// <param name="other"></param>
		public DropDownButton(DropDownButton other):base(other)
		{
		}

		#endregion

		#region Clone

		/// <summary>
		/// Clone the current visual element
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			return new DropDownButton(this);
		}
		#endregion


		#region Drawing
		protected override void OnDraw(GraphicsCache graphics, RectangleF area)
		{
			ButtonState state;
			// ButtonState has no hot state, so Hot and every style not matched here draw as a
			// plain Normal combo button.
			if (Style == ButtonStyle.Disabled)
				state = ButtonState.Inactive;
			else if (Style == ButtonStyle.Pressed)
				state = ButtonState.Pushed;
			else if (Style == ButtonStyle.Hot)
				state = ButtonState.Normal;
			else
				state = ButtonState.Normal;

			ControlPaint.DrawComboButton(graphics.Graphics, Rectangle.Round(area), state);

			// NormalDefault draws the same button as Normal, plus a black border around the area.
			if (Style == ButtonStyle.NormalDefault)
				graphics.Graphics.DrawRectangle(Pens.Black, Rectangle.Round(area));

			if (Style == ButtonStyle.Focus)
			{
				using (new MeasureHelper(graphics))
				{
					ControlPaint.DrawFocusRectangle(graphics.Graphics, Rectangle.Round(area));
				}
			}
		}
		#endregion

		#region MeasureContent
		/// <summary>
		/// Return the content dimention
		/// </summary>
		/// <returns></returns>
		protected override SizeF OnMeasureContent(MeasureHelper measure, SizeF maxSize)
		{
			// The content size is always 16 by 16, whatever maxSize is passed.
			return new SizeF(16,16);
		}

		#endregion
	}
}
