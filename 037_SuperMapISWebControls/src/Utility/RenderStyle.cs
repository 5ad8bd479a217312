/*
 * Lists three render states, normal, disabled and hidden, numbered 0 to 2.
 */
namespace SuperMap.IS.WebControls.Utility
{
	/// <summary>
	/// 呈现样式
	/// </summary>
	public enum RenderStyle
    {
        Normal = 0,
        Disabled = 1,
        Hidden = 2
    }
}
