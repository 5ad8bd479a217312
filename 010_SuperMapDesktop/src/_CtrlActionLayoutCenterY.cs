/*
 * Keeps a double-only text box in step with the Y coordinate of the active layout's centre. Run
 * parses the box's text and moves the centre vertically while keeping X. The layout's
 * centre-changed and paint events write the current centre Y back into the box with six decimals.
 * As a result, pans made elsewhere show up in the box.
 */
using System;
using System.Windows.Forms;
using SuperMap.Layout;
using SuperMap.Data;
using SuperMap.UI.Controls;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionLayoutCenterY : CtrlAction
	{
		public _CtrlActionLayoutCenterY(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{

			ITextBox itembox = caller as ITextBox;
			itembox.TextType = TextType.Double;

		}

		public override void Run()
		{
			ITextBox itembox = this.Caller as ITextBox;
			FormLayout frmLayout = Application.ActiveForm as FormLayout;
			try
			{
				// Center is replaced as a whole Point2D. For example, centre (100, 20) with text
				// "35" becomes (100, 35), and Refresh then redraws the layout.
				frmLayout.MapLayoutControl.MapLayout.Center = new Point2D(frmLayout.MapLayoutControl.MapLayout.Center.X, Convert.ToDouble(itembox.Text));
				frmLayout.MapLayoutControl.MapLayout.Refresh();
			}
			catch
			{
				// Unparsable input restores the box to the current centre Y with six decimals,
				// e.g. 12.5 shows as "12.500000"; without a layout form the box is left as is.
				if (frmLayout != null)
				{
					itembox.Text = frmLayout.MapLayoutControl.MapLayout.Center.Y.ToString("F6");
				}
			}
		}
		/// <summary>
		/// Holds the last Y pushed in by LayoutCenterChanged. Run reads the text box, not this
		/// field.
		/// </summary>
		double m_dCenterY;

		public double CenterY
		{
			get { return m_dCenterY; }
			set
			{
				m_dCenterY = value;
				ITextBox itembox = this.Caller as ITextBox;
				itembox.Text = value.ToString("F6");
			}
		}

		public override void MapLayoutControl_LayoutCenterChanged(object sender, EventArgs e)
		{
			try
			{
				FormLayout frmLayout = Application.ActiveForm as FormLayout;
				CenterY = frmLayout.MapLayoutControl.MapLayout.Center.Y;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override void MapLayoutControl_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				ITextBox itembox = this.Caller as ITextBox;
				FormLayout frmLayout = Application.ActiveForm as FormLayout;
				// Every repaint rewrites the box with the current centre Y.
				itembox.Text = frmLayout.MapLayoutControl.MapLayout.Center.Y.ToString("F6");

			}
			catch
			{

			}
		}
	}
}
