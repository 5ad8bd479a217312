/*
 * Builds arrays of random colours, either from a list of key colours or from explicit HSV ranges.
 * When there are enough key colours, the first ones are returned as they are. Otherwise the
 * requested count is shared among neighbouring key pairs, and each pair gives half its colours
 * near its start colour and the rest near its end colour. Each key colour is turned into an HSV
 * range, which the ranged overload samples by drawing hue, saturation and value separately from a
 * new Random in hundredths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    internal class ColorBuilderRandom : ColorBuilder
    {
        internal ColorBuilderRandom()
        {
        }

        public static Color[] Build(int colorCount, Color[] keyColors)
        {
            List<Color> resultColors = new List<Color>();
            // When the keys suffice, no random colours are made: 2 colours from 5 keys are simply
            // the first 2 keys.
            if (colorCount <= keyColors.Length)
            {
                for (int i = 0; i < colorCount; i++)
                {
                    resultColors.Add(keyColors[i]);
                }
            }
            else if (keyColors.Length == 1)
            {
                // A single key colour makes both halves of the pair build use the same HSV range.
                resultColors.AddRange(ColorBuilderRandom.Build(colorCount, keyColors[0], keyColors[0]));
            }
            else
            {
                // Each key-colour pair gets the same share. For example, 10 colours over 4 key
                // colours is 3 pairs of 3, leaving 1 for the last pair. A single key colour is
                // handled above, so the divisor here is never zero.
                int count = Convert.ToInt32(Math.Floor(colorCount * 1.0 / (keyColors.Length - 1)));
                // The pair shares plus this remainder add up to colorCount.
                int remainCount = colorCount - count * (keyColors.Length - 1);
                for (int i = 0; i < keyColors.Length - 1; i++)
                {
                    resultColors.AddRange(ColorBuilderRandom.Build(count, keyColors[i], keyColors[i + 1]));
                }

                if (remainCount > 0)
                {
                    // The remainder is drawn again from the last two key colours, not spread over
                    // the pairs.
                    resultColors.AddRange(Build(remainCount, keyColors[keyColors.Length - 2], keyColors[keyColors.Length - 1]));
                }
            }

            return resultColors.ToArray();
        }

        public static Color[] Build(int colorCount, Color startColor, Color endColor)
        {
            List<Color> resultColors = new List<Color>();
            try
            {
                ColorHSV startColorHSV = new ColorHSV();
                startColorHSV.FromColor(startColor);
                ColorHSV endColorHSV = new ColorHSV();
                endColorHSV.FromColor(endColor);
                // Integer halving gives the start colour the smaller half, so 5 colours split into
                // 2 near startColor and 3 near endColor. If an exception occurs, the colours built
                // so far are returned.
                resultColors.AddRange(Build(colorCount / 2, 12, startColorHSV));
                resultColors.AddRange(Build(colorCount - colorCount / 2, 12, endColorHSV));
            } 
            catch 
            {
                //nothing to do
            }
            
            return resultColors.ToArray();
        }

        private static Color[] Build(int colorCount, int hueCount, ColorHSV colorHSV)
        {
            List<Color> resultColors = new List<Color>();
            try
            {
                // Twelve hue zones make singleHue 30 degrees.
                double singleHue = 360 / hueCount;
                // Near-black colours (value below e^-10) and near-white ones (value within e^-10
                // of 1 with saturation near 0) keep hue and saturation fixed, because equal bounds
                // make Random.Next return that bound. Only their brightness varies, from 0 to 1.
                if (colorHSV.V < Math.Pow(Math.E, -10) || (Math.Abs(colorHSV.V - 1) < Math.Pow(Math.E, -10) && colorHSV.S < Math.Pow(Math.E, -10)))
                {
                    resultColors.AddRange(Build(colorCount, colorHSV.H, colorHSV.H, colorHSV.S, colorHSV.S, 1.0, 0.0));
                }
                else
                {
                    // Other colours keep their brightness and get any saturation, with a hue
                    // inside the 30-degree zone that holds their own hue. For example, H 75 gives
                    // zone 2, so hues run from 60 to 90.
                    int hueZoneIndex = Convert.ToInt32(Math.Truncate(colorHSV.H / singleHue));
                    resultColors.AddRange(Build(colorCount, singleHue * (hueZoneIndex + 1), singleHue * (hueZoneIndex), 1, 0, colorHSV.V, colorHSV.V));
                }
            }
            catch(Exception exception)
            {
                // Errors are written to the application output, and the colours made before the
                // failure are returned.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Error);
            }

            return resultColors.ToArray();
        }

        /// <summary>
        /// 根据指定的条件生成随机色
        /// </summary>
        /// <param name="colorCount">随机颜色的数量</param>
        /// <param name="endHue">随机颜色色调的最大值</param>
        /// <param name="startHue">随机颜色色调的最小值</param>
        /// <param name="maxSaturation">随机颜色饱和度的最大值</param>
        /// <param name="minSaturation">随机颜色饱和度的最小值</param>
        /// <param name="maxValue">随机颜色亮度的最大值</param>
        /// <param name="minValue">随机颜色亮度的最小值</param>
        /// <returns>返回随机颜色数组</returns>
        public static Color[] Build(int colorCount, double endHue, double startHue, double maxSaturation, double minSaturation, double maxValue, double minValue)
        {
            // All bounds are clamped to the ColorHSV limits before they are scaled.
            if (endHue > ColorHSV.MaxHue)
                endHue = ColorHSV.MaxHue;
            if (startHue < ColorHSV.MinHue)
                startHue = ColorHSV.MinHue;

            if (maxSaturation > ColorHSV.MaxSaturation)
                maxSaturation = ColorHSV.MaxSaturation;
            if (minSaturation < ColorHSV.MinSaturation)
                minSaturation = ColorHSV.MinSaturation;

            if (maxValue > ColorHSV.MaxValue)
                maxValue = ColorHSV.MaxValue;
            if (minValue < ColorHSV.MinValue)
                minValue = ColorHSV.MinValue;

            List<Color> randomColors = new List<Color>();
            Random random = new Random();
            // Scaling by 100 lets Random.Next, which takes integers and excludes its upper bound,
            // pick values in steps of 0.01.
            int maxS = Convert.ToInt32(maxSaturation * 100);
            int minS = Convert.ToInt32(minSaturation * 100);
            int maxV = Convert.ToInt32(maxValue * 100);
            int minV = Convert.ToInt32(minValue * 100);
            int maxH = Convert.ToInt32(endHue * 100);
            int minH = Convert.ToInt32(startHue * 100);
            for(int i=0;i<colorCount;i++)
            {
                int tempSaturation = random.Next(minS, maxS);
                int tempValue = random.Next(minV, maxV);

                int tempHue = 0;
                // An endHue below startHue means the hue range wraps past 360.
                if (endHue < startHue)
                {
                    // With start 350 and end 10, the draw runs from 35000 up to 37000, and a draw
                    // of 36500 becomes 500, which is hue 5.
                    tempHue = random.Next(minH, 36000 + maxH);
                    if (tempHue > 36000)
                        tempHue = tempHue - 36000;
                }
                else
                {
                    tempHue = random.Next(minH, maxH);
                }
                // The integer draws are scaled back to hue degrees and to 0–1 saturation and
                // value.
                ColorHSV colorRandom = new ColorHSV(tempHue * 0.01, tempSaturation * 0.01, tempValue * 0.01);
                randomColors.Add(colorRandom.ToColor());
            }
            return randomColors.ToArray();
        }
    }
}
