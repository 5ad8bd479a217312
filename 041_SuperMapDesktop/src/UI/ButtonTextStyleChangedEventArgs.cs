/*
 * Carries the text style before and after a change on a style button. Both values are fixed at
 * construction and then exposed read-only; the class does not derive from EventArgs.
 */
using System.Windows.Forms; 
using SuperMap.Data; 
 
namespace SuperMap.Desktop.UI 
{ 
    /// <summary> 
    /// 样式（线样式、符号、文本样式）风格按钮的 TextStyle 属性改变时的参数 
    /// </summary> 
    public class ButtonTextStyleChangedEventArgs 
    { 
        private TextStyle m_oldStyle; 
        private TextStyle m_newStyle; 
 
        /// <summary> 
        /// 改变前的旧样式。 
        /// </summary> 
        public TextStyle OldStyle 
        { 
            get 
            { 
                return m_oldStyle; 
            } 
        } 
 
        /// <summary> 
        /// 改变后的新样式。 
        /// </summary> 
        public TextStyle NewStyle 
        { 
            get 
            { 
                return m_newStyle; 
            } 
        } 
 
        /// <summary> 
        /// 初始化 ButtonTextStyleChangedEventArgs 类的新的实例。 
        /// </summary> 
        /// <param name="oldStyle">改变前的旧样式。</param> 
        /// <param name="newStyle">改变后的新样式。</param> 
        public ButtonTextStyleChangedEventArgs(TextStyle oldStyle, TextStyle newStyle) 
        { 
            // Both arguments are stored without any checks.
            this.m_oldStyle = oldStyle; 
            this.m_newStyle = newStyle; 
        } 
    } 
} 
