namespace SuperMap.IS.WebControls.Utility
{
	/// <summary>
	/// CustomMark
	/// </summary>
	public class CustomMark
    {
        /// <summary>
        /// CustomMark 默认构造函数
        /// </summary>
        public CustomMark()
        {
        }
        /// <summary>
        /// 标识
        /// </summary>
        public string ID;
        /// <summary>
        /// 大地坐标X
        /// </summary>
        public double X;
        /// <summary>
        /// 大地坐标Y
        /// </summary>
        public double Y;
        /// <summary>
        /// 宽
        /// </summary>
        public int Width;
        /// <summary>
        /// 高
        /// </summary>
        public int Height;
        /// <summary>
        /// 内容
        /// </summary>
        public string InnerHtml;
        /// <summary>
        /// 内容样式
        /// </summary>
        public string CSSID;

        /// <summary>
        /// 对齐方式
        /// </summary>
        public CustomMarkAlignStyle AlignStyle;
    }
}
