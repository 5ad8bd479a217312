using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The grid column of an item's time in the spatio-temporal object control: its cells hold DateTime values,
    /// edited as text. ShowUpDown is kept as the designer sets it.
    /// </summary>
    internal class DataGridViewTimeColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewTimeColumn()
        {
            ValueType = typeof(DateTime);
        }

        public bool ShowUpDown { get; set; }
    }
}
