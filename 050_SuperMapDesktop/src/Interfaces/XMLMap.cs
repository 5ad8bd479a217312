using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class XMLMap : XMLBase
    {
        public object Edit { get; set; }
        public object Operation { get; set; }
        public object Display { get; set; }
        public XMLMap(global::System.Xml.XmlElement p0) { }
    }
}
