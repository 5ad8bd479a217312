using System;
using System.Collections.Generic;
using System.Text;

namespace SuperMap.Desktop
{
    internal partial class CommonToolkit
    {
        internal static class StringWrap
        {
            /// <summary>
            /// 根据给定的字节数获得目标字符串
            /// </summary>
            /// <param name="strSource"></param>
            /// <param name="byteCount"></param>
            /// <returns></returns>
            internal static string SubString(string strSource, int byteCount)
            {
                int byteCountSum = 0;
                char[] charsSource = strSource.ToCharArray();
                StringBuilder sbResult = new StringBuilder();
                foreach (char charSource in charsSource)
                {
                    if (charSource > 255)
                    {
                        byteCountSum += 2;
                    }
                    else
                    {
                        byteCountSum++;
                    }

                    // A character that would overflow the budget is skipped, but the loop goes on,
                    // so a later one-byte character can still be appended. Example: "a中b" with
                    // byteCount 2 gives "ab".
                    if (byteCountSum <= byteCount)
                    {
                        sbResult.Append(charSource);
                    }
                }

                return sbResult.ToString();
            }

            /// <summary>
            /// 过滤掉非法字符，用于过滤字符，保证字符串满足命名规范【just for desktop】
            /// </summary>
            /// <param name="sourceText"></param>
            /// <param name="illegalChars"></param>
            /// <param name="startIllegalChars"></param>
            /// <param name="endIllegalChars"></param>
            /// <returns></returns>
            internal static string FilterText(string sourceText, char[] illegalChars, char[] startIllegalChars, char[] endIllegalChars)
            {
                string destText = sourceText;
                try
                {
                    if (illegalChars != null && illegalChars.Length > 0)
                    {
                        for (int i = 0; i < illegalChars.Length; i++)
                        {
                            int illegalPosition = destText.IndexOf(illegalChars[i]);
                            while (illegalPosition > -1)
                            {
                                // Every occurrence of each illegal character is removed, one at a
                                // time, until IndexOf finds none.
                                destText = destText.Remove(illegalPosition, 1);
                                illegalPosition = destText.IndexOf(illegalChars[i]);
                            }
                        }
                    }

                    if (startIllegalChars != null && startIllegalChars.Length > 0)
                    {
                        for (int i = 0; i < startIllegalChars.Length; i++)
                        {
                            int illegalPosition = destText.IndexOf(startIllegalChars[i]);
                            // Only a character at index 0 is removed, and each start character is
                            // checked once in array order. Example: "__a" with start chars {'_'}
                            // gives "_a".
                            if (illegalPosition == 0)
                            {
                                destText = destText.Remove(illegalPosition, 1);
                            }
                        }
                    }

                    if (endIllegalChars != null && endIllegalChars.Length > 0)
                    {
                        for (int i = 0; i < endIllegalChars.Length; i++)
                        {
                            int illegalPosition = destText.LastIndexOf(endIllegalChars[i]);
                            // Mirrors the start step: only a final character is removed, once per
                            // entry in endIllegalChars.
                            if (illegalPosition >= 0 && illegalPosition == destText.Length - 1)
                            {
                                destText = destText.Remove(illegalPosition, 1);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return destText;
            }

            /// <summary>
            /// 判断名称合法性
            /// </summary>
            /// <param name="name"></param>
            /// <param name="bAllowSpace"></param>
            /// <returns></returns>
            internal static bool IsLawName(string name, bool bAllowSpace)
            {
                bool isLawName = true;
                try
                {
                    List<char> lstIllegalChars = new List<char>();
                    lstIllegalChars.Add('/');
                    lstIllegalChars.Add('\\');
                    lstIllegalChars.Add('\"');
                    lstIllegalChars.Add(':');
                    lstIllegalChars.Add('?');
                    lstIllegalChars.Add('*');
                    lstIllegalChars.Add('<');
                    lstIllegalChars.Add('>');
                    lstIllegalChars.Add('|');

                    if (!bAllowSpace)
                    {
                        // Trimming happens only when spaces are not allowed, so a name that is
                        // only whitespace becomes empty and is rejected.
                        name = name.TrimStart();
                    }
                    isLawName = IsLawName(name, lstIllegalChars.ToArray());
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return isLawName;
            }

            internal static bool IsLawName(string name, char[] illegalChars)
            {
                bool isLawName = true;
                try
                {
                    // An empty name is never legal. A null name or null illegalChars throws, is
                    // logged, and leaves the result true.
                    if (name.Length > 0)
                    {
                        for (int i = 0; i < illegalChars.Length; i++)
                        {
                            if (name.Contains(illegalChars[i].ToString()))
                            {
                                isLawName = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        isLawName = false;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return isLawName;
            }
        }
    }
}
