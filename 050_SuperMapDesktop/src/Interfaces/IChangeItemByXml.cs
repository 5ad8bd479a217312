using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal interface IChangeItemByXml
    {
        XMLCommandBase XMLElements { get; }
        void Remove();
        void RefreshProperties();
    }
}
