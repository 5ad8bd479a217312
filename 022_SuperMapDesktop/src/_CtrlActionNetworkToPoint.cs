namespace SuperMap.Desktop
{
    /// <summary>
    /// 网络数据集转点操作菜单项类
    /// </summary>
    internal class _CtrlActionNetworkToPoint : _CtrlActionDataConversion
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionNetworkToPoint(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 打开的转换类型
        /// </summary>
        public override DataConversionType ConversionType
        {
            // This is always network-to-point, so this menu item only ever opens that conversion.
            get
            {
                return DataConversionType.DCT_NETWORK_POINT;
            }
        }
    }
}
