using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal partial class CommonToolkit
    {
        /// <summary>
        /// 字符集相关
        /// </summary>
        internal static class CharsetWrap
        {
            /// <summary>
            /// key:字符集对象;value：字符集的名称（完整名称）
            /// </summary>
            private static Dictionary<Charset, string> m_dictionaryCharset;

            internal static Dictionary<Charset, string> DictionaryCharset
            {
                get { return m_dictionaryCharset; }
            }

            /// <summary>
            /// The static constructor fills the table once, before the first access to any member
            /// of CharsetWrap.
            /// </summary>
            static CharsetWrap()
            {
                Initialize();
            }

            /// <summary>
            /// 初始化字符集的集合
            /// </summary>
            private static void Initialize()
            {
                // If any resource lookup or Add throws, the entries already added stay and the
                // rest are skipped; the exception is only logged.
                try
                {
                    // Charset enum values are the keys, so each may appear once; adding a
                    // duplicate throws and ends the filling.
                    m_dictionaryCharset = new Dictionary<Charset, string>();
                    m_dictionaryCharset.Add(Charset.ANSI, Properties.CoreResources.String_Charset_ANSI);
                    m_dictionaryCharset.Add(Charset.Arabic, Properties.CoreResources.String_Charset_Arabic);
                    m_dictionaryCharset.Add(Charset.Baltic, Properties.CoreResources.String_Charset_Baltic);
                    m_dictionaryCharset.Add(Charset.ChineseBIG5, Properties.CoreResources.String_Charset_ChineseBIG5);
                    m_dictionaryCharset.Add(Charset.Cyrillic, Properties.CoreResources.String_Charset_Cyrillic);
                    m_dictionaryCharset.Add(Charset.Default, Properties.CoreResources.String_Charset_Default);
                    m_dictionaryCharset.Add(Charset.EastEurope, Properties.CoreResources.String_Charset_EastEurope);
                    m_dictionaryCharset.Add(Charset.GB18030, Properties.CoreResources.String_Charset_GB18030);
                    m_dictionaryCharset.Add(Charset.Greek, Properties.CoreResources.String_Charset_Greek);
                    m_dictionaryCharset.Add(Charset.Hangeul, Properties.CoreResources.String_Charset_Hangeul);
                    m_dictionaryCharset.Add(Charset.Hebrew, Properties.CoreResources.String_Charset_Hebrew);
                    m_dictionaryCharset.Add(Charset.ISO2022JP2, Properties.CoreResources.String_Charset_ISO2022JP2);
                    m_dictionaryCharset.Add(Charset.Johab, Properties.CoreResources.String_Charset_Johab);
                    m_dictionaryCharset.Add(Charset.Korean, Properties.CoreResources.String_Charset_Korean);
                    m_dictionaryCharset.Add(Charset.MAC, Properties.CoreResources.String_Charset_MAC);
                    m_dictionaryCharset.Add(Charset.OEM, Properties.CoreResources.String_Charset_OEM);
                    m_dictionaryCharset.Add(Charset.Russian, Properties.CoreResources.String_Charset_Russian);
                    m_dictionaryCharset.Add(Charset.ShiftJIS, Properties.CoreResources.String_Charset_ShiftJIS);
                    m_dictionaryCharset.Add(Charset.Symbol, Properties.CoreResources.String_Charset_Symbol);
                    m_dictionaryCharset.Add(Charset.Thai, Properties.CoreResources.String_Charset_Thai);
                    m_dictionaryCharset.Add(Charset.Turkish, Properties.CoreResources.String_Charset_Turkish);
                    m_dictionaryCharset.Add(Charset.Unicode, Properties.CoreResources.String_Charset_Unicode);
                    m_dictionaryCharset.Add(Charset.UTF7, Properties.CoreResources.String_Charset_UTF7);
                    m_dictionaryCharset.Add(Charset.UTF8, Properties.CoreResources.String_Charset_UTF8);
                    m_dictionaryCharset.Add(Charset.Vietnamese, Properties.CoreResources.String_Charset_Vietnamese);
                    m_dictionaryCharset.Add(Charset.Windows1252, Properties.CoreResources.String_Charset_Windows1252);
                    m_dictionaryCharset.Add(Charset.XIA5, Properties.CoreResources.String_Charset_XIA5);
                    m_dictionaryCharset.Add(Charset.XIA5German, Properties.CoreResources.String_Charset_XIA5German);
                    m_dictionaryCharset.Add(Charset.XIA5Norwegian, Properties.CoreResources.String_Charset_XIA5Norwegian);
                    m_dictionaryCharset.Add(Charset.XIA5Swedish, Properties.CoreResources.String_Charset_XIA5Swedish);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }

            /// <summary>
            /// 根据字符集，获取字符集的本地化后的名称
            /// </summary>
            /// <param name="charset"></param>
            /// <returns></returns>
            internal static string GetCharsetName(Charset charset)
            {
                // An unmapped charset raises KeyNotFoundException inside the try, so the caller
                // gets an empty string rather than an exception.
                string charsetNameCurrent = string.Empty;
                try
                {
                    charsetNameCurrent = m_dictionaryCharset[charset];
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return charsetNameCurrent;
            }

            /// <summary>
            /// 根据字符集的本地名称获取字符集的对象
            /// </summary>
            /// <param name="charsetString"></param>
            /// <returns></returns>
            internal static Charset GetCharset(string charsetString)
            {
                // Returned when no localized name matches, including for null or a name from
                // another UI language.
                Charset charset = Charset.Default;
                try
                {
                    foreach (KeyValuePair<Charset, string> item in m_dictionaryCharset)
                    {
                        // Exact, case-sensitive comparison against the localized names; the first
                        // match in enumeration order wins.
                        if (item.Value.Equals(charsetString))
                        {
                            charset = item.Key;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return charset;
            }
        }
    }
}
