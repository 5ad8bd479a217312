using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IMdiChildTab
    {
        global::System.Windows.Forms.Form Form { get; }
        void MoveTo(global::SuperMap.Desktop.IMdiTabGroup group);
        global::SuperMap.Desktop.IMdiTabGroup Group { get; }
    }
}
