// Stand-in for Janus.Windows.Ribbon.RibbonGroup: one group of commands of a ribbon tab.
using System;

namespace Janus.Windows.Ribbon
{

    public class RibbonGroup : CommandBase
    {
        public event EventHandler DialogButtonClick;

        public bool CenterItems { get; set; }

        public bool DialogButtonVisible { get; set; }

        internal RibbonTab Tab
        {
            get { return Owner as RibbonTab; }
            set { Owner = value; }
        }

        internal void OnDialogButtonClick()
        {
            if (DialogButtonClick != null)
            {
                DialogButtonClick(this, EventArgs.Empty);
            }
        }
    }
}
