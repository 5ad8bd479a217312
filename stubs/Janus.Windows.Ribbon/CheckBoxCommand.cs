// Stand-in for Janus.Windows.Ribbon.CheckBoxCommand: a check box of a ribbon.
using Janus.Windows.EditControls;

namespace Janus.Windows.Ribbon
{

    public class CheckBoxCommand : ContainerControlCommand
    {
        public CheckBoxCommand()
        {
            Control = new UICheckBox();
        }

        public UICheckBox CheckBox
        {
            get { return Control as UICheckBox; }
        }
    }
}
