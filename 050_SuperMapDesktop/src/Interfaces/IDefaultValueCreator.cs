using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IDefaultValueCreator
    {
        global::SuperMap.Desktop.PluginInfo GetDefaultPluginInfo();
        string GetDefaultLabel(string p0);
        string GetDefaultKey(string p0);
        int GetDefaultIndex();
    }
}
