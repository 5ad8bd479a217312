// Stand-in for Janus.Windows.Ribbon.TextBoxCommand: a text box of a ribbon.
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{

    public class TextBoxCommand : ContainerControlCommand
    {
        public TextBoxCommand()
        {
            Control = new TextBox();
        }

        public TextBox TextBox
        {
            get { return Control as TextBox; }
        }
    }
}
