/*
 * Builds a one-column grid of thumbnails with one row per open window from the application's form
 * manager, and selects the active window's row. InitializeListView captures each window as a
 * bitmap, through the scene's own output for scene windows or by drawing the form otherwise. It
 * scales the capture into a 128 by 80 cell and stores the window in the row's Tag. Minimized
 * windows get their title drawn as text instead of a picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using SuperMap.UI;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 以缩略图列表显示系统中当前已打开的窗口
    /// </summary>
    internal class WindowListCtrl : DataGridView
    {
        /// <summary>
        /// Plain list look: no headers, and users cannot add, delete, reorder or resize rows.
        /// </summary>
        public WindowListCtrl()
        {
            this.RowHeadersVisible = false;
            this.ColumnHeadersVisible = false;
            this.AllowUserToOrderColumns = false;
            this.AllowUserToResizeRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToAddRows = false;
            this.BackgroundColor = System.Drawing.SystemColors.Window;
        }

        /// <summary>
        /// Any exception ends the loop silently and keeps the rows already added.
        /// </summary>
        public void InitializeListView()
        {
            try
            {
                Size maxSize = new Size(180, 500);
                this.MaximumSize = maxSize;

                DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
                imageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.Columns.Add(imageColumn);

                IForm activeForm = Application.ActiveApplication.MainForm.FormManager.ActiveForm;
                int count = Application.ActiveApplication.MainForm.FormManager.Count;
                for (int i = 0; i < count; i++)
                {
                    IForm currentForm = Application.ActiveApplication.MainForm.FormManager[i];
                    // Only IForm instances that are also WinForms Form objects get a row.
                    if (currentForm is Form)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        row.Height = 80;

                        DataGridViewImageCell imageCell = new DataGridViewImageCell();

                        Form currentChildWindow = currentForm as Form;
                        Bitmap image = new Bitmap(currentChildWindow.Width,
                            currentChildWindow.Height);

                        // Minimized windows are not captured; their unused bitmap is disposed
                        // below.
                        if (currentChildWindow.WindowState != FormWindowState.Minimized)
                        {
                            if (currentChildWindow is IFormScene)
                            {
                                IFormScene formScene = currentChildWindow as IFormScene;
                                image.Dispose();
                                // Scene windows are rendered through the scene's bitmap output
                                // instead of DrawToBitmap, and the preallocated bitmap is disposed
                                // first.
                                image = ((SceneControl)formScene.SceneControl).Scene.OutputSceneToBitmap();
                            }
                            else
                            {
                                currentChildWindow.DrawToBitmap(image,
                                    new Rectangle(0, 0, currentChildWindow.Width, currentChildWindow.Height));
                            }
                        }

                        Bitmap scaledImage = new Bitmap(128, 80);
                        Graphics g = Graphics.FromImage(scaledImage);

                        if (currentChildWindow.WindowState == FormWindowState.Minimized)
                        {
                            // The title is drawn in 11-point bold from y = 28 down to the bottom
                            // of the 128 by 80 cell.
                            Font drawFont = new Font(currentChildWindow.Font.FontFamily, 11, FontStyle.Bold);
                            g.DrawString(currentChildWindow.Text, drawFont, new SolidBrush(Color.DarkCyan), RectangleF.FromLTRB(0, 28, 128, 80));
                        }
                        else
                        {
                            // Fits the capture into 128 by 80 while keeping its aspect ratio:
                            // height 80 first, then width 128 if that is too wide, with offsets to
                            // center it. Example: an 800 by 400 window gives width 160, so width
                            // becomes 128 and height 64, drawn at (0, 8).
                            int height = 80;
                            int width = Convert.ToInt32(image.Width * 80.0 / image.Height);
                            if (width > 128)
                            {
                                width = 128;
                                height = Convert.ToInt32(image.Height * 128.0 / image.Width);
                            }
                            g.DrawImage(image, new Rectangle((128 - width) / 2, (80 - height) / 2, width, height));
                        }
                        g.Dispose();
                        image.Dispose();

                        imageCell.Value = scaledImage;
                        row.Cells.Add(imageCell);
                        // The Tag maps a selected row back to its window.
                        row.Tag = currentForm;
                        this.Rows.Add(row);

                        // The active window's row becomes the current cell and is scrolled into
                        // view.
                        if (activeForm == currentForm)
                        {
                            this.CurrentCell = imageCell;
                            this.FirstDisplayedCell = imageCell;

                            imageCell.Selected = true;
                            row.Selected = true;
                        }
                    }
                }
            }
            catch
            {
                
            }
        }
    }
}
