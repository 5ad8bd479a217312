namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 栅格数据编码方式
    /// </summary>
    public enum EncodedType
    {
        /// <summary><para>不编码</para></summary>
        NONE = 0,
        /// <summary><para>Byte方式</para></summary>
        BYTE = 1,
        /// <summary><para>w方式</para></summary>
        WORD = 2,
        /// <summary><para>tb方式</para></summary>
        TBYTE = 3,
        /// <summary><para>u3方式</para></summary>
        DWORD = 4,
        /// <summary><para>f4方式</para></summary>
        FLOAT = 5,
        /// <summary><para>f8方式</para></summary>
        DOUBLE = 6,
        /// <summary><para>SPC编码(SuperMap Pixel Code)。该编码为SuperMap静态压缩编码方式，用于对每个数据块（SDB:64*64像素），逐个判断像素波段的最大值和最小值范围并作编码处理，据块的行列将不作重复像素进行编码处理,等效于差分编码</para></summary>
        SPC = 7,
        /// <summary><para>DCT编码为图片存储压缩编码</para></summary>
        DCT = 8,
        /// <summary><para>SGL编码（SuperMap Gray Level Segment Encoding）该编码为SuperMap游程编码方式，该编码方式主要处理文字图层栅格数据异常照片、图片栅格数据层和结构性很强的栅格数据集，使用方式和特点类似FAX编码方式。</para></summary>
        SGL = 9,
        /// <summary><para>LZW编码(Lempel-Ziv-Welch)为压缩文件格式(Lempel-Ziv-Welch (LZW) compression file format (*.LZW))，该编码参照于Unisys Corporation，采用LZW（Lempel-Ziv-Welch (LZW) compression scheme for raster images）图像编码机制，整个栅格文件或文件夹被编码为字符串</para></summary>
        LZW = 11,
        /// <summary><para>PNG编码为存储压缩编码格式（PNG(Y, Download the PNG (Portable Network Graphics) specification::PNG格式（只读）)），该方式常用于Gif图片存储格式</para></summary>
        PNG = 12,
    }
}
