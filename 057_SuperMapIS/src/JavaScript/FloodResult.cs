/*
 * Flattens a flood analysis result from the Utility namespace into public fields and lifts the
 * tracking layer index and the user ID out of the nested map result; only this direction exists.
 */
namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 淹没分析结果返回的对象。
    /// </summary>
    public sealed class FloodResult
    {
        /// <summary>
        /// 此次淹没分析据操作是否成功。
        /// </summary>
        public bool succeed = false;
        /// <summary>
        /// 淹没或水体区域所组成的Geometry对象。
        /// </summary>
        public Geometry region = null;
        /// <summary>
        /// 操作失败时返回的错误信息。
        /// </summary>
        public string message = null;
        /// <summary>
        /// 返回区域数据集的图层索引。
        /// </summary>
        public int trackingLayerIndex = -1;
        /// <summary>
        /// 返回区域数据集的用户标示。
        /// </summary>
        public string userID = "";

        public static FloodResult ConvertFrom(SuperMap.IS.Utility.FloodResult objectR)
        {
            if (objectR == null) return null;
            FloodResult objectJ = new FloodResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.region = Geometry.ConvertFrom(objectR.Region);
            objectJ.message = objectR.Message;
            // Each link, MapResult and then ReturnMapParam, is checked before use, so a result
            // without map output leaves trackingLayerIndex at -1 and userID at its initial empty
            // string. The TrackingLayer and UserToken checks are independent, so one value can be
            // filled while the other keeps its default.
            if (objectR.MapResult != null && objectR.MapResult.ReturnMapParam != null)
            {
                if (objectR.MapResult.ReturnMapParam.TrackingLayer != null)
                {
                    objectJ.trackingLayerIndex = objectR.MapResult.ReturnMapParam.TrackingLayer.HistoryIndex;
                }
                if (objectR.MapResult.ReturnMapParam.UserToken != null)
                {
                    objectJ.userID = objectR.MapResult.ReturnMapParam.UserToken.UserID;
                }
            }
            return objectJ;
        }
    }
}
