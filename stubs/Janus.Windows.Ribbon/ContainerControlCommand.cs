// Stand-in for Janus.Windows.Ribbon.ContainerControlCommand: a ribbon command that hosts a Windows Forms control.
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{

    public class ContainerControlCommand : ButtonCommand
    {
        private Control m_control;
        private int m_controlWidth = 100;

        public virtual Control Control
        {
            get { return m_control; }
            set { m_control = value; }
        }

        public int ControlWidth
        {
            get { return m_controlWidth; }
            set
            {
                m_controlWidth = value;
                if (Control != null)
                {
                    Control.Width = value;
                }
            }
        }
    }
}
