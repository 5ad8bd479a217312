/*
 * Copies the per-point visibility flags and the message from a Utility IsVisibleResult into this
 * public-field form.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 通视工具条的查询结果的封装类。
    /// </summary>
    public sealed class IsVisibleResult
    {
		/// <summary>
		/// 与观察点对应的通视结果。
		/// </summary>
        public bool[] succeeds;
		/// <summary>
		/// 进行通视分析过程中的错误提示信息。
		/// </summary>
        public string message;
        public static IsVisibleResult ConvertFrom(SuperMap.IS.Utility.IsVisibleResult objectR)
        {
            if (objectR == null)
            {
                return null;
            }
            IsVisibleResult objectJ = new IsVisibleResult();
            // The succeeds array is assigned by reference, not copied, so a change to its elements
            // through either object shows in the other.
            objectJ.succeeds = objectR.Succeeds;
            objectJ.message = objectR.Message;
            return objectJ;
        }

    }
}
