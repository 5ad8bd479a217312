using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Desktop.Commands;

namespace SuperMap.Desktop
{
}
