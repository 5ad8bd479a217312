namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 指定矢量模式图像数据操作的旋转类型。
    /// </summary>
    public enum ObjRotateOption
    {
        /// <summary>
        /// 不旋转。
        /// </summary>
        NoRotate = 0x0,
        /// <summary>
        /// YZ 抬头。
        /// </summary>
        RotateYZ = 0x1,
        /// <summary>
        /// ZY 抬头。
        /// </summary>
        RotateZY = 0x2
    }
	
	/// <summary>
    /// TIFF 压缩方式。
    /// </summary>
    public enum TIFFCompression
    {
        /// <summary>
        /// 不使用压缩。
        /// </summary>
        COMPRESSION_NONE = 1,
        /// <summary>
        /// 使用Zip(Deflate)压缩。
        /// </summary>
        COMPRESSION_DEFLATE = 2,
        /// <summary>
        /// 使用JPEG压缩。
        /// </summary>
        COMPRESSION_JPEG = 3,
        /// <summary>
        /// 使用LZW压缩。
        /// </summary>
        COMPRESSION_LZW = 4
    }
	
	/// <summary>
    /// GJB 图层类型。
    /// </summary>
    public enum GJBLayerType
    {
        /// <summary>
        ///级别A。
        /// </summary>
        GJB_A = 1,
        /// <summary>
        /// 级别B。
        /// </summary>    
        GJB_B = 2,
        /// <summary>
        /// 级别C。
        /// </summary>   
        GJB_C = 3,
        /// <summary>
        /// 级别D。
        /// </summary>    
        GJB_D = 4,
        /// <summary>
        /// 级别E。
        /// </summary>    
        GJB_E = 5,
        /// <summary>
        /// 级别F。
        /// </summary>
        GJB_F = 6,
        /// <summary>
        /// 级别G。
        /// </summary>    
        GJB_G = 7,
        /// <summary>
        /// 级别H。
        /// </summary>    
        GJB_H = 8,
        /// <summary>
        /// 级别I。
        /// </summary>    
        GJB_I = 9,
        /// <summary>
        /// 级别J。
        /// </summary>    
        GJB_J = 10,
        /// <summary>
        /// 级别K。
        /// </summary>    
        GJB_K = 11,
        /// <summary>
        /// 级别L。
        /// </summary>    
        GJB_L = 12,
        /// <summary>
        /// 级别M。
        /// </summary>    
        GJB_M = 13,
        /// <summary>
        /// 级别N。
        /// </summary>    
        GJB_N = 14,
        /// <summary>
        /// 级别O。
        /// </summary>    
        GJB_O = 15,
        /// <summary>
        /// 级别P。
        /// </summary>    
        GJB_P = 16,
        /// <summary>
        /// 级别Q。
        /// </summary>    
        GJB_Q = 17,
        /// <summary>
        /// 级别R。
        /// </summary>    
        GJB_R = 18,
        /// <summary>
        /// 级别S。
        /// </summary>    
        GJB_S = 19,
    }
	
	/// <summary>
    /// VCT 格式的版本。
    /// </summary>
    /// <remarks>VCT 及 QDVCT 文件导入时，不识别文件的版本，因此不需要设置。
    /// </remarks>
    public enum VCTVersion
    {
        /// <summary>
        /// CNSDTF 数据交换格式1.0版。
        /// </summary>
        CNSDTF_VCT = 1,
        /// <summary>
        /// 全国土地管理信息系统数据交换格式。
        /// </summary>
        LANDUSE_VCT = 3,
        /// <summary>
        /// 全国土地管理信息系统数据交换格式3.0。
        /// </summary>
        LANDUSE_VCT30 = 6,
    }
}
