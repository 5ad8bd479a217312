/*
 * Lists two view choices: the visible part or the invisible part.
 */
namespace SuperMap.Realspace.ThreeDDesigner
{
    public enum ViewType
    {
        VisiblePart = 0,
        InVisiblePart = 1
    }
}
