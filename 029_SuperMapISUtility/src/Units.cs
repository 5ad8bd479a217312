using System;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 获取或设置要素的单位枚举类型
	/// <para>
	/// 该枚举类型表示的单位适用范围有以下几种：
	///（1）GeoText对象其字体大小的单位，即通过TextStyle.Size属性指定
	///（2）要素对象的，即通过GeoLineObject.Spline属性值
	///（3）会跟随地图变化的对象，其尺寸大小的单位，比如：GeoSymbolMarker和GeoStyleMark的Size属性值
	///（4）有笔绘制对象的笔大小，比如GeoLine的LineWidth属性值，GeoStyle的LineWidth属性值。
	///另外，各种符号对象的笔大小也由该类型指定
	///（5）有符号填充的对象的填充符号的大小，即BackgroundStyle的Size属性
	///（6）具有颜色渐变的对象的两个端点的距离，即SurfaceStyle的LongAxis属性
	///（7）设置符号的步长和块大小
	///（8）设置渐变对象的渐变距离
	/// </para>
	/// </summary>
	[Serializable]
	public enum Units
	{
		/// <summary> 
		/// 度
		/// </summary>
		Degree = 0,
		/// <summary> 
		/// 默认
		/// </summary>
		Default = 1,
		/// <summary> 
		/// 米
		/// </summary>
		Meter = 10000,
		/// <summary> 
		///  千米
		/// </summary>
		Kilometer = 10000000,
		/// <summary> 
		/// 英里
		/// </summary>
		Mile = 16090000,
		/// <summary> 
		///  码
		/// </summary>
		Yard = 9144,
		/// <summary> 
		/// 毫米
		/// </summary>
		Millimeter = 10,
		/// <summary> 
		/// 厘米
		/// </summary>
		Centimeter = 100,
		/// <summary> 
		/// 英寸
		/// </summary>
		Inch = 254,
		/// <summary> 
		/// 分米
		/// </summary>
		Decimeter = 1000,
		/// <summary> 
		/// 英尺
		/// </summary>
		Foot = 3048
	}
}
