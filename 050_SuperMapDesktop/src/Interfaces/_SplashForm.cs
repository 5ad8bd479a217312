using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The splash window: a borderless window in the middle of the screen, showing the splash picture
    /// and the labels and pictures that the startup script places on it.
    /// </summary>
    internal class _SplashForm : Form, ISplashForm
    {
        public _SplashForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(500, 300);
        }
    }
}
