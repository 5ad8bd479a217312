// Stand-in for the native engine core's UGC.UGS57DefineInfo (part 014): the S-57 feature and attribute kinds of its object catalogue.
namespace UGC
{
    internal unsafe struct UGS57DefineInfo
    {
        internal enum FeatureType
        {
            NONE = 0,
            AA = 1,
            AB = 2,
            AC = 3,
            AD = 4
        }

        internal enum AttributeType
        {
            NONE = 0,
            E = 1,
            L = 2,
            F = 3,
            I = 4,
            A = 5,
            S = 6
        }
    }
}
