/*
 * Represents a map projection node built from XML; the constructor takes the element but keeps
 * nothing from it.
 */
using System.Xml;
using SuperMap.Data;

using CommonToolkit = SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图投影系统
    /// </summary>
    internal class XMLProjection : XMLBase
    {
        public XMLProjection(XmlElement xmlNode)
        {
        }
    }
}
