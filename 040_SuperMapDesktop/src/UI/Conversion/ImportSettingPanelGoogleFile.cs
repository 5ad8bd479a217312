using System.Windows.Forms;
using SuperMap.Data.Conversion;
using ConversionResource = SuperMap.Desktop.Properties.ConversionResources;
using SuperMap.UI;
using SuperMap.Desktop.Core;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// 导入 Google 数据的设置面板，KML 和 KMZ 格式都可以使用这个面板，因为格式参数一样的。
    /// </summary>
    public partial class ImportSettingPanelGoogleFile : ImportSettingPanelVectorBase
    {
    }
}
