using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IBackstageTabRecentFile : IBackstageTab, IBaseItem
    {
        void UpdateRecentFileBackstageTab();
    }
}
