using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IFormManager
    {
        int Count { get; }
        bool SaveAll(bool p0);
        bool CloseAll(bool p0);
        bool CloseAll();
        IForm this[int index] { get; }
        global::SuperMap.Desktop.IForm ActiveForm { get; set; }
        void BindForms(global::SuperMap.Desktop.IForm[] forms, bool autoLayoutWindows);
        void LayoutMdi(MdiLayout mdiLayout);
    }
}
