/*
 * Accumulates raw text for a JavaScript value. ToString and the implicit string conversion return
 * the raw text, while Value returns it passed through JavaScriptSerializer.Serialize.
 */
using System;

namespace Internal.AjaxPro
{
    class JavaScriptString : IJavaScriptObject
    {
        private string _value = string.Empty;

        public JavaScriptString()
        {
        }

        public string Value
        {
            get { return JavaScriptSerializer.Serialize(_value); }
        }

        internal void Append(string s)
        {
            _value += s;
        }

        internal void Append(char c)
        {
            _value += c;
        }

        public override string ToString()
        {
            return _value;
        }

        public static implicit operator String(JavaScriptString o)
        {
            return o.ToString();
        }

        /// <summary>
        /// The + operators change the left operand and return that same instance, so after b = a +
        /// "x", a also ends with "x".
        /// </summary>
        public static JavaScriptString operator +(JavaScriptString a, string s)
        {
            a.Append(s);
            return a;
        }

        public static JavaScriptString operator +(JavaScriptString a, char c)
        {
            a.Append(c);
            return a;
        }
    }
}
