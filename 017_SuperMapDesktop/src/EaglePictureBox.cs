/*
 * Outlines EagleRectangle on top of the picture with a 2-pixel red pen after the normal PictureBox
 * painting. Any painting exception is caught and its stack trace written to the application
 * output.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 鹰眼地图控件
    /// </summary>
    class EaglePictureBox : PictureBox
    {
        /// <summary>
        /// 获取或设置鹰眼框的位置和大小
        /// </summary>
        public Rectangle EagleRectangle
        {
            get
            {
                return m_eagleRetangle;
            }
            set
            {
                // Assigning the rectangle does not invalidate the control, so the new outline
                // appears only at the next repaint.
                m_eagleRetangle = value;
            }
        }

        /// <summary>
        /// 鹰眼框的位置和大小
        /// </summary>
        private Rectangle m_eagleRetangle = Rectangle.Empty;

   
        protected override void OnPaint(PaintEventArgs pe)
        {

            // The base paint runs first so the image lies beneath the red outline.
            base.OnPaint(pe);
            try
            {
                Graphics g = pe.Graphics;
                using(Pen pen=new Pen(Color.Red,2))
                { 
                    g.DrawRectangle(pen, m_eagleRetangle);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }

    }
}
