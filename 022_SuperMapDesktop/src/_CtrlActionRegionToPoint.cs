namespace SuperMap.Desktop
{
    /// <summary>
    /// 面到点的CtrlAction类
    /// </summary>
    internal class _CtrlActionRegionToPoint : _CtrlActionDataConversion
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionRegionToPoint(IBaseItem caller, IForm formClass)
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
            // region-to-point conversion.
            get { return DataConversionType.DCT_REGION_POINT; }
        }
    }
}
