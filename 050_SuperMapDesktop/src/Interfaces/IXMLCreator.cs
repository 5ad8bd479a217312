using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IXMLCreator
    {
        global::SuperMap.Desktop.RibbonCommandDefaultValueCreator DefaultValueCreator { get; set; }
        global::SuperMap.Desktop.XMLCommandBase CreateElement(global::SuperMap.Desktop.XMLCommandType p0);
    }
}
