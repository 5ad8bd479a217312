// Stand-in for Janus.Windows.Ribbon.CheckBoxCommand: a check box of a ribbon.
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{

    public class CheckBoxCommand : ContainerControlCommand
    {
        public CheckBoxCommand()
        {
            Control = new CheckBox();
        }

        public CheckBox CheckBox
        {
            get { return Control as CheckBox; }
        }
    }
}
