/*
 * Lists nine mark alignments, each combining left, center or right with top, middle or bottom,
 * numbered 0 to 8.
 */
namespace SuperMap.IS.WebControls.Utility
{
	/// <summary>
	/// 标记的对齐方式
	/// </summary>
	public enum CustomMarkAlignStyle
    {
        LeftTop = 0,
        LeftMiddle = 1,
        LeftBottom = 2,
        CenterTop = 3,
        CenterMiddle = 4,
        CenterBottom = 5,
        RightTop = 6,
        RightMiddle = 7,
        RightBottom = 8
    }
}
