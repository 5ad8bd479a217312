/*
 * Button entry for a recently used file; it only forwards both constructors to XMLButton.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 文件菜单下，最近使用的文件
    /// </summary>
    internal class XMLRecentFile : XMLButton
    {
        public XMLRecentFile()
            : base()
        {

        }

        public XMLRecentFile(XMLCommandBase parent)
            : base(parent)
        {

        }
    }
}
