/*
 * Adapts a SuperTipSettings object to IRibbonTip by passing header text, body text and image
 * straight through to it.
 */
using System.Drawing;
using Janus.Windows.Common;

namespace SuperMap.Desktop
{
    class _RibbonTip : IRibbonTip
    {
        private SuperTipSettings m_setting;

        /// <summary>
        /// Every property reads and writes this stored settings object directly, so none of them
        /// keeps a value of its own.
        /// </summary>
        public _RibbonTip(SuperTipSettings setting)
        {
            this.m_setting = setting;
        }

        #region IRibbonTip 成员

        /// <summary>
        /// 标题栏文字
        /// </summary>
        public string HeaderText
        {
            get
            {
                return this.m_setting.HeaderText;
            }

            set
            {
                this.m_setting.HeaderText = value;
            }
        }

        /// <summary>
        /// 详细信息内容文字
        /// </summary>
        public string Text
        {
            get
            {
                return this.m_setting.Text;
            }

            set
            {
                this.m_setting.Text = value;
            }
        }

        /// <summary>
        /// 详细信息内容图片
        /// </summary>
        public Image Image
        {
            get
            {
                return this.m_setting.Image;
            }

            set
            {
                // The cast changes nothing, as value is already typed Image.
                this.m_setting.Image = (Image)value;
            }
        }

        #endregion
    }
}
