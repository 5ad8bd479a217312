/*
 * Declares an action that inherits everything from _CtrlActionMapLayoutElementProperty unchanged.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMapLegendProperty : _CtrlActionMapLayoutElementProperty
    {
        public _CtrlActionMapLegendProperty()
        {
        }
    }
}
