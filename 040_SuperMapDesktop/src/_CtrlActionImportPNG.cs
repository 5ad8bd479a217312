using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
	/// <summary>
    /// 导入png栅格格式。
    /// </summary>
    internal class _CtrlActionImportPNG : _CtrlActionImport
    {
        public _CtrlActionImportPNG()
            : base()
        {
            // Fixes the file type to PNG, so the shared import logic reads a PNG raster.
            this.m_fileType = FileType.PNG;
        }
	
        /// <summary>
        /// 构造 _CtrlActionImportPNG 类的新实例。
        /// </summary>
        /// <param name="caller">调用该 Action 的对象</param>
        /// <param name="formClass">与该 Action 相关联的窗体</param>
        public _CtrlActionImportPNG(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Same file type as the parameterless constructor.
            this.m_fileType = FileType.PNG;
        }
    }
}
