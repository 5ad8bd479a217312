using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IMdiTabGroupManager
    {
        global::SuperMap.Desktop.IMdiChildTab FindMdiTab(global::System.Windows.Forms.Form childForm);
        void NewMdiTabGroup();
        int Count { get; }
        IMdiTabGroup this[int index] { get; }
    }
}
