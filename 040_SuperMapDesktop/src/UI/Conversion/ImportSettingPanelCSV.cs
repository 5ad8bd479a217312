using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using ConversionResource = SuperMap.Desktop.Properties.ConversionResources;
using SuperMap.UI;
using SuperMap.Desktop.Core;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// 导入表格数据的设置面板
    /// </summary>
    public partial class ImportSettingPanelCSV : ImportSettingPanelVectorBase
    {
    }
}
