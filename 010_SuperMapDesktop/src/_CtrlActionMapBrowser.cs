/*
 * Declares an action class that adds nothing to the CtrlAction base.
 */
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMapBrowser : CtrlAction
    {
        public _CtrlActionMapBrowser()
        {
        }
    }
}
