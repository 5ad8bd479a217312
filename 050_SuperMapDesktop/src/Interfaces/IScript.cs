using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IScript
    {
        global::SuperMap.Desktop.ICtrlAction CompileCtrlActionCodeSnippet(global::SuperMap.Desktop.CodeType p0, string p1);
        global::SuperMap.Desktop.ICtrlAction CompileCtrlActionClass(global::SuperMap.Desktop.CodeType p0, string[] p1);
        void AddDefaultReferenceAssemblies();
        void CompileRunCodeSnippet(global::SuperMap.Desktop.CodeType p0, string p1);
    }
}
