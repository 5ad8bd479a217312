// Stand-in for Janus.Windows.Ribbon.ControlBoxMenu: the menu of a ribbon's control box: its left, right and bottom commands.
namespace Janus.Windows.Ribbon
{
    public class ControlBoxMenu
    {
        internal ControlBoxMenu(Ribbon ribbon)
        {
            LeftCommands = new CommandCollection(ribbon);
            RightCommands = new CommandCollection(ribbon);
            BottomCommands = new CommandCollection(ribbon);
        }

        public CommandCollection LeftCommands { get; private set; }

        public CommandCollection RightCommands { get; private set; }

        public CommandCollection BottomCommands { get; private set; }

        public int RightPanelWidth { get; set; }
    }
}
