/*
 * Serializes a DataRowView as a client constructor call whose array holds the row's values in
 * table column order. Each value goes through JavaScriptSerializer.Serialize, so nested types use
 * their own converters.
 */
using System;
using System.Text;
using System.Data;

namespace Internal.AjaxPro
{
    class DataRowViewConverter : IJavaScriptConverter
    {
        private string clientType = "Ajax.Web.DataRow";

        public DataRowViewConverter()
        {
        }

        public override string Serialize(object o)
        {
            if (!(o is DataRowView))
            {
                // Any other object is refused with NotSupportedException.
                throw new NotSupportedException();
            }

            StringBuilder sb = new StringBuilder();
            DataRowView drv = (DataRowView)o;

            DataColumnCollection cols = drv.DataView.Table.Columns;
            int colsc = cols.Count;
            bool first = true;

            sb.Append("new ");
            sb.Append(clientType);
            sb.Append("([");

            for (int i = 0; i < colsc; i++)
            {
                // The first flag puts commas only between values. A table with no columns gives
                // "new Ajax.Web.DataRow([])".
                if (first)
                {
                    first = false;
                }
                else
                {
                    sb.Append(",");
                }

                sb.Append(JavaScriptSerializer.Serialize(drv[cols[i].ColumnName]));
            }

            sb.Append("])");

            return sb.ToString();
        }

        public override Type[] SerializableTypes
        {
            get { return new Type[] { typeof(DataRowView) }; }
        }


    }
}
