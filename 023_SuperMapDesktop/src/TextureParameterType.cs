/*
 * Two-member enum in which UseField is 0 and UserDefine is 1, by default numbering.
 */
namespace SuperMap.Desktop
{
    internal enum TextureParameterType
    {
        UseField,
        UserDefine
    }
}
