using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal partial class CommonToolkit
    {
        internal static partial class SymbolLibraryWrap
        {
            #region 成员变量，海图符号库文件路径
            /// <summary>
            /// Relative paths, so they resolve against the process working directory, not the
            /// executable's folder.
            /// </summary>
            static string m_chartMarkerFile = "./Resource/Chart/Presentation/S52/SymbolLib/Marker.sym";
            static string m_chartLineFile = "./Resource/Chart/Presentation/S52/SymbolLib/Line.lsl";
            static string m_chartFillFile = "./Resource/Chart/Presentation/S52/SymbolLib/Fill.bru";
            #endregion
        }
    }
}
