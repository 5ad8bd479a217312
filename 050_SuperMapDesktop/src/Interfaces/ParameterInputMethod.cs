using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public class ParameterInputMethod
    {
        public object ParameterType { get; set; }
        public object ParameterDimension { get; set; }
        public global::SuperMap.Data.Point2D BasePoint2D { get; set; }
        public global::SuperMap.Desktop.ParameterInputMethod Clone() { return default; }
        public double BaseAngle { get; set; }
        public string Tips { get; set; }
    }
}
