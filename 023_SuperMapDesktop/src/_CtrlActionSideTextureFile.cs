/*
 * Lets the user choose the side texture images of the current 3D style from a drop-down button.
 * Run opens a multi-select file dialog, stores every chosen file as SideTextureFiles, shows the
 * first file as the button image and calls base.Run. When more than one texture is set, opening
 * the drop-down fills a popup with one thumbnail button per file. Clicking a thumbnail replaces
 * only that file through a single-file dialog, then refreshes the button image and, when
 * m_needUpdateData is set, the layer data. UpdateControl and ChangeCADGeoStyle keep the button and
 * other styles in step with the file list.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	internal class _CtrlActionSideTextureFile : _CtrlActionGeoStyle3D
	{
		/// <summary>
		/// Holds the delegate that the WeakEventHandler wraps, so this action references it as well
		/// as the handler.
		/// </summary>
		private EventHandler WeakEventDelegate;
		/// <summary>
		/// One popup serves every drop-down; its items are cleared and rebuilt each time it opens.
		/// </summary>
		private SuperMap.Desktop.UI._CustomizeToolStripDropDown m_toolStripDropDown = new SuperMap.Desktop.UI._CustomizeToolStripDropDown();

		public _CtrlActionSideTextureFile(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
			IButtonDropDown buttonDropdown = (IButtonDropDown)this.Caller;
			this.WeakEventDelegate = new EventHandler(buttonDropdown_DropDown);
			WeakEventHandler weakHandler = new WeakEventHandler(this.WeakEventDelegate);
			// The removal callback receives the handler and unsubscribes it from the button's
			// DropDown event.
			weakHandler.RemoveDelegateCode = weakEventHandler =>
			{
				buttonDropdown.DropDown -= weakEventHandler;
			};
			buttonDropdown.DropDown += weakHandler;
		}


		internal override void UpdateControl()
		{
			try
			{
				IButtonDropDown buttonDropdown = (IButtonDropDown)this.Caller;

				// The image changes only when the first file exists; otherwise the button keeps
				// its previous image.
				if (this.Enable() && this.CurrentGeoStyle3D.SideTextureFiles.Length > 0 && System.IO.File.Exists(this.CurrentGeoStyle3D.SideTextureFiles[0]))
				{
					buttonDropdown.Image = new Bitmap(this.CurrentGeoStyle3D.SideTextureFiles[0]);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void buttonDropdown_DropDown(object sender, EventArgs e)
		{
			try
			{
				this.m_toolStripDropDown.Items.Clear();
				string[] sideTextureFiles = this.CurrentGeoStyle3D.SideTextureFiles;
				// With zero or one texture file nothing pops up; the popup exists only to choose
				// among several files.
				if (sideTextureFiles.Length > 1)
				{
					for (int i = 0; i < sideTextureFiles.Length; i++)
					{
						Button button = new Button();
						// The tag stores the file's index, so button_Click knows which entry of
						// SideTextureFiles to replace.
						button.Tag = i;
						button.Click += new EventHandler(this.button_Click);
						if (System.IO.File.Exists(sideTextureFiles[i]))
						{
							// Each existing file is drawn scaled into a 40×40 bitmap. A missing
							// file gives a button with no image, which can still be clicked to
							// replace that entry.
							Image image = new Bitmap(40, 40);
							Graphics graphics = Graphics.FromImage(image);
							graphics.DrawImage(Image.FromFile(this.CurrentGeoStyle3D.SideTextureFiles[i]), new Rectangle(0, 0, 40, 40));
							graphics.Dispose();
							button.Image = image;
						}

						button.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
						button.BackColor = System.Drawing.Color.White;
						button.Dock = System.Windows.Forms.DockStyle.Fill;
						button.FlatStyle = FlatStyle.Flat;
						ToolStripControlHost toolStripControlHost = new ToolStripControlHost(button);
						// Each host is 50×50 and the popup is 55 wide, so the thumbnails stack in
						// a single column.
						toolStripControlHost.Size = new System.Drawing.Size(50, 50);
						toolStripControlHost.Dock = System.Windows.Forms.DockStyle.Fill;
						this.m_toolStripDropDown.Items.Add(toolStripControlHost);
					}
					this.m_toolStripDropDown.Size = new Size(55, 100);
					this.m_toolStripDropDown.Dock = DockStyle.Fill;
					this.m_toolStripDropDown.Show(Cursor.Position);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void button_Click(object sender, EventArgs e)
		{
			try
			{
				// The popup closes before the modal file dialog opens.
				m_toolStripDropDown.Close();

				Button button = sender as Button;
				// The boxed int in Tag is turned back into the index by parsing its string form.
				int index = int.Parse(button.Tag.ToString());

				string[] sideTextureFiles = this.CurrentGeoStyle3D.SideTextureFiles;
				OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
				openFileDialog.Filter = RealspaceViewResources.String_SceneScreenPictureFileFilter;
				openFileDialog.Title = SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneImageOverlay;
				openFileDialog.FileName = sideTextureFiles[index];
				if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// Only the clicked index changes, and the whole array is then assigned back to
					// SideTextureFiles.
					sideTextureFiles[index] = openFileDialog.FileName;
					this.CurrentGeoStyle3D.SideTextureFiles = sideTextureFiles;
						IButtonDropDown buttonDropdown = (IButtonDropDown)this.Caller;
						// The button always shows the first file, whichever entry was replaced. If
						// the first file is missing, the placeholder image is shown.
						if (System.IO.File.Exists(this.CurrentGeoStyle3D.SideTextureFiles[0]))
						{
							buttonDropdown.Image = new Bitmap(this.CurrentGeoStyle3D.SideTextureFiles[0]);
						}
						else
						{
							buttonDropdown.Image = SuperMap.Desktop.Properties.RealspaceViewResources.Image_NotSetImage;
						}
					if (m_needUpdateData)
					{
						// This path updates the layer data directly through m_layer3D instead of
						// going through base.Run.
						m_layer3D.UpdateData();
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}


		public override void Run()
		{
			try
			{
				OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();

				openFileDialog.Filter = SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneScreenPictureFileFilter;
				openFileDialog.Title = SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneImageOverlay;
				// Several files can be chosen at once; together they replace the whole
				// side-texture list.
				openFileDialog.Multiselect = true;
				string[] currentSideTextureFiles = this.CurrentGeoStyle3D.SideTextureFiles;
				if (currentSideTextureFiles != null && currentSideTextureFiles.Length > 0)
				{
					// The dialog opens on the current first texture, if one is set.
					openFileDialog.FileName = currentSideTextureFiles[0];
				}
				if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					this.CurrentGeoStyle3D.SideTextureFiles = openFileDialog.FileNames;
					IButtonDropDown buttonDropdown = (IButtonDropDown)this.Caller;
					buttonDropdown.Image = new Bitmap(this.CurrentGeoStyle3D.SideTextureFiles[0]);

					base.Run();
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		protected override SuperMap.Data.GeoStyle3D ChangeCADGeoStyle(SuperMap.Data.GeoStyle3D style, object changeData)
		{
			// Only the side texture list is copied from the change data onto the given style.
			style.SideTextureFiles = (changeData as SuperMap.Data.GeoStyle3D).SideTextureFiles;
			return style;
		}



		public override bool Enable()
		{
			bool enable = false;
			// Point, line and fill styles all qualify, with no altitude-mode condition.
			if (this.CurrentLayerStyleType == LayerStyleType.PointStyle ||
				this.CurrentLayerStyleType == LayerStyleType.LineStyle ||
				this.CurrentLayerStyleType == LayerStyleType.FillStyle)
			{
				enable = true;
			}
			return enable && base.Enable();
		}
	}
}
