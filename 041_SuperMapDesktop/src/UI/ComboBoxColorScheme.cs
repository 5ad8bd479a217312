using System;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 列出色带管理器中各色带的组合框，项的顺序与色带管理器中的顺序相同。
    /// </summary>
    internal class ComboBoxColorScheme : ComboBox
    {
        public ComboBoxColorScheme()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DisplayMember = "Name";
        }

        /// <summary>
        /// 重新加载色带管理器中的色带
        /// </summary>
        public void InitializeColorScheme()
        {
            this.BeginUpdate();
            this.Items.Clear();
            foreach (ColorScheme colorScheme in ColorSchemeManager.Manager.ColorSchemeList)
            {
                this.Items.Add(colorScheme);
            }
            this.EndUpdate();
        }

        /// <summary>
        /// 当前选中的色带
        /// </summary>
        public ColorScheme SelectedColorScheme
        {
            get
            {
                return this.SelectedItem as ColorScheme;
            }
            set
            {
                this.SelectedItem = value;
            }
        }
    }
}
