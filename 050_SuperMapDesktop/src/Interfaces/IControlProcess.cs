using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IControlProcess
    {
        bool Enable { get; set; }
        bool IsReady { get; set; }
        void Run();
    }
}
