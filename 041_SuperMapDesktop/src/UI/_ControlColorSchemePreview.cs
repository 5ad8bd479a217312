/*
 * Paints a preview of a ColorScheme into a bitmap that becomes the control's background image.
 * Setting ColorScheme forces the window handle to exist and then redraws. UpdatePreview builds a
 * new bitmap and disposes the previous one before swapping it in, and the current bitmap is also
 * disposed when the handle is destroyed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FontFamily = System.Drawing.FontFamily;
using Pen = System.Drawing.Pen;
using Region = System.Drawing.Region;

namespace SuperMap.Desktop.UI
{
    internal class _ControlColorSchemePreview : UIUserControl
    {
        private System.ComponentModel.IContainer components = null;

        private ColorScheme m_colorScheme;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // _ControlColorSchemePreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "_ControlColorSchemePreview";
            this.Size = new System.Drawing.Size(454, 116);
            this.ResumeLayout(false);
        }

        #endregion

        public ColorScheme ColorScheme
        {
            get
            {
                return this.m_colorScheme;
            }
            set
            {
                this.m_colorScheme = value;

                IntPtr handle = this.Handle;			// 让控件创建好
                UpdatePreview();
            }
        }

        public _ControlColorSchemePreview()
            : base()
        {
            InitializeComponent();
            m_colorScheme = null;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            DestroyBackgroundImage();
            base.OnHandleDestroyed(e);
        }

        internal void UpdatePreview()
        {
            Bitmap bitmap = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            Graphics graphics = Graphics.FromImage(bitmap);
            // Design mode fills with the desktop colour, otherwise with the control colour; with
            // no scheme set, the preview is just this fill.
            if (this.DesignMode == true)
            {
                graphics.FillRectangle(SystemBrushes.Desktop, this.ClientRectangle);
            }
            else
            {
                graphics.FillRectangle(SystemBrushes.Control, this.ClientRectangle);
            }
            if (m_colorScheme != null)
            {
                DrawColorScheme(graphics, this.ClientRectangle);
            }
            graphics.Dispose();
            // The old image is disposed before the new bitmap is assigned, so each update leaves
            // one live bitmap.
            DestroyBackgroundImage();
            this.BackgroundImage = bitmap;
        }

        protected void DrawColorScheme(System.Drawing.Graphics graphics, System.Drawing.Rectangle rect)
        {
            try
            {
                // Draws IntervalColorCount colours over the given rectangle; any exception is
                // ignored, leaving whatever was already drawn.
                m_colorScheme.DrawColorScheme(graphics, (int)m_colorScheme.IntervalColorCount, rect);
            }
            catch
            { 
            }
        }

        private void DestroyBackgroundImage()
        {
            try
            {
                // Clears the reference after disposing, so a later update or OnHandleDestroyed
                // does not dispose the same image twice.
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                }
            }
            catch (Exception e)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
    }
}
