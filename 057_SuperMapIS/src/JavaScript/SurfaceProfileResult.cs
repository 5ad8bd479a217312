/*
 * Copies a surface profile outcome (success flag, resulting profile line and message) from the
 * Utility SurfaceProfileResult. The line is converted through Geometry.ConvertFrom, and the other
 * two are copied directly.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 地表剖面工具条的查询结果的封装类。
    /// </summary>
    public sealed class SurfaceProfileResult
    {
		/// <summary>
		/// 地表剖面分析是否成功。
		/// </summary>
        public bool succeed;
		/// <summary>
		/// 进行地表剖面后返回的地表剖面线。
		/// </summary>
        public Geometry profileLine;
		/// <summary>
		/// 进行地表剖面过程中的错误提示信息。
		/// </summary>
        public string message;
        public static SurfaceProfileResult ConvertFrom(SuperMap.IS.Utility.SurfaceProfileResult objectR)
        {
            // Null in gives null out, before the Geometry conversion is reached.
            if (objectR == null)
            {
                return null;
            }
            SurfaceProfileResult objectJ = new SurfaceProfileResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.profileLine = Geometry.ConvertFrom(objectR.ProfileLine);
            objectJ.message = objectR.Message;
            return objectJ;
        }

    }
}
