using System;
using System.Collections.Generic;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 色带组合框：每个色带一项（项的 Data 为色带，顺序与色带管理器中的相同），最后一项为自定义色带。
    /// </summary>
    public class ComboBoxColorScheme : UIComboBox
    {
        private bool m_isTouchSelectIndexChanged = true;
        private bool m_isColorSchemeManagerChanged;

        public ComboBoxColorScheme()
        {
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ColorSchemeManager.ColorSchemeManagerChanged += new EventHandler(this.ColorSchemeManager_ColorSchemeManagerChanged);
        }

        /// <summary>
        /// 色带管理器中的全部色带
        /// </summary>
        public static List<ColorScheme> GetAllColorSchemes()
        {
            return ColorSchemeManager.Manager.ColorSchemeList;
        }

        /// <summary>
        /// 为 false 时，改变选中项不触发 SelectedIndexChanged
        /// </summary>
        public bool IsTouchSelectIndexChanged
        {
            get
            {
                return this.m_isTouchSelectIndexChanged;
            }
            set
            {
                this.m_isTouchSelectIndexChanged = value;
            }
        }

        /// <summary>
        /// 色带管理器在上次加载后是否改变过
        /// </summary>
        public bool IsColorSchemeManagerChanged
        {
            get
            {
                return this.m_isColorSchemeManagerChanged;
            }
            set
            {
                this.m_isColorSchemeManagerChanged = value;
            }
        }

        /// <summary>
        /// 重新加载色带管理器中的色带，再加上自定义项
        /// </summary>
        public void InitializeColorScheme()
        {
            this.BeginUpdate();
            this.Items.Clear();
            foreach (ColorScheme colorScheme in GetAllColorSchemes())
            {
                this.Items.Add(new ComboBoxItem(colorScheme, colorScheme.Name));
            }
            this.Items.Add(new ComboBoxItem(null, ControlsResources.String_Customize));
            this.EndUpdate();
            this.m_isColorSchemeManagerChanged = false;
        }

        /// <summary>
        /// 当前选中的色带；设置时选中 Data 为该色带的项
        /// </summary>
        public ColorScheme SelectedColorScheme
        {
            get
            {
                ComboBoxItem item = this.SelectedItem as ComboBoxItem;
                return item != null ? item.Data as ColorScheme : null;
            }
            set
            {
                foreach (object item in this.Items)
                {
                    ComboBoxItem comboBoxItem = item as ComboBoxItem;
                    if (comboBoxItem != null && comboBoxItem.Data == value)
                    {
                        this.SelectedItem = comboBoxItem;
                        break;
                    }
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.m_isTouchSelectIndexChanged)
            {
                base.OnSelectedIndexChanged(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            ColorSchemeManager.ColorSchemeManagerChanged -= new EventHandler(this.ColorSchemeManager_ColorSchemeManagerChanged);
            base.Dispose(disposing);
        }

        private void ColorSchemeManager_ColorSchemeManagerChanged(object sender, EventArgs e)
        {
            this.m_isColorSchemeManagerChanged = true;
        }
    }
}
