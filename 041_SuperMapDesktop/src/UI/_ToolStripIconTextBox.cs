/*
 * Shows an image inside a tool strip text box by docking a PictureBox into the hosted text box
 * control. The two setters only store the dock side and image, so DrawIconInTextBox must be called
 * after them to apply both.
 */
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    internal class _ToolStripIconTextBox : ToolStripTextBox
    {   
        DockStyle m_DockStyle;
        Image m_image;
        PictureBox m_pictureBox = new PictureBox();

        public _ToolStripIconTextBox()
        { 
        }

       internal DockStyle IconDockStyle
        {
            set
            {
                this.m_DockStyle = value;
            }
        }

       internal Image ImageFile
       {
           set
           {
               this.m_image = value;
           }
       }

        /// <summary>
        /// 在textBox中添加Icon
        /// </summary>
        public void DrawIconInTextBox()
        {
            m_pictureBox.Dock = m_DockStyle;
            // The picture box is square, with each side equal to the text box height; a height of
            // 22 gives a 22 by 22 icon.
            m_pictureBox.Size = new Size(this.Height, this.Height);
            m_pictureBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            m_pictureBox.Image = m_image;
            this.Control.Controls.Add(m_pictureBox); 
        }
    }
}
