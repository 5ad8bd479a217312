// Stand-in for Janus.Windows.Ribbon.DropDownCommand: a button of a ribbon that drops down the commands it holds.
namespace Janus.Windows.Ribbon
{
    public class DropDownCommand : ButtonCommand
    {
        public event CommandCancelEventHandler DropDownOpening;

        public event CommandEventHandler DropDownClosed;

        public DropDownButtonStyle DropDownStyle { get; set; }

        public int MaxDropDownItems { get; set; }

        /// <summary>
        /// Raises DropDownOpening; false when a handler cancels.
        /// </summary>
        internal bool OnDropDownOpening()
        {
            CommandCancelEventArgs e = new CommandCancelEventArgs(this);
            if (DropDownOpening != null)
            {
                DropDownOpening(this, e);
            }
            return !e.Cancel;
        }

        internal void OnDropDownClosed()
        {
            if (DropDownClosed != null)
            {
                DropDownClosed(this, new CommandEventArgs(this));
            }
        }
    }
}
