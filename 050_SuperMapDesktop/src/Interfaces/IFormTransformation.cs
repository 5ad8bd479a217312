using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IFormTransformation
    {
        global::SuperMap.Desktop.DesktopMapControl TargetMapControl { get; set; }
        global::SuperMap.Desktop.DesktopMapControl ReferenceMapControl { get; set; }
    }
}
