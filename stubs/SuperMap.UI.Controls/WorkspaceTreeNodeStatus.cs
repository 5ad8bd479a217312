// Stand-in for the engine's SuperMap.UI.WorkspaceTreeNodeStatus: plain, only the members that callers use.

namespace SuperMap.UI
{
    public enum WorkspaceTreeNodeStatus
    {
        None = 0,
        Normal = 1,
        Modified = 2,
        New = 3
    }
}
