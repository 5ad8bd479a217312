/*
 * Declares an internal two-member enum, with Line as 0 and Region as 1.
 */
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal enum OriginConvertDataType
    {
        Line = 0,
        Region = 1,
    }
}
