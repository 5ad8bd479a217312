// Stand-in for Janus.Windows.Ribbon.CheckBoxCommand: a check box of a ribbon, kept in its private field "a", where part 041's _CheckBox puts its own check box.
using System.Windows.Forms;
using Janus.Windows.EditControls;

namespace Janus.Windows.Ribbon
{

    public class CheckBoxCommand : ContainerControlCommand
    {
        private UICheckBox a;

        public CheckBoxCommand()
        {
            a = new UICheckBox();
        }

        public override Control Control
        {
            get { return a; }
            set { a = value as UICheckBox; }
        }

        public UICheckBox CheckBox
        {
            get { return Control as UICheckBox; }
        }
    }
}
