using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The splash window shown while the desktop starts.
    /// </summary>
    public interface ISplashForm
    {
        Image BackgroundImage { get; set; }

        Control.ControlCollection Controls { get; }

        void Show();

        void Close();
    }
}
