// Stand-in for the engine's SuperMap.Data.EncodeTypeConvertor: between EncodeType and the native codec number, which here is the enum's own value.
using System.ComponentModel;

namespace SuperMap.Data
{
    internal static class EncodeTypeConvertor
    {
        internal static EncodeType ToEncodeType(int codecType)
        {
            if (!System.Enum.IsDefined(typeof(EncodeType), codecType))
            {
                throw new InvalidEnumArgumentException("codecType", codecType, typeof(EncodeType));
            }
            return (EncodeType)codecType;
        }

        internal static int ToCodecType(EncodeType encodeType)
        {
            if (!System.Enum.IsDefined(typeof(EncodeType), encodeType))
            {
                throw new InvalidEnumArgumentException("encodeType", (int)encodeType, typeof(EncodeType));
            }
            return (int)encodeType;
        }
    }
}
