/*
 * Holds one polygon's ID, coordinates, and stroke and fill style; the initializers supply defaults
 * for any style left unset.
 */
using SuperMap.IS.Utility;

namespace SuperMap.IS.WebControls.Utility
{
	public class CustomPolygon
    {
		//多边形唯一的标识
        public string ID;
		//组成多边形点的集合
        public MapCoord[] Points;
		//多边形边框的宽度
        public string StrokeWeight="1px";
		//多边形边框的颜色
        public string StrokeColor="blue";
		//多边形填充色着色的颜色
        public string FillColor="yellow";
		//多边形填充色着色的透明度
        public double FillOpacity=1;
    }
}
