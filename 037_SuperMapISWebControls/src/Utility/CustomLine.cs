using SuperMap.IS.Utility;

namespace SuperMap.IS.WebControls.Utility
{
	/// <summary>
	/// CustomLine
	/// </summary>
	public class CustomLine
    {
        /// <summary>
        /// CustomLine 默认构造函数
        /// </summary>
        public CustomLine()
        {
        }
		//线条的标识
        public string ID;
		//组成线条的点的集合
        public MapCoord[] Points;
		//线条的宽
        public string StrokeWeight = "1px";
		//线条的颜色
        public string StrokeColor = "blue";
		//线条的透明度
        public double Opacity = 1;
    }
}
