using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal interface IControlProcess
    {
        bool Enable { get; set; }
        bool IsReady { get; }
        void Run();
        global::SuperMap.Desktop.IProcess Process { get; set; }
        void TransferParas(global::SuperMap.Desktop.IProcess preProcess);
        void UpdateSourceData();
    }
}
