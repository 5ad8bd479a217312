// Stand-in for the engine's SuperMap.Realspace.Theme3DType: plain, only the members that callers use.

namespace SuperMap.Realspace
{
    public enum Theme3DType
    {
        Unique = 1,
        Range = 2,
        Label = 3,
        Graph = 4,
        Custom = 5,
        UNIQUE,
        RANGE,
        CustomModel,
        WALL,
        GraduatedSymbol,
        UniformGrid,
        LABEL = Label,
        GRAPH = Graph,
        CUSTOM = Custom,
        THEME3DGRAPH = Graph
    }
}
