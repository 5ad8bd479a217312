using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System.Drawing.Drawing2D;


namespace SuperMap.Desktop
{
    internal partial class _FormTabularUpdataColumn : SuperMap.Desktop.UI.UIForm
    {

    }
}
