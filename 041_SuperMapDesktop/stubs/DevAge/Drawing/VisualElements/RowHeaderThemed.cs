// Stands in for DevAge.Drawing.VisualElements.RowHeaderThemed (DevAge library not available): the header background of a row.
using System;

namespace DevAge.Drawing.VisualElements
{
    [Serializable]
    internal class RowHeaderThemed : HeaderThemed, IRowHeader
    {
        public RowHeaderThemed()
        {
        }

        public RowHeaderThemed(RowHeaderThemed other)
            : base(other)
        {
        }

        public override object Clone()
        {
            return new RowHeaderThemed(this);
        }
    }
}
