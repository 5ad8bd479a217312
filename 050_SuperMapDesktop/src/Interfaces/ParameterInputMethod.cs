using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The next input a geometry drawing expects: its kind, its dimension, and the point and angle it is measured from.
    /// </summary>
    public class ParameterInputMethod
    {
        public ParameterInputMethod()
        {
        }

        public ParameterInputMethod(DrawingParameterType parameterType)
        {
            this.ParameterType = parameterType;
        }

        public DrawingParameterType ParameterType { get; set; }
        public DrawingParameterDimension ParameterDimension { get; set; }
        public global::SuperMap.Data.Point2D BasePoint2D { get; set; }
        // Outside 0 to 360 (as when no drawing sets one) the input has no angle to keep to, and a click is taken where it falls.
        public double BaseAngle { get; set; } = -1;
        public string Tips { get; set; }

        public global::SuperMap.Desktop.ParameterInputMethod Clone()
        {
            return (ParameterInputMethod)this.MemberwiseClone();
        }
    }
}
