namespace SuperMap.IS.Utility
{
    using System.Text;

    /// <summary>
    /// 专题图与 XML 之间相互转换的接口。
    /// </summary>
    internal interface ITheme
    {
        /// <summary>
        /// Returns whether the XML was accepted rather than throwing.
        /// </summary>
        bool FromXml(string xml);

        string ToXml();

        string ToXml(Encoding encoding);
    }
}
