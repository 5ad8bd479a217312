using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IFormTabular : IForm
    {
        global::SuperMap.Desktop.UI.ITabularControl TabularControl { get; }
    }
}
