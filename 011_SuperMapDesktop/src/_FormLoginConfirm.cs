// Stand-in for the desktop's sign-in prompt of the online account service (SuperMap.Desktop.UI._FormLoginConfirm), which is
// not rebuilt here: no sign-in service stands behind it, so it signs no one in and answers as cancelled.
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    internal class _FormLoginConfirm
    {
        public DialogResult ShowDialog()
        {
            return DialogResult.Cancel;
        }
    }
}
