using SuperMap.Data;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 标注风格：文本下居中
    /// 通过用户选择的样式和文本信息来设置文本下居中的文本风格
    /// </summary>
    class _CtrlActionTextStyleBottomCenter : _CtrlActionTextAlignment
    {
        /// <summary>
        /// 带参构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionTextStyleBottomCenter(SuperMap.Desktop.IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Only the alignment is set here; the base class applies it to the labels.
            this.TextAlignment = TextAlignment.BottomCenter;
        }
    }
}
