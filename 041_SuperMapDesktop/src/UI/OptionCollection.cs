using System;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 选项对话框中的选项页集合
    /// </summary>
    internal class OptionCollection
    {
        private OptionsForm m_optionsForm;

        public OptionCollection(OptionsForm optionsForm)
        {
            this.m_optionsForm = optionsForm;
        }

        /// <summary>
        /// 添加选项页：列在对话框左侧的选项列表中
        /// </summary>
        public void Add(OptionBase option)
        {
            this.m_optionsForm.ListBoxOptions.Items.Add(option);
        }
    }
}
