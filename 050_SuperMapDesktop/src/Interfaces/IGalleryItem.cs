using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IGalleryItem : IBaseItem
    {
        global::System.Windows.Forms.CheckState CheckState { get; set; }
        string CustomProperty { get; set; }
    }
}
