using System.Windows.Forms;

using SuperMap.UI;

namespace SuperMap.Desktop
{
}
