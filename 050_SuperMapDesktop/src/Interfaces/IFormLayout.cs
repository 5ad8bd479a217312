using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IFormLayout : IForm
    {
        global::SuperMap.Desktop.DesktopMapLayoutControl MapLayoutControl { get; set; }
    }
}
