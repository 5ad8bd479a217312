namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 栅格列头
    /// </summary>
    internal class ColorGridColumnHeader2 : ColorGridCell2
    {
        /// <summary>
        /// 默认列头高度
        /// </summary>
        public static int DefaultHeight = ColorGridCell2.DefaultCellHeight + 4;

        /// <summary>
        /// 构造函数
        /// </summary>
        internal ColorGridColumnHeader2()
        {

        }
    }
}
