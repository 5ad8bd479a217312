using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The parameters entered so far for a geometry drawing, in the order they were entered.
    /// </summary>
    public class GeometryDrawingParameters : List<GeometryDrawingParameter>
    {
        /// <summary>
        /// The last parameter entered, or null when there is none.
        /// </summary>
        public GeometryDrawingParameter LastItem
        {
            get
            {
                return this.Count > 0 ? this[this.Count - 1] : null;
            }
        }
    }
}
