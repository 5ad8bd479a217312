using System.Windows.Forms;

using SuperMap.Data;

using SuperMap.Data.Conversion;

using SuperMap.Desktop.UI.Conversion;



namespace SuperMap.Desktop.UI.Conversion

{
    /// <summary>

    /// 文件添加类型

    /// </summary>

    /// <remarks>

    /// 该枚举值作为FilePath属性返回值。

    /// </remarks>

    public enum FileNameType

    {

        /// <summary>

        /// 单文件添加

        /// </summary>

        Name = 0,



        /// <summary>

        /// 文件夹添加

        /// </summary>

        Folder = 1,



        /// <summary>

        /// 通配符添加

        /// </summary>

        Wildcard = 2,

    }



    /// <summary>

    /// 导入状态

    /// </summary>

    internal enum ImportState

    {

        /// <summary>

        /// 未导入

        /// </summary>

        Unimporting = 0,



        /// <summary>

        /// 正在导入

        /// </summary>

        Importing = 1,



        /// <summary>

        /// 导入被取消

        /// </summary>

        Canceled = 2,



        /// <summary>

        /// 导入失败

        /// </summary>

        Failed = 3,



        /// <summary>

        /// 导入成功

        /// </summary>

        Success = 4,

    }



    /// <summary>

    /// 文件类型类别。

    /// </summary>

    public enum FileCategory

    {

        /// <summary>

        /// 未知类型

        /// </summary>

        Unknown = 0,



        /// <summary>

        /// 栅格数据类型

        /// </summary>

        Raster = 1,



        /// <summary>

        /// 矢量数据类型

        /// </summary>

        Vector = 2,



        /// <summary>

        /// 属性表类型

        /// </summary>

        Tabular = 3,



        /// <summary>

        /// 混合的类型

        /// </summary>

        Mix = 4

    }



    /// <summary>

    /// 文件路径选择对话框类型

    /// </summary>

    public enum CueType

    {

        /// <summary>

        /// 选择文件类型

        /// </summary>

        SelectFiles = 1,



        /// <summary>

        /// 添加文件类型

        /// </summary>

        AddFiles = 2,



        /// <summary>

        /// 选择或添加文件类型

        /// </summary>

        AddOrSelectFiles = 3

    }

}
