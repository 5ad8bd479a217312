// Stands in for the part of the AjaxPro library that the code calls beyond its own Internal.AjaxPro files:
// quoting text for a double-quoted script string.
using System.Globalization;
using System.Text;

namespace Internal.AjaxPro
{
    internal static class JavaScriptUtil
    {
        /// <summary>Escapes the text so that it can stand between double quotes in script; the quotes are not added.</summary>
        public static string QuoteString(string s)
        {
            if (s == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(s.Length + 8);
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    default:
                        // Control characters and the characters that would close a script block are written as \u escapes.
                        if (c < ' ' || c == '<' || c == '>' || c == '\u2028' || c == '\u2029')
                        {
                            sb.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
