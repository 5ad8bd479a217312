// Stand-in for Janus.Windows.Common.SuperTipComponent: shows the tips set on controls, built on a
// Windows Forms ToolTip, raising ToolTipPopUp first so that a handler can cancel a tip.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Common
{
    public class SuperTipComponent
    {
        private readonly ToolTip m_toolTip = new ToolTip();
        private readonly Dictionary<Control, SuperTipSettings> m_tips = new Dictionary<Control, SuperTipSettings>();

        public SuperTipComponent()
        {
            m_toolTip.Popup += ToolTip_Popup;
        }

        public event ToolTipPopUpEventHandler ToolTipPopUp;

        public int AutoPopDelay
        {
            get { return m_toolTip.AutoPopDelay; }
            set { m_toolTip.AutoPopDelay = value; }
        }

        public ImageList ImageList { get; set; }

        public Font Font { get; set; }

        public void SetSuperTip(Control control, SuperTipSettings settings)
        {
            if (control == null)
            {
                return;
            }
            if (settings == null)
            {
                m_tips.Remove(control);
                m_toolTip.SetToolTip(control, null);
                return;
            }
            m_tips[control] = settings;
            string text = string.IsNullOrEmpty(settings.HeaderText) ? settings.Text : settings.HeaderText + "\n" + settings.Text;
            m_toolTip.SetToolTip(control, text);
        }

        private void ToolTip_Popup(object sender, PopupEventArgs e)
        {
            SuperTipSettings settings;
            if (ToolTipPopUp == null || e.AssociatedControl == null || !m_tips.TryGetValue(e.AssociatedControl, out settings))
            {
                return;
            }
            ToolTipPopUpEventArgs args = new ToolTipPopUpEventArgs(settings);
            ToolTipPopUp(this, args);
            e.Cancel = args.Cancel;
        }
    }
}
