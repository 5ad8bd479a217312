/*
 * Snaps map scales to cache levels and supplies the other checks the map cache needs.
 * GetLeveledScale reads the shared MapCacheManager option and picks one of two methods. It either
 * takes the nearest scale from an explicit list of reciprocals, or picks a level from a geometric
 * series that starts at a minimum scale and multiplies by a fixed proportion.
 * SetCachedMapOptionFromConfig fills such an option from appSettings. GetCachedPicCellsCount
 * estimates how many tiles a region needs across all levels, calling GetLeveledScale for the
 * bottom level. IsCacheNeeded decides whether a request matches the default map closely enough to
 * be cached, and GetCachePreKey turns three skip flags into a key prefix.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using SuperMap.IS.MapCache;
using SuperMap.IS.Utility;

namespace SuperMap.IS.Web
{
    /// <summary>
    /// 缓存写入的帮助类。
    /// </summary>
    internal static class MapCacheHelper
    {
        #region InternalMethods
        /// <summary>
        /// 获取按照比例尺规则处理过后的比例尺值。
        /// </summary>
        /// <param name="mapParam">用来做比例尺调整的地图参数。</param>
        /// <param name="defaultMapParam">作为地图参数调整依据的默认地图参数。</param>
        /// <returns>处理过后的比例尺。</returns>
        internal static double GetLeveledScale(MapParam mapParam, MapParam defaultMapParam)
        {
            // A null ScaleOption means the nearest level is taken with no direction preference.
            return GetLeveledScale(mapParam, defaultMapParam, null);
        }

        /// <summary>
        /// 获取按照比例尺规则处理过后的比例尺值，同时可以指定该比例尺值相对于原始比例尺值的倾向。
        /// </summary>
        /// <param name="mapParam">用来做比例尺调整的地图参数。</param>
        /// <param name="defaultMapParam">作为地图参数调整依据的默认地图参数。</param>
        /// <param name="scaleOption">指定用来表示原始比例尺和倾向特征的对象。该参数可以为 null 。</param>
        /// <returns>处理过后的比例尺。</returns>
        internal static double GetLeveledScale(MapParam mapParam, MapParam defaultMapParam, ScaleOption scaleOption)
        {
            // With levels off, the requested scale passes through unchanged, with no clamping to
            // MinScale or MaxScale.
            if (MapCacheManager.Instance.Option.LevelEnabled == false)
            {
                return mapParam.MapScale;
            }

            int level = MapCacheManager.Instance.Option.ScaleLevel;
            int proportion = MapCacheManager.Instance.Option.ScaleProportion;
            double scale = mapParam.MapScale;
            double result;
            // An explicit list of level scales takes precedence over the minimum scale, level
            // count and proportion settings.
            if (MapCacheManager.Instance.Option.LeveledScaleReciprocals != null
                && MapCacheManager.Instance.Option.LeveledScaleReciprocals.Length > 0)
            {
                result = scale;
                double innerResult = scale;
                double leveledScale = 0;
                // Closeness is measured as a ratio of the larger value over the smaller, so 1.0 is
                // an exact match and levels above and below the scale are compared on the same
                // footing.
                double mostSuitedDelta = double.MaxValue;
                double innerMostSuitedDelta = double.MaxValue;
                double scaleDelta = double.MaxValue;
                bool innerFound = false;
                double[] leveledScales = MapCacheManager.Instance.Option.LeveledScaleReciprocals;
                // Example: reciprocals 1000, 2000 and 4000 give levels 0.001, 0.0005 and 0.00025.
                // For scale 0.0006 the ratios are 1.67, 1.2 and 2.4, so 0.0005 is nearest.
                // Non-positive entries are skipped.
                foreach (double reciprocal in leveledScales)
                {
                    if (reciprocal <= 0)
                    {
                        continue;
                    }
                    leveledScale = 1 / reciprocal;
                    scaleDelta = scale > leveledScale ? scale / leveledScale : leveledScale / scale;
                    if (scaleDelta < mostSuitedDelta)
                    {
                        result = leveledScale;
                        mostSuitedDelta = scaleDelta;
                    }
                    // Alongside the overall nearest level, this tracks the nearest level strictly
                    // on the preferred side of OriginalScale. With BiggerThanOriginal and
                    // OriginalScale 0.0006 in the example above, only 0.001 qualifies.
                    if ((((scaleOption != null) && (scaleOption.PreferedScale == PreferedScale.BiggerThanOriginal))
                         && (leveledScale > scaleOption.OriginalScale))
                        || (((scaleOption != null) && (scaleOption.PreferedScale == PreferedScale.SmallerThanOriginal))
                            && (leveledScale < scaleOption.OriginalScale)))
                    {
                        if (scaleDelta < innerMostSuitedDelta)
                        {
                            innerFound = true;
                            innerResult = leveledScale;
                            innerMostSuitedDelta = scaleDelta;
                        }
                    }
                }
                // The directional choice wins only if some level lies on the preferred side;
                // otherwise the overall nearest level is kept.
                if (innerFound)
                {
                    result = innerResult;
                }
                // The map's own MaxScale and MinScale bound the result only when they are set to a
                // positive value.
                if (mapParam.MaxScale > 0 && result > mapParam.MaxScale)
                {
                    return mapParam.MaxScale;
                }
                if (mapParam.MinScale > 0 && result < mapParam.MinScale)
                {
                    return mapParam.MinScale;
                }
                return result;
            }

            double minScale;
            double minScaleReciprocal = MapCacheManager.Instance.Option.MinScaleReciprocal;
            // A configured minimum of zero or less means the minimum is derived from the map
            // bounds instead.
            if (minScaleReciprocal > 0)
            {
                minScale = 1 / minScaleReciprocal;
            }
            else
            {
                #region 获取最小比例尺
                //采用自动推算最小比例尺值的方案时，直接对传入的地图参数调用Rectify会使Center发生意外的偏移，
                //因此这里介入临时的地图参数对象，以避免调用Rectify方法时导致Center的意外改变。
                MapParam tempParam = new MapParam();
                tempParam.MapScale = mapParam.MapScale;
                tempParam.MaxScale = mapParam.MaxScale;
                tempParam.MinScale = mapParam.MinScale;
                tempParam.Viewer = mapParam.Viewer;
                tempParam.Center = new MapCoord(mapParam.Center);
                tempParam.ViewBounds = new MapRect(mapParam.MapBounds);
                //获取理论上最小比例尺，即采用最“紧凑”的地图窗口来将当前可视范围全部容纳进去。
                tempParam.Rectify(defaultMapParam, MapParam.RectifyType.ByViewBounds);
                minScale = tempParam.MapScale;
                #endregion
            }
            // Levels form a geometric series. With minimum 1/100000, proportion 2 and 5 levels,
            // the top level is 1e-5 × 2^4 = 1.6e-4.
            double maxScale = minScale * Math.Pow(proportion, level - 1);//最大比例尺
            // Scales outside the series range return the nearest end directly, so the logarithm
            // below only ever sees a ratio above 1.
            if (scale >= maxScale)
            {
                return maxScale;
            }
            if (scale <= minScale)
            {
                return minScale;
            }
            // Counts how many proportion steps the scale lies above the minimum and rounds to the
            // nearest whole level. Example: 5e-5 over 1e-5 is 5, log base 2 of 5 is about 2.32,
            // which rounds to 2 and gives 4e-5. Math.Round sends exact halves to the even step.
            double doubleStep = scale / minScale;
            double stepCount = Math.Log(doubleStep, proportion);
            int step = (int)(Math.Round(stepCount));
            result = minScale * Math.Pow(proportion, step);
            //以下对已经按照比例尺规则处理后的比例尺进行调整
            if ((((scaleOption != null) && (scaleOption.PreferedScale == PreferedScale.BiggerThanOriginal))
                 && (result <= scaleOption.OriginalScale)))
            {
                //目前规则是取缓存级别中的较大值
                result = minScale * Math.Pow(proportion, step + 1);
            }
            else if ((((scaleOption != null) && (scaleOption.PreferedScale == PreferedScale.SmallerThanOriginal))
                      && (result >= scaleOption.OriginalScale)))
            {
                //目前规则是取缓存级别中的较小值
                result = minScale * Math.Pow(proportion, step - 1);
            }
            // The preference step can move one level past either end, so the result is clamped
            // again. Example: scale 5e-5 with BiggerThanOriginal and OriginalScale 5e-5 first
            // snaps to 4e-5; that is not above the original, so it moves up a level to 8e-5.
            if (result >= maxScale)
            {
                return maxScale;
            }
            if (result <= minScale)
            {
                return minScale;
            }
            return result;
        }

        /// <summary>
        /// 从配置文件设置地图缓存选项。
        /// </summary>
        /// <param name="cachedMapOption">要设置的对象。</param>
        internal static void SetCachedMapOptionFromConfig(ref CachedMapOption cachedMapOption)
        {
            // Every setting is optional. A missing key yields null, TryParse then fails, and the
            // value already in cachedMapOption is left as it was.
            string boolStr = ConfigurationManager.AppSettings["CachedMap_Enabled"];
            string picWidthStr = ConfigurationManager.AppSettings["CachedMap_PicCellWidth"];
            string picHeightStr = ConfigurationManager.AppSettings["CachedMap_PicCellHeight"];
            string needMoreCellStr = ConfigurationManager.AppSettings["CachedMap_NeedMoreCell"];
            string spacerUrlStr = ConfigurationManager.AppSettings["CachedMap_SpacerUrl"];
            string useThreadPoolStr = ConfigurationManager.AppSettings["CachedMap_UseThreadPool"];
            string levelEnabledStr = ConfigurationManager.AppSettings["CachedMap_LevelEnabled"];
            string scaleLevelStr = ConfigurationManager.AppSettings["CachedMap_ScaleLevel"];
            string proportionStr = ConfigurationManager.AppSettings["CachedMap_ScaleProportion"];
            string minScaleReciprocalStr = ConfigurationManager.AppSettings["CachedMap_MinScaleReciprocal"];
            string leveledScaleReciprocalsStr = ConfigurationManager.AppSettings["CachedMap_LeveledScaleReciprocals"];
            string imageDurationStr = ConfigurationManager.AppSettings["CachedMap_ImageCacheDuration"];
            string parameterDurationStr = ConfigurationManager.AppSettings["CachedMap_ParamCacheDuration"];

            bool tempBool;
            if (bool.TryParse(boolStr, out tempBool))
            {
                cachedMapOption.Enabled = tempBool;
            }
            int tempInt32;
            // Numbers are parsed with the invariant culture, so the config reads the same under
            // any server locale.
            if (int.TryParse(picWidthStr, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out tempInt32))
            {
                cachedMapOption.PicCellWidth = tempInt32;
            }
            if (int.TryParse(picHeightStr, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out tempInt32))
            {
                cachedMapOption.PicCellHeight = tempInt32;
            }
            if (bool.TryParse(needMoreCellStr, out tempBool))
            {
                cachedMapOption.NeedMoreCell = tempBool;
            }
            if (!string.IsNullOrEmpty(spacerUrlStr))
            {
                // Unlike the other settings, this one is not read through TryParse, so a value the
                // Uri constructor rejects throws here instead of being skipped.
                cachedMapOption.SpacerUrl = new Uri(spacerUrlStr, UriKind.RelativeOrAbsolute);
            }
            if (bool.TryParse(useThreadPoolStr, out tempBool))
            {
                cachedMapOption.UseThreadPool = tempBool;
            }
            if (bool.TryParse(levelEnabledStr, out tempBool))
            {
                cachedMapOption.LevelEnabled = tempBool;
            }
            if (int.TryParse(scaleLevelStr, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out tempInt32))
            {
                cachedMapOption.ScaleLevel = tempInt32;
            }
            if (int.TryParse(proportionStr, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out tempInt32))
            {
                cachedMapOption.ScaleProportion = tempInt32;
            }
            double tempDouble;
            if (double.TryParse(minScaleReciprocalStr, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out tempDouble))
            {
                cachedMapOption.MinScaleReciprocal = tempDouble;
            }

            // The level list is comma separated and is taken all or nothing.
            string[] strArray = null;
            if (!string.IsNullOrEmpty(leveledScaleReciprocalsStr))
            {
                strArray = leveledScaleReciprocalsStr.Split(new char[] { ',' });
            }
            if ((strArray != null) && (strArray.Length > 0))
            {
                bool isValid = true;
                List<double> scaleValues = new List<double>();
                foreach (string tempStr in strArray)
                {
                    // NumberStyles.Integer accepts surrounding spaces but no decimal point, so
                    // "1000, 2000" is read. By contrast, "1000.5" or the empty entry in
                    // "1000,,2000" rejects the whole list and keeps the previous one. Every value
                    // must also be above zero.
                    if (double.TryParse(tempStr, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out tempDouble)
                        && tempDouble > 0)
                    {
                        scaleValues.Add(tempDouble);
                    }
                    else
                    {
                        isValid = false;
                        break;
                    }
                }
                if (isValid && scaleValues.Count == 0)
                {
                    isValid = false;
                }

                if (isValid)
                {
                    cachedMapOption.LeveledScaleReciprocals = scaleValues.ToArray();
                }
            }

            if (int.TryParse(imageDurationStr, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out tempInt32))
            {
                cachedMapOption.ImageCacheDuration = tempInt32;
            }
            if (int.TryParse(parameterDurationStr, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out tempInt32))
            {
                cachedMapOption.ParamCacheDuration = tempInt32;
            }
        }

        /// <summary>
        /// 获取指定地图矩形在缓存系统下对应的缓存小图数量。
        /// </summary>
        /// <param name="mapBounds">要计算的地图矩形。</param>
        /// <param name="param">地图参数。</param>
        /// <param name="option">地图缓存选项。</param>
        /// <param name="dpi">客户端屏幕分辨率。该参数不为正值时采用浏览器的正常技术分辨率96 dpi。</param>
        /// <returns>对应的缓存小图数量，该值为 int.MaxValue 时表示缓存计算没有上限。</returns>
        internal static int GetCachedPicCellsCount(MapRect mapBounds, MapParam param, CachedMapOption option, int dpi)
        {
            // Missing inputs yield zero tiles.
            if ((option == null) || (param == null) || (mapBounds == null))
            {
                return 0;
            }
            if (!option.LevelEnabled)
            {
                return int.MaxValue;
            }
            if (dpi <= 0)
            {
                dpi = 96;
            }

            // Tiles across at the current scale are the share of the view width the region spans,
            // times the viewer's pixel width, over the tile width. Example: a region as wide as
            // the view, a 512 px viewer and 256 px tiles give 2.
            double horCountDouble = (mapBounds.Width / param.ViewBounds.Width) * param.Viewer.Width / option.PicCellWidth;
            double verCountDouble = (mapBounds.Height / param.ViewBounds.Height) * param.Viewer.Height / option.PicCellHeight;
            int horCountTotal = 0;
            int verCountTotal = 0;

            //计算按照levelScales推算后，最大的判断级别数。
            double ratio = 0;
            if (option.LeveledScaleReciprocals != null
                && option.LeveledScaleReciprocals.Length > 0)
            {
                // Each level scales the tile counts by its scale over the current scale and rounds
                // up. For example, levels at 1× and 2× the current scale add ceil(2) + ceil(4) = 6
                // tiles across.
                foreach (double item in option.LeveledScaleReciprocals)
                {
                    double reciprocal = item;
                    ratio = (1 / reciprocal) / param.MapScale;
                    horCountTotal += (int)Math.Ceiling(ratio * horCountDouble);
                    verCountTotal += (int)Math.Ceiling(ratio * verCountDouble);
                }

                // The per-axis sums are multiplied as long so the product cannot wrap, then capped
                // at int.MaxValue.
                return (int)Math.Min((long)horCountTotal * verCountTotal, int.MaxValue);
            }

            //注意：这个方式根据最小比例尺和级数计算了最大比例尺，但是没有达到这个最大比例尺那么大。因此可以导致在客户端实际缓存数量与理论缓存数量差异很大。
            //客户端实际情况大概总是理论数量的4倍，这基本上符合级别到2屏系数（倍数）导致的。
            MapParam tempParam = new MapParam(param);
            // double.MinValue is the most negative double. In GetLeveledScale's geometric-series
            // path it therefore falls at or below the minimum, and the bottom level scale comes
            // back. That call reads the shared MapCacheManager option, not the option passed here.
            tempParam.MapScale = double.MinValue;
            double minScale = MapCacheHelper.GetLeveledScale(tempParam, param);
            //结果为最小比例尺对应的缓存小图数量，需要根据级数计算所有判断级别最终的缓存小图数量。
            ratio = (minScale / param.MapScale);
            double horCount = ratio * horCountDouble;
            double verCount = ratio * verCountDouble;
            // A proportion of 1 or less does not grow from level to level, so only one level is
            // counted. This writes ScaleLevel = 1 into the option passed in.
            if (option.ScaleProportion <= 1)
            {
                option.ScaleLevel = 1;
            }
            // Level i has proportion^i times the bottom level's tiles per axis, each rounded up
            // before summing.
            for (int i = 0; i < option.ScaleLevel; i++)
            {
                horCountTotal += (int)Math.Ceiling(horCount * Math.Pow(option.ScaleProportion, i));
                verCountTotal += (int)Math.Ceiling(verCount * Math.Pow(option.ScaleProportion, i));
            }

            return (int)Math.Min((long)horCountTotal * verCountTotal, int.MaxValue);
        }

        /// <summary>
        /// 判断指定的两个地图参数对象之间的差异，来表明是否需要缓存操作。
        /// </summary>
        /// <param name="mapParam">要进行判断的地图参数。</param>
        /// <param name="defaultMapParam">作为判断依据的默认地图参数。</param>
        /// <returns>如果需要缓存操作则为 true；否则为 false 。</returns>
        internal static bool IsCacheNeeded(MapParam mapParam, MapParam defaultMapParam)
        {
            // Requests whose image depends on per-request state are not cached: null parameters, a
            // tracking layer with a history index, no image, or a projection other than the
            // default's.
            if (mapParam == null)
            {
                return false;
            }
            //不缓存追踪图层
            if ((mapParam.TrackingLayer != null) && (mapParam.TrackingLayer.HistoryIndex >= 0))
            {
                return false;
            }
            //不缓存无图片地图
            if (mapParam.ImageReturnType == ImageReturnType.NoImage)
            {
                return false;
            }
            // A null projection on the request counts as using the default. From here on,
            // defaultMapParam is dereferenced without a check, so it must not be null.
            if ((mapParam.PJCoordSys != null) && !object.Equals(mapParam.PJCoordSys, defaultMapParam.PJCoordSys))
            {
                return false;
            }
            // A request or default without a layer list is treated as the default layer set and is
            // cacheable.
            if (mapParam.Layers == null)
            {
                return true;
            }
            if (defaultMapParam.Layers == null)
            {
                return true;
            }
            // Layers are compared position by position, so the same layers in a different order
            // make the request uncacheable.
            if (mapParam.Layers.Length != defaultMapParam.Layers.Length)
            {
                return false;
            }
            SuperMap.IS.Utility.Layer layer1 = null;
            SuperMap.IS.Utility.Layer layer2 = null;
            for (int i = 0; i < mapParam.Layers.Length; i++)
            {
                layer1 = mapParam.Layers[i];
                layer2 = defaultMapParam.Layers[i];
                // A null slot matches only a null slot at the same index.
                if ((layer1 == null) || (layer2 == null))
                {
                    if ((layer1 != null) || (layer2 != null))
                    {
                        return false;
                    }
                }
                else
                {
                    //如果对象之间只有InnerTag或者ToolTipEnabled和ToolTip的配置不一样，也认为是等同的，减少缓存生成的冗余。
                    if (layer1.Name != layer2.Name)
                    {
                        return false;
                    }
                    if (layer1.DisplayFilter != layer2.DisplayFilter)
                    {
                        return false;
                    }
                    if (!object.Equals(layer1.Style, layer2.Style))
                    {
                        return false;
                    }
                    if (!object.Equals(layer1.ThemeCustom, layer2.ThemeCustom))
                    {
                        return false;
                    }
                    if (!object.Equals(layer1.ThemeDotDensity, layer2.ThemeDotDensity))
                    {
                        return false;
                    }
                    if (!object.Equals(layer1.ThemeGraduatedSymbol, layer2.ThemeGraduatedSymbol))
                    {
                        return false;
                    }
                    if (!object.Equals(layer1.ThemeGraph, layer2.ThemeGraph))
                    {
                        return false;
                    }
                    if (!object.Equals(layer1.ThemeGridRange, layer2.ThemeGridRange))
                    {
                        return false;
                    }
                    if (!object.Equals(layer1.ThemeLabel, layer2.ThemeLabel))
                    {
                        return false;
                    }
                    if (!object.Equals(layer1.ThemeRange, layer2.ThemeRange))
                    {
                        return false;
                    }
                    if (!object.Equals(layer1.ThemeUnique, layer2.ThemeUnique))
                    {
                        return false;
                    }
                    // Relation-table infos must either both be null or be equal element by element
                    // in the same order.
                    if (layer1.RelQueryTableInfos != null && layer2.RelQueryTableInfos != null)
                    {
                        if (layer1.RelQueryTableInfos.Length != layer2.RelQueryTableInfos.Length)
                        {
                            return false;
                        }
                        for (int j = 0; j < layer1.RelQueryTableInfos.Length; j++)
                        {
                            if (!object.Equals(layer1.RelQueryTableInfos[j], layer2.RelQueryTableInfos[j]))
                            {
                                return false;
                            }
                        }
                    }
                    else if (layer1.RelQueryTableInfos != null || layer2.RelQueryTableInfos != null)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 获取缓存请求的前缀名称。
        /// </summary>
        /// <param name="mapParam">要进行判断的地图参数。</param>
        /// <param name="skipMapScale">是否跳过比例尺属性。</param>
        /// <param name="skipMinMaxScales">是否跳过最小最大比例尺属性。当客户端的操作不改变地图中心点的情况下，建议跳过 MaxScale 、 MinScale 属性。</param>
        /// <param name="skipImageFormat">是否跳过图片格式属性。</param>
        /// <returns>指定地图参数的前缀名称。</returns>
        internal static string GetCachePreKey(MapParam mapParam, bool skipMapScale, bool skipMinMaxScales, bool skipImageFormat)
        {
            // Each true argument adds one flag to the set passed to CacheHelper; if all are false,
            // None is passed.
            CachePreKeyOptions options = CachePreKeyOptions.None;
            if (skipMapScale)
            {
                options |= CachePreKeyOptions.SkipMapScale;
            }
            if (skipMinMaxScales)
            {
                options |= CachePreKeyOptions.SkipMinMaxScales;
            }
            if (skipImageFormat)
            {
                options |= CachePreKeyOptions.SkipImageFormat;
            }

            return CacheHelper.GetCachePreKey(mapParam, options);
        }
        #endregion
    }
}
