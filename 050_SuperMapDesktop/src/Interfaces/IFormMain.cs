using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IFormMain : IForm
    {
        IFormManager FormManager { get; }
        IDockBarManager DockBarManager { get; }
        global::SuperMap.Desktop.UI.ThemeStyle ThemeStyle { get; set; }
        global::SuperMap.Desktop.IRecentFileManager RecentFileManager { get; }
        MdiFormType MdiFormType { get; set; }
        global::SuperMap.Desktop.IMdiTabGroupManager MdiTabGroupManager { get; }
        global::SuperMap.Desktop.IStatusBarManager StatusBarManager { get; }
        global::SuperMap.Desktop.IContextMenuManager ContextMenuManager { get; }
        IRibbonManager RibbonManager { get; }
        event EventHandler Loaded;
    }
}
