/*
 * Builds a random permutation of 0 to length-1 by rejection: each slot draws a number and redraws
 * if an earlier slot already holds it.
 */
using System;

namespace SuperMap.IS.Web
{
    /// <summary>
    /// 帮助类
    /// </summary>
    internal static class Utility
    {
        /// <summary>
        /// 得到随机排序的数组
        /// </summary>
        /// <param name="length">数组的长度(数字的范围为[0,length))</param>
        /// <returns>随机排序的数组</returns>
        public static int[] GetRandomOrderedNumbers(int length)
        {
            int[] result = new int[length];
            Random random = new Random();
            for (int i = 0; i < length; i++)
            {
                result[i] = random.Next(length);
                bool isSame = false;
                for (int j = 0; j < i; j++)
                {
                    if (result[j] == result[i])
                    {
                        isSame = true;
                        break;
                    }
                }
                if (isSame)
                {
                    // Stepping i back makes the loop redraw the same slot. The last slots need
                    // more draws as fewer unused numbers remain.
                    i--;
                    continue;
                }               
            }
            return result;
        }
    }
}
