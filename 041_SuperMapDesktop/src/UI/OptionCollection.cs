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
    }
}
