using System.Windows.Forms;
using SuperMap;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
}
