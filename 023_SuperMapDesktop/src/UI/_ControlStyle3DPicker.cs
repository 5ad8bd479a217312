/*
 * A WinForms user control that edits the marker part of a GeoStyle3D: an icon file, an icon scale
 * and a marker symbol. The GeoStyle3D setter takes a style in and fills the icon button image and
 * the scale text. Each edit path (Enter or focus loss in the scale box, the file dialog, the
 * symbol dialog callback) writes into the held style and raises GeoStyle3DChanged with it. The
 * constructor runs InitializeComponent before InitializeResources and the handler hookups, because
 * both use controls that InitializeComponent creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop;

namespace SuperMap.Desktop.UI
{
	internal class _ControlStyle3DPicker : UIUserControl
	{
		private System.ComponentModel.IContainer components = null;
		private UIButton m_buttonMarkerIconFile;
		private UILabel m_labelMarkerIconFile;
		private UITextBox m_textBoxMarkerIconScale;
		private UILabel m_labelMarkerIconScale;
		private UILabel m_labelMarker;
		private UIButton m_buttonMarker;
		/// <summary>
		/// The style being edited. The setter and the symbol dialog callback replace it; the other
		/// handlers change it in place and then pass it out in the event.
		/// </summary>
		private GeoStyle3D m_GeoStyle3D;

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent here never creates components, so it stays null and only the
			// base disposal runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.m_textBoxMarkerIconScale = new UITextBox();
			this.m_labelMarkerIconFile = new UILabel();
			this.m_buttonMarkerIconFile = new UIButton();
			this.m_labelMarkerIconScale = new UILabel();
			this.m_labelMarker = new UILabel();
			this.m_buttonMarker = new UIButton();
			this.SuspendLayout();
			// 
			// m_textBoxMarkerIconScale
			// 
			this.m_textBoxMarkerIconScale.Location = new System.Drawing.Point(107, 69);
			this.m_textBoxMarkerIconScale.Name = "m_textBoxMarkerIconScale";
			this.m_textBoxMarkerIconScale.Size = new System.Drawing.Size(115, 21);
			this.m_textBoxMarkerIconScale.TabIndex = 9;
			// 
			// m_labelMarkerIconFile
			// 
			this.m_labelMarkerIconFile.AutoSize = true;
			this.m_labelMarkerIconFile.Location = new System.Drawing.Point(7, 26);
			this.m_labelMarkerIconFile.Name = "m_labelMarkerIconFile";
			this.m_labelMarkerIconFile.Size = new System.Drawing.Size(59, 12);
			this.m_labelMarkerIconFile.TabIndex = 0;
			this.m_labelMarkerIconFile.Text = "IconFile:";
			// 
			// m_buttonMarkerIconFile
			// 
			this.m_buttonMarkerIconFile.Location = new System.Drawing.Point(107, 7);
			this.m_buttonMarkerIconFile.Name = "m_buttonMarkerIconFile";
			this.m_buttonMarkerIconFile.Size = new System.Drawing.Size(55, 50);
			this.m_buttonMarkerIconFile.TabIndex = 1;
			this.m_buttonMarkerIconFile.UseVisualStyleBackColor = true;
			this.m_buttonMarkerIconFile.Click += new System.EventHandler(this.m_buttonMarkerIconFile_Click);
			// 
			// m_labelMarkerIconScale
			// 
			this.m_labelMarkerIconScale.AutoSize = true;
			this.m_labelMarkerIconScale.Location = new System.Drawing.Point(7, 72);
			this.m_labelMarkerIconScale.Name = "m_labelMarkerIconScale";
			this.m_labelMarkerIconScale.Size = new System.Drawing.Size(65, 12);
			this.m_labelMarkerIconScale.TabIndex = 8;
			this.m_labelMarkerIconScale.Text = "IconScale:";
			// 
			// m_labelMarker
			// 
			this.m_labelMarker.AutoSize = true;
			this.m_labelMarker.Location = new System.Drawing.Point(7, 103);
			this.m_labelMarker.Name = "m_labelMarker";
			this.m_labelMarker.Size = new System.Drawing.Size(47, 12);
			this.m_labelMarker.TabIndex = 10;
			this.m_labelMarker.Text = "Marker:";
			// 
			// m_buttonMarker
			// 
			this.m_buttonMarker.Location = new System.Drawing.Point(107, 96);
			this.m_buttonMarker.Name = "m_buttonMarker";
			this.m_buttonMarker.Size = new System.Drawing.Size(115, 27);
			this.m_buttonMarker.TabIndex = 11;
			this.m_buttonMarker.UseVisualStyleBackColor = true;
			this.m_buttonMarker.Click += new System.EventHandler(this.m_buttonMarker_Click);
			// 
			// _ControlStyle3DPicker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_buttonMarker);
			this.Controls.Add(this.m_labelMarker);
			this.Controls.Add(this.m_textBoxMarkerIconScale);
			this.Controls.Add(this.m_labelMarkerIconScale);
			this.Controls.Add(this.m_labelMarkerIconFile);
			this.Controls.Add(this.m_buttonMarkerIconFile);
			this.Name = "_ControlStyle3DPicker";
			this.Size = new System.Drawing.Size(249, 153);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public _ControlStyle3DPicker()
		{
			InitializeComponent();
			this.IsInHost = true;
			// Must follow InitializeComponent because it writes Text on the labels that method
			// creates; it replaces the designer's English texts.
			InitializeResources();
			// Scale edits are committed both on focus loss and on Enter, each through the same
			// parse, compare and raise steps.
			m_textBoxMarkerIconScale.LostFocus += new EventHandler(m_textBoxMarkerIconScale_LostFocus);
			m_textBoxMarkerIconScale.KeyUp += new KeyEventHandler(m_textBoxMarkerIconScale_KeyUp);
		}
        /// <summary>
        /// 各控件多语言处理
        /// </summary>
        private void InitializeResources()
        {
            // A failing resource lookup is logged to the application output instead of stopping
            // construction; labels not yet reached keep the designer texts.
            try
            {
                m_labelMarkerIconFile.Text = RealspaceViewResources.String_ControlStyle3DPicker_labelMarkerIconFile;
                m_labelMarkerIconScale.Text = RealspaceViewResources.String_ControlStyle3DPicker_labelMarkerIconScale;
                m_labelMarker.Text = RealspaceViewResources.String_ControlStyle3DPicker_labelMarkerStyle;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

		/// <summary>
		/// Marker 图标缩放比例改变
		/// </summary>
		void m_textBoxMarkerIconScale_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// Only Enter commits here; any other key leaves the text uncommitted until the box
				// loses focus.
				if (e.KeyData == Keys.Enter)
				{
					// double.Parse uses the current culture; text it cannot parse throws, and the
					// catch puts the last accepted scale back.
					double size = double.Parse(m_textBoxMarkerIconScale.Text);
			
					// Re-entering the current value raises nothing, e.g. MarkerScale 1 and text
					// "1.0" give a difference of 0.
					if (!Toolkit.IsZero(m_GeoStyle3D.MarkerScale - size))
					{
						m_GeoStyle3D.MarkerScale = size;
						if (this.GeoStyle3DChanged != null)
						{
							this.GeoStyle3DChanged(this, new GeoStyle3DChangedEventArgs(m_GeoStyle3D));
						}
					}
				}
			}
			catch
			{
				m_textBoxMarkerIconScale.Text = m_GeoStyle3D.MarkerScale.ToString();
			}
		}

		/// <summary>
		/// Marker 图标缩放比例改变
		/// </summary>
		void m_textBoxMarkerIconScale_LostFocus(object sender, EventArgs e)
		{
			try
			{
                // Same commit as the Enter path; if both fire for one edit, the second finds no
                // difference and raises no second event.
                double size = double.Parse(m_textBoxMarkerIconScale.Text);
				if (!Toolkit.IsZero(m_GeoStyle3D.MarkerScale - size))
				{
					m_GeoStyle3D.MarkerScale = size;
					if (this.GeoStyle3DChanged != null)
					{
						this.GeoStyle3DChanged(this, new GeoStyle3DChangedEventArgs(m_GeoStyle3D));
					}
				}
			}
			catch
			{
				m_textBoxMarkerIconScale.Text = m_GeoStyle3D.MarkerScale.ToString();
			}
		}

		/// <summary>
		/// 点击选择点图标文件按钮
		/// </summary>
		void m_buttonMarkerIconFile_Click(object sender, EventArgs e)
		{
			try
			{
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = RealspaceViewResources.String_SceneMarkerIconFileFilter;
                openFileDialog.Title = RealspaceViewResources.String_OpenSceneMarkerIconFileTitle;
				DialogResult result = openFileDialog.ShowDialog();
				if (result == DialogResult.OK)
				{
					// Picking the file already in use changes nothing and raises no event.
					if (m_GeoStyle3D.MarkerFile != openFileDialog.FileName)
					{
						m_GeoStyle3D.MarkerFile = openFileDialog.FileName;
                        // The button shows the chosen image file itself; if loading it throws, the
                        // error is logged and MarkerFile keeps the new name.
                        m_buttonMarkerIconFile.Image = new System.Drawing.Bitmap(m_GeoStyle3D.MarkerFile);
						if (this.GeoStyle3DChanged != null)
						{
							// IsMarker3D is cleared just before raising, and only when the event
							// has a subscriber.
							m_GeoStyle3D.IsMarker3D = false;
							this.GeoStyle3DChanged(this, new GeoStyle3DChangedEventArgs(m_GeoStyle3D));
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_buttonMarker_Click(object sender, EventArgs e)
		{
			SymbolDialog symbolDialog = null;
			try
			{
				// Opens the marker symbol dialog on the workspace resources, seeded with the
				// current style.
				symbolDialog = SuperMap.Desktop.CommonToolkit.FormWrap.InitSymbolDialog(Application.ActiveApplication.Workspace.Resources, SymbolType.Marker, m_GeoStyle3D, true);
				// The dialog reports edits through this handler while it is shown; finally removes
				// it again, whether or not showing succeeded.
				symbolDialog.GeoStyle3DChanged += new SuperMap.UI.GeoStyle3DChangedEventHandler(symbolDialog_GeoStyle3DChanged);
				Form ownerform = Application.ActiveApplication.MainForm as Form;
				(Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;
				symbolDialog.ShowDialog(ownerform);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (symbolDialog != null)
				{
					symbolDialog.GeoStyle3DChanged -= new SuperMap.UI.GeoStyle3DChangedEventHandler(symbolDialog_GeoStyle3DChanged);
				}
				(Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
			}
		}

        void symbolDialog_GeoStyle3DChanged(object sender, GeoStyle3DChangedEventArgs e)
        {
            try
            {
                // The dialog's style replaces the held one and its MarkerFile is emptied, so if it
                // is assigned back through the GeoStyle3D setter the button gets a drawn preview
                // instead of a file image.
                m_GeoStyle3D = e.GeoStyle3D;
                m_GeoStyle3D.MarkerFile = string.Empty;
				if (this.GeoStyle3DChanged != null)
				{
					this.GeoStyle3DChanged(this, new GeoStyle3DChangedEventArgs(m_GeoStyle3D));
				}
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

		/// <summary>
		/// 三维风格改变事件
		/// </summary>
		public event GeoStyle3DChangedEventHandler GeoStyle3DChanged;

		/// <summary>
		/// The getter returns the held instance itself, so changes made by a caller show up in this
		/// control's later events.
		/// </summary>
		public GeoStyle3D GeoStyle3D
		{
			get
			{
				return m_GeoStyle3D;
			}
			set
			{
				try
				{
					m_GeoStyle3D = value;
					// A non-empty MarkerFile is shown as that file's image; otherwise a preview is
					// drawn from the style, and the scale box then shows MarkerScale.
					if (m_GeoStyle3D.MarkerFile != string.Empty)
					{
						m_buttonMarkerIconFile.Image = new System.Drawing.Bitmap(m_GeoStyle3D.MarkerFile);
					}
					else if (m_GeoStyle3D != null)
					{
						m_buttonMarkerIconFile.Image = GetStyle3DImage(m_GeoStyle3D);
					}
					m_textBoxMarkerIconScale.Text = m_GeoStyle3D.MarkerScale.ToString();
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
			}
		}

		/// <summary>
		/// Draws a 50x50 preview: a point at (24,25) with a 10x10 marker, filled and outlined in
		/// the style's MarkerColor, rendered by Toolkit.Draw with the workspace resources. If
		/// drawing fails the error is logged and the blank bitmap is still returned.
		/// </summary>
		private Bitmap GetStyle3DImage(GeoStyle3D style3D)
		{
			Bitmap bmp = new Bitmap(50, 50);
			Graphics g = null;
			try
			{
				g = Graphics.FromImage(bmp);
				GeoPoint point = new GeoPoint(24, 25);
				point.Style = new GeoStyle();
				point.Style.MarkerSize = new Size2D(10, 10);
				point.Style.FillForeColor = style3D.MarkerColor;
				point.Style.LineColor = style3D.MarkerColor;
				Toolkit.Draw(point, Application.ActiveApplication.Workspace.Resources, g);
				point.Dispose();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (g != null)
				{
					// Only the Graphics is disposed; the bitmap goes to the caller, who keeps it
					// as the button image.
					g.Dispose();
				}
			}
			return bmp;
		}
	}
}
