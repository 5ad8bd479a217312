namespace SuperMap.Desktop
{
    /// <summary>
    /// 字段到文本类型的CtrlAction类
    /// </summary>
    internal class _CtrlActionFiledToText : _CtrlActionDataConversion
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionFiledToText(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 获取数据转换类型属性
        /// </summary>
        /// <returns></returns>
        public override DataConversionType ConversionType
        {
            // Fixed per subclass; the base conversion action uses this value to pick the
            // field-to-text conversion.
            get { return DataConversionType.DCT_FIELD_TEXT; }
        }
    }
}
