/*
 * A map selection command that overrides only the Action property to return SelectSubCircle;
 * everything else comes from the base class.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionMapSelectSubCircle : _CtrlActionMapSelectSubBase
    {
        internal override SuperMap.UI.Action Action
        {
            get
            {
                return SuperMap.UI.Action.SelectSubCircle;
            }
        }

        public _CtrlActionMapSelectSubCircle()
            : base()
        {

        }
    }
}
