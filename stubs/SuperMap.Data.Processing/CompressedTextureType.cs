// Stand-in for the GIS engine's SuperMap.Data.Processing.CompressedTextureType: how a scene cache compresses its textures.
namespace SuperMap.Data.Processing
{
    public enum CompressedTextureType
    {
        DXTC6
    }
}
