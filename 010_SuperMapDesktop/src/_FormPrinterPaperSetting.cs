/*
 * Edits the printer paper settings of the current layout: paper size, orientation, margins and
 * custom width and height. Two user controls, one per tab, start from the layout's printer values.
 * Switching tabs copies orientation, size, margin and dimensions from the other control into the
 * one being shown, so both tabs stay in step. The apply button reloads both controls from the
 * layout's paper. OK writes the edited values back to the printer and closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.UI.Controls;
using SuperMap.Layout;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	public partial class _FormPrinterPaperSetting : SuperMap.Desktop.UI.UIForm
	{
		private _PaperSize m_userControlPaperSize;
		private _PaperMargin m_userControlPaperMargin;
		public _FormPrinterPaperSetting()
		{
			InitializeComponent();
			this.InitControls();
			// Subscribed after InitControls, so the copy handler only runs once both controls
			// exist; if creating them failed, the tab control is disabled and the user cannot
			// switch tabs.
			this.m_tabControl.SelectedIndexChanged += new EventHandler(m_tabControl_SelectedIndexChanged);
		}

		/// <summary>
		/// Both tabs start from the same printer values. Any failure here is logged and the tabs
		/// and the OK and apply buttons are disabled, since the user controls may be null.
		/// </summary>
		private void InitControls()
		{
			try
			{
				// Hooked before any printer access, so the localized texts are still applied when
				// the rest of this block throws.
				this.Load += new EventHandler(_FormPrinterPaperSetting_Load);
				FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
				SuperMap.Layout.Printer printer = formLayout.MapLayoutControl.MapLayout.Printer;
				// Both controls get the same five printer values, so the tabs agree before any
				// edit.
				this.m_userControlPaperSize = new _PaperSize(printer.PaperSize, printer.Orientation, printer.Margin, printer.PaperWidth, printer.PaperHeight);
				this.m_userControlPaperMargin = new _PaperMargin(printer.PaperSize, printer.Orientation, printer.Margin, printer.PaperWidth, printer.PaperHeight);

				this.m_tabControl.TabPages[0].Controls.Add(this.m_userControlPaperSize);
				this.m_userControlPaperSize.Dock = DockStyle.Fill;

				this.m_tabControl.TabPages[1].Controls.Add(this.m_userControlPaperMargin);
				this.m_userControlPaperMargin.Dock = DockStyle.Fill;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				this.m_tabControl.Enabled = false;
				this.m_buttonOK.Enabled = false;
				this.m_buttonApplyCurrentPaperSetting.Enabled = false;
			}
		}

		private void _FormPrinterPaperSetting_Load(object sender, EventArgs e)
		{
			this.ProcessUIString();
		}

		/// <summary>
		/// Replaces the designer's placeholder texts with resource strings; a failure is logged and
		/// leaves the placeholders in place.
		/// </summary>
		private void ProcessUIString()
		{
			try
			{
				this.m_buttonCancel.Text = Desktop.Properties.Resources.String_Button_Cancel;
				this.m_buttonOK.Text = Desktop.Properties.Resources.String_Button_OK;
				this.m_buttonApplyCurrentPaperSetting.Text = Desktop.Properties.LayoutViewResources.String_Button_ApplyCurrentPaperSetting;
				this.m_tabPagePaper.Text = Desktop.Properties.LayoutViewResources.String_TabPagePaper;
				this.m_tabPagePaperMargin.Text = Desktop.Properties.LayoutViewResources.String_TabPageMargin;
				this.Text = Desktop.Properties.LayoutViewResources.String_FormPrinterPaperSetting_FormText;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With two tabs, index 0 is the paper tab, so its control takes the values from the
			// margin control; otherwise the margin control takes them from the paper control.
			if (this.m_tabControl.SelectedIndex == 0)
			{
				this.m_userControlPaperSize.PaperOrientation = this.m_userControlPaperMargin.PaperOrientation;
				this.m_userControlPaperSize.PaperMargin = this.m_userControlPaperMargin.PaperMargin;
				this.m_userControlPaperSize.PaperSize = this.m_userControlPaperMargin.PaperSize;
				this.m_userControlPaperSize.SizeValue = new Size(this.m_userControlPaperMargin.SizeValue.Width, this.m_userControlPaperMargin.SizeValue.Height);
				// Redrawn only after all four values are set, so the preview never shows a
				// half-copied state.
				this.m_userControlPaperSize.UpdatePriviewImage();
			}
			else
			{
				this.m_userControlPaperMargin.PaperOrientation = this.m_userControlPaperSize.PaperOrientation;
				this.m_userControlPaperMargin.PaperSize = this.m_userControlPaperSize.PaperSize;
				this.m_userControlPaperMargin.PaperMargin = this.m_userControlPaperSize.PaperMargin;
				this.m_userControlPaperMargin.SizeValue = this.m_userControlPaperSize.SizeValue;
				this.m_userControlPaperMargin.UpdatePriviewImage();
			}
		}

		private void m_buttonApplyCurrentPaperSetting_Click(object sender, EventArgs e)
		{
			FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
			// Reads the layout's paper, not its printer; if there is no paper, nothing changes.
			SuperMap.Layout.Paper paper = formLayout.MapLayoutControl.MapLayout.Paper;
			if (paper != null)
			{
				this.m_userControlPaperSize.PaperOrientation = paper.Orientation;
				this.m_userControlPaperSize.PaperMargin = paper.Margin;
				this.m_userControlPaperSize.PaperSize = paper.Size;
				// The casts truncate, so a width of 210.7 becomes 210.
				this.m_userControlPaperSize.SizeValue = new Size((int)paper.Width, (int)paper.Height);

				this.m_userControlPaperMargin.ResetMarginType();
				this.m_userControlPaperMargin.PaperOrientation = paper.Orientation;
				this.m_userControlPaperMargin.PaperSize = paper.Size;
				this.m_userControlPaperMargin.PaperMargin = paper.Margin;

				// The margin control takes the truncated size already stored in the size control,
				// so both controls hold the same whole numbers.
				this.m_userControlPaperMargin.SizeValue = this.m_userControlPaperSize.SizeValue;

				this.m_userControlPaperSize.UpdatePriviewImage();
				this.m_userControlPaperMargin.UpdatePriviewImage();
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
				SuperMap.Layout.Printer printer = formLayout.MapLayoutControl.MapLayout.Printer;
				// If the size control was not initialized, only the orientation is taken, from the
				// margin control.
				if (this.m_userControlPaperSize.UserControlInited)
				{
					printer.Orientation = this.m_userControlPaperSize.PaperOrientation;
					printer.PaperSize = this.m_userControlPaperSize.PaperSize;
					// Width and height are written only for a user-defined size; for a named size,
					// the printer keeps its own dimensions.
					if (printer.PaperSize == SuperMap.Layout.PaperSize.UserDefined)
					{						
						printer.PaperWidth = this.m_userControlPaperSize.SizeValue.Width;
						printer.PaperHeight = this.m_userControlPaperSize.SizeValue.Height;
					}
				}
				else
				{
					printer.Orientation = this.m_userControlPaperMargin.PaperOrientation;
				}

				if (this.m_userControlPaperMargin.UserControlInited)
				{
					// When the margin is not enabled, the printer keeps its old margin and the
					// user is told; the dialog still closes with OK.
					if (this.m_userControlPaperMargin.PaperMarginEnable)
					{
						printer.Margin = this.m_userControlPaperMargin.PaperMargin;
					}
					else
					{
						MessageBox.Show(Desktop.Properties.LayoutViewResources.String_FormPaperSetting_MessageBoxMaginInvalid, 
							UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				// Not reached if a printer assignment throws, so the dialog stays open after the
				// error is logged.
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// The designer also gives this button DialogResult.Cancel and makes it the form's
		/// CancelButton, so Escape closes the dialog the same way.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.Cancel;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

	}
}
