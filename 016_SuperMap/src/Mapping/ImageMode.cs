using UGC;
using SuperMap.Mapping;


namespace SuperMap.Mapping
{
	/// <summary>
	/// 图像指定文件类型
	/// </summary>
	public enum ImageType
	{
		/// <summary>
		/// BMP格式文件。
		/// </summary>
		BMP,
		/// <summary>
		/// JPG格式文件。
		/// </summary>
		JPG,
		/// <summary>
		/// WMF格式文件。
		/// </summary>
		WMF,
		/// <summary>
		/// EPS格式文件。
		/// </summary>
		EPS,
		/// <summary>
		/// PDF格式文件。
		/// </summary>
		PDF,
		/// <summary>
		/// EMF格式文件。
		/// </summary>
		EMF,
		/// <summary>
		/// TIFF格式文件。
		/// </summary>
		TIFF,
		/// <summary>
		/// PNG格式文件。
		/// </summary>
		PNG,
		/// <summary>
		/// GIF格式文件。
		/// </summary>
		GIF,
		/// <summary>
		/// WebP格式文件。
		/// </summary>
		WEBP
	}

	/// <summary>
	///  影像拉伸的类型
	/// </summary>
	public enum ImageStretchType
	{
		/// <summary>
		/// 无
		/// </summary>
		None,
		/// <summary>
		///  标准方差法  读取栅格像素的标准差，参考标准差数量进行拉伸。
		/// </summary>
		StandardDeviation,
		/// <summary>
		/// 最小值－最大值  确定栅格像素最大、最小值，并在显示范围内拉伸。
		/// </summary>
		MinimumMaximum,
		/// <summary>
		/// 直方图均衡化  分析栅格直方图特征，改变颜色表，实现直方图均衡化。
		/// </summary>
		HistogramEqualization,
		/// <summary>
		/// 直方图匹配  分析栅格直方图特征，根据直方图特征使产生及目标直方图接近。
		/// </summary>
		HistogramSpecification,
		/// <summary>
		/// 基于高斯曲线模型  遍历数据结果，统计每个存在数据数量；按照输入高斯拉伸参数对应返回数据对应灰度列表；可以通过直方图概率曲线比较图像效果。
		/// </summary>
		Gaussian,
		/// <summary>
		/// 线性拉伸  按照输入剪切百分比分辨截取非背景色象元上下限，旧后依线性对应规则拉伸到新的之间
		/// </summary>
		PercentClip
	}

	/// <summary>
	/// 影像显示方式
	/// </summary>
	public enum ImageDisplayMode
	{
		/// <summary>
		/// 合成显示
		/// </summary>
		Composite ,     

		/// <summary>
		/// 拉伸显示
		/// </summary>
		Stretched       
	}
}

