// Stand-in for Janus.Windows.EditControls.UIComboBox: a combo box holding UIComboBoxItem items, raising DroppingDown before its list drops and SelectedItemChanged after a pick.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.EditControls
{

    public class UIComboBox : ComboBox
    {
        private bool m_listDropped;

        public event CancelEventHandler DroppingDown;

        public event EventHandler Closed;

        public event EventHandler SelectedItemChanged;

        public ComboStyle ComboStyle
        {
            get { return DropDownStyle == ComboBoxStyle.DropDownList ? ComboStyle.DropDownList : ComboStyle.DropDown; }
            set { DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public new UIComboBoxItem SelectedItem
        {
            get { return base.SelectedItem as UIComboBoxItem; }
            set { base.SelectedItem = value; }
        }

        public VisualStyle VisualStyle { get; set; }

        public OfficeColorScheme OfficeColorScheme { get; set; }

        public Color OfficeCustomColor { get; set; }

        /// <summary>
        /// Drops the list down.
        /// </summary>
        protected virtual void DropListControl(bool setCapture)
        {
            m_listDropped = true;
        }

        /// <summary>
        /// Asks DroppingDown and DropListControl whether the list drops; closes it again when not.
        /// </summary>
        protected override void OnDropDown(EventArgs e)
        {
            CancelEventArgs args = new CancelEventArgs();
            if (DroppingDown != null)
            {
                DroppingDown(this, args);
            }
            m_listDropped = false;
            if (!args.Cancel)
            {
                DropListControl(true);
            }
            base.OnDropDown(e);
            if (!m_listDropped)
            {
                BeginInvoke(new MethodInvoker(() => DroppedDown = false));
            }
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            if (Closed != null)
            {
                Closed(this, e);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedItemChanged != null)
            {
                SelectedItemChanged(this, e);
            }
        }

        private UIComboBoxItemCollection m_items;

        /// <summary>
        /// The items of the box, read back as UIComboBoxItem.
        /// </summary>
        public new UIComboBoxItemCollection Items
        {
            get
            {
                if (m_items == null)
                {
                    m_items = new UIComboBoxItemCollection(base.Items);
                }
                return m_items;
            }
        }
    }
}
