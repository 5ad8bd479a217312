using System.Windows.Forms;
using SuperMap.UI;
using ConversionResource = SuperMap.Desktop.Properties.ConversionResources;
using FileType = SuperMap.Data.Conversion.FileType;
using SuperMap.Desktop.Core;

namespace SuperMap.Desktop
{
    /// <summary>
    /// DWG 文件按矢量型数据导入按钮使用的类
    /// </summary>
    class _CtrlActionImportDWG : _CtrlActionImport
    {
        #region 构造函数
        public _CtrlActionImportDWG()
        {
            this.m_fileType = FileType.DWG;
        }

        public _CtrlActionImportDWG(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_fileType = FileType.DWG;
        }
        #endregion
    }

    /// <summary>
    /// 光栅数据 BMP 文件
    /// </summary>
    class _CtrlActionImportBMP : _CtrlActionImport
    {
        #region 构造函数
        public _CtrlActionImportBMP()
        {
            this.m_fileType = FileType.BMP;
        }

        public _CtrlActionImportBMP(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_fileType = FileType.BMP;
        }
        #endregion
    }
}
