// Stand-in for the GIS engine's SuperMap.Data.Processing.CompressedTextureType: how a scene cache compresses its textures.
namespace SuperMap.Data.Processing
{
    public enum CompressedTextureType
    {
        DXTC6,
        S3TC,
        RGBA_DXT3,
        PVRTC_L2,
        ETC1_RGB,
        Pvr4ThreeQuarter,
        Pvr4,
        Dxt
    }
}