internal partial class Module1
{
	#region Converts
	/// <summary>
	/// 将 Mapping 命名空间下的 <see cref="ImageType">SuperMap.Mapping.ImageType</see> 枚举转换至 OGDC 类型
	/// </summary>
	/// <param name="type">要转换的图像文件类型</param>
	/// <returns></returns>
	static internal int ConvertImageTypeToEmType(ImageType type)
	{
		// Each ImageType value is mapped by name to the engine's file-type code and returned as an
		// int, so callers never depend on the two enums sharing ordinal values.
		switch (type)
		{
			case ImageType.BMP:
				return (int)UGC.UGFileType.EmType.FileBmp;
			case ImageType.JPG:
				return (int)UGC.UGFileType.EmType.FileJpg;
			case ImageType.WMF:
				return (int)UGC.UGFileType.EmType.FileWmf;
			case ImageType.EPS:
				return (int)UGC.UGFileType.EmType.FileEps;
			case ImageType.PDF:
				return (int)UGC.UGFileType.EmType.FilePdf;
			case ImageType.EMF:
				return (int)UGC.UGFileType.EmType.FileEmf;
			case ImageType.TIFF:
				// The public name TIFF pairs with the engine's FileTif, so name-based matching
				// between the two enums would miss this pair.
				return (int)UGC.UGFileType.EmType.FileTif;
			case ImageType.PNG:
				return (int)UGC.UGFileType.EmType.FilePng;
			case ImageType.GIF:
				return (int)UGC.UGFileType.EmType.FileGif;
			case ImageType.WEBP:
				return (int)UGC.UGFileType.EmType.FileWebP;
			default:
				// An out-of-range cast value, such as (ImageType)99, lands here and is reported
				// with its raw integer rather than being passed to the engine.
				throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.DecorationType));
		}

	}

	/// <summary>
	/// 将 OGDC 类型转换至  Mapping 命名空间下的 <see cref="ImageType">SuperMap.Mapping.ImageType</see> 枚举
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	static internal ImageType ConvertEmTypeToImageType(int type)
	{
		// This reverse table must stay paired one-to-one with ConvertImageTypeToEmType; if a
		// format is added to one switch and not the other, the round trip throws on that format.
		switch (type)
		{
			case (int)UGC.UGFileType.EmType.FileBmp:
				return  ImageType.BMP;
			case (int)UGC.UGFileType.EmType.FileJpg:
				return  ImageType.JPG;
			case (int)UGC.UGFileType.EmType.FileWmf:
				return  ImageType.WMF;
			case (int)UGC.UGFileType.EmType.FileEps:
				return  ImageType.EPS;
			case (int)UGC.UGFileType.EmType.FilePdf:
				return  ImageType.PDF;
			case (int)UGC.UGFileType.EmType.FileEmf:
				return  ImageType.EMF;
			case (int)UGC.UGFileType.EmType.FileTif:
				return  ImageType.TIFF;
			case (int)UGC.UGFileType.EmType.FilePng:
				return  ImageType.PNG;
			case (int)UGC.UGFileType.EmType.FileGif:
				return  ImageType.GIF;
			case (int)UGC.UGFileType.EmType.FileWebP:
				return ImageType.WEBP;
			default:
				throw new System.ComponentModel.InvalidEnumArgumentException("type", type, typeof(SuperMap.Data.DecorationType));
		}
	}

	/// <summary>
	/// 将图片拉伸类型枚举转换成 oGDC 类型
	/// </summary>
	/// <param name="type">图片拉伸类型枚举 <see cref="ImageStretchType">SuperMap.Mapping.ImageStretchType</see></param>
	/// <returns></returns>
	static internal int ConvertStretchTypeToInt(ImageStretchType type)
	{
		// Stretch methods are mapped by name to the engine's stretch codes; adding an
		// ImageStretchType member needs a case here and in ConvertIntToStretchType.
		switch (type)
		{
			// None is a valid choice that maps to the engine's own no-stretch code, not to the
			// error branch.
			case ImageStretchType.None:
				return (int)UGC.UGRasterStretchOption.StretchType.StNone;

			case ImageStretchType.StandardDeviation:
				return (int)UGC.UGRasterStretchOption.StretchType.StStdDev;

			case ImageStretchType.MinimumMaximum:
				return (int)UGC.UGRasterStretchOption.StretchType.StMinMax;

			case ImageStretchType.HistogramEqualization:
				return (int)UGC.UGRasterStretchOption.StretchType.StHistEqual;

			case ImageStretchType.HistogramSpecification:
				return (int)UGC.UGRasterStretchOption.StretchType.StHistSpecify;

			case ImageStretchType.Gaussian:
				return (int)UGC.UGRasterStretchOption.StretchType.StGaussian;

			case ImageStretchType.PercentClip:
				return (int)UGC.UGRasterStretchOption.StretchType.StPercentClip;
			default:
				throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Data.DecorationType));
		}
	}

	/// <summary>
	/// 将 oGDC 类型转换成图片拉伸类型枚举
	/// </summary>
	/// <param name="type">图片拉伸类型枚举的 OGDC 整数</param>
	/// <returns></returns>
	static internal ImageStretchType ConvertIntToStretchType(int type)
	{
		// Engine codes with no matching public stretch method throw here instead of falling back
		// to None.
		switch (type)
		{
			case (int)UGC.UGRasterStretchOption.StretchType.StNone:
				return ImageStretchType.None;

			case (int)UGC.UGRasterStretchOption.StretchType.StStdDev:
				return ImageStretchType.StandardDeviation;

			case (int)UGC.UGRasterStretchOption.StretchType.StMinMax:
				return ImageStretchType.MinimumMaximum;

			case (int)UGC.UGRasterStretchOption.StretchType.StHistEqual:
				return ImageStretchType.HistogramEqualization;

			case (int)UGC.UGRasterStretchOption.StretchType.StHistSpecify:
				return ImageStretchType.HistogramSpecification;

			case (int)UGC.UGRasterStretchOption.StretchType.StGaussian:
				return ImageStretchType.Gaussian;

			case (int)UGC.UGRasterStretchOption.StretchType.StPercentClip:
				return ImageStretchType.PercentClip;

			default:
				throw new System.ComponentModel.InvalidEnumArgumentException("type", type, typeof(SuperMap.Data.DecorationType));
		}
	}

	/// <summary>
	/// 将影像显示方式枚举转换成 OGDC 类型
	/// </summary>
	/// <param name="mode"> <see cref="ImageDisplayMode">SuperMap.Mapping.ImageDisplayMode</see> 类型的影像显示方式枚举</param>
	/// <returns> OGDC 类型的影像显示方式类型</returns>
	static internal UGC.UGDisplayMode ConvertImageDisplayMode(ImageDisplayMode mode)
	{
		// Both display modes must be named explicitly; a cast integer outside Composite and
		// Stretched is rejected here even though the reverse conversion accepts anything.
		switch (mode)
		{
			case ImageDisplayMode.Composite:
				return UGC.UGDisplayMode.Composite;
			case ImageDisplayMode.Stretched:
				return UGC.UGDisplayMode.Stretched;
			default:
				throw new System.ComponentModel.InvalidEnumArgumentException("mode", (int)mode, typeof(SuperMap.Data.DecorationType));
		}
	}

	/// <summary>
	/// 将影像显示方式的 OGDC 类型转换成 <see cref="ImageDisplayMode">SuperMap.Mapping.ImageDisplayMode</see> 枚举
	/// </summary>
	/// <param name="mode"> OGDC 类型的影像显示方式</param>
	/// <returns><see cref="ImageDisplayMode">SuperMap.Mapping.ImageDisplayMode</see> 类型的影像显示方式枚举</returns>
	static internal ImageDisplayMode ConvertDisplayModeToImage(UGC.UGDisplayMode mode)
	{
		// Unlike the other reverse conversions, this one never throws: any engine mode other than
		// Stretched, including values outside the known set, comes back as Composite, so an
		// unknown engine code does not survive a round trip.
		return mode == UGC.UGDisplayMode.Stretched ? ImageDisplayMode.Stretched : ImageDisplayMode.Composite;
	}
	#endregion Converts
}
