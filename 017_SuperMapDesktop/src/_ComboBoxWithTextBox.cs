using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 可输入的组合框：a combo box whose typed text is handed on through TextValidated when the
    /// user presses Enter or leaves the box, while picking an item raises SelectedIndexChanged.
    /// </summary>
    internal class _ComboBoxWithTextBox : ComboBox
    {
        public event EventHandler TextValidated;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter)
            {
                OnTextValidated();
            }
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            OnTextValidated();
        }

        private void OnTextValidated()
        {
            if (TextValidated != null)
            {
                TextValidated(this, EventArgs.Empty);
            }
        }
    }
}
