/*
 * Reads and writes the default drawing style for plot symbols: size, line width, line and
 * surround-line colour and type, display mode, and whether defaults are used at all. Every method
 * first asks Module1 for the default-style handle, then passes it to the matching native getter or
 * setter. No state is held in this class, so each call sees whatever the native side currently
 * holds. Plain, grid and 3D variants of size and width go through separate native calls. Colours,
 * enums and booleans are converted between .NET and UGC forms on the way through.
 */
namespace SuperMap.Plot
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using SuperMap.Data;
    using SuperMap.UI;

    using UGC;


    /// <summary>
    /// 符号默认风格
    /// </summary>
    public class SymbolDefaultStyle
    {
        #region 二维默认风格操作方法
        /// <summary>
        /// 返回标绘符号的默认尺寸值
        /// </summary>
        public static double GetDefaultSymbolSizeD()
        {
            // The handle is fetched again on every call rather than cached, so these static
            // methods need no setup order and always work against the current default-style
            // instance.
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            return Module1.GetDefaultSymbolSize(pPlot);
        }
        /// <summary>
        /// 设置标绘符号的默认尺寸值
        /// </summary>
        /// <param name="size">符号的默认尺寸值</param>
        public static void SetDefaultSymbolSizeD(double size)
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            // The size is passed through unchecked, so a zero or negative value reaches the native
            // setter as it is.
            Module1.SetDefaultSymbolSize(pPlot, size);
        }

        /// <summary>
        /// 返回标绘符号的默认尺寸值
        /// </summary>
        /// <returns>符号的默认尺寸值</returns>
        public static double GetDefaultGridSymbolSizeD()
        {
            // Reads through GetDefaultGridSymbolSize, a different native call from the one behind
            // GetDefaultSymbolSizeD, so the two sizes are read independently.
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            return Module1.GetDefaultGridSymbolSize(pPlot);
        }
        /// <summary>
        /// 设置标绘符号的默认尺寸值        
        /// </summary>
        /// <param name="size">符号的默认尺寸值</param>
        public static void SetDefaultGridSymbolSizeD(double size)
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            Module1.SetDefaultGridSymbolSize(pPlot, size);
        }

        /// <summary>
        /// 返回标绘符号的默认线宽
        /// </summary>
        /// <returns>符号的默认线宽</returns>
        public static double GetDefaultLineWidth()
        {
            // The plain line width comes from GetDefaultLineWidth. GetDefaultGridLineWidth and
            // GetDefaultLineWidth3D read the grid and 3D widths through their own native calls.
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            return Module1.GetDefaultLineWidth(pPlot);
        }
        /// <summary>
        /// 设置标绘符号的默认线宽
        /// </summary>
        /// <param name="dWidth">符号的默认线宽</param>
        public static void SetDefaultLineWidth(double dWidth)
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            Module1.SetDefaultLineWidth(pPlot, dWidth);
        }

        /// <summary>
        /// 返回标绘符号的默认线宽
        /// </summary>
        /// <returns>符号的默认线宽</returns>
        public static double GetDefaultGridLineWidth()
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            return Module1.GetDefaultGridLineWidth(pPlot);
        }

        /// <summary>
        /// 设置标绘符号的默认线宽
        /// </summary>
        /// <param name="dWidth">符号的默认线宽</param>
        public static void SetDefaultGridLineWidth(double dWidth)
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            Module1.SetDefaultGridLineWidth(pPlot, dWidth);
        }

        /// <summary>
        /// 返回标绘符号的默认三维线宽
        /// </summary>
        /// <returns>符号默认三维线宽</returns>
        public static double GetDefaultLineWidth3D()
        {
            // The 3D line width has its own native getter and setter pair, alongside the plain and
            // grid widths.
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            return Module1.GetDefaultLineWidth3D(pPlot);
        }

        /// <summary>
        /// 设置标绘符号的默认三维线宽
        /// </summary>
        /// <param name="dWidth3D">符号默认三维线宽</param>
        public static void SetDefaultLineWidth3D(double dWidth3D)
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            Module1.SetDefaultLineWidth3D(pPlot, dWidth3D);
        }

        /// <summary>
        /// 返回线符号的默认线颜色
        /// </summary>
        /// <returns>线符号的默认线颜色</returns>
        public static Color GetDefaultLineColor()
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            // The native colour comes back as a UGColor and is converted with Convertor.ToColor,
            // so callers only ever see a System.Drawing.Color.
            UGColor ugcolor = Module1.GetDefaultLineColor(pPlot);
            return Convertor.ToColor(ugcolor);
        }

        /// <summary>
        /// 设置线符号的默认线颜色。
        /// </summary>
        /// <param name="color">线符号的默认线颜色</param>
        public static void SetDefaultLineColor(Color color)
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            // The colour is converted before the native call, so the native setter receives a
            // UGColor built from the .NET colour.
            UGColor ugcolor = Convertor.ToUGColor(color);
            Module1.SetDefaultLineColor(pPlot, ugcolor);
        }

        /// <summary>
        /// 返回标绘符号的默认线类型
        /// </summary>
        /// <returns>线符号的默认线类型</returns>
        public static SurroundLineType GetDefaultSurroundLineType()
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            UGGraphicObject.SurroundLineType type = Module1.GetDefaultSurroundLineType(pPlot);
            // The native enum is cast straight to the .NET SurroundLineType, which keeps its
            // underlying integer value. The mapping holds only while both enums number their
            // members the same way.
            return (SurroundLineType)type;
        }

        /// <summary>
        /// 设置标绘符号的默认外线类型
        /// </summary>
        /// <param name="type">线符号的默认线类型</param>
        public static void SetDefaultSurroundLineType(SurroundLineType type)
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();           
            // This is the reverse cast: the integer of the .NET value is passed to the native enum
            // unchanged.
            UGGraphicObject.SurroundLineType ugtype = (UGGraphicObject.SurroundLineType)type;
            Module1.SetDefaultSurroundLineType(pPlot, ugtype);
        }

        /// <summary>
        /// 返回标绘符号的默认外线宽度
        /// </summary>
        /// <returns>符号的默认外线宽度</returns>
        public static double GetDefaultSurroundLineWidth()
        {
            // The surround (outer) line width has plain, grid and 3D variants, each read and
            // written through its own native call, just as the line width does.
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            return Module1.GetDefaultSurroundLineWidth(pPlot);
        }


        /// <summary>
        /// 设置标绘符号的默认外线宽度
        /// </summary>
        /// <param name="dSurroundWidth">符号的默认外线宽度</param>
        public static void SetDefaultSurroundLineWidth(double dSurroundWidth)
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            Module1.SetDefaultSurroundLineWidth(pPlot, dSurroundWidth);
        }

        /// <summary>
        /// 返回标绘符号的默认外线宽度
        /// </summary>
        /// <returns>符号的默认外线宽度</returns>
        public static double GetDefaultGridSurroundLineWidth()
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            return Module1.GetDefaultGridSurroundLineWidth(pPlot);
        }


        /// <summary>
        /// 设置标绘符号的默认外线宽度
        /// </summary>
        /// <param name="dGridSurroundWidth">符号的默认外线宽度</param>
        public static void SetDefaultGridSurroundLineWidth(double dGridSurroundWidth)
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            Module1.SetDefaultGridSurroundLineWidth(pPlot, dGridSurroundWidth);
        }

        /// <summary>
        /// 返回标绘符号的默认三维外线宽度
        /// </summary>
        /// <returns>符号的默认三维外线宽度</returns>
        public static double GetDefaultSurroundLineWidth3D()
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            return Module1.GetDefaultSurroundLineWidth3D(pPlot);
        }

        /// <summary>
        /// 设置标绘符号的默认三维外线宽度
        /// </summary>
        /// <param name="dSurroundWidth3D">符号的默认三维外线宽度</param>
        public static void SetDefaultSurroundLineWidth3D(double dSurroundWidth3D)
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            Module1.SetDefaultSurroundLineWidth3D(pPlot, dSurroundWidth3D);
        }
        /// <summary>
        /// 返回线符号的默认外线颜色
        /// </summary>
        /// <returns>线符号的默认外线颜色</returns>
        public static Color GetDefaultSurroundLineColor()
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            // The surround colour goes through the same UGColor conversion as GetDefaultLineColor,
            // so both colours follow one conversion rule.
            UGColor ugcolor = Module1.GetDefaultSurroundLineColor(pPlot);
            return Convertor.ToColor(ugcolor);
        }
        /// <summary>
        /// 设置线符号的默认外线颜色。
        /// </summary>
        /// <param name="surroundColor">线符号的默认外线颜色</param>
        public static void SetDefaultSurroundLineColor(Color surroundColor)
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            UGColor ugcolor = Convertor.ToUGColor(surroundColor);
            Module1.SetDefaultSurroundLineColor(pPlot, ugcolor);
        }

        /// <summary>
        /// 返回标绘符号的默认显示模体类型
        /// </summary>
        /// <returns>符号的默认显示模体类型</returns>
        public static DotShowMode GetDefaultShowMode()
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            UGGraphicObject.DotMode mode = Module1.GetDefaultShowMode(pPlot);
            // DotMode becomes DotShowMode by an integer cast, which depends on matching member
            // values in the same way as the surround line type.
            return (DotShowMode)mode;
        }

        /// <summary>
        /// 设置标绘符号的默认显示模体类型
        /// </summary>
        /// <param name="mode">符号的默认显示模体类型</param>
        public static void SetDefaultShowMode(DotShowMode mode)
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();            
            // The value is cast back to the native DotMode before it is stored. A DotShowMode
            // integer with no native counterpart still passes through as that integer.
            UGGraphicObject.DotMode dotMode = (UGGraphicObject.DotMode)mode;
            Module1.SetDefaultShowMode(pPlot, dotMode);
        }

        /// <summary>
        /// 返回是否使用默认的风格
        /// </summary>
        /// <returns>符号是否是默认风格</returns>
        public static bool isUseDefaultStyle()
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            byte isUse = Module1.IsUseDefaultStyle(pPlot);
            // The native flag is a byte: 0 maps to false, and any other value, for example 1 or
            // 255, maps to true.
            return isUse == 0 ? false : true;
        }

        /// <summary>
        /// 设置是否使用默认的风格
        /// </summary>
        /// <param name="bIsUse">符号是否使用默认风格</param>
        public static void SetUseDefaultStyle(bool bIsUse)
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            // true is sent as 1 and false as 0, the same encoding the getter decodes.
            Module1.SetUseDefaultStyle(pPlot, (byte)(bIsUse ? 1 : 0));
        }

        /// <summary>
        /// 重置符号的默认风格
        /// </summary>
        public static void ResetDefaultStyle()
        {
            IntPtr pPlot = Module1.GetDefaultStyleInstance();
            // Restoring the defaults is left entirely to the native ResetDefaultStyle, so any
            // value read back afterwards is whatever that call set.
            Module1.ResetDefaultStyle(pPlot);
        }

        #endregion
    }
}
