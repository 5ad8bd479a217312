using System.CodeDom;

using SuperMap.Desktop.Commands;
using SuperMap.Desktop.Event;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
}
