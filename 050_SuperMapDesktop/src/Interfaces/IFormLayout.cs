using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IFormLayout : IForm
    {
        DesktopMapLayoutControl MapLayoutControl { get; }
        bool Save();
    }
}
