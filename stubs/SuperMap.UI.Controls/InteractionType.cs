// Stand-in for the engine's SuperMap.UI.InteractionType: plain, only the members that callers use.
namespace SuperMap.UI
{
    /// <summary>
    /// The drags and keys of the workspace tree whose answer a caller can replace (WorkspaceTree.Interactions).
    /// </summary>
    public enum InteractionType
    {
        DragEnter,
        DragDrop,
        KeyUpDelete,
        KeyUpLabelEdit
    }
}
