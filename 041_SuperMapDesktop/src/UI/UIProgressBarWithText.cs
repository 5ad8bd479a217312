/*
 * Draws a caption centred over a Janus progress bar, optionally prefixed by the current value and
 * a percent sign, and uses it in place of the base control's own percentage display.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 带有文本提示的进度条.
	/// </summary>
	internal class UIProgressBarWithText : Janus.Windows.EditControls.UIProgressBar
	{
		/// <summary>
		/// 是否显示进度
		/// </summary>
		private bool m_showPercentage;

		public bool ShowPercentage
		{
			get
			{
				return this.m_showPercentage;
			}
			set
			{
				this.m_showPercentage = value;
				// Repaints at once so the new setting shows without waiting for the next value
				// change.
				this.Invalidate();
			}
		}

		public UIProgressBarWithText()
			: base()
		{
			this.m_showPercentage = false;
			// The base display is turned off so only the text from OnPaint appears.
			base.ShowPercentage = false;
			base.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			string displayText = string.Empty;
			if (m_showPercentage)
			{
				// With Value 40 and Text "Loading", the caption reads "40% Loading"; Value is
				// printed as is, not scaled against a maximum.
				displayText = this.Value.ToString() + "% ";
			}
			displayText += this.Text;
			Graphics g = e.Graphics;
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center; //水平居中
			sf.LineAlignment = StringAlignment.Center; //垂直居中
			sf.Trimming = StringTrimming.EllipsisCharacter; //截断显示
			Font fontText = new Font(Desktop.Properties.CoreResources.String_Font_MicrosoftYaHei, this.Font.Size);
			RectangleF rect = new RectangleF(e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height);
			g.DrawString(displayText, fontText, Brushes.Black, rect, sf);
		}
	}
}
