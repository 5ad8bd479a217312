/*
 * Names three ways of comparing layer items: value, caption, order.
 */
namespace SuperMap.IS.WebControls.Utility
{
	/// <summary>
	/// 图层项的比较方式
	/// </summary>
	public enum LayerItemCompareModel
    {
        Value = 0,
        Caption = 1,
        Order = 2
    }
}
