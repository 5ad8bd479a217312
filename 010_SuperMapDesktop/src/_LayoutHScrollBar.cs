/*
 * Horizontal scrollbar that carries a FormLayout reference, set and read through the internal
 * FormLayout property; nothing in the class itself reads the reference.
 */
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 水平滚动条控件
    /// </summary>
    internal class _LayoutHScrollBar : HScrollBar
    {

        private FormLayout m_formLayout;

        private void ChangeThemeStyle()
        {
        }

        internal FormLayout FormLayout
        {
            get
            {
                return this.m_formLayout;
            }
            set
            {
                this.m_formLayout = value;
            }
        }

        #region 构造函数
        public _LayoutHScrollBar()
        {
        }
        #endregion

    }
}
