using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IFormMain
    {
        object FormManager { get; set; }
        object DockBarManager { get; set; }
    }
}
