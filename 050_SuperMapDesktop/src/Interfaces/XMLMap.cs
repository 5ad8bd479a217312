using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class XMLMap : XMLBase
    {
        public XMLMapEdit Edit { get; set; }
        public XMLMapOperation Operation { get; set; }
        public XMLMapDisplay Display { get; set; }
        public XMLMap(global::System.Xml.XmlElement p0) { }
    }
}
