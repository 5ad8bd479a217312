using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface ICtrlAction
    {
        global::SuperMap.Desktop.IBaseItem Caller { get; set; }
        string HelpURL { get; set; }
        void Run();
        bool Enable();
        global::System.Windows.Forms.CheckState Check();
        global::SuperMap.Desktop.IForm FormClass { get; set; }
    }
}
