// Stand-in for the engine's SuperMap.Realspace.Layer3DModel: plain, only the members that callers use.

namespace SuperMap.Realspace
{
    public class Layer3DModel : Layer3D
    {
        // The stand-in holds no models: none are found.
        public Feature3D[] GetModels(int[] ids) { return new Feature3D[0]; }
            // Writing changed models back needs the engine's model store: the stand-in keeps none.
        public bool ModifyModels(Feature3D[] features) { return false; }
}
}
