using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IMdiTabGroup
    {
        int GroupIndex { get; }
        IMdiChildTab SelectedTab { get; }
        int TabCount { get; }
    }
}
