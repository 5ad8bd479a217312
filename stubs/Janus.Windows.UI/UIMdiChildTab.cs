// Stand-in for Janus.Windows.UI.Dock.UIMdiChildTab: the tab of one MDI child form in a tab group of the tabbed MDI area.
using System.Windows.Forms;

namespace Janus.Windows.UI.Dock
{

    public class UIMdiChildTab
    {
        internal UIMdiChildTab(Form form)
        {
            Form = form;
        }

        public Form Form { get; private set; }

        public UIMdiTabGroup Group { get; internal set; }

        public string Text
        {
            get { return Form.Text; }
            set { Form.Text = value; }
        }

        public string ToolTipText { get; set; }

        public void MoveTo(UIMdiTabGroup group)
        {
            if (Group != null)
            {
                Group.RemoveTab(this);
            }
            group.AddTab(this);
        }
    }
}
