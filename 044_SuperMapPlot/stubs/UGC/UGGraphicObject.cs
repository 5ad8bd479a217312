// Stand-in for the native engine core's UGC.UGGraphicObject (part 044): plain, no native engine behind it; its enums carry the numbers that the managed enums convert.
namespace UGC
{
    internal unsafe struct UGGraphicObject
    {
        internal enum DotMode
        {
        }
        internal enum GraphicType
        {
        }
        internal enum SurroundLineType
        {
        }
    }
}
