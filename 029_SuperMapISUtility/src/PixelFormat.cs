using System;
using System.Runtime.Serialization.Formatters.Soap;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 数据集栅格整数型像素格式枚举值类型
	/// </summary>
	/// <T:AddIn>6.0</T:AddIn>
	public enum PixelFormat
	{
		/// <summary>
		/// 单色,二值或黑白像素值
		/// </summary>
		Mono = 1,
		/// <summary>
		/// 4位像素值，用一个字节表示两个像素
		/// </summary>
		FBit = 4,
		/// <summary>
		/// 8位像素值，用一个字节表示一个像素，单波段
		/// </summary>
		Byte = 8,
		/// <summary>
		/// 16位像素值，用两个字节表示一个像素，单波段
		/// </summary>
		TByte = 16,
		/// <summary>
		/// RGB颜色像素值，用24位表示一个像素，多波段
		/// </summary>
		RGB = 24,
		/// <summary>
        /// RGBA(加透明度)颜色像素值，用32位表示一个像素，多波段
		/// </summary>
		RGBA = 32,
		/// <summary>
        /// 64位像素值无符号型，用64位表示一个像素，单波段
		/// </summary>
		LongLong = 64,
		/// <summary>
		/// 32位像素值无符号整型，用32位表示一个像素，单波段
		/// </summary>
		Long = 320,
		/// <summary>
        /// 32位像素值单精度浮点型，用32位表示一个像素，单波段
		/// </summary>
		Float = 3200,
		/// <summary>
		/// 64位像素值精度浮点型，用一64位表示一个像素，多波段
		/// </summary>
		Double = 6400,
	}
}
