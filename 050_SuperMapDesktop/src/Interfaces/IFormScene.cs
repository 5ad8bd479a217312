using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IFormScene : IForm
    {
        global::SuperMap.UI.SceneControl SceneControl { get; set; }
    }
}
