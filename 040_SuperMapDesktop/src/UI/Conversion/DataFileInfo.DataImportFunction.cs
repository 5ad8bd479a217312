using SuperMap.Desktop.UI;

using SuperMap.Data.Conversion;



namespace SuperMap.Desktop.UI.Conversion

{
    /// <summary>

    /// 导入指定数据文件的函数

    /// </summary>

    public delegate ImportResult DataImportFunction(DataFileInfo dataFileInfo);

}
