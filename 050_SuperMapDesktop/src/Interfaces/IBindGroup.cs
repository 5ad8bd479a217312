using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IBindGroup
    {
        void Clear();
        bool Contains(global::SuperMap.Desktop.IForm form);
    }
}
