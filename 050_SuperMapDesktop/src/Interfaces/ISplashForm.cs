using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface ISplashForm
    {
        global::System.Drawing.Bitmap BackgroundImage { get; set; }
        System.Windows.Forms.Control.ControlCollection Controls { get; set; }
    }
}
