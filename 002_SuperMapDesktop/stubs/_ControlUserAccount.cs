// Stands in for the desktop's user-account panel (the sign-in service's view of the signed-in user), which
// no part holds and which is not rebuilt: it shows the name of the user that UserConfig holds.
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _ControlUserAccount : Label
    {
        private static readonly List<_ControlUserAccount> s_panels = new List<_ControlUserAccount>();

        public _ControlUserAccount()
        {
            s_panels.Add(this);
            RefreshUserInfo();
        }

        /// <summary>
        /// Shows the user that UserConfig holds now on every account panel.
        /// </summary>
        internal static void RefreshUserInfo()
        {
            foreach (_ControlUserAccount panel in s_panels)
            {
                panel.Text = UserConfig.User == null ? string.Empty : UserConfig.User.Name;
            }
        }
    }
}
