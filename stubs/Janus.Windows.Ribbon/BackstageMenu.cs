// Stand-in for Janus.Windows.Ribbon.BackstageMenu: the start menu of a ribbon: its text and commands, dropped down from the ribbon's first button.
using System.Drawing;

namespace Janus.Windows.Ribbon
{

    public class BackstageMenu : RibbonTab
    {
        private readonly Ribbon m_ribbon;

        internal BackstageMenu(Ribbon ribbon)
        {
            m_ribbon = ribbon;
            Owner = ribbon;
            Commands = new CommandCollection(ribbon);
            Text = "File";
        }

        public CommandCollection Commands { get; private set; }

        public Color BackColor { get; set; }

        public void Hide()
        {
            m_ribbon.HideBackstageMenu();
        }
    }
}
