using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IButtonGallery
    {
        string CustomProperty { get; set; }
        global::System.Drawing.Bitmap Image { get; set; }
    }
}
