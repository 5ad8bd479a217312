/*
 * Finds a file path that does not exist yet by adding _1, _2 and so on to the base name, recursing
 * until File.Exists is false. The result comes back through the ref parameter. Any exception is
 * swallowed and leaves the last path tried.
 */
using System.Collections.Generic;
using System.IO;
using System.Drawing.Imaging;

namespace SuperMap.Desktop
{
    internal class _ChartToolkit
    {
        public static void GetAvailableFileName(string strDirectory, ref string strFullName, string strExt, int nIndex)
        {
            try
            {
                string strFileNameWithoutExt = Path.GetFileNameWithoutExtension(strFullName);
                //如果文件存在，则加入索引号，反复判断
                if (File.Exists(strFullName))
                {
                    //若图层中生成的文件带了索引号，则需去除，重新命名
                    if (nIndex > 0)
                    {
                        // When nIndex is above zero, the name must already end with "_" + nIndex.
                        // For example, nIndex 2 removes the two characters "_2" from "depth_2"
                        // before "_3" is added, so the result is "depth_3" and not "depth_2_3".
                        int suffixLength = ("_" + nIndex).Length;
                        strFileNameWithoutExt = strFileNameWithoutExt.Remove(strFileNameWithoutExt.Length - suffixLength, suffixLength);
                    }
                    nIndex++;
                    strFileNameWithoutExt = string.Format("{0}_{1}", strFileNameWithoutExt, nIndex);
                    strFullName = strDirectory + "\\" + strFileNameWithoutExt + strExt;
                    GetAvailableFileName(strDirectory, ref strFullName, strExt, nIndex);
                }
            }
            catch
            {
            }
        }

    }
}
