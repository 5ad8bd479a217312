// Stand-in for the native engine core's UGC.UGColor (part 044): a colour packed in 32 bits, as the SuperMap.Data convertor packs it.
namespace UGC
{
    internal struct UGColor
    {
        private uint m_value;

        public static implicit operator uint(UGColor color)
        {
            return color.m_value;
        }

        public static implicit operator UGColor(uint value)
        {
            UGColor color;
            color.m_value = value;
            return color;
        }
    }
}
