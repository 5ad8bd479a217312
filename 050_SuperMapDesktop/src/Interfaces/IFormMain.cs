using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IFormMain
    {
        IFormManager FormManager { get; set; }
        IDockBarManager DockBarManager { get; set; }
    }
}
