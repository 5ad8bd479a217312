/*
 * Builds a picker of saved text styles. It reads every `.tsl` file in the
 * `Templates\TextStyle\Custom` folder, which sits one level above the application base directory,
 * and parses each file into a `TextStyle`. Each parsed style is drawn as a 32×32 preview of the
 * text "AB" and shown as a list item tagged with that style. Double-clicking an item, or picking a
 * style in the manager dialog opened by the button, raises the static `SelectStyle` event with the
 * chosen style. Because the event is static, every subscriber hears selections made in any
 * instance of this control.
 */
namespace SuperMap.Desktop.UI
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using SuperMap.Data;
    using System.Drawing;

    internal class TextStyleListViewControl : UIUserControl
    {
        private System.ComponentModel.IContainer components;
        private ImageList m_imageList;
        private ListView m_listViewTextStyle;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private UIButton m_buttonMoreStyle;

        public TextStyleListViewControl()
        {
            this.InitializeComponent();
            this.IsInHost = true;
            this.m_buttonMoreStyle.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Button_MoreStyle;
            // The image list is created and attached before `FillListViewControl` runs, because
            // each item's `ImageIndex` refers to a position in this list.
            this.m_imageList = new ImageList();
            this.m_imageList.ImageSize = new Size(32, 32);
            this.m_listViewTextStyle.LargeImageList = this.m_imageList;
            this.FillListViewControl();
        }

        private void FillListViewControl()
        {
            try
            {
                // If this folder does not exist, `GetFiles` throws and the empty catch leaves the
                // list with no items.
                string folder = AppDomain.CurrentDomain.BaseDirectory + @"..\Templates\TextStyle\Custom";
                string[] files = Directory.GetFiles(folder, "*.tsl", SearchOption.TopDirectoryOnly);
                foreach (string fileName in files)
                {
                    TextStyle textStyle = new TextStyle();
                    // A file whose XML `FromXML` rejects is skipped, so it gets neither an image
                    // nor an item.
                    if (textStyle.FromXML(File.ReadAllText(fileName)))
                    {
                        this.DrawTextStyleImage(fileName, textStyle);
                    }
                }
            }
            catch
            {
            }
        }

        private void DrawTextStyleImage(string strName, TextStyle textStyle)
        {
            try
            {
                Point2D pos = new Point2D(2.0, 10.0);
                TextPart part = new TextPart("AB", pos);
                GeoText geoText = new GeoText(part, textStyle);
                // 0x20 is 32, which matches the 32×32 `ImageSize` set on the image list, so the
                // preview is not rescaled.
                Bitmap image = new Bitmap(0x20, 0x20);
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    Toolkit.Draw(geoText, new Resources(), graphics);
                }
                this.m_imageList.Images.Add(image);
                // The image was just appended, so its index is `Count - 1`. For example, a third
                // preview lands at index 2. Images and items are added in lockstep, which keeps
                // the indices aligned.
                int imageIndex = this.m_imageList.Images.Count - 1;
                ListViewItem item = new ListViewItem(Path.GetFileNameWithoutExtension(strName));
                item.ImageIndex = imageIndex;
                item.Tag = textStyle;
                this.m_listViewTextStyle.Items.Add(item);
            }
            catch
            {
            }
        }

        private void InitializeComponent()
        {
            this.m_listViewTextStyle = new System.Windows.Forms.ListView();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_buttonMoreStyle = new UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // m_listViewTextStyle
            this.m_listViewTextStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_listViewTextStyle.Location = new System.Drawing.Point(0, 0);
            this.m_listViewTextStyle.Name = "m_listViewTextStyle";
            this.m_listViewTextStyle.Size = new System.Drawing.Size(266, 319);
            this.m_listViewTextStyle.TabIndex = 0;
            this.m_listViewTextStyle.UseCompatibleStateImageBehavior = false;
            this.m_listViewTextStyle.DoubleClick += new System.EventHandler(this.m_listViewTextStyle_DoubleClick);
            // pictureBox2
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pictureBox2.Location = new System.Drawing.Point(31, 321);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(1, 29);
            this.pictureBox2.TabIndex = 8;
            this.pictureBox2.TabStop = false;
            // pictureBox1
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pictureBox1.Location = new System.Drawing.Point(-1, 321);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(265, 1);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // m_buttonMoreStyle
            this.m_buttonMoreStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonMoreStyle.Location = new System.Drawing.Point(38, 325);
            this.m_buttonMoreStyle.Name = "m_buttonMoreStyle";
            this.m_buttonMoreStyle.Size = new System.Drawing.Size(205, 23);
            this.m_buttonMoreStyle.TabIndex = 6;
            this.m_buttonMoreStyle.Text = "MoreStyle...";
            this.m_buttonMoreStyle.UseVisualStyleBackColor = true;
            this.m_buttonMoreStyle.Click += new System.EventHandler(this.m_buttonMoreStyle_Click);
            // TextStyleListViewControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_buttonMoreStyle);
            this.Controls.Add(this.m_listViewTextStyle);
            this.Name = "TextStyleListViewControl";
            this.Size = new System.Drawing.Size(266, 351);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The event is static, so handlers stay attached for the life of the application rather
        /// than the life of one control.
        /// </summary>
        public static event SelectStyleEventHandler SelectStyle;

        private void m_listViewTextStyle_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // When nothing is selected, `SelectedItems[0]` throws and the catch ignores the
                // double-click. A null tag also raises nothing.
                TextStyle affTag = this.m_listViewTextStyle.SelectedItems[0].Tag as TextStyle;
                if (affTag != null && TextStyleListViewControl.SelectStyle != null)
                {
                    TextStyleListViewControl.SelectStyle(sender, new SelectStyleEventArgs(affTag));
                }
            }
            catch
            {
            }
        }

        private void m_buttonMoreStyle_Click(object sender, EventArgs e)
        {
            try
            {
                _FormTextStyleManager manager = new _FormTextStyleManager();
                // A style is reported only when the manager dialog closes with OK and exposes a
                // non-null `TextStyle`.
                if (manager.ShowDialog() == DialogResult.OK)
                {
                    TextStyle textStyle = manager.TextStyle;
                    if ((textStyle != null) && (TextStyleListViewControl.SelectStyle != null))
                    {
                        TextStyleListViewControl.SelectStyle(sender, new SelectStyleEventArgs(textStyle));
                    }
                }
                manager.Dispose();
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Carries the selected `TextStyle` to `SelectStyle` handlers as a read-only value.
        /// </summary>
        public class SelectStyleEventArgs : EventArgs
        {
            private TextStyle m_textStyle;

            public SelectStyleEventArgs(TextStyle textStyle)
            {
                this.m_textStyle = textStyle;
            }

            public TextStyle TextStyle
            {
                get
                {
                    return this.m_textStyle;
                }
            }
        }

        public delegate void SelectStyleEventHandler(object sender, TextStyleListViewControl.SelectStyleEventArgs e);
    }
}
