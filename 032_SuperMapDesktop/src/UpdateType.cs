/*
 * Declares an internal two-member enum in which FromDataset maps to 0 and FromFile to 1.
 */
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal enum UpdateType
    {
        FromDataset = 0,
        FromFile = 1,
    }
}
