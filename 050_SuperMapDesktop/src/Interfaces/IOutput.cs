using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IOutput
    {
        void Output(string p0, object p1);
        void Output(global::System.Exception p0, object p1, global::SuperMap.Desktop.FunctionID p2);
        void Output(string p0);
    }
}
