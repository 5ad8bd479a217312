/*
 * Inherits the layout element property action unchanged and adds only a parameterless constructor.
 */
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionMapNorthArrowProperty : _CtrlActionMapLayoutElementProperty
    {
        public _CtrlActionMapNorthArrowProperty()
        {
        }
    }

}
