/*
 * Turns map request parameters into cache keys. GetCachePreKey copies a MapParam, blanks the
 * per-request fields and, as CachePreKeyOptions ask, the scale, format, themes, styles, filters
 * and opacity. It then MD5-hashes the binary-serialized copy and writes the digest as base-36 text
 * through ConvertBytesToString and ConvertNumberToCustomHex, memoising results in a shared,
 * size-capped dictionary under a lock. The compatible-mode overloads instead join map name, scale,
 * layer visibility and XOR fingerprints from KeyMakerInCompatibleMode, returning the string's
 * GetHashCode. ConvertCustomHexToNumber reverses the base conversion for bases 2 to 62.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using SuperMap.IS.Utility;

namespace SuperMap.IS.MapCache
{
    internal static class CacheHelper
    {
        /// <summary>
        /// Memo from normalized key parameter to its hash string, shared by all callers; lookups
        /// rely on MapParam's own equality and hash code.
        /// </summary>
        private static Dictionary<MapParam, string> s_hashedStrings = new Dictionary<MapParam, string>();
        /// <summary>
        /// Once the memo holds more than 1024 entries, 1024/4 = 256 are dropped at once, leaving
        /// 769.
        /// </summary>
        private static int s_hashedStringsMaxCount = 1024;

        /// <summary>
        /// A character's index is its digit value, so upper- and lower-case letters are different
        /// digits: 'A' is 10, 'a' is 36.
        /// </summary>
        private const string c_dictionary = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

        /// <summary>
        /// Tile key: map scale and image format are left out of the hash.
        /// </summary>
        internal static string GetCachePreKey(MapParam mapParam)
        {
           return GetCachePreKey(mapParam, CachePreKeyOptions.SkipMapScale | CachePreKeyOptions.SkipImageFormat);
        }

        /// <summary>
        /// Legend key: layer and map scale ranges are also ignored, so a layer's visibility is its
        /// own Visible flag at any scale.
        /// </summary>
        internal static string GetLegendCachePreKey(MapParam mapParam)
        {
            return GetCachePreKey(mapParam, CachePreKeyOptions.SkipMapScale | 
                CachePreKeyOptions.SkipMinMaxScales | CachePreKeyOptions.SkipImageFormat);
        }

        internal static string GetCachePreKey(MapParam mapParam, CachePreKeyOptions options)
        {
            // Every null parameter shares the fixed key "null".
            if (mapParam == null)
            {
                return "null";
            }

            // Each option flag turns on one normalization step independently; flags combine with
            // |.
            bool skipMapScale = false, skipLayerMinMaxScale = false, skipThemes = false, skipLayerStyles = false;
            bool skipDisplayFilters = false, skipImageFormat = false, skipRasterOpaqueRate = false;
            if ((options & CachePreKeyOptions.SkipMapScale) != 0)
            {
                skipMapScale = true;
            }
            if ((options & CachePreKeyOptions.SkipMinMaxScales) != 0)
            {
                skipLayerMinMaxScale = true;
            }
            if ((options & CachePreKeyOptions.SkipThemes) != 0)
            {
                skipThemes = true;
            }
            if ((options & CachePreKeyOptions.SkipStyles) != 0)
            {
                skipLayerStyles = true;
            }
            if ((options & CachePreKeyOptions.SkipDisplayFilters) != 0)
            {
                skipDisplayFilters = true;
            }
            if ((options & CachePreKeyOptions.SkipImageFormat) != 0)
            {
                skipImageFormat = true;
            }
            if ((options & CachePreKeyOptions.SkipRasterOpaqueRate) != 0)
            {
                skipRasterOpaqueRate = true;
            }

            string key = string.Empty;
            // The hash is taken from this copy. Center, bounds, viewer, token, tracking layer,
            // custom params, frequency and return type are set to fixed values, so requests
            // differing only in them share a key.
            MapParam keyParam = new MapParam(mapParam);
            keyParam.ReturnImage = true;
            keyParam.ReturnLayers = true;
            keyParam.CustomParams = string.Empty;
            keyParam.TrackingLayer = null;
            keyParam.UserToken = null;
            keyParam.Center = null;
            keyParam.Frequency = MapFrequency.Undefined;
            keyParam.ImageReturnType = ImageReturnType.ReturnUrl;
            keyParam.ViewBounds = null;
            keyParam.Viewer = null;
            // A null Option stays null in the key.
            if (skipImageFormat && keyParam.Option != null)
            {
                keyParam.Option.Format = ImageFormat.DEFAULT;
            }

            if (mapParam.Layers != null)
            {
                double mapScale = mapParam.MapScale;
                for (int i = 0; i < mapParam.Layers.Length; i++)               
                {
                    Layer layer = mapParam.Layers[i];
                    // Changes go onto the copy's layer at the same index, while visibility is
                    // judged from the request's layer.
                    Layer keyLayer = keyParam.Layers[i];
                    if (layer != null)
                    {
                        bool visible = layer.Visible;
                        if (!skipLayerMinMaxScale)
                        {
                            if (visible)
                            {
                                // A visible layer outside its range counts as hidden: MinScale
                                // 0.0002 at map scale 0.0001 hides it, and MaxScale 0 sets no
                                // upper limit. The map scale is used here even when SkipMapScale
                                // is set.
                                if (layer.MinScale > mapScale || layer.MaxScale > 0 && layer.MaxScale < mapScale)
                                {
                                    visible = false;
                                }
                            }
                        }
                        keyLayer.Visible = visible;
                        // With visibility settled, the range is zeroed so two ranges giving the
                        // same visibility give the same key.
                        keyLayer.MaxScale = 0;
                        keyLayer.MinScale = 0;

                        if (skipThemes)
                        {
                            keyLayer.ThemeCustom = null;
                            keyLayer.ThemeDotDensity = null;
                            keyLayer.ThemeGraduatedSymbol = null;
                            keyLayer.ThemeGraph = null;
                            keyLayer.ThemeGridRange = null;
                            keyLayer.ThemeLabel = null;
                            keyLayer.ThemeRange = null;
                            keyLayer.ThemeUnique = null;
                        }

                        if (skipLayerStyles)
                        {
                            keyLayer.Style = null;
                        }

                        if (skipDisplayFilters)
                        {
                            keyLayer.DisplayFilter = string.Empty;
                        }

                        if (skipRasterOpaqueRate)
                        {
                            // Fixed at 100 so every raster opacity hashes alike.
                            keyLayer.RasterOpaqueRate = 100;
                        }
                    }
                }
            }

            // Map-level limits stay in the key unless scale ranges are skipped.
            if (skipLayerMinMaxScale)
            {
                keyParam.MaxScale = 0;
                keyParam.MinScale = 0;
            }

            if (skipMapScale)
            {
                keyParam.MapScale = 0;
            }

            // Lookups, inserts and evictions happen only inside this lock.
            lock (s_hashedStrings)
            {
                // A memo hit returns the stored string without serializing or hashing again.
                if (s_hashedStrings.TryGetValue(keyParam, out key))
                {
                    return key;
                }
                // Hashing runs inside the lock, so concurrent callers with new keys wait for each
                // other.
                key = CacheHelper.GetHashKey<MapParam>(keyParam);

                s_hashedStrings[keyParam] = key;
                if (s_hashedStrings.Count > s_hashedStringsMaxCount)
                {
                    // Drops the first 256 keys the dictionary enumerates, an order Dictionary does
                    // not tie to age or use. Keys are gathered into a list first because removing
                    // from a Dictionary while enumerating it throws.
                    int removeCount = s_hashedStringsMaxCount / 4;
                    List<MapParam> removeKeys = new List<MapParam>(removeCount);
                    int rc = 0;
                    foreach (MapParam removekey in s_hashedStrings.Keys)
                    {
                        removeKeys.Add(removekey);
                        rc++;
                        if (rc >= removeCount)
                        {
                            break;
                        }
                    }
                    foreach (MapParam removekey in removeKeys)
                    {
                        s_hashedStrings.Remove(removekey);
                    }
                }
            }

            return key;
        }

        /// <summary>
        /// Hashes the array as given, without the normalization or memo used for MapParam.
        /// </summary>
        internal static string GetCachePreKey(Layer[] layers)
        {
            return CacheHelper.GetHashKey<Layer[]>(layers);
        }

        /// <summary>
        /// obj and everything it references must be serializable, or BinaryFormatter throws; null
        /// gives an empty string.
        /// </summary>
        internal static string GetHashKey<T>(T obj)
        {
            if (obj == null)
            {
                return string.Empty;
            }

            using (MD5 md5 = new MD5CryptoServiceProvider())
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter bf = new BinaryFormatter();

                    bf.Serialize(ms, obj);
                    // ComputeHash reads from the current position, which Serialize leaves at the
                    // end, so the stream is rewound first.
                    ms.Position = 0;

                    byte[] data = md5.ComputeHash(ms);

                    // The 16-byte digest becomes two 64-bit blocks in base 36, at most 26
                    // characters.
                    string hashKey = ConvertBytesToString(data);
                    return hashKey;
                }
            }
        }

        /// <summary>
        /// Map scale and layer scale ranges count here; themes and styles are skipped.
        /// </summary>
        internal static int GetCachePreKeyInCompatibleMode(MapParam mapParam)
        {
            return GetCachePreKeyInCompatibleMode(mapParam, false, false, true);
        }

        internal static int GetCachePreKeyInCompatibleMode(MapParam mapParam, bool skipMapScale, bool skipLayerMinMaxScale)
        {
            return GetCachePreKeyInCompatibleMode(mapParam, skipMapScale, skipLayerMinMaxScale, true);
        }

        internal static int GetCachePreKeyInCompatibleMode(MapParam mapParam, bool skipMapScale, bool skipLayerMinMaxScale, bool skipThemes)
        {
            return GetCachePreKeyInCompatibleMode(mapParam, skipMapScale, skipLayerMinMaxScale, skipThemes, true);
        }

        /// <summary>
        /// mapParam must not be null. Values are appended as text with no separators, and the
        /// string is reduced to its 32-bit hash code.
        /// </summary>
        internal static int GetCachePreKeyInCompatibleMode(MapParam mapParam, bool skipMapScale, bool skipLayerMinMaxScale, bool skipThemes, bool skipLayerStyles)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(mapParam.MapName);
            if (!skipMapScale)
            {
                sb.Append(mapParam.MapScale);
            }
            if (mapParam.Layers != null)
            {
                double mapScale = mapParam.MapScale;
                for (int i = 0; i < mapParam.Layers.Length; i++)
                {
                    Layer layer = mapParam.Layers[i];
                    if (layer != null)
                    {
                        sb.Append(layer.Name);

                        bool visible = layer.Visible;
                        if (!skipLayerMinMaxScale)
                        {
                            if (visible)
                            {
                                if (layer.MinScale > mapScale || layer.MaxScale > 0 && layer.MaxScale < mapScale)
                                {
                                    visible = false;
                                }
                            }
                        }

                        // Each layer adds its name, then "1" or "0" for its effective visibility,
                        // e.g. "Roads1Rivers0".
                        if (visible)
                        {
                            sb.Append("1");
                        }
                        else
                        {
                            sb.Append("0");
                        }

                        // Only enabled themes of these five kinds add their int fingerprint, as
                        // decimal text.
                        if (!skipThemes)
                        {
                            #region 拼接专题图的属性
                            if (layer.ThemeDotDensity != null && layer.ThemeDotDensity.Enabled)
                            {
                                sb.Append(KeyMakerInCompatibleMode.ThemeDotDensity(layer.ThemeDotDensity));
                            }
                            if (layer.ThemeGraduatedSymbol != null && layer.ThemeGraduatedSymbol.Enabled)
                            {
                                sb.Append(KeyMakerInCompatibleMode.ThemeGraduatedSymbol(layer.ThemeGraduatedSymbol));
                            }
                            if (layer.ThemeGraph != null && layer.ThemeGraph.Enabled)
                            {
                                sb.Append(KeyMakerInCompatibleMode.ThemeGraph(layer.ThemeGraph));
                            }
                            if (layer.ThemeLabel != null && layer.ThemeLabel.Enabled)
                            {
                                sb.Append(KeyMakerInCompatibleMode.ThemeLabel(layer.ThemeLabel));
                            }
                            if (layer.ThemeRange != null && layer.ThemeRange.Enabled)
                            {
                                sb.Append(KeyMakerInCompatibleMode.ThemeRange(layer.ThemeRange));
                            }
                            #endregion
                        }

                        if (!skipLayerStyles)
                        {
                            if (layer.Style != null)
                            {
                                sb.Append(KeyMakerInCompatibleMode.Style(layer.Style));
                            }
                        }
                    }
                }
            }

            return sb.ToString().GetHashCode();
        }

        /// <summary>
        /// 数字转换成自定义进制的字符串
        /// </summary>
        /// <param name="input">输入数</param>
        /// <param name="customHex">自定义的进制[2,62]</param>
        /// <returns>返回数字转换成自定义进制的字符串</returns>
        internal static string ConvertNumberToCustomHex(ulong input, uint customHex)
        {
            /*pseudocode
             0.function toHex(num)
                 while num >0:
                     aNumber = num mod 16
                     aHexCharacter = hexString[aNumber] // hexString = "0123456789ABCDEF"
                     result = stringConcat(hexCharacter, result) //在左侧添加hexCharacter
                     num = floor(num / 16)
                 end while
                 return result
             */

            if ((customHex < 2) || (customHex > c_dictionary.Length))
                throw new ArgumentOutOfRangeException("customHex");

            // Digits come least significant first and are prepended. For 100 in base 36, 100 % 36
            // = 28 gives "S"; the quotient 2 ends the loop and adds "2", making "2S".
            string outPut = string.Empty;
            // Input 0 skips the loop and yields "0", so the result is never empty.
            while (input >= customHex)
            {
                int yushu = (int)(input % customHex);
                char aHexCharacter = c_dictionary[yushu];
                outPut = aHexCharacter + outPut;
                input = input / customHex;
            }
            //最后一次，商为0
            char aHexCharacter1 = c_dictionary[(int)input];
            outPut = aHexCharacter1 + outPut;

            return outPut;
        }

        /// <summary>
        /// 自定义进制的字符串转换成10进制的数字
        /// </summary>
        /// <param name="input">输入的字符串</param>
        /// <param name="customHex">自定义的进制[2,62]</param>
        /// <returns>返回自定义进制的字符串转换成10进制的数字</returns>
        internal static ulong ConvertCustomHexToNumber(string input, uint customHex)
        {
            /*pseudocode
                function toInt(hex)
                    result = 0
                    While hex is not "":
                        result = (result * 16) + nextCharacter
                    end while
                    return result
                实际上就是正项求和，这里采用倒序的方式处理：文本值为36进制，求得36的(n-1次方..0次方)，input位数共n位数。最后求和即为结果
            */
            if (string.IsNullOrEmpty(input))
                throw new ArgumentNullException(input);
            if ((customHex < 2) || (customHex > c_dictionary.Length))
                throw new ArgumentOutOfRangeException("customHex");

            ulong result = 0;
            string hex = input;
            if (hex.Length > 0)
            {
                for (int i = 0; i < hex.Length; i++)
                {
                    char aHexCharacter = hex[i];
                    // Each character's index is weighted by the base raised to its position from
                    // the right: "2S" in base 36 is 2*36 + 28*1 = 100.
                    uint valueOfCharacter = (uint)c_dictionary.IndexOf(aHexCharacter);
                    // The power is rebuilt by repeated multiplication for every character.
                    ulong aNumber = 1;
                    //求得自定义进制的n-1次方，n为输入input公式的位数
                    for (int j = 0; j < hex.Length - i - 1; j++)
                        aNumber = aNumber * customHex;
                    ulong productElem = ((ulong)valueOfCharacter) * aNumber;
                    result = result + productElem;
                }
            }
            return result;
        }

        /// <summary>
        /// Reads bytes in 8-byte blocks, most significant first, and concatenates each block's
        /// base-36 text.
        /// </summary>
        private static string ConvertBytesToString(byte[] bytes)
        {
            List<ulong> ts = new List<ulong>();

            for (int i = 8; i <= bytes.Length; i += 8)
            {
                ulong blockValue = 0;
                for (int j = 0; j < 8; j++)
                {
                    // Byte i-j-1 gets weight 256^j, so a block's last byte is lowest. Each term is
                    // a byte times a power of two, which a double holds exactly, so the ulong cast
                    // loses nothing.
                    blockValue += (ulong)((ulong)(bytes[i - j - 1]) * Math.Pow(256, j));
                }
                ts.Add(blockValue);
            }

            // Leftover bytes form one shorter final block, also most significant first; MD5's 16
            // bytes leave none.
            if ((bytes.Length % 8) != 0)
            {
                ulong blockValue = 0;
                for (int j = bytes.Length - bytes.Length % 8; j < bytes.Length; j++)
                {
                    blockValue += (ulong)((ulong)(bytes[j]) * Math.Pow(256, bytes.Length - j - 1));
                }
                ts.Add(blockValue);
            }

            StringBuilder key = new StringBuilder();
            foreach(ulong t in ts)
            {
                // Blocks are not padded, so each gives 1 to 13 base-36 digits and key length
                // varies.
                string encodedValue = ConvertNumberToCustomHex(t, 36);
                key.Append(encodedValue);
            }
            return key.ToString();
        }

        /// <summary>
        /// Int fingerprints of options, themes and styles built by XOR-ing field hash codes, so the
        /// order of items in a collection does not change the result.
        /// </summary>
        internal static class KeyMakerInCompatibleMode
        {
            /// <summary>
            /// OLE integer for white, used as the background whenever an option keeps the default
            /// one.
            /// </summary>
            private static int s_whiteColor = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);

            internal static int GetMapOptionKey(MapOption option, MapOption defaultOption)
            {
                int bgColor = option.BgColor == null ? 0 : option.BgColor.Value;
                // A background equal to the default is keyed as white whatever the default is;
                // likewise an unchanged Transparent counts as true.
                if (option.BgColor == defaultOption.BgColor)
                {
                    bgColor = s_whiteColor;
                }

                bool transparent = option.Transparent == null ? false : option.Transparent.Value;
                if (option.Transparent == defaultOption.Transparent)
                {
                    transparent = true;
                }

                // Rotation settings enter the key only for a non-null, non-zero angle.
                if (option.Angle != null && option.Angle != 0)
                { // CacheedMapImage的RotateSymbol和RotateText和Angle属性可能发生变化
                    int angle = option.Angle.GetHashCode() ^ option.RotateSymbol.GetHashCode() ^ option.RotateText.GetHashCode();
                    return bgColor ^ option.Format.GetHashCode() ^ transparent.GetHashCode() ^ angle;
                }
                else
                {
                    return bgColor ^ option.Format.GetHashCode() ^ transparent.GetHashCode();
                }
            }
            /// <summary>
            /// A null DotStyle or Expression is skipped rather than hashed.
            /// </summary>
            internal static int ThemeDotDensity(DotDensityTheme theme)
            {
                int themeHashKey = 0;
                if (theme.DotStyle != null)
                {
                    themeHashKey = themeHashKey ^ Style(theme.DotStyle);
                }
                themeHashKey = themeHashKey ^ theme.DotValue.GetHashCode();
                if (theme.Expression != null)
                {
                    themeHashKey = themeHashKey ^ theme.Expression.GetHashCode();
                }
                themeHashKey = themeHashKey ^ theme.Enabled.GetHashCode();
                return themeHashKey;
            }
            internal static int ThemeGraduatedSymbol(GraduatedSymbolTheme theme)
            {
                int themeHashKey = theme.DefinitionValue.GetHashCode()
                    ^ theme.EnableFlow.GetHashCode() ^ theme.GraduatedMode.GetHashCode()
                    ^ theme.ShowNegative.GetHashCode() ^ theme.Enabled.GetHashCode();
                if (theme.Expression != null)
                {
                    themeHashKey = themeHashKey ^ theme.Expression.GetHashCode();
                }
                if (theme.StyleForNegative != null)
                {
                    themeHashKey = themeHashKey ^ Style(theme.StyleForNegative);
                }
                if (theme.StyleForPositive != null)
                {
                    themeHashKey = themeHashKey ^ Style(theme.StyleForPositive);
                }
                return themeHashKey;
            }
            /// <summary>
            /// Expressions, graph styles and captions are each folded into one XOR value, skipping
            /// null items, before joining the scalar settings; LineColor goes in as its int value.
            /// </summary>
            internal static int ThemeGraph(GraphTheme theme)
            {
                int themeHashKeyExpression = 0;
                if (theme.Expressions != null)
                {
                    foreach (string expression in theme.Expressions)
                    {
                        if (expression != null)
                        {
                            themeHashKeyExpression = themeHashKeyExpression ^ expression.GetHashCode();
                        }
                    }
                }

                int themeHashKeyGraphStyles = 0;
                if (theme.GraphStyles != null)
                {
                    foreach (Style style in theme.GraphStyles)
                    {
                        if (style != null)
                        {
                            themeHashKeyGraphStyles = themeHashKeyGraphStyles ^ Style(style);
                        }
                    }
                }

                int themeHashKeyItemTextStyle = 0;
                if (theme.ItemTextStyle != null)
                {
                    themeHashKeyItemTextStyle = TextStyle(theme.ItemTextStyle);
                }

                int themeHashKeyItemCaptions = 0;
                if (theme.ItemCaptions != null)
                {
                    foreach (string itemCaption in theme.ItemCaptions)
                    {
                        if (itemCaption != null)
                        {
                            themeHashKeyItemCaptions = themeHashKeyItemCaptions ^ itemCaption.GetHashCode();
                        }
                    }
                }

                int themeHashKey = theme.GraduatedMode.GetHashCode() ^ themeHashKeyExpression ^ themeHashKeyGraphStyles
                    ^ theme.GraphType.GetHashCode() ^ theme.ItemTextFormat.GetHashCode() ^ themeHashKeyItemTextStyle
                    ^ theme.LineColor ^ theme.MaxSumSize.GetHashCode() ^ theme.MinSumSize.GetHashCode()
                    ^ theme.ShowAxes.GetHashCode() ^ theme.ShowAxesText.GetHashCode() ^ theme.ShowAxisGrid.GetHashCode()
                    ^ theme.ShowItemText.GetHashCode() ^ theme.Enabled.GetHashCode() ^ theme.EnableFlow.GetHashCode()
                    ^ themeHashKeyItemCaptions;

                return themeHashKey;
            }
            internal static int ThemeLabel(LabelTheme theme)
            {
                int themeHashKey = 0;
                themeHashKey = theme.AlongLine.GetHashCode() ^ theme.EnableFlow.GetHashCode()
                    ^ theme.FixedAngle.GetHashCode() ^ theme.Enabled.GetHashCode();

                if (theme.Display != null)
                {
                    themeHashKey = themeHashKey ^ TextStyle(theme.Display);
                }

                if (theme.Expression != null)
                {
                    themeHashKey = themeHashKey ^ theme.Expression.GetHashCode();
                }

                return themeHashKey;
            }
            internal static int ThemeRange(RangeTheme theme)
            {
                int themeHashKeyBreakValues = 0;
                if (theme.BreakValues != null)
                {
                    foreach (double breakValue in theme.BreakValues)
                    {
                        themeHashKeyBreakValues = themeHashKeyBreakValues ^ breakValue.GetHashCode();
                    }
                }
                int themeHashKeyDisplays = 0;
                if (theme.Displays != null)
                {
                    foreach (Style display in theme.Displays)
                    {
                        themeHashKeyDisplays = themeHashKeyDisplays ^ Style(display);
                    }
                }
                int themeHashKeyExpression = 0;
                if (theme.Expression != null)
                {
                    themeHashKeyExpression = theme.Expression.GetHashCode();
                }

                // The number of break values is mixed in beside their hashes; zero when
                // BreakValues is null.
                int enableTheme = theme.BreakValues != null ? theme.BreakValues.Length : 0;

                int themeHashKey = enableTheme ^ themeHashKeyBreakValues ^ themeHashKeyDisplays
                    ^ themeHashKeyExpression ^ theme.Enabled.GetHashCode();
                return themeHashKey;
            }
            /// <summary>
            /// Int fields are XOR-ed directly; BrushBackTransparent becomes 1 or 0 and
            /// SymbolRotation adds its hash code.
            /// </summary>
            internal static int Style(Style style)
            {
                int brushBackTransparent = 0;
                if (style.BrushBackTransparent)
                {
                    brushBackTransparent = 1;
                }
                int symbolRotation = style.SymbolRotation.GetHashCode();

                int styleKey = style.BrushBackColor ^ brushBackTransparent ^ style.BrushColor ^ style.BrushStyle
                    ^ style.PenColor ^ style.PenStyle ^ style.PenWidth ^ symbolRotation ^ style.SymbolSize ^ style.SymbolStyle;

                return styleKey;
            }
            /// <summary>
            /// A null FontName contributes 0; every other field adds its value or hash code.
            /// </summary>
            internal static int TextStyle(TextStyle style)
            {
                int hashFontName = 0;
                if (style.FontName != null)
                {
                    hashFontName = style.FontName.GetHashCode();
                }
                int textStyleKey = style.Align.GetHashCode() ^ style.BgColor
                    ^ style.Bold.GetHashCode() ^ style.Color ^ style.FixedSize.GetHashCode()
                    ^ style.FixedTextSize ^ style.FontHeight.GetHashCode() ^ hashFontName
                    ^ style.FontWidth.GetHashCode() ^ style.Italic.GetHashCode()
                    ^ style.Outline.GetHashCode() ^ style.Rotation.GetHashCode()
                    ^ style.Shadow.GetHashCode() ^ style.Stroke.GetHashCode()
                    ^ style.Transparent.GetHashCode() ^ style.Underline.GetHashCode();

                return textStyleKey;
            }
        }
    }
}
